/*
 * Frame-counted motion routines and a fall classifier for the walking controller. Each getup or
 * dive method is meant to be called once per step with a rising counter. It picks joint targets by
 * counter range through HingeControlFunctions.MoveToWithGain and reports Executing until a final
 * count, then Completed. The getup routines share the initGetupAgentPosture helpers and the
 * keyframe tables in Data, and one hands over to initIKWalk near its end. hasFallen turns an
 * acceleration vector into the FallDirection that a caller can use to choose which getup to run.
 */
using TinMan;

namespace GalleVik
{
    partial class Locomotor
    
    {
        /// <summary>
        /// Scripted belly getup driven only by the counter and player.playerType. The blocks are
        /// checked independently, so several can issue calls on one step. Counter 0 issues no pose
        /// call and counters 16 to 29 issue none from the early blocks. The method returns
        /// Completed from counter 95 onward.
        /// </summary>
        public ActionStatus getupFromBelly(int counter,FallDirection fallOn)
        {
            // The pose helper is called again on every step from 1 to 14 rather than once.
            if (counter > 0 && counter < 15)
            {

                initGetupAgentPosture3();

            }
            // These arm targets are sent on exactly one step. Counters 16 to 29 send no new calls
            // for them.
            if (counter == 15)
            {
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-90), 10);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(90), 10);
            }
            // This block has no upper bound and keeps running on every later step. When the zero
            // pose below also runs, it sends its calls for the same joints after this block in the
            // same step.
            if (counter > 29)
            {

                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(100), 10);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(100), 10);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(30), 10);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-30), 10);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-60), 10);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-60), 10);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-100), 10);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-100), 10);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(45), 10);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-45), 10);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(20), 10);
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(20), 10);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), 10);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), 10);
            }
            // Nao type 3 starts the straightened pose at counter 75 and the other types at 70. The
            // two poses are otherwise the same. In both, LLJ4 and RLJ4 use gain 6 while the
            // remaining joints use 8, and the arm joint 1 targets are -40 degrees rather than 0.
            if (player.playerType == PlayerType.NaoType3 && counter > 74)
            {
                HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 6);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 6);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-40), 8);
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-40), 8);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), 8);
            }
            else if (player.playerType != PlayerType.NaoType3 && counter > 69) 
            {
                HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 6);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 6);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-40), 8);
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-40), 8);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), 8);
            }
            // The walk hand-over also depends on the player type. Nao type 3 calls initIKWalk(1)
            // from counter 71, which is before its zero pose starts at 75. Other types call
            // initIKWalk(3) from counter 80, ten steps after their zero pose starts. For example,
            // at counter 72 a type 3 player runs the counter>29 block and initIKWalk(1) but not
            // the zero pose.
            if (player.playerType == PlayerType.NaoType3)
            {
                if (counter > 70)
                {
                    initIKWalk(1);
                }
            }
            else if (counter > 79)
            {
                initIKWalk(3);
            }
            // Counter 95 is the first step that reports Completed, so the step that returns
            // Completed still issues every call above.
            if (counter >= 95)
            {
                return ActionStatus.Completed;
            }
            else
            {
                return ActionStatus.Executing;
            }
        }

        /// <summary>
        /// Belly getup played back from the dataGetupFromBelly keyframe table. One table row is
        /// applied per step from counter 10 to 149. The method returns Completed from counter 150.
        /// </summary>
        public ActionStatus getupFromBelly2(int counter, FallDirection fallOn)
        {
            // The table playback uses 1.5 times this value, which gives gain 7.5.
            int Gain = 5;

            // The counter 2 step only acts after a sideways fall. It then sends both arm joint 1
            // targets to -1.5 radians.
            if (counter == 2)
            {
                if (fallOn == FallDirection.Left || fallOn == FallDirection.Right)
                {
                    HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-1.5), Gain);
                    HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-1.5), Gain);
                }
            }

            // Both bounds must hold. The upper bound 150 matches the completion check, so no row
            // is read on a step that returns Completed.
            if (counter >= 10 & counter < 150)
            {
                // The counter is mapped to row counter + 290. Counter 10 reads row 300 and counter
                // 149 reads row 439, so the table needs at least 440 rows. Each row needs at least
                // 20 columns, read in the order LAJ1 to LAJ4, RAJ1 to RAJ4, LLJ1 to LLJ6, RLJ1 to
                // RLJ6, in degrees.
                int data = counter + 300 - 10;

                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(Data.dataGetupFromBelly[data, 0]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(Data.dataGetupFromBelly[data, 1]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(Data.dataGetupFromBelly[data, 2]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(Data.dataGetupFromBelly[data, 3]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(Data.dataGetupFromBelly[data, 4]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(Data.dataGetupFromBelly[data, 5]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(Data.dataGetupFromBelly[data, 6]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(Data.dataGetupFromBelly[data, 7]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Data.dataGetupFromBelly[data, 8]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(Data.dataGetupFromBelly[data, 9]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Data.dataGetupFromBelly[data, 10]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Data.dataGetupFromBelly[data, 11]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Data.dataGetupFromBelly[data, 12]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(Data.dataGetupFromBelly[data, 13]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Data.dataGetupFromBelly[data, 14]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(Data.dataGetupFromBelly[data, 15]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Data.dataGetupFromBelly[data, 16]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Data.dataGetupFromBelly[data, 17]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Data.dataGetupFromBelly[data, 18]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(Data.dataGetupFromBelly[data, 19]), 1.5 * Gain);
            }


            // Steps before 10 other than counter 2 issue no calls and report Executing.
            if (counter >= 150)
            {
                return ActionStatus.Completed;
            }
            else
            {
                return ActionStatus.Executing;
            }
        }

        /// <summary>
        /// Sends all twenty arm and leg joints to 0 with gain 15. The head joints are not touched.
        /// LLJ1 and RLJ1 use FromRadians(0), which is the same angle as 0 degrees.
        /// </summary>
        public void initGetupAgentPosture2()
        {
            double gain = 15;
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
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
        /// Same as initGetupAgentPosture2 except that LAJ1 and RAJ1 go to -90 degrees.
        /// getupFromBelly calls it on each step from 1 to 14.
        /// </summary>
        public void initGetupAgentPosture3()
        {
            double gain = 15;
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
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
        /// Like initGetupAgentPosture3, but LAJ1 and RAJ1 go to -96 degrees and every joint uses
        /// the lower gain 5. getupFromBackOld calls it once, at counter 10.
        /// </summary>
        public void initGetupAgentPosture()
        {
            double gain = 5;
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-96), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-96), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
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
        /// Virtual, so a subclass can supply the back getup. This base version moves no joint and
        /// reports Executing for every counter.
        /// </summary>
        public virtual ActionStatus getupFromBack(int counter, FallDirection fallOn) {
            return ActionStatus.Executing;
        }

        /// <summary>
        /// The base version issues no joint calls and returns Executing whatever the counter is.
        /// </summary>
        public virtual ActionStatus LongestKickLeft(int counter)
        {
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Same as LongestKickLeft: the base version returns Executing for every counter and moves
        /// nothing.
        /// </summary>
        public virtual ActionStatus LongestKickRight(int counter)
        {
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Back getup replayed from dataGetupFromBack with base gain 10. There is an optional arm
        /// step at counter 2, a posture reset at counter 10, table rows from counter 30 to 209, and
        /// Completed from 210.
        /// </summary>
        public ActionStatus getupFromBackOld(int counter, FallDirection fallOn)
        {
            int Gain = 10;

            // This matches the first step of getupFromBelly2, but at gain 10. Both arm joint 1
            // targets go to -1.5 radians only after a left or right fall.
            if (counter == 2)
            {
                if (fallOn == FallDirection.Left || fallOn == FallDirection.Right)
                {
                    HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-1.5), Gain);
                    HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-1.5), Gain);
                }
            }

            // The posture reset is sent on this single step. Counters 11 to 29 send nothing, which
            // leaves about twenty steps before the table playback starts.
            if (counter == 10)
            {
                initGetupAgentPosture();
            }

            // The table is applied at 1.5 times Gain, which is 15. It covers 180 steps, so the
            // table needs rows 0 to 179 with at least 20 columns each, in the same joint order as
            // the belly table.
            if (counter >= 30 & counter < 210)
            {
                // Row index starts at zero: counter 30 reads row 0 and counter 209 reads row 179.
                int data = counter - 30;

                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(Data.dataGetupFromBack[data, 0]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(Data.dataGetupFromBack[data, 1]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(Data.dataGetupFromBack[data, 2]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(Data.dataGetupFromBack[data, 3]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(Data.dataGetupFromBack[data, 4]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(Data.dataGetupFromBack[data, 5]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(Data.dataGetupFromBack[data, 6]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(Data.dataGetupFromBack[data, 7]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Data.dataGetupFromBack[data, 8]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(Data.dataGetupFromBack[data, 9]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Data.dataGetupFromBack[data, 10]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Data.dataGetupFromBack[data, 11]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Data.dataGetupFromBack[data, 12]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(Data.dataGetupFromBack[data, 13]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Data.dataGetupFromBack[data, 14]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(Data.dataGetupFromBack[data, 15]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Data.dataGetupFromBack[data, 16]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Data.dataGetupFromBack[data, 17]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Data.dataGetupFromBack[data, 18]), 1.5 * Gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(Data.dataGetupFromBack[data, 19]), 1.5 * Gain);
            }

            // The completion bound equals the upper table bound, so the last row is applied on the
            // final Executing step.
            if (counter >= 210)
            {
                return ActionStatus.Completed;
            }
            else
            {
                return ActionStatus.Executing;
            }
        }

        /// <summary>
        /// Classifies the orientation from an acceleration reading. The checks are made in a fixed
        /// order, and the first match wins. A Z component above 5 means no fall, whatever X and Y
        /// are. Then Y decides belly or back, and only then X decides side. The thresholds at plus
        /// and minus 3 are inclusive, while Z equal to 5 falls through to the other checks. For
        /// example, (4, -4, 2) gives Belly even though X alone would give Left, and (-3.5, 1, 0)
        /// gives Right.
        /// </summary>
        public FallDirection hasFallen(Vector3 acc)
        {
            FallDirection fallen = FallDirection.None;
            if (acc.Z > 5.0)
            {
                fallen = FallDirection.None; // Standing
            }
            else if (acc.Y <= -3)
            {
                // Negative Y at or below -3 maps to Belly, and positive Y at or above 3 maps to
                // Back.
                fallen = FallDirection.Belly;
            }
            else if (acc.Y >= 3)
            {
                fallen = FallDirection.Back;
            }
            else if (acc.X <= -3) // tilted left/right
            {
                // Negative X maps to Right and positive X maps to Left.
                fallen = FallDirection.Right;
            }
            else if (acc.X >= 3) // tilted left/right
            {
                fallen = FallDirection.Left;
            }
            else
                fallen = FallDirection.None;

            // Readings with Z at most 5 and every other component strictly between -3 and 3 also
            // return None, the same as standing.
            return fallen;
        }

        /// <summary>
        /// Timed dive driven by a double counter. The early phase uses high-gain arm and leg
        /// targets, and from counter 31 most joints go back to zero at gain 5. Completion depends
        /// on both the counter and whether any opponent is close.
        /// </summary>
        public ActionStatus Dive_Left(double counter, Vector3 BallPostion)
        {
            // The proximity scan runs on every call, before any counter check. It reads
            // player.opponents at indices 1 to 11, so index 0 is skipped and the collection needs
            // at least 12 entries. Any opponent closer than 1.5 to localizer.Position sets the
            // flag.
            bool opponentNear = false;
            for (int i = 1; i <= 11; i++)
            {
                PlayerSeen playerSeen = player.opponents[i];
                if (Utility.getEuclideanDistance(playerSeen.pos, localizer.Position) < 1.5)
                {
                    opponentNear = true;
                }
            }
            // Up to and including counter 30, the left leg joints get gain 25 while the matching
            // right leg joints get gain 5. The arm joints use gain 20.
            if(counter <= 30.0)
            {
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-100), 20);
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(80), 20);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(20), 20);

                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-25), 25);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-25), 5);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-45), 25);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-25), 5);
                
            }

            // After counter 30, RAJ1, LAJ1 and LAJ2 keep their earlier targets with the gain
            // dropped to 5. All other arm and leg joints are sent to 0 at gain 5.
            if (counter > 30.0)
            {
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-100), 5);
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(80), 5);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(20), 5);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), 5);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), 5);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), 5);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), 5);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), 5);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), 5);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 5);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 5);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 5);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 5);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 5);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), 5);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 5);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 5);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 5);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 5);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 5);
            }

            // From counter 151, LAJ1 gets a second call in the same step, issued after the
            // counter>30 block's 80-degree call for it, with target -120 and gain 25.
            if(counter > 150.0)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-120), 25);
            }


            // The early exit needs counter above 200 and no opponent within 1.5. For example,
            // counter 300 with no opponent near returns Completed here, but with an opponent at
            // 1.0 it falls through to the next check.
            if (counter > 200.0 && !opponentNear)

            {
                return ActionStatus.Completed;
            }
            // This is the fallback limit. From counter 850 the dive completes even with an
            // opponent near, so it cannot run indefinitely while someone stays close.
            if (counter < 850)
                return ActionStatus.Executing;
            else
                return ActionStatus.Completed;
        }

    }
}
