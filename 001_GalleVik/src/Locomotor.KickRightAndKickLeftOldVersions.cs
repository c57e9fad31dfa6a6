/*
 * Runs scripted leg motions, mostly kicks, driven by a tick counter that the caller supplies and
 * advances. Each Kick method is meant to be called once per tick with the same advancing counter.
 * It issues MoveToWithGain joint targets only on a few exact counter values, which act as
 * keyframes. Before its start value it re-issues a posture or walk initialisation every tick. It
 * returns Executing until the counter reaches its end value and Completed from then on.
 * KickAnglesIK works differently: it takes foot coordinates, solves the leg joint angles with
 * inverse kinematics into the shared jointAngles field, and sends those angles to the joints.
 */
using TinMan;
using static TinMan.HingeControlFunctions;

namespace GalleVik
{
    partial class Locomotor
    {
        /// <summary>
        /// Moves the left and right legs to the position defined by given coordinates using IK.
        /// </summary>
        /// <param name="RightX">The x coordinate for the Right foot.</param>
        /// <param name="RightY">The y coordinate for the Right foot.</param>
        /// <param name="RightZ">The z coordinate for the Right foot.</param>
        /// <param name="LeftX">The x coordinate for the Left foot.</param>
        /// <param name="LeftY">The y coordinate for the Left foot.</param>
        /// <param name="LeftZ">The z coordinate for the Left foot.</param>
        public void KickAnglesIK(double RightX, double RightY, double RightZ, double LeftX, double LeftY, double LeftZ, double gain, double Special)
        {
            // The arms use the plain gain, while every leg joint below uses 1.5 times it, or a
            // fixed 30 in two Special cases.
            MoveToWithGain(Body.LAJ1, Angle.FromRadians(-0.8), gain); // For kick: left arm backwards
            MoveToWithGain(Body.RAJ1, Angle.FromRadians(-0.8), gain); // right arm backwards
            // Both targets start as identity matrices, so after Translate each is a pure
            // translation: the feet are positioned but not rotated.
            TransformationMatrix targetRight = new TransformationMatrix(1, 0, 0, 0,
                                                                        0, 1, 0, 0,
                                                                        0, 0, 1, 0,
                                                                        0, 0, 0, 1);
            TransformationMatrix targetLeft = new TransformationMatrix(1, 0, 0, 0,
                                                                        0, 1, 0, 0,
                                                                        0, 0, 1, 0,
                                                                        0, 0, 0, 1);


            targetRight = targetRight.Translate(RightX, RightY, RightZ);
            targetLeft = targetLeft.Translate(LeftX, LeftY, LeftZ);
            // The left target is passed first. The result overwrites the shared jointAngles field
            // on every call. As read below, indices 0 to 5 feed RLJ1 to RLJ6 and indices 6 to 11
            // feed LLJ1 to LLJ6.
            jointAngles = inversekinematics.calLegJoints(targetLeft, targetRight, WalkDirection.Straight);

            MoveToWithGain(Body.RLJ1, Angle.FromRadians(jointAngles[0]), 1.5 * gain);
            MoveToWithGain(Body.RLJ2, Angle.FromRadians(jointAngles[1]), 1.5 * gain);
            MoveToWithGain(Body.RLJ3, Angle.FromRadians(jointAngles[2]), 1.5 * gain);
            MoveToWithGain(Body.RLJ4, Angle.FromRadians(jointAngles[3]), 1.5 * gain);

            // Special is tested for exact equality against 1, 2, 3 and 4. A single call can match
            // at most one of them. Any other value, for example 0, leaves every leg joint on its
            // IK angle. Case 1 sets RLJ5 to -70 degrees with a fixed gain of 30, whatever gain was
            // passed.
            if (Special == 1.0)
            {
                MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-70), 30.0);
            }
            else
            {
                MoveToWithGain(Body.RLJ5, Angle.FromRadians(jointAngles[4]), 1.5 * gain);
            }

            // Case 2 applies the same fixed -70 degrees and gain 30 to LLJ5 instead of RLJ5.
            if (Special == 2.0)
            {
                MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-70), 30.0);
            }
            else
            {
                MoveToWithGain(Body.LLJ5, Angle.FromRadians(jointAngles[10]), 1.5 * gain);
            }

            // Cases 3 and 4 mirror each other on the sixth joint (+45 degrees right, -45 degrees
            // left). Unlike cases 1 and 2, they keep the 1.5 * gain scaling.
            if (Special == 3.0)
            {
                MoveToWithGain(Body.RLJ6, Angle.FromDegrees(45.0), 1.5 * gain);
            }
            else
            {
                MoveToWithGain(Body.RLJ6, Angle.FromRadians(jointAngles[5]), 1.5 * gain);
            }

            if (Special == 4.0)
            {
                MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-45.0), 1.5 * gain);
            }
            else
            {
                MoveToWithGain(Body.LLJ6, Angle.FromRadians(jointAngles[11]), 1.5 * gain);
            }



            MoveToWithGain(Body.LLJ1, Angle.FromRadians(jointAngles[6]), 1.5 * gain);
            // LLJ2 is the only IK angle whose sign is flipped before use. All other left and right
            // angles are sent as returned.
            MoveToWithGain(Body.LLJ2, Angle.FromRadians(jointAngles[7]*-1), 1.5 * gain);
            MoveToWithGain(Body.LLJ3, Angle.FromRadians(jointAngles[8]), 1.5 * gain);
            MoveToWithGain(Body.LLJ4, Angle.FromRadians(jointAngles[9]), 1.5 * gain);
        }

        /// <summary>
        /// Executes Kick to Right when called repeatedly.
        /// </summary>
        /// <param name="counter">From 0-->60</param>
        /// <returns>Status Completed after executing for Counter=+60.</returns>
        public ActionStatus KickRight(int counter)
        {
            // With startcounter 10, the offset expressions below reduce to keyframes at counters
            // 10, 30 and 45, and completion from 60. For example, 10 + 60 - 40 = 30.
            double gain = 3;
            int startcounter = 10;

            if (counter < startcounter)
            {
                // Every tick before 10 re-issues initForwardWalk(8). The first keyframe's tick
                // (10) is the first one that skips it.
                initForwardWalk(8);
            }

            // Commands go out only when the counter equals the keyframe value exactly. Ticks in
            // between send nothing, and a counter that jumps over a value skips that keyframe
            // entirely.
            if (counter == (startcounter + 40 - 40))
            {
                MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.5 * gain);     //left leg
                // The first keyframe bends the right leg (RLJ2 -5, RLJ3 -15, RLJ4 -40 degrees)
                // while the left leg's LLJ2 to LLJ5 go to 0 and LLJ6 to 10.
                MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5), 1.0 * gain);
                MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-15), 1.0 * gain);

                MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), 1.0 * gain);
                // RLJ5 and RLJ6 get five times the base gain (15), against 3 to 4.5 for the other
                // joints in this keyframe.
                MoveToWithGain(Body.RLJ5, Angle.FromDegrees(30), 5.0 * gain);
                MoveToWithGain(Body.RLJ6, Angle.FromDegrees(15), 5.0 * gain);
                MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-40), 1.0 * gain);
            }

            // At counter 30 the right leg moves with the largest gains in this method: RLJ3 goes
            // to 50 degrees and RLJ4 to 0, both at 24.
            if (counter == (startcounter + 60 - 40))
            {
                MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.5 * gain);     //left leg
                MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 4.0 * gain);
                MoveToWithGain(Body.RLJ3, Angle.FromDegrees(50), 8.0 * gain);
                MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 2.0 * gain);
                MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), 2.0 * gain);
                MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-40), 2.0 * gain);
                MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 2.0 * gain);
                MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0.0), 6.0 * gain);
                MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 8.0 * gain);
        
            }

            // At counter 45 every leg joint returns to 0 degrees. RLJ5 and RLJ6 use the faster
            // gain of 18.
            if (counter == (startcounter + 75 - 40))
            {
                MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.5 * gain);     //left leg
                MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 6.0 * gain);
                MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 6.0 * gain);
                MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0.0), 1.5 * gain);
                MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 3.0 * gain);
                
            }
            else if (counter >= (startcounter + 90 - 40))
            {
                // This else belongs only to the counter-45 check, so tick 45 itself still returns
                // Executing. Any counter of 60 or more, including values past 60, reports
                // Completed.
                return ActionStatus.Completed;
            }

            // All ticks below 60 return Executing, whether or not they were keyframes.
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Executes Kick to Left when called repeatedly.
        /// </summary>
        public ActionStatus KickLeft_old(int counter)
        {
            // With startcounter 40, keyframes fall at 42, 60, 80, 100, 110, 115 and 120, and
            // completion starts at 140. Ticks 40 and 41 issue no commands at all.
            double gain = 1.5;
            int startcounter = 40;

            if (counter < startcounter)
            {
                // initAgentPosture is re-issued on every tick below 40.
                initAgentPosture();
            }

            if (counter == (startcounter + 2))
            {
                MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-5), 1.0 * gain);

                MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1.0 * gain);
                // RLJ6 -13 and LLJ6 +13 mirror each other. The left leg's fifth and sixth joints
                // move at five times the base gain (7.5).
                MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-13), 1.0 * gain);
                MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 5.0 * gain);
                MoveToWithGain(Body.LLJ6, Angle.FromDegrees(13), 5.0 * gain);
                MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1.0 * gain);
            }

            if (counter == (startcounter + 20 ))
            {
                MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
                // The +20 keyframe (counter 60) is close to the +40 one that follows: LLJ4 -37
                // against -40, LLJ5 24 against 30, with LLJ2 at 20.
                MoveToWithGain(Body.LLJ2, Angle.FromDegrees(20), 1.0 * gain);
                MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-5), 1.0 * gain);
                MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), 1.0 * gain);
                MoveToWithGain(Body.LLJ5, Angle.FromDegrees(24), 5.0 * gain);
                MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-15), 5.0 * gain);
                MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-37), 1.0 * gain);
            }

            // This pose matches KickRight's first keyframe on the opposite leg. The knee-like LLJ4
            // is -40 and LLJ5 is 30, while LLJ2 is +5 and LLJ6 -15 where KickRight uses -5 and
            // +15.
            if (counter == (startcounter + 40 ))
            {
                MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5), 1.0 * gain);
                MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-15), 1.0 * gain);
                MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), 1.0 * gain);
                MoveToWithGain(Body.LLJ5, Angle.FromDegrees(30), 5.0 * gain);
                MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-15), 5.0 * gain);
                MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-40), 1.0 * gain);
            }

            // At counter 100 LLJ3 goes to 20 degrees with gain 12. KickLeft_till3may2012 uses 50
            // degrees for the same step.
            if (counter == (startcounter + 60 ))
            {
                MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 4.0 * gain);
                MoveToWithGain(Body.LLJ3, Angle.FromDegrees(20), 8.0 * gain);
                MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 2.0 * gain);
                MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), 2.0 * gain);
                MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-40), 2.0 * gain);
                MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 2.0 * gain);
                MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0.0), 6.0 * gain);
                MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 6.0 * gain);

            }

            // Two single-joint keyframes follow. At 110 LLJ2 goes to 20 degrees, and at 115 LLJ2
            // goes to -30 and LLJ3 to 50, with gains between 9 and 12.
            if (counter == (startcounter + 70 ))
            {
                MoveToWithGain(Body.LLJ2, Angle.FromDegrees(20), 6.0 * gain);
            }
            if (counter == (startcounter + 75 ))
            {
                MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-30), 8.0 * gain);
                MoveToWithGain(Body.LLJ3, Angle.FromDegrees(50), 6.0 * gain);
            }

            if (counter == (startcounter + 80 ))
            {
                // At counter 120 all leg joints return to 0. LLJ5 and LLJ6 use gain 9.
                MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 6.0 * gain);
                MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 6.0 * gain);
                MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0.0), 1.5 * gain);
                MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 3.0 * gain);

            }
            else if (counter >= (startcounter+100))
            {
                // This else is attached to the counter-120 check, so Completed is returned for any
                // counter of 140 or more.
                return ActionStatus.Completed;
            }

            return ActionStatus.Executing;
        }




        /// <summary>
        /// Same layout as KickLeft_old but with gain 3 and startcounter 20. Keyframes fall at 22,
        /// 40, 60 and 80, the reset at 95, and Completed from 115. It has no extra LLJ2/LLJ3
        /// keyframes. Because gain is doubled, every multiplier yields twice KickLeft_old's gain.
        /// </summary>
        public ActionStatus KickLeft_till3may2012(int counter)
        {
            double gain = 3;
            int startcounter = 20;
            
            if (counter < startcounter)
            {
                // initAgentPosture runs on each tick below 20. Ticks 20 and 21 send nothing before
                // the first keyframe at 22.
                initAgentPosture();
            }

            if (counter == (startcounter + 2))
            {
                MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-5), 1.0 * gain);

                MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-13), 1.0 * gain);
                MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 5.0 * gain);
                MoveToWithGain(Body.LLJ6, Angle.FromDegrees(13), 5.0 * gain);
                MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1.0 * gain);
            }

            if (counter == (startcounter + 20))
            {
                MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.LLJ2, Angle.FromDegrees(20), 1.0 * gain);
                MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-5), 1.0 * gain);
                MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), 1.0 * gain);
                MoveToWithGain(Body.LLJ5, Angle.FromDegrees(24), 5.0 * gain);
                MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-15), 5.0 * gain);
                MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-37), 1.0 * gain);
            }

            if (counter == (startcounter + 40))
            {
                MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5), 1.0 * gain);
                MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-15), 1.0 * gain);
                MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), 1.0 * gain);
                MoveToWithGain(Body.LLJ5, Angle.FromDegrees(30), 5.0 * gain);
                MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-15), 5.0 * gain);
                MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-40), 1.0 * gain);
            }

            if (counter == (startcounter + 60))
            {
                MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 4.0 * gain);
                // Counter 80 sends LLJ3 to 50 degrees at gain 24 and LLJ4 to 0 at gain 24.
                // KickLeft_old uses 20 degrees and gain 18 for these joints.
                MoveToWithGain(Body.LLJ3, Angle.FromDegrees(50), 8.0 * gain);
                MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 2.0 * gain);
                MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), 2.0 * gain);
                MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-40), 2.0 * gain);
                MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 2.0 * gain);
                MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0.0), 6.0 * gain);
                MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 8.0 * gain);

            }

            // At counter 95 all leg joints return to 0 degrees.
            if (counter == (startcounter + 75))
            {
                MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
                MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 1.0 * gain);
                MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 6.0 * gain);
                MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 6.0 * gain);
                MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0.0), 1.5 * gain);
                MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 3.0 * gain);

            }
            else if (counter >= (startcounter + 95))
            {
                // Reached for any counter of 115 or more, because the else is tied only to the
                // counter-95 check.
                return ActionStatus.Completed;
            }

            return ActionStatus.Executing;
        }

        public ActionStatus KickLeft_for02m(int counter)
        {
            
            // The 26 values are read by index. Indices 0 to 10 are first-keyframe angles in
            // degrees, and 11 is that keyframe's gain. Index 12 is the tick delay to the second
            // keyframe. Indices 13 to 23 are second-keyframe angles, and 24 is its gain. Index 25
            // is the delay from the second keyframe to initForwardWalk(2). Indices 0 and 13 each
            // drive both RLJ1 and LLJ1.
            double[] param=new double[] { -7.5603299497442, 0.4867018100278, 5.96503322709587, 7.68792464290184, -14.4838070629554, 3.56080131957345, -9.24338623892676, 28.1320931567495, -13.0311413584422, -5.76006507117305, -46.9388018934703, 3.3938890241058, 15.8527505769641, -4.45172550876241, -0.267501890783895, -7.58708822056049, 6.94186825209385, 45.1028123102629, 1.21633333070964, -8.08190208770423, -33.1432107696978, 2.4852045273805, -3.46981122925403, 0.776768731315049, 8.50283908913975, 18.2698805929487};
            double gain = 3;
            int startcounter = 30;

            // Every tick below 30 re-issues initForwardWalk(8). The first keyframe fires at
            // exactly 30.
            if (counter < startcounter)
            {
                initForwardWalk(8);
            }

            if (counter == (startcounter))
            {

                // The local gain is replaced by param[11] (about 3.39). So 1.5 * gain is about
                // 5.09 and 5.0 * gain about 16.97.
                gain = param[11];

                MoveToWithGain(Body.RLJ1, Angle.FromDegrees(param[0]), 1.5 * gain);
                MoveToWithGain(Body.LLJ1, Angle.FromDegrees(param[0]),1.5*gain);
                MoveToWithGain(Body.RLJ2, Angle.FromDegrees(param[1]), 1.5 * gain);
                // Some targets are fixed offsets plus a parameter. Here -5 + 5.965 gives about
                // 0.97 degrees. At RLJ5 below, 5 + 3.56 gives about 8.56 degrees.
                MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-5+param[2]), 1.5 * gain);


                MoveToWithGain(Body.LLJ2, Angle.FromDegrees(param[3]), 1.0 * gain);
                MoveToWithGain(Body.LLJ3, Angle.FromDegrees(param[4]), 1.0 * gain);
                MoveToWithGain(Body.RLJ5, Angle.FromDegrees(5+param[5]), 1.0 * gain);
                MoveToWithGain(Body.RLJ6, Angle.FromDegrees(param[6]), 1.0 * gain);
                MoveToWithGain(Body.LLJ5, Angle.FromDegrees(param[7]), 5.0 * gain);
                MoveToWithGain(Body.LLJ6, Angle.FromDegrees(param[8]), 5.0 * gain);
                MoveToWithGain(Body.RLJ4, Angle.FromDegrees(param[9]), 1.0 * gain);
                MoveToWithGain(Body.LLJ4, Angle.FromDegrees(param[10]), 1.0 * gain);
            }

            // The cast truncates toward zero, so param[12] = 15.85 becomes 15 and this keyframe
            // fires at counter 45.
            if (counter == (startcounter + (int)param[12]+0))
            {
                // Gain becomes param[24] (about 8.50). LLJ3 and LLJ4 therefore move at about 68,
                // the fastest commands in this method.
                gain = param[24];

                MoveToWithGain(Body.RLJ1, Angle.FromDegrees(param[13]), 1.5 * gain);
                MoveToWithGain(Body.LLJ1, Angle.FromDegrees(param[13]), 1.5 * gain);
                MoveToWithGain(Body.RLJ2, Angle.FromDegrees(param[14]), 1.5 * gain);
                // Offsets again apply. RLJ3 gets -15 + (-7.587), about -22.59 degrees, and RLJ5
                // gets 15 + 1.216, about 16.22 degrees.
                MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-15+param[15]), 1.5 * gain);
                MoveToWithGain(Body.LLJ2, Angle.FromDegrees(param[16]), 4.0 * gain);
                MoveToWithGain(Body.LLJ3, Angle.FromDegrees(param[17]), 8.0 * gain);
                MoveToWithGain(Body.RLJ5, Angle.FromDegrees(15+param[18]), 2.0 * gain);
                MoveToWithGain(Body.RLJ6, Angle.FromDegrees(param[19]), 2.0 * gain);
                MoveToWithGain(Body.LLJ5, Angle.FromDegrees(param[20]), 2.0 * gain);
                MoveToWithGain(Body.LLJ6, Angle.FromDegrees(param[21]), 2.0 * gain);
                MoveToWithGain(Body.RLJ4, Angle.FromDegrees(param[22]), 6.0 * gain);
                MoveToWithGain(Body.LLJ4, Angle.FromDegrees(param[23]), 8.0 * gain);

            }
            else if (counter==(startcounter + (int)param[12]+(int)param[25]))
            {
                // This fires at 30 + 15 + (int)18.27 = 63, i.e. 18 ticks after the second
                // keyframe. It is the only tick in this branch that calls initForwardWalk(2).
                initForwardWalk(2);
            }
            
            else if (counter >= (startcounter + 95))
            {
                // The three branches form one else-if chain checked in order. If changed
                // parameters pushed a keyframe to 125 or beyond, that keyframe would be sent
                // instead of Completed on its tick. With the current values, counters from 125 on
                // return Completed.
                return ActionStatus.Completed;
            }
            
            // Every tick below 125 reports Executing, including the keyframe ticks 30, 45 and 63.
            return ActionStatus.Executing;
        }
    }
}
