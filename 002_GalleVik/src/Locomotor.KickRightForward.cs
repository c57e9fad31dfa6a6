/*
 * Plays a timed sequence of leg poses, driven by a tick counter that the caller advances. A
 * 78-value table holds six 13-value blocks. Each block gives eleven joint angles in degrees, a
 * gain, and a whole-tick delay to the next keyframe, so all keyframe ticks are built up from the
 * table before any joint is touched. Before tick 40 the agent is held in its initial posture. On
 * each keyframe tick the arm and leg hinges get new targets through
 * HingeControlFunctions.MoveToWithGain, and on the final tick a forward walk is set up.
 */
using System;
using System.Diagnostics.Contracts;

using TinMan;

namespace GalleVik
{
    partial class Locomotor
    {
        /// <summary>
        /// Expects one call per tick, with counter rising by one each time. Keyframes fire only on
        /// exact equality, so if a counter value is skipped, that block's targets are never sent.
        /// Nothing is kept between calls, and all progress comes from counter. The method returns
        /// Executing until counter reaches endFrame (115 with this table), then Completed on that
        /// call and every later one.
        /// </summary>
        public ActionStatus KickRightForward(int counter)
        {
            // Block k (k = 0..5) starts at index 13k. Offsets 0–10 are target angles in degrees,
            // offset 11 is that block's gain, and offset 12 is the delay in ticks to the next
            // keyframe. Angle 0 drives both LLJ1 and RLJ1, and angles 1, 3, 6 and 8 are negated
            // before use. The table must keep exactly 78 entries, or every index below shifts.
            double[] KICK_optm_moves =
            {
                1,0,
                -0.2000073582,
                5.54098049716138,
                15.8661809083,
                -0.866340847623693,
                -11.0644300054127,
                16.8873854111356,
                -15,
                0,
                -28.9617131385113,
                3.0410411060352,
                3.2178553046,
                0.250836040941456,
                -0.736122779008868,
                -0.418079895162061,
                3.04462665552063,
                -16.6475970529,
                -0.0254700821741215,
                -11.9206597385182,
                29.9991054609299,
                -18.3769896167045,
                -1.5865942899234,
                -38.8495754677724,
                4.58882724982211,
                19.3702533936,
                0.833388841597896,
                0.0492389942384183,
                -0.491682262355593,
                4.47406852593369,
                -23.8143809660344,
                1.1630191622,
                -11.354842404496,
                -42.0239548757888,
                1.03799028460978,
                -1.1300676852161,
                -117.253487672353,
                2.17126045666302,
                19.4842438816575,
                -6.89741963516348,
                0.747359130851471,
                -1.76050128122949,
                0.4715791012,
                48.0689463717885,
                5.20062082128763,
                -12.1823140486,
                -38.6951809686754,
                -12.5164688241,
                0.8467940171,
                -123.967685196485,
                2.5169934386,
                13.6220069702477,
                0.40856048618589,
                -4.1325024535,
                20.3248053679,
                -0.288914840839006,
                69.9390386845195,
                20.0458674803482,
                -7.33553744730242,
                -43.5074121875114,
                -7.65909541475544,
                -64.3607679528253,
                0.942181297085332,
                3.1590920557,
                4.04718523195348,
                -1.15513782117289,
                0,
                20.5220774275,
                -2.90003650956789,
                88.8458979832,
                24.3286049139353,
                -9.98586409914115,
                -0.606194258030728,
                -8.8270904565,
                -60.7799274287205,
                0.8029736060663,
                4.5714442309,
                17.0723299743013
            };

            // Every keyframe block replaces this with its own table gain before sending any
            // command.
            double gain = 3;
            // The tick of the first keyframe. The table holds only relative delays, so changing
            // this moves the whole sequence.
            int startFrame = 40;

            // The int cast truncates toward zero: 3.2178553046 becomes 3, so secondFrame is 43. If
            // any offset truncated to 0, two keyframes would share a tick and both blocks would
            // run in the same call, in source order.
            int secondFrame = startFrame + (int) KICK_optm_moves[12];
            int thirdFrame = secondFrame + (int) KICK_optm_moves[25];
            int fourthFrame = thirdFrame + (int) KICK_optm_moves[38];
            int fifthFrame = fourthFrame + (int) KICK_optm_moves[51];
            int sixthFrame = fifthFrame + (int) KICK_optm_moves[64];
            // Continuing the sum: 19.37 → 19 gives 62, 19.48 → 19 gives 81, 13.62 → 13 gives 94,
            // 4.05 → 4 gives 98, and 17.07 → 17 gives endFrame 115.
            int endFrame = sixthFrame + (int) KICK_optm_moves[77];

            // Ticks 0–39, and any negative counter, reset the posture on every call. Nothing else
            // happens until startFrame.
            if (counter < startFrame)
            {
                initAgentPosture1();
            }
            if (counter == startFrame)
            {
                //first set of movements, arms are lowered too.
                gain = KICK_optm_moves[11];
                // The arm targets are fixed values, not taken from the table, and they are set
                // only at this keyframe.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-60), 6);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-60), 6);
                // Multipliers are chosen per joint and per keyframe. With this block's gain of
                // about 3.041, the first four leg hinges use about 4.56, and RLJ5/RLJ6 use 5 ×
                // gain ≈ 15.2.
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(KICK_optm_moves[0]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(KICK_optm_moves[0]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * KICK_optm_moves[1]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(KICK_optm_moves[2]), 1.5 * gain);
                // Here RLJ2 and RLJ3 take the plain gain, while LLJ2 and LLJ3 above take 1.5 ×
                // gain.
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * KICK_optm_moves[3]), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(KICK_optm_moves[4]), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(KICK_optm_moves[5]), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * KICK_optm_moves[6]), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(KICK_optm_moves[7]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * KICK_optm_moves[8]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(KICK_optm_moves[9]), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(KICK_optm_moves[10]), gain);
            }
            // Fires at tick 43. It uses angles 13–23 and the gain at index 24 (≈ 4.589), so LLJ1
            // and RLJ1 head for about 0.25° with gain 3 × 4.589 ≈ 13.8.
            if (counter == secondFrame)
            {
                //second set of movements.
                gain = KICK_optm_moves[24];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(KICK_optm_moves[13]), 3 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(KICK_optm_moves[13]), 3 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * KICK_optm_moves[14]), 3 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(KICK_optm_moves[15]), 3 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * KICK_optm_moves[16]), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(KICK_optm_moves[17]), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(KICK_optm_moves[18]), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * KICK_optm_moves[19]), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(KICK_optm_moves[20]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * KICK_optm_moves[21]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(KICK_optm_moves[22]), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(KICK_optm_moves[23]), gain);
            }
            // Fires at tick 62. It uses angles 26–36 and the gain at index 37 (≈ 2.171); for
            // example, RLJ4 targets about −117.25° with 8 × gain ≈ 17.4.
            if (counter == thirdFrame)
            {
                //third set of movements.
                gain = KICK_optm_moves[37];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(KICK_optm_moves[26]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(KICK_optm_moves[26]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * KICK_optm_moves[27]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(KICK_optm_moves[28]), 1.5 * gain);
                // In this block and the next, RLJ2 and RLJ3 use 4× and 8× multipliers, larger than
                // those of the matching left joints.
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * KICK_optm_moves[29]), 4 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(KICK_optm_moves[30]), 8 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(KICK_optm_moves[31]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * KICK_optm_moves[32]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(KICK_optm_moves[33]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * KICK_optm_moves[34]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(KICK_optm_moves[35]), 6 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(KICK_optm_moves[36]), 8 * gain);
            }
            // Fires at tick 81. It uses angles 39–49 and the gain at index 50 (≈ 2.517), so RLJ3
            // targets about 48.07° with 8 × gain ≈ 20.1.
            if (counter == fourthFrame)
            {
                //forth set of movements.
                gain = KICK_optm_moves[50];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(KICK_optm_moves[39]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(KICK_optm_moves[39]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * KICK_optm_moves[40]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(KICK_optm_moves[41]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * KICK_optm_moves[42]), 4 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(KICK_optm_moves[43]), 8 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(KICK_optm_moves[44]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * KICK_optm_moves[45]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(KICK_optm_moves[46]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * KICK_optm_moves[47]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(KICK_optm_moves[48]), 6 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(KICK_optm_moves[49]), 8 * gain);
            }
            // Fires at tick 94. It uses angles 52–62 and the gain at index 63 (≈ 3.159), so most
            // hinges run at 5 × gain ≈ 15.8.
            if (counter == fifthFrame)
            {
                //fifth set of movements.
                gain = KICK_optm_moves[63];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(KICK_optm_moves[52]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(KICK_optm_moves[52]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * KICK_optm_moves[53]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(KICK_optm_moves[54]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * KICK_optm_moves[55]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(KICK_optm_moves[56]), 6 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(KICK_optm_moves[57]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * KICK_optm_moves[58]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(KICK_optm_moves[59]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * KICK_optm_moves[60]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(KICK_optm_moves[61]), 6 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(KICK_optm_moves[62]), 6 * gain);
            }
            // Fires at tick 98, four ticks after the previous block. It uses angles 65–75 and the
            // gain at index 76 (≈ 4.571), so most hinges run at 5 × gain ≈ 22.9.
            if (counter == sixthFrame)
            {
                //sixth set of movements.
                gain = KICK_optm_moves[76];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(KICK_optm_moves[65]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(KICK_optm_moves[65]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * KICK_optm_moves[66]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(KICK_optm_moves[67]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * KICK_optm_moves[68]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(KICK_optm_moves[69]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(KICK_optm_moves[70]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * KICK_optm_moves[71]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(KICK_optm_moves[72]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * KICK_optm_moves[73]), 5 * gain);
                // LLJ4 and RLJ4 use 6 × gain here and in the fifth block, while the third and
                // fourth blocks give RLJ4 8 × gain.
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(KICK_optm_moves[74]), 6 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(KICK_optm_moves[75]), 6 * gain);
            }
            // Runs once, at tick 115, after the last delay (index 77) has passed.
            if (counter == endFrame)
            {
                Console.WriteLine("waitTime + 80");
                // Called only on this exact tick, so the walk setup happens once per kick,
                // provided counter passes through 115.
                initForwardWalk(2);
            }
            // Uses >= rather than == so that later calls keep reporting Completed without
            // repeating the walk setup.
            if (counter >= endFrame)
            {
                return ActionStatus.Completed;
            }


            // Also reached on every tick between keyframes, where no hinge command is sent in that
            // call.
            return ActionStatus.Executing;
        }
    }
}
