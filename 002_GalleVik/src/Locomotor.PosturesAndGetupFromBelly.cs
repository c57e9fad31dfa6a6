/*
 * Sets target angles on the body's hinges through HingeControlFunctions.MoveToWithGain, either as
 * fixed poses or as rows played back from tables in Data. The methods that return ActionStatus are
 * meant to be called repeatedly with a step counter supplied by the caller. Each call sends the
 * targets that belong to that counter value and returns Executing until a final threshold, then
 * Completed. getup chooses one such sequence from a FallDirection, and the sequences use the
 * fixed-pose methods or initForwardWalk as stages. Nothing in this file keeps state between calls,
 * so progress depends only on the counter the caller passes and advances.
 */
using System;

using TinMan;

namespace GalleVik
{
    partial class Locomotor
    {
        /// <summary>
        /// Counter-driven playback of Data.dataKick. Below 50 it holds the all-zero pose, from 50
        /// to 59 it sends nothing, and from 60 to 99 it plays back row counter of the table. From
        /// 100 on it only reports Completed.
        /// </summary>
        public ActionStatus BackKickLeft(int counter)
        {
            // Every playback call uses 1.5 * gain, so the usual gain sent is 9.
            Int32 gain = 6;

            // This resends the zero pose on every call below 50, which keeps pulling the hinges
            // toward zero for that whole stretch rather than for a single tick.
            if (counter < 50)
                this.initAgentPosture();

            // This test comes before the playback branch, so a counter of 100 or more returns
            // Completed without reading the table. In practice playback reads only rows 60 to 99.
            if (counter >= 100)
                return ActionStatus.Completed;

            else if ((counter >= 60) && (counter < 128))
            {
                // The table row is the counter itself, with no offset. For example, a counter of
                // 75 sends every hinge to dataKick[75, column] degrees at gain 9.
                int cnt = counter;
                if (counter > 100)
                {
                    gain = 10;
                }
                
                // Column order for this table: 0 to 3 go to RAJ1 to RAJ4, 4 to 7 to LAJ1 to LAJ4,
                // 8 to 13 to RLJ1 to RLJ6, and 14 to 19 to LLJ1 to LLJ6.
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(Data.dataKick[cnt, 0]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(Data.dataKick[cnt, 1]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(Data.dataKick[cnt, 2]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(Data.dataKick[cnt, 3]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(Data.dataKick[cnt, 4]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(Data.dataKick[cnt, 5]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(Data.dataKick[cnt, 6]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(Data.dataKick[cnt, 7]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Data.dataKick[cnt, 8]), 1.5 * gain);
                // Columns 9, 13, 15 and 19 are multiplied by -1 before conversion, so a table
                // value of 12 becomes a target of -12 degrees. Keep these sign flips if the table
                // is regenerated.
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(Data.dataKick[cnt, 9] * -1), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Data.dataKick[cnt, 10]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Data.dataKick[cnt, 11]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Data.dataKick[cnt, 12]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(Data.dataKick[cnt, 13] * -1), 1.5 * gain);
                // The LLJ columns follow straight after the RLJ columns and repeat the same
                // pattern: J2 and J6 are negated, and the others are used as stored.
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Data.dataKick[cnt, 14]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(Data.dataKick[cnt, 15] * -1), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Data.dataKick[cnt, 16]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Data.dataKick[cnt, 17]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Data.dataKick[cnt, 18]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(Data.dataKick[cnt, 19] * -1), 1.5 * gain);
            }
            // Returned for counters 0 to 99, including the idle stretch from 50 to 59, where
            // nothing is sent.
            return ActionStatus.Executing;
        }
        
        /// <summary>
        /// Fixed pose at gain 5. LAJ1 and RAJ1 go to -90 degrees, LLJ1 and RLJ1 go to 1 degree, and
        /// every other limb hinge goes to 0. The HJ hinges are not touched.
        /// </summary>
        public void initAgentPosture1()
        {
            double gain = 5;

            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90d), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90d), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0d), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0d), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0d), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0d), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0d), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0d), gain);
            // The leg J1 hinges get 1 degree here. This is the only difference in target from
            // initGetupAgentPosture3, which also uses a higher gain.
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
        /// Sends all twenty limb hinges (the LAJ, RAJ, LLJ and RLJ groups) to zero at gain 5 and
        /// leaves the HJ hinges alone. BackKickLeft calls it on each tick below 50.
        /// </summary>
        public void initAgentPosture()
        {
            double gain = 5;

            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(0d), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(0d), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0d), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0d), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0d), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0d), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0d), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0d), gain);
            // FromRadians(0) and FromDegrees(0) both give a zero angle, so mixing the units here
            // does not change the target.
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
        /// Sets only the twelve leg hinges at the lower gain of 3. The LAJ and RAJ hinges keep
        /// whatever targets they were last given.
        /// </summary>
        public void initAgentPosture2()
        {
            double gain = 3;

            // A target of -0.15 rad is about -8.6 degrees on both LLJ1 and RLJ1. The other leg
            // hinges go to zero.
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
        /// Pose in radians at gain 2 for the leg hinges and the arm hinges except LAJ3 and RAJ3,
        /// which keep their earlier targets.
        /// </summary>
        public void initWalkAgentPosture()
        {
           double gain = 2;
            HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(0), gain);
            // The left and right values have opposite signs for J2 and J6 on the legs and for J2
            // and J4 on the arms, so the pose is mirrored. J3, J4 and J5 on the legs and J1 on the
            // arms use the same sign on both sides.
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
            // LAJ1 and RAJ1 both get -0.5 rad, which is about -28.6 degrees.
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-0.5), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-0.5), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.8), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.8), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-1.2), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(1.2), gain);
            // LLJ1 and RLJ1 get a second target in the same call, -0.2 rad after the 0 sent at the
            // top. These are the last calls for those hinges in this method.
            HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(-0.2), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(-0.2), gain);
        }

        /// <summary>
        /// Routes to the sequence for the given fall direction and passes the counter through
        /// unchanged.
        /// </summary>
        public ActionStatus getup(int counter, FallDirection fallOn)
        {
            // Any FallDirection other than Belly or Back sends no commands and returns
            // ActionStatus.None, so callers should treat None as "no sequence ran".
            ActionStatus stat = ActionStatus.None;

            if (fallOn == FallDirection.Belly)
            {
                stat = this.getupFromBelly(counter, fallOn);
            }
            else if (fallOn == FallDirection.Back)
            {
                stat = this.getupFromBack(counter, fallOn);
            }

            return stat;
        }


        /// <summary>
        /// Staged sequence driven by the counter. The stages are cumulative rather than exclusive:
        /// once a threshold is passed, its block runs on every later call as well. The blocks run
        /// in source order, so a later block's targets are sent after an earlier block's targets
        /// for the same hinges within one call. The local gain is not passed to any call; each call
        /// uses a literal gain.
        /// </summary>
        public ActionStatus getupFromBelly(int counter, FallDirection fallOn)
        {
            Int32 gain = 5;
            
            // Counter 0 falls outside this range and sends nothing. Counters 1 to 14 resend
            // initGetupAgentPosture3 at gain 15 on each tick.
            if ((counter > 0) && (counter < 15))
            {
                this.initGetupAgentPosture3();
            }
            // Runs on exactly one tick. RAJ2 and LAJ2 get opposite targets, -90 and +90 degrees.
            // From 16 to 29 no new targets are sent, so this is the last command those hinges
            // receive until 30.
            if (counter == 15)
            {
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-90), 10);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(90), 10);
            }
            // From 30 on, these targets are sent at gain 10 on every call. The leg J2 and J6 pairs
            // and the arm J2 pair are set with opposite signs left and right.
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

                // RLJ6 and LLJ6 get opposite targets of +45 and -45 degrees.
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(45), 10);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-45), 10);

                
                // This sets RAJ2 and LAJ2 back to zero, replacing the ±90 sent at counter 15.
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(20), 10);
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(20), 10);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), 10);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), 10);
          
            }

            // From 70 on, the gain-10 block above still runs first in the same call, and then this
            // block sends new targets for the same hinges. For example, at counter 75, LLJ3 is
            // sent 100 degrees at gain 10 and then 0 degrees at gain 8. This block also sets the
            // HJ hinges, which no earlier stage touches.
            if (counter > 69)
            {
                HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 8);
                // The LLJ4 and RLJ4 hinges use gain 6 where the rest of this block uses 8.
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 6);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 6);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 8);
                
                // The arm J1 hinges go to -40 degrees. The other arm hinges go to zero.
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-40), 8);
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-40), 8);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), 8);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), 8);
                
            }

            // From 80 on, initForwardWalk(5) is called after all the blocks above, so three blocks
            // run each tick. For example, at counter 85 the gain-10 block, the gain-8 block and
            // initForwardWalk all run in that order before Executing is returned.
            if (counter > 79)
            {
                this.initForwardWalk(5);
            }
            // The check comes after the stage blocks, so at 95 and above the targets are still
            // sent on that call before Completed is returned.
            if (counter >= 95)
            {

                return ActionStatus.Completed;
            }
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Plays back rows of Data.dataGetupFromBelly starting at an offset of 300. For Left or
        /// Right falls it first gives the arm J1 hinges one early target.
        /// </summary>
        public ActionStatus getupFromBelly2(int counter, FallDirection fallOn)
        {
            Int32 gain = 5;

            // Runs only on tick 2. The Left and Right branches send the same two targets, -1.5 rad
            // (about -86 degrees) at gain 5, and any other direction sends nothing. Counters 0, 1
            // and 3 to 9 send nothing.
            if (counter == 2)
            {
                if (fallOn == FallDirection.Left)
                {
                    HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-1.5), gain);
                    HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-1.5), gain);
                }
                else if (fallOn == FallDirection.Right)
                {
                    HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-1.5), gain);
                    HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-1.5), gain);
                }
            }

            
            // For bool operands, & gives the same result as &&, but both comparisons are always
            // evaluated. Playback covers counters 10 to 149.
            if ((counter >= 10) & (counter < 150))
            {
                // The row is counter + 290. Counter 10 reads row 300 and counter 149 reads row
                // 439, so the table must have at least 440 rows.
                int getupCounter = counter + 300 - 10;
                // This table uses a different column order from dataKick: 0 to 3 go to LAJ1 to
                // LAJ4, 4 to 7 to RAJ1 to RAJ4, 8 to 13 to LLJ1 to LLJ6, and 14 to 19 to RLJ1 to
                // RLJ6. No column is negated. Every call uses a gain of 1.5 * 5 = 7.5.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(Data.dataGetupFromBelly[getupCounter, 0]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(Data.dataGetupFromBelly[getupCounter, 1]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(Data.dataGetupFromBelly[getupCounter, 2]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(Data.dataGetupFromBelly[getupCounter, 3]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(Data.dataGetupFromBelly[getupCounter, 4]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(Data.dataGetupFromBelly[getupCounter, 5]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(Data.dataGetupFromBelly[getupCounter, 6]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(Data.dataGetupFromBelly[getupCounter, 7]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Data.dataGetupFromBelly[getupCounter, 8]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(Data.dataGetupFromBelly[getupCounter, 9]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Data.dataGetupFromBelly[getupCounter, 10]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Data.dataGetupFromBelly[getupCounter, 11]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Data.dataGetupFromBelly[getupCounter, 12]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(Data.dataGetupFromBelly[getupCounter, 13]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Data.dataGetupFromBelly[getupCounter, 14]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(Data.dataGetupFromBelly[getupCounter, 15]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Data.dataGetupFromBelly[getupCounter, 16]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Data.dataGetupFromBelly[getupCounter, 17]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Data.dataGetupFromBelly[getupCounter, 18]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(Data.dataGetupFromBelly[getupCounter, 19]), 1.5 * gain);
          
            }
            // Completed is returned from 150 on without any targets being sent. Below 150 the
            // result is Executing, including during the idle ticks.
            if (counter >= 150)
            {
                return ActionStatus.Completed;
            }
            return ActionStatus.Executing;
        }
        /// <summary>
        /// Sends all twenty limb hinges to zero like initAgentPosture, but at gain 15 instead of 5.
        /// The HJ hinges are not touched.
        /// </summary>
        public void initGetupAgentPosture2()
        {
            double gain = 15;

            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(0d), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(0d), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0d), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0d), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0d), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0d), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0d), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0d), gain);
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
        /// At gain 15, LAJ1 and RAJ1 go to -90 degrees and every other limb hinge goes to zero.
        /// getupFromBelly resends this pose on each of its ticks from 1 to 14.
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

    }


}
