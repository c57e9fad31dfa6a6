/*
 * Runs two tick-driven kick sequences for the Locomotor. Each call takes a step counter, sends
 * joint targets through HingeControlFunctions.MoveToWithGain only on the ticks where a pose is
 * due, and reports Executing until the final tick, then Completed. Both methods read joint angles,
 * gain bases and hold lengths from the same local table of 78 numbers. KickRightDiagonalLeft_New
 * first zeroes every joint, then sends three fixed poses, then the table poses.
 * KickRightDiagonalLeftShort starts from initAgentPosture1, sends fewer table poses on a shorter
 * schedule and ends by calling initForwardWalk(2). Nothing is kept between calls, so the caller
 * owns the counter and must advance it.
 */
using TinMan;

namespace GalleVik
{
    partial class Locomotor
    {
        /// <summary>
        /// Plays the longer kick, one tick per call. Below counter 20 it holds a zeroed posture, on
        /// ticks 20, 25 and 43 it sends fixed leg poses, and with the current table it sends table
        /// poses on ticks 88, 98 and twice on 99, then returns Completed from counter 121 on. Each
        /// pose block fires only on exact equality, so a counter that skips one of those values
        /// skips that block's commands entirely. The final check uses &gt;= and keeps reporting
        /// Completed for any larger counter.
        /// </summary>
        public ActionStatus KickRightDiagonalLeft_New(int counter)
        {

            // Read by index. For each block that uses it, eleven consecutive entries are joint
            // angles in degrees, the next is that block's gain base and the one after is a hold
            // length in ticks, which (int) truncates toward zero. For example, the block that
            // reads angles 26 to 36 takes its gain base from 37, and its hold at 38 spaces the
            // next trigger. The array is rebuilt on every call and holds the same numbers as the
            // table in KickRightDiagonalLeftShort; editing one leaves the other unchanged.
            double[] values
				= new double[] {
        0.5750294903,
        0.0612122841,
        0.2683644152,
        8.440531261,
        -12.6455306288,
        0.4792204194,
        -11.6600042636,
        25.0917407792,
        -17.5980820351,
        -1.2450323437,
        -43.9049664121,
        3.3747457486,
        21.2798080143,
        0.2987420118,
        0.0807498559,
        0.2041779152,
        23.9084014794,
        -21.2908525431,
        0.7648441381,
        -7.4072758106,
        29.7869694055,
        -13.5857380836,
        -2.2674639347,
        -110.0,
        5.0770344106,
        21.5814711738,
        -2.6308736315,
        0.3138474544,
        0.1808348373,
        0.7112899072,
        76.4898557106,
        3.3529889227,
        -10.1774409787,
        -40.0,
        1.8849469786,
        0.3319841271,
        -90.3297176176,
        8.7396746072,
        10.2370546601,
        0.6528458575,
        -8.7214260123,
        5.2491681675,
        -0.638198797,
        49.4297556707,
        1.4533673252,
        -9.2996668291,
        -40.6098991896,
        0.2077488621,
        -3.8006137031,
        -1.2252571384,
        2.3232686759,
        1.5767132368,
        -1.5328145188,
        0.7682042479,
        0.4453474919,
        -1.8701422018,
        52.1882640748,
        3.0640971694,
        -4.2319941978,
        -43.7079746089,
        -2.2436772428,
        0.8987653632,
        -1.6547251817,
        2.1025832831,
        0.3989594562,
        0.7467150911,
        17.6134852565,
        -1.1270990414,
        -24.9572328999,
        121.3788635272,
        -7.1532438654,
        -6.305660613,
        17.2523678645,
        20.9546293155,
        -2.7627942091,
        -2.142533823,
        9.1033306718,
        22.2173160157
    };
            double gainBase = 3;
            // Base of every table trigger below, which is preMoveLen plus the summed truncated
            // holds minus 22 (10 + 5 + 5 + 2). The first trigger therefore lands on 68 + 21 + 21 -
            // 22 = 88 with the current values.
            int preMoveLen = 68;

            
            // For counters 0 to 19, and any negative counter, each of the 22 listed joints, arms
            // and head included, is driven to 0 degrees with gain 6. The same targets are resent
            // on every such tick.
            if (counter < 20)
            {
                double gain = 6;
                HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
            }

            // Tick 20 sends the first fixed leg pose, with no arm or head commands. gainBase is
            // overwritten here, so the multipliers give 1.5 × 2.041 ≈ 3.06 for LLJ1, RLJ1, LLJ2
            // and LLJ3, about 4.08 for RLJ5 and RLJ6, and about 2.04 for the rest.
            if (counter == 20)
            {
                gainBase = 2.0410411060352;
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), 1.5 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), 1.5 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-0.2000073582), 1.5 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5.54098049716138), 1 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(15.8661809083), 1 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-0.866340847623693), 1 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(11.0644300054127), 1 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(16.8873854111356), 2 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(15), 2 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-28.9617131385113), 1 * gainBase);
            }
            // Tick 25 sends a second fixed pose with gainBase 4. That gives gain 12 for LLJ1,
            // RLJ1, LLJ2 and LLJ3, gain 8 for RLJ5 and RLJ6, and gain 4 for the other leg joints.
            if (counter == 25)
            {
                gainBase = 4;
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0.250836040941456), 3 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0.250836040941456), 3 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0.736122779008868), 3 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-0.418079895162061), 3 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-3.04462665552063), 1 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-16.6475970529), 1 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-0.0254700821741215), 1 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(6.9206597385182), 1 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(29.9991054609299), 2 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(18.3769896167045), 2 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-1.5865942899234), 1 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-38.8495754677724), 1 * gainBase);
            }
            // Tick 43 sends the third fixed pose with gainBase 1, so the multipliers become the
            // gains directly. RAJ2 is the only arm joint commanded after the zeroing phase, and it
            // uses its own fixed gain of 10 rather than a multiple of gainBase.
            if (counter == 43)
            {
                gainBase = 1;
                
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-90), 10);

                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), 1.5 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), 1.5 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-0.0492389942384183), 1.5 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(45), 2 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-4.47406852593369), 2 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-23.8143809660344), 3 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(1.1630191622), 2 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(15.354842404496), 2 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-45.0239548757888), 2 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1.03799028460978), 2 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-15), 2 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-117.253487672353), 3 * gainBase);
            }
            // First table pose, due at 68 + 21 + 21 - 22 = 88, using the truncated holds at
            // indices 12 (21.28 → 21) and 25 (21.58 → 21).
            if (counter == preMoveLen + (int)(values[12]) + (int)(values[25]) - 10 - 5 - 5 - 2)
            {
				// gainBase comes from index 37 (about 8.74), so RLJ3, for example, is driven
				// toward values[30] ≈ 76.49 degrees with gain 8 × 8.74 ≈ 69.9. The multiplier
				// pattern here recurs in the later table poses: 1.5× for LLJ1, RLJ1, LLJ2 and
				// LLJ3; 4× for RLJ2; 8× for RLJ3 and RLJ4; 6× for LLJ4; and 2× for LLJ5, LLJ6,
				// RLJ5 and RLJ6.
				gainBase = values[37];
                // LLJ1 and RLJ1 always share one table angle. LLJ2, LLJ6, RLJ2 and RLJ6 take the
                // negated entry, a sign convention repeated in every table pose of both methods.
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(values[26]), 1.5 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(values[26]), 1.5 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * values[27]), 1.5 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(values[28]), 1.5 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * values[29]), 4 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(values[30]), 8 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(values[31]), 2 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * values[32]), 2 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(values[33]), 2 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * values[34]), 2 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(values[35]), 6 * gainBase);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(values[36]), 8 * gainBase);
            }
            if (counter == preMoveLen + (int)(values[12]) + (int)(values[25]) /*value indicating how long pose needs to be kept in second last pos*/+ (int)(values[38]) - 10 - 5 - 5 - 2)
            {
				// This pose comes after the hold at index 38 (10.24 → 10), at tick 98. Its gain is
				// values[50] (about 2.32), kept in a separate local so gainBase is left as set
				// above.
				double gain2 = values[50];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(values[39]), 1.5 * gain2);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(values[39]), 1.5 * gain2);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * values[40]), 1.5 * gain2);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(values[41]), 1.5 * gain2);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * values[42]), 4 * gain2);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(values[43]), 8 * gain2);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(values[44]), 2 * gain2);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * values[45]), 2 * gain2);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(values[46]), 2 * gain2);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * values[47]), 2 * gain2);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(values[48]), 6 * gain2);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(values[49]), 8 * gain2);
            }
            // Third table pose, one tick later at 99, because the hold at index 51 (1.58)
            // truncates to 1.
            if (counter ==
				preMoveLen+(int)(values[12])+(int)(values[25])+(int)(values[38]) /*value indicating how long pose needs to be kept in second last pos*/+
				(int)(values[51]) - 10 - 5 - 5 - 2)
            {
                // values[63] is about 2.10, so RLJ3 here gets 8 × 2.10 ≈ 16.8.
                double gain3 = values[63];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(values[52]), 1.5 * gain3);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(values[52]), 1.5 * gain3);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * values[53]), 1.5 * gain3);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(values[54]), 1.5 * gain3);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * values[55]), 4 * gain3);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(values[56]), 8 * gain3);
                // LLJ5 gets a fixed -25 degrees at 4× gain instead of a table entry.
                // KickRightDiagonalLeftShort reads values[57] at 2× for the same pose.
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-25), 4 * gain3);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * values[58]), 2 * gain3);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(values[59]), 2 * gain3);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * values[60]), 2 * gain3);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(values[61]), 6 * gain3);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(values[62]), 8 * gain3);
            }
			// The hold at index 64 (0.399) truncates to 0, so this trigger also equals 99. Its
			// calls are issued in the same call as the third block's, right after them.
			if (counter ==
				preMoveLen+(int)(values[12])+(int)(values[25])+(int)(values[38])+(int)(values[51])+(int)(values[64]) - 10 - 5 - 5 - 2)
			{
				// Declared again in a separate block scope; this one is values[76], about 9.10, so
				// RLJ3 and RLJ4 get roughly 72.8.
				double gain3 = values[76];
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(values[65]), 1.5 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(values[65]), 1.5 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * values[66]), 1.5 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(values[67]), 1.5 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * values[68]), 4 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(values[69]), 8 * gain3);
				// As in the previous block, LLJ5 gets the fixed -25 degrees at 4× instead of
				// values[70].
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-25), 4 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * values[71]), 2 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(values[72]), 2 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * values[73]), 2 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(values[74]), 6 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(values[75]), 8 * gain3);
			}
			// Completion comes after the last hold at index 77 (22.22 → 22), giving 99 + 22 = 121.
			// Before that the method returns Executing, including on ticks where nothing was sent.
			if (counter >= preMoveLen + (int)(values[12]) + (int)(values[25]) + (int)(values[38]) + (int)(values[51]) + (int)(values[64]) + (int)values[77] - 10 - 5 - 5 - 2)
            {
                return ActionStatus.Completed;
            }
            else
                return ActionStatus.Executing;

        }
        
        /// <summary>
        /// Plays a shorter kick from the same table. Counter 0 and below call initAgentPosture1,
        /// and tick 1 sends the pose read from indices 0 to 10. The poses read from indices 39, 52
        /// and 65 follow at 1 + 21 = 22, then 23, then 23 again, since the hold at index 64
        /// truncates to 0. On tick 45 it calls initForwardWalk(2) and returns Completed. Like the
        /// longer kick it triggers on exact equality, so initForwardWalk runs only if the counter
        /// takes the value 45.
        /// </summary>
        public ActionStatus KickRightDiagonalLeftShort(int counter)
        {
            // Same layout and numbers as the table in KickRightDiagonalLeft_New. Here the triggers
            // sum only the holds at indices 12, 51, 64 and 77, with no -22 offset.
            double[] values
    = new double[] {
        0.5750294903,
        0.0612122841,
        0.2683644152,
        8.440531261,
        -12.6455306288,
        0.4792204194,
        -11.6600042636,
        25.0917407792,
        -17.5980820351,
        -1.2450323437,
        -43.9049664121,
        3.3747457486,
        21.2798080143,
        0.2987420118,
        0.0807498559,
        0.2041779152,
        23.9084014794,
        -21.2908525431,
        0.7648441381,
        -7.4072758106,
        29.7869694055,
        -13.5857380836,
        -2.2674639347,
        -110.0,
        5.0770344106,
        21.5814711738,
        -2.6308736315,
        0.3138474544,
        0.1808348373,
        0.7112899072,
        76.4898557106,
        3.3529889227,
        -10.1774409787,
        -40.0,
        1.8849469786,
        0.3319841271,
        -90.3297176176,
        8.7396746072,
        10.2370546601,
        0.6528458575,
        -8.7214260123,
        5.2491681675,
        -0.638198797,
        49.4297556707,
        1.4533673252,
        -9.2996668291,
        -40.6098991896,
        0.2077488621,
        -3.8006137031,
        -1.2252571384,
        2.3232686759,
        1.5767132368,
        -1.5328145188,
        0.7682042479,
        0.4453474919,
        -1.8701422018,
        52.1882640748,
        3.0640971694,
        -4.2319941978,
        -43.7079746089,
        -2.2436772428,
        0.8987653632,
        -1.6547251817,
        2.1025832831,
        0.3989594562,
        0.7467150911,
        17.6134852565,
        -1.1270990414,
        -24.9572328999,
        121.3788635272,
        -7.1532438654,
        -6.305660613,
        17.2523678645,
        20.9546293155,
        -2.7627942091,
        -2.142533823,
        9.1033306718,
        22.2173160157
    };
            double gain = 3;
            // With preMoveLen 1, only counter 0 or a negative counter goes to initAgentPosture1,
            // and the first table pose is due on tick 1.
            int preMoveLen = 1;

            // Runs on each call whose counter is below preMoveLen, and on no other call.
            if (counter < preMoveLen)
            {
                initAgentPosture1();
            }
            if (counter == preMoveLen)
            {
                // Gain base from index 11 (about 3.37), with a multiplier pattern unlike the later
                // poses. It is 1.5× for LLJ1, RLJ1, LLJ2 and LLJ3, 5× for RLJ5 and RLJ6 (about
                // 16.9), and 1× for the others.
                gain = values[11];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(values[0]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(values[0]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * values[1]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(values[2]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * values[3]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(values[4]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(values[5]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * values[6]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(values[7]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * values[8]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(values[9]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(values[10]), 1 * gain);
            }
			// Second pose at tick 1 + 21 = 22, reading the block that starts at index 39 with gain
			// values[50]. It overwrites the shared gain variable, which the following blocks don't
			// read.
			if (counter == preMoveLen + (int)(values[12])) 
			{
				gain = values[50];
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(values[39]), 1.5 * gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(values[39]), 1.5 * gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * values[40]), 1.5 * gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(values[41]), 1.5 * gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * values[42]), 4 * gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(values[43]), 8 * gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(values[44]), 2 * gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * values[45]), 2 * gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(values[46]), 2 * gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * values[47]), 2 * gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(values[48]), 6 * gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(values[49]), 8 * gain);
			}
			// Tick 22 + 1 = 23, using the hold at index 51. Here LLJ5 reads values[57] with the
			// common 2× multiplier.
			if (counter ==
				preMoveLen + (int)(values[12]) + (int)(values[51]))
			{
				double gain3 = values[63];
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(values[52]), 1.5 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(values[52]), 1.5 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * values[53]), 1.5 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(values[54]), 1.5 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * values[55]), 4 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(values[56]), 8 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(values[57]), 2 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * values[58]), 2 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(values[59]), 2 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * values[60]), 2 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(values[61]), 6 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(values[62]), 8 * gain3);
			}
			// Also tick 23, since the hold at index 64 truncates to 0. These calls follow the
			// previous block's in the same call, with gain values[76] ≈ 9.10.
			if (counter ==
				preMoveLen + (int)(values[12]) + (int)(values[51]) + (int)(values[64]))
			{
				double gain3 = values[76];
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(values[65]), 1.5 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(values[65]), 1.5 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * values[66]), 1.5 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(values[67]), 1.5 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * values[68]), 4 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(values[69]), 8 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(values[70]), 2 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * values[71]), 2 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(values[72]), 2 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * values[73]), 2 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(values[74]), 6 * gain3);
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(values[75]), 8 * gain3);
			}
			// Tick 23 + 22 = 45. The switch to walking is issued only when the counter equals this
			// value, on the same call that first reports Completed.
			if (counter == preMoveLen + (int)(values[12]) + (int)(values[51]) + (int)(values[64]) + (int)values[77])
			{
				initForwardWalk(2);
			}
			// Every counter of 45 or more returns Completed; past 45 no joint or walk command is
			// sent.
			if (counter >= preMoveLen + (int)(values[12]) + (int)(values[51]) + (int)(values[64]) + (int)values[77])
            {
                return ActionStatus.Completed;
            }
            else
                return ActionStatus.Executing;

        }

    }
}
