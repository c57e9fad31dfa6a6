/*
 * Drives the robot's hinge joints through counter-timed kick motions and fixed postures. The kick
 * methods keep no state of their own. The counter passed in alone picks the phase, so the caller
 * has to advance it between calls. In the active phase, each call reads one row of the shared
 * Data.dataKick table. It converts each of the row's 20 columns from degrees into a target for one
 * joint through HingeControlFunctions.MoveToWithGain. Outside that phase the kicks call
 * initForwardWalk or initAgentPosture, and they report ActionStatus.Completed once the counter
 * reaches a fixed end.
 */
using TinMan;

namespace GalleVik
{
    partial class Locomotor
    {
        /// <summary>
        /// Holds the joint handles for every command below. It is public and not assigned here, so
        /// the caller has to supply it before any method in this part of the class runs.
        /// </summary>
        public NaoBody Body;

        /// <summary>
        /// Right-side table kick laid out over 130 counter values. 0–19 run walk preparation, 20–87
        /// play the table and 88–129 run walk preparation again. At 130 and above it returns
        /// Completed without commanding any joint. Every counter below 130, negative ones included,
        /// returns Executing.
        /// </summary>
        public ActionStatus kickDelta3D(int counter)
        {
            // Base gain, multiplied by 1.5 at each call, which gives 7.5 for counters 20–60. It is
            // raised to 10, so 15 after scaling, for counters 61–87.
            int gain = 5;
            if (counter < 20)
            {
                // Called on each of the first 20 steps. No table row is commanded yet.
                initForwardWalk(2);
            }
            // The playback window starts exactly where the first walk window ends. So for any
            // counter below 130, only one branch commands joints.
            if (counter >= 20 & counter < 88)
            {
                // The offset of 40 maps counter 20 to table row 60 and counter 87 to row 127. Only
                // rows 60–127 are played, so the table needs at least 128 rows of 20 columns.
                int suppCounter = counter + 40;
                // The strict > means counter 60 still runs at 7.5, and 61 is the first step at 15.
                if (counter > 60)
                {
                    gain = 10;
                }
                // Column routing: 0–3 feed LAJ1–LAJ4, 4–7 feed RAJ1–RAJ4, 8–13 feed LLJ1–LLJ6 and
                // 14–19 feed RLJ1–RLJ6. The other kicks reuse this column order, and all values
                // are read as degrees.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(Data.dataKick[suppCounter, 0]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(Data.dataKick[suppCounter, 1]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(Data.dataKick[suppCounter, 2]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(Data.dataKick[suppCounter, 3]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(Data.dataKick[suppCounter, 4]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(Data.dataKick[suppCounter, 5]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(Data.dataKick[suppCounter, 6]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(Data.dataKick[suppCounter, 7]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Data.dataKick[suppCounter, 8]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(Data.dataKick[suppCounter, 9]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Data.dataKick[suppCounter, 10]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Data.dataKick[suppCounter, 11]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Data.dataKick[suppCounter, 12]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(Data.dataKick[suppCounter, 13]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Data.dataKick[suppCounter, 14]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(Data.dataKick[suppCounter, 15]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Data.dataKick[suppCounter, 16]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Data.dataKick[suppCounter, 17]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Data.dataKick[suppCounter, 18]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(Data.dataKick[suppCounter, 19]), 1.5 * gain);
            }
            // Second walk-preparation window, 42 counter values long. It starts on the step after
            // the last table row, row 127, has been commanded.
            if (counter >= 88 && counter < 130)
            {
                initForwardWalk(2);
            }
            // From 130 on the method only reports completion, so calls past the end command no
            // joint.
            if (counter >= 130)
            {
                return ActionStatus.Completed;
            }

            return ActionStatus.Executing;
        }

        /// <summary>
        /// Same timeline and table rows as kickDelta3D, with counter 20 reading row 60 and 87
        /// reading row 127. Each column is sent to the joint on the opposite side, so the motion
        /// runs with sides exchanged.
        /// </summary>
        public ActionStatus kickLeftDelta3D(int counter)
        {
            // Starts lower than kickDelta3D at 1.5 × 3 = 4.5 for counters 20–60. It then rises to
            // 15 for 61–87, as in the right-side kick.
            int gain = 3;
            if (counter < 20)
            {
                initForwardWalk(2);
            }
            if (counter >= 20 & counter < 88)
            {
                int suppCounter = counter + 40;
                if (counter > 60)
                {
                    gain = 10;
                }
                // Arm columns 0–3 now drive RAJ1–RAJ4 and columns 4–7 drive LAJ1–LAJ4, the reverse
                // of kickDelta3D.
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(Data.dataKick[suppCounter, 0]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(Data.dataKick[suppCounter, 1]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(Data.dataKick[suppCounter, 2]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(Data.dataKick[suppCounter, 3]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(Data.dataKick[suppCounter, 4]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(Data.dataKick[suppCounter, 5]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(Data.dataKick[suppCounter, 6]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(Data.dataKick[suppCounter, 7]), 1.5 * gain);
                // Leg columns 8–13 now drive RLJ1–RLJ6 instead of the left leg.
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Data.dataKick[suppCounter, 8]), 1.5 * gain);
                // Columns 9, 13, 15 and 19 are multiplied by -1 on the swapped side, and every
                // other column passes through unchanged. For example, a value of 12 in column 9
                // becomes a -12 degree target for RLJ2.
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(Data.dataKick[suppCounter, 9] * -1), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Data.dataKick[suppCounter, 10]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Data.dataKick[suppCounter, 11]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Data.dataKick[suppCounter, 12]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(Data.dataKick[suppCounter, 13] * -1), 1.5 * gain);
                // Columns 14–19, which kickDelta3D sends to the right leg, drive LLJ1–LLJ6 here.
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Data.dataKick[suppCounter, 14]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(Data.dataKick[suppCounter, 15] * -1), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Data.dataKick[suppCounter, 16]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Data.dataKick[suppCounter, 17]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Data.dataKick[suppCounter, 18]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(Data.dataKick[suppCounter, 19] * -1), 1.5 * gain);
            }
            // Same post-kick window as kickDelta3D, commanding nothing from the table.
            if (counter >= 88 && counter < 130)
            {
                initForwardWalk(2);
            }
            if (counter >= 130)
            {
                return ActionStatus.Completed;
            }

            return ActionStatus.Executing;
        }

        /// <summary>
        /// Back kick that indexes table rows directly by the counter, with no offset. The posture
        /// reset fires once, at counter 50. Counters 60–99 play rows 60–99 at a scaled gain of 4.5,
        /// and 100 onward returns Completed.
        /// </summary>
        public ActionStatus BackKickRight(int counter)
        {
            // Scaled by 1.5 at each call, so the table steps use 4.5.
            int gain = 3;

            // An equality test, so the all-zero posture is issued on exactly one step. Counters
            // 0–49 and 51–59 command nothing and just return Executing.
            if (counter == 50)
            {
                initAgentPosture();
            }
            // Placed ahead of the playback block, so from 100 on the method returns Completed
            // without commanding joints.
            if (counter >= 100)
            {
                return ActionStatus.Completed;
            }
            if (counter >= 60 & counter < 128)
            {
                // The row index equals the counter, so counter 60 reads row 60. That is the same
                // row kickDelta3D reads at counter 20.
                int suppCounter = counter;
                if (counter > 100)
                {
                    gain = 10;
                }
                // Column-to-joint routing and signs match kickDelta3D.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(Data.dataKick[suppCounter, 0]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(Data.dataKick[suppCounter, 1]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(Data.dataKick[suppCounter, 2]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(Data.dataKick[suppCounter, 3]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(Data.dataKick[suppCounter, 4]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(Data.dataKick[suppCounter, 5]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(Data.dataKick[suppCounter, 6]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(Data.dataKick[suppCounter, 7]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Data.dataKick[suppCounter, 8]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(Data.dataKick[suppCounter, 9]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Data.dataKick[suppCounter, 10]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Data.dataKick[suppCounter, 11]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Data.dataKick[suppCounter, 12]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(Data.dataKick[suppCounter, 13]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Data.dataKick[suppCounter, 14]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(Data.dataKick[suppCounter, 15]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Data.dataKick[suppCounter, 16]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Data.dataKick[suppCounter, 17]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Data.dataKick[suppCounter, 18]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(Data.dataKick[suppCounter, 19]), 1.5 * gain);
            }

            return ActionStatus.Executing;
        }

        /// <summary>
        /// Opposite-side version of BackKickRight with a higher base gain, 1.5 × 6 = 9 for the
        /// table steps. It issues the zero posture on every step below 50 and commands nothing for
        /// 50–59. It plays rows 60–99 with the swapped routing of kickLeftDelta3D and completes at
        /// 100.
        /// </summary>
        public ActionStatus BackKickLeft(int counter)
        {
            int gain = 6;
            // Runs on each step below 50 rather than once. Negative counters also land here, and
            // for them the method returns Executing.
            if (counter < 50)
            {
                initAgentPosture();
            }
            // The completion check comes before the table block here too, so counter 100 ends the
            // action.
            if (counter >= 100)
            {
                return ActionStatus.Completed;
            }
            if (counter >= 60 & counter < 128)
            {
                // Direct row indexing, so counter 75 reads row 75.
                int suppCounter = counter;
                if (counter > 100)
                {
                    gain = 10;
                }
                // Routing and the four sign-inverted columns (9, 13, 15 and 19) follow
                // kickLeftDelta3D.
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(Data.dataKick[suppCounter, 0]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(Data.dataKick[suppCounter, 1]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(Data.dataKick[suppCounter, 2]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(Data.dataKick[suppCounter, 3]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(Data.dataKick[suppCounter, 4]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(Data.dataKick[suppCounter, 5]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(Data.dataKick[suppCounter, 6]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(Data.dataKick[suppCounter, 7]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Data.dataKick[suppCounter, 8]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(Data.dataKick[suppCounter, 9] * -1), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Data.dataKick[suppCounter, 10]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Data.dataKick[suppCounter, 11]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Data.dataKick[suppCounter, 12]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(Data.dataKick[suppCounter, 13] * -1), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Data.dataKick[suppCounter, 14]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(Data.dataKick[suppCounter, 15] * -1), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Data.dataKick[suppCounter, 16]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Data.dataKick[suppCounter, 17]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Data.dataKick[suppCounter, 18]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(Data.dataKick[suppCounter, 19] * -1), 1.5 * gain);
            }
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Fixed pose at gain 5. LAJ1 and RAJ1 go to -90 degrees, LLJ1 and RLJ1 to 1 degree, and
        /// the other 16 arm and leg joints to 0. It takes no counter and returns nothing.
        /// </summary>
        public void initAgentPosture1()
        {
            double gain = 5;
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(1), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(1), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), gain);
        }

        /// <summary>
        /// Sends all 20 arm and leg joints to 0 at gain 5. BackKickRight and BackKickLeft call it
        /// before their table phase.
        /// </summary>
        public void initAgentPosture()
        {
            double gain = 5;
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
            // FromRadians(0) gives the same zero angle as FromDegrees(0), so the unit change here
            // does not alter the target.
            HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), gain);
        }
        /// <summary>
        /// Legs-only pose at gain 3. No arm joint is commanded, so the arms get no new target from
        /// this call.
        /// </summary>
        public void initAgentPosture2()
        {
            double gain = 3;
            // The only non-zero targets are LLJ1 and RLJ1 at -0.15 rad. The remaining ten leg
            // joints go to 0.
            HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(-0.15), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(-0.15), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), gain);
        }
        /// <summary>
        /// Fixed pose at gain 2, with every target given in radians. LAJ3 and RAJ3 are the only arm
        /// or leg joints this call does not command.
        /// </summary>
        public void initWalkAgentPosture()
        {
            double gain = 2;
            HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(0), gain);
            // Paired joints share magnitude, with opposite signs on LLJ2/RLJ2 (±0.038), LLJ6/RLJ6
            // (∓0.017), LAJ2/RAJ2 (±0.8) and LAJ4/RAJ4 (∓1.2). LLJ3 through LLJ5 get the same
            // values as RLJ3 through RLJ5.
            HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(0.038), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(-0.038), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(0.85), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(0.85), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(-1.58), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(-1.58), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(0.81), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(0.81), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(-0.017), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(0.017), gain);
            // LAJ1 and RAJ1 both get -0.5 rad.
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-0.5), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-0.5), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.8), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.8), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-1.2), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(1.2), gain);
            // LLJ1 and RLJ1 get a second command here, -0.2 rad, after the 0 rad set at the start
            // of this method. These are the last targets issued in the call.
            HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(-0.2), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(-0.2), gain);
        }
    }
}
