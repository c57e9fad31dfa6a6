/*
 * Plays two scripted kick motions on the robot body through the shared Body field, one method call
 * per tick, with an int counter that picks which joint commands go out on that call. Each kick
 * builds a 78-entry table laid out as six 13-entry blocks: eleven joint angles in degrees, a gain
 * base, and a tick delay to the next block. The delays are truncated to int and summed to find the
 * exact tick on which each block fires. The short kick plays four table blocks from counter 1,
 * while the long kick first zeroes all joints, then plays three hand-set poses, then four table
 * blocks offset by 68 plus 20 ticks. Both return Executing until their last tick and Completed
 * from then on; the virtual third variant only returns Executing.
 */
using System.Net.Sockets;
using TinMan;

namespace GalleVik {
    partial class Locomotor {
        /// <summary>
        /// Robot model whose hinges every block below commands; it must be assigned before any tick
        /// that issues joint commands, since each MoveToWithGain call dereferences it.
        /// </summary>
        public NaoBody Body;

        /// <summary>
        /// Runs one tick of the short kick: with startTime 1 the blocks fire at counters 1, 22, 23
        /// and 23, and the kick completes at 45. Blocks match on equality, so a caller that skips a
        /// counter value misses that block's commands entirely.
        /// </summary>
        public ActionStatus KickLeftDiagonalRightShort(int counter) {
            // Block layout by offset within each 13-entry block: 0 goes to both RLJ1 and LLJ1, 1
            // to RLJ2, 2 to RLJ3, 3 to LLJ2, 4 to LLJ3, 5 to RLJ5, 6 to RLJ6, 7 to LLJ5, 8 to
            // LLJ6, 9 to RLJ4, 10 to LLJ4, 11 is the gain base p, and 12 is the tick count to the
            // next block. This method reads the blocks starting at 0, 39, 52 and 65; the blocks at
            // 13 and 26 are not read here.
            var option3 = new double[] {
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
                -40,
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
                22.2173160157};
            // Every block assigns p before using it, so this starting value never reaches a joint
            // command in this method.
            var p = 3.0d;
            // Anchor tick for the whole schedule; every later block tick is this value plus the
            // truncated delays.
            int startTime = 1;

            // Runs on every call with counter 0 or below, not just once, so the starting posture
            // is re-requested on each such tick.
            if (counter < startTime)
                initAgentPosture1();

            // First block, gain base option3[11] ≈ 3.3747: RLJ1 to RLJ3 get 1.5·p ≈ 5.06, LLJ5 and
            // LLJ6 get 5·p ≈ 16.87, and the rest get 1·p. RLJ1 and LLJ1 share one angle,
            // option3[0].
            if (counter == startTime) {
                p = option3[11];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(option3[0]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(option3[0]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(option3[1]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(option3[2]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(option3[3]), 1.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(option3[4]), 1.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(option3[5]), 1.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(option3[6]), 1.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(option3[7]), 5.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(option3[8]), 5.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(option3[9]), 1.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(option3[10]), 1.0 * p);
            }

            // The (int) cast drops the fraction: 1 + (int)21.2798 = 1 + 21 = 22. The gain
            // multipliers from here on differ from the first block, e.g. LLJ3 and LLJ4 use 8·p and
            // RLJ4 uses 6·p.
            if (counter == startTime + (int)option3[12]) {
                // Gain base ≈ 2.3232, so LLJ3 and LLJ4 get 8·p ≈ 18.59 and RLJ4 gets 6·p ≈ 13.94.
                p = option3[50];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(option3[39]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(option3[39]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(option3[40]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(option3[41]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(option3[42]), 4.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(option3[43]), 8.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(option3[44]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(option3[45]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(option3[46]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(option3[47]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(option3[48]), 6.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(option3[49]), 8.0 * p);
            }

            // Fires at 22 + (int)1.5767 = 22 + 1 = 23, with gain base option3[63] ≈ 2.1025.
            if (counter == startTime + (int)option3[12] + (int)option3[51]) {
                p = option3[63];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(option3[52]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(option3[52]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(option3[53]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(option3[54]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(option3[55]), 4.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(option3[56]), 8.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(option3[57]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(option3[58]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(option3[59]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(option3[60]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(option3[61]), 6.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(option3[62]), 8.0 * p);
            }

            // The delay option3[64] ≈ 0.3989 truncates to 0, so this also fires at 23. Both blocks
            // run in the same call, this one second, so for every joint its MoveToWithGain call
            // comes after the previous block's.
            if (counter == startTime + (int)option3[12] + (int)option3[51] + (int)option3[64]) {
                p = option3[76];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(option3[65]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(option3[65]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(option3[66]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(option3[67]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(option3[68]), 4.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(option3[69]), 8.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(option3[70]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(option3[71]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(option3[72]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(option3[73]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(option3[74]), 6.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(option3[75]), 8.0 * p);
            }

            // Last delay: 23 + (int)22.2173 = 45. initForwardWalk(2.0) runs only on that exact
            // tick, before the Completed check below.
            if (counter == startTime + (int)option3[12] + (int)option3[51] + (int)option3[64] + (int)option3[77]) {
                initForwardWalk(2.0);
            }

            // Uses >= rather than ==, so every call from 45 onward reports Completed, even though
            // the walk setup above ran only once.
            if (counter >= startTime + (int)option3[12] + (int)option3[51] + (int)option3[64] + (int)option3[77]) {
                return ActionStatus.Completed;
            }

            // Reached on ticks 2–21 and 24–44, which issue no commands and only report that the
            // kick is still running.
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Runs one tick of the long kick: all 22 joints are zeroed below 40, fixed poses go out at
        /// 40, 45 and 75, table blocks fire at 130, 140, 141 and 141, and the kick completes at
        /// 163. As in the short kick, each block fires only when counter equals its tick exactly.
        /// </summary>
        public ActionStatus KickLeftDiagonalRight_Long(int counter) {
            // Same 13-entry block layout as the short kick's table. This method reads angles from
            // the blocks starting at 26, 39, 52 and 65, and delays from offsets 12, 25, 38, 51, 64
            // and 77; entries 0–11 and 13–24 are not read.
            var option3 = new double[] {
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
                -40,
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
                22.2173160157};
            // Every block assigns p before use, so this starting value never reaches a joint
            // command here.
            var p = 3.0d;
            // Only the table-driven schedule below adds this value; the hand-set poses use the
            // literal ticks 40, 45 and 75.
            int startTime = 68;

            // On every call below 40, not just once, this re-issues a zero-degree target at gain 4
            // for the head, all twelve leg joints and eight arm joints.
            if (counter < 40) {
                p = 4.0d;
                HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(0.0d), p);
                HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(0.0d), p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0.0d), p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0.0d), p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0.0d), p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0.0d), p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0.0d), p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0.0d), p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0.0d), p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0.0d), p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0.0d), p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0.0d), p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0.0d), p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0.0d), p);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(0.0d), p);
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(0.0d), p);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0.0d), p);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0.0d), p);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0.0d), p);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0.0d), p);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0.0d), p);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0.0d), p);
            }

            // First hand-set pose with base ≈ 2.041: RLJ1 to RLJ3 get 1.5·p ≈ 3.06, LLJ5 and LLJ6
            // get 2·p ≈ 4.08, and the rest get 1·p.
            if (counter == 40) {
                p = 2.0410411060352;
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0.0d), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0.0d), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0.0d), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-0.2000073582), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5.54098049716138), 1.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(15.8661809083), 1.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-0.866340847623693), 1.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-11.0644300054127), 1.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(16.8873854111356), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-15.0), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0.0d), 1.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-28.9617131385113), 1.0 * p);
            }

            // Second pose with base 4: RLJ1 to RLJ3 get 3·p = 12, LLJ5 and LLJ6 get 2·p = 8, and
            // the rest get 4.
            if (counter == 45) {
                p = 4.0d;
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0.250836040941456), 3.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0.250836040941456), 3.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-0.736122779008868), 3.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-0.418079895162061), 3.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(3.04462665552063), 1.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-16.6475970529), 1.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-0.0254700821741215), 1.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-6.9206597385182), 1.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(29.9991054609299), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-18.3769896167045), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-1.5865942899234), 1.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-38.8495754677724), 1.0 * p);
            }

            // Third pose with base 1, so each gain equals its multiplier. The ticks from 76 to 129
            // issue no commands.
            if (counter == 75) {
                p = 1.0d;
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0.0d), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0.0d), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0.0492389942384183), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(45.0d), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(4.47406852593369), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-23.8143809660344), 3.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(1.1630191622), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-15.354842404496), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-45.0239548757888), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(1.03799028460978), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-15.0d), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-117.253487672353), 3.0 * p);
            }

            // Fires at 68 + (int)21.2798 + (int)21.5814 + 20 = 68 + 21 + 21 + 20 = 130. Gain base
            // option3[37] ≈ 8.7396, so LLJ3 and LLJ4 get 8·p ≈ 69.9.
            if (counter == startTime + (int)option3[12] + (int)option3[25] + 20) {
                p = option3[37];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(option3[26]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(option3[26]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(option3[27]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(option3[28]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(option3[29]), 4.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(option3[30]), 8.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(option3[31]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(option3[32]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(option3[33]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(option3[34]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(option3[35]), 6.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(option3[36]), 8.0 * p);
            }

            // Fires at 130 + (int)10.2371 = 140, with gain base ≈ 2.3232; the angles are the same
            // ones the short kick sends at its tick 22.
            if (counter == startTime + (int)option3[12] + (int)option3[25] + (int)option3[38] + 20) {
                p = option3[50];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(option3[39]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(option3[39]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(option3[40]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(option3[41]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(option3[42]), 4.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(option3[43]), 8.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(option3[44]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(option3[45]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(option3[46]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(option3[47]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(option3[48]), 6.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(option3[49]), 8.0 * p);
            }

            // Fires at 140 + (int)1.5767 = 141, with gain base option3[63] ≈ 2.1025.
            if (counter == startTime + (int)option3[12] + (int)option3[25] + (int)option3[38] + (int)option3[51] + 20) {
                p = option3[63];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(option3[52]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(option3[52]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(option3[53]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(option3[54]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(option3[55]), 4.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(option3[56]), 8.0 * p);
                // RLJ5 gets a fixed −25 degrees at 4·p instead of option3[57] at 2·p, so that
                // table entry is not read here.
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-25.0d), 4.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(option3[58]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(option3[59]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(option3[60]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(option3[61]), 6.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(option3[62]), 8.0 * p);
            }

            // option3[64] ≈ 0.3989 truncates to 0, so this also fires at 141, in the same call and
            // after the previous block.
            if (counter == startTime + (int)option3[12] + (int)option3[25] + (int)option3[38] + (int)option3[51] + (int)option3[64] + 20) {
                p = option3[76];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(option3[65]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(option3[65]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(option3[66]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(option3[67]), 1.5 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(option3[68]), 4.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(option3[69]), 8.0 * p);
                // The same fixed −25 degrees at 4·p replaces option3[70] for RLJ5 in this block.
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-25.0d), 4.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(option3[71]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(option3[72]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(option3[73]), 2.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(option3[74]), 6.0 * p);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(option3[75]), 8.0 * p);
            }

            // Fires at 141 + (int)22.2173 = 163. On every call from then on, RAJ2 is sent to zero
            // at gain 10 before Completed is returned.
            if (counter >= startTime + (int)option3[12] + (int)option3[25] + (int)option3[38] + (int)option3[51] + (int)option3[64] + (int)option3[77] + 20) {
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0.0d), 10.0d);
                return ActionStatus.Completed;
            }

            // Reached on ticks 41–44, 46–74, 76–129, 131–139 and 142–162, which issue no commands.
            return ActionStatus.Executing;
        }

        /// <summary>
        /// In this class it issues no joint commands and returns Executing for every counter;
        /// because it is virtual, a derived class can replace it.
        /// </summary>
        virtual public ActionStatus KickLeftDiagonalRight(int counter) {
            return ActionStatus.Executing;
        }
    }
}
