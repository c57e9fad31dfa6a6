/*
 * Plays scripted leg and arm motions for passing and kicking. Each method is meant to be called
 * once per step with a rising counter, and that counter alone picks the phase and the joint
 * targets. Every method returns Executing until its own cutoff, then returns Completed. FPassLeft
 * and the three Delta3D-style kicks drive joints toward angles with MoveToWithGain, either from
 * literal angles or from rows of Data.dataKick. SKickRight and SKickLeft instead read current
 * angles into the shared angles, targets and velocities arrays and set each joint's DesiredSpeed.
 * The walk or posture setup helpers run in the opening or closing counter windows.
 */
using System;
using TinMan;

namespace GalleVik
{
    internal partial class Locomotor
    {
        /// <summary>
        /// Runs a left-foot pass as fixed counter windows in an if/else chain. Each window commands
        /// a set of leg joints to literal degree targets, and the last window returns Completed
        /// from 130 on. Because it is an else chain, each later test only has to bound the top of
        /// its window.
        /// </summary>
        public ActionStatus FPassLeft(int counter) 
        {
            // Every gain in this method is a multiple of g. For example, 1.5 * g = 2.25, 5 * g =
            // 7.5 and 8 * g = 12.
            double g = 1.5;

            if (counter < 20)
            {
                // Also covers zero and negative counters, since no lower bound is tested.
                initAgentPosture();
            }
            else
                if (counter >= 20 && counter <= 40)
                {
                    // Covers counters 20 to 40 inclusive. LLJ5 and LLJ6 use 5 * g = 7.5, while the
                    // other joints use 1.5 to 2.25, so those two settle faster in this window.
                    HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * g);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * g);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1 * g);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-5), 1 * g);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1 * g);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-13), 1 * g);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 5 * g);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(13), 5 * g);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1 * g);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1 * g);
                }
                else
                    if (counter > 40 && counter <= 60) // raise ball
                    {
                        // Covers counters 41 to 60. The right-leg targets stay as in the previous
                        // window except RLJ6, which moves from -13 to -10 degrees. The left leg
                        // takes new LLJ2, LLJ5, LLJ6 and LLJ4 targets.
                        HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * g);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * g);
                        HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(20), 1 * g);
                        HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-5), 1 * g);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1 * g);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), 1 * g);
                        HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(24), 5 * g);
                        HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-15), 5 * g);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1 * g);
                        HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-37), 1 * g);
                    }
                    else
                        if (counter > 60 && counter <= 80)// start of backward movement
                        {
                            // Covers counters 61 to 80. Only the left-leg targets change from the
                            // previous window: LLJ2 to 5, LLJ3 to -15, LLJ5 to 30 and LLJ4 to -40
                            // degrees.
                            HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * g);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * g);
                            HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5), 1 * g);
                            HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-15), 1 * g);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1 * g);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), 1 * g);
                            HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(30), 5 * g);
                            HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-15), 5 * g);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1 * g);
                            HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-40), 1 * g);
                        }
                        else
                            if (counter > 80 && counter <= 90) // slow down 
                            {
                                // Covers counters 81 to 90. The gains are raised here: LLJ2 uses 4
                                // * g = 6, and RLJ4 and LLJ4 use 6 * g = 9, so those joints return
                                // toward zero faster.
                                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * g);
                                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * g);
                                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 4 * g);
                                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(20), 2 * g);
                                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 2 * g);
                                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), 2 * g);
                                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-40), 2 * g);
                                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 2 * g);
                                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 6 * g);
                                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 6 * g);
                            }
                            else
                                if (counter <= 100)// stop the ball
                                {
                                    // Covers counters 91 to 100, because the earlier branches
                                    // already took everything up to 90. Only LLJ2 is commanded in
                                    // this window.
                                    HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(20), 6 * g); //for stopping
                                }
                                else
                                    if (counter <= 105) // pass
                                    {
                                        // Covers counters 101 to 105. It has the highest gains in
                                        // the method, 12 for LLJ2 and 9 for LLJ3, over just five
                                        // steps.
                                        HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-30), 8 * g);
                                        HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(50), 6 * g);
                                    }
                                    else
                                        if (counter <= 110)
                                        {
                                            // Covers counters 106 to 110. All ten leg joints are
                                            // driven back to 0 degrees before the walk setup takes
                                            // over.
                                            HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * g);
                                            HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * g);
                                            HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1 * g);
                                            HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1 * g);
                                            HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1 * g);
                                            HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 1 * g);
                                            HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 6 * g);
                                            HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 6 * g);
                                            HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1.5 * g);
                                            HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 3 * g);
                                        }
                                        else
                                            if (counter > 110 && counter < 130)// End backward mvmt, return to stable footing
                                            {
                                                // Covers counters 111 to 129. The walk setup is
                                                // called again on every step of this window.
                                                initForwardWalk(2);
                                            }
                                            else
                                                if (counter >= 130)
                                                {
                                                    // From 130 on the pass reports Completed. Every
                                                    // lower counter falls through to Executing.
                                                    return ActionStatus.Completed;
                                                }

            // Reached by all counters below 130, whichever window ran.
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Right-foot kick driven by speed rather than by MoveToWithGain for the legs. Each step it
        /// measures the joint angles, computes sinusoidal targets from p, and sets each leg joint's
        /// speed to gain times error. It runs until counter 50.
        /// </summary>
        public ActionStatus SKickRight(int counter)
        { 
            double forward = -0.26;  // TORSO DELTA X
            double b = 25;          // GAIN
            // Divides the counter by 50, the same value as the Completed cutoff. For example,
            // counter 20 gives p = 0.4 and counter 49 gives p = 0.98.
            double p = ((double)(counter)) / ((double) 50);

            // Counters 2 to 19 only run the walk setup. Counters 0 and 1, and negative ones, match
            // neither test and fall straight through to the kick computation.
            if (counter > 1 && counter < 20){
                initForwardWalk(2);
                return ActionStatus.Executing;
            }
            else
            if (counter >= 50){
                return ActionStatus.Completed;
            }

            //ANGLES
            
            angles[0] = Body.LAJ1.Angle.Radians;
            // Fills the shared angles array with the current joint angles in radians. angles[17]
            // reads LLJ1 again, the same as angles[2]. Slots 15 and 16 are not refreshed here and
            // keep earlier values.
            angles[1] = Body.RAJ1.Angle.Radians;
            angles[2] = Body.LLJ1.Angle.Radians;
            angles[3] = Body.LLJ3.Angle.Radians;
            angles[4] = Body.RLJ3.Angle.Radians;
            angles[5] = Body.LLJ2.Angle.Radians;
            angles[6] = Body.RLJ2.Angle.Radians;
            angles[7] = Body.LLJ4.Angle.Radians;
            angles[8] = Body.RLJ4.Angle.Radians;
            angles[9] = Body.LLJ5.Angle.Radians;
            angles[10] = Body.RLJ5.Angle.Radians;
            angles[11] = Body.LLJ6.Angle.Radians;
            angles[12] = Body.RLJ6.Angle.Radians;
            angles[13] = Body.LAJ2.Angle.Radians;
            angles[14] = Body.RAJ2.Angle.Radians;
            angles[17] = Body.LLJ1.Angle.Radians;

            //MOVE UPPER BODY
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), b);
            // The arm targets are fixed and do not depend on p, so the arms are pulled to the same
            // pose on every kick step with gain b = 25.
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), b);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), b);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), b);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.40), b);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.40), b);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-.52), b);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(.52), b);

            //TARGETS
            //ROLL IN DEGREES USES CODE CONVENTION( ROLL LEFT = NEGATIVE)
            targets[2] = -0.05 - 0.18 * Math.Sin(2 * Math.PI * p / forward + 2.575); // LEG RIGHT ROLLS IN
            // All sine terms share the argument 2πp/forward. Since forward is negative, that
            // argument falls by about 0.483 rad per counter step, so one period spans 13 steps. At
            // counter 20 it is about -9.667, giving targets[2] = -0.05 - 0.18·sin(-7.092) ≈ 0.080
            // rad.
            targets[4] = 0.40; // CONSTANT
            targets[3] = 0.515; // CONSTANT
            targets[8] = -.39 + .265 * Math.Sin(2 * Math.PI * p / forward - .37); // RIGHT THIGH TUCKS IN AND THEN FORWARD
            targets[7] = -.71; // CONSTANT
            targets[10] = .255; // CONSTANT
            targets[9] = .40; // CONSTANT
            // These four use the same argument as targets[2] and differ only in offset, amplitude
            // and phase. They therefore stay in a fixed phase relation to each other across the
            // kick.
            targets[5] = .126 + .4 * Math.Sin(2 * Math.PI * p / forward + .435); // LEFT SIDE STABLE
            targets[6] = -.2 + .4 * Math.Sin(2 * Math.PI * p / forward - 1.7); // LEFT SIDE STABLE
            targets[11] = -.015 - .25 * Math.Sin(2 * Math.PI * p / forward + 2.215); //LEFT SIDE STABLE
            targets[12] = .675 + .56 * Math.Sin(2 * Math.PI * p / forward - 1.69); // LEFT SIDE STABLE
            // Proportional speed control: each slot's speed is 25 times its angle error. For
            // example, a target of 0.40 rad with a current angle of 0.30 rad gives 2.5 rad/s.
            // Slots this call did not assign keep whatever earlier calls left in targets and
            // angles.
            for (int i = 0; i < 18; i++) // CALCULATE VELOCITY
            {
                velocities[i] = b * (targets[i] - angles[i]);
            }

            // Only slots 2 through 12 reach the joints. LLJ1 and RLJ1 both get velocities[2],
            // which was computed from LLJ1's angle alone, so the two joints turn at the same
            // speed.
            Body.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
            Body.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
            Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
            Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);
            Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
            Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);
            Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[11]);
            Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[12]);
            Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
            Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);
            Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
            Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);

            // Reached only for counters 0, 1 and 20 to 49, after speeds were set.
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Left-foot version of SKickRight. It has the same counter gating, arm pose, gain and sine
        /// argument. The leg targets are mirrored by swapping the left and right slots and flipping
        /// the sign of the J2 and J6 targets before the speeds are computed.
        /// </summary>
        public ActionStatus SKickLeft(int counter)
        {


            double forward = -0.26;  // TORSO DELTA X
            double b = 25;          // GAIN
            // Same normalisation as the right kick: counter 20 gives p = 0.4.
            double p = ((double)(counter)) / ((double)50);

            // As in the right kick, counters 2 to 19 only set up the walk, and counters 0 and 1 go
            // straight to the kick computation.
            if (counter > 1 && counter < 20)
            {
                initForwardWalk(2);
                return ActionStatus.Executing;
            }
            else
                if (counter >= 50)
                {
                    return ActionStatus.Completed;
                }

            //ANGLES            

            angles[0] = Body.LAJ1.Angle.Radians;
            // Same reading into the shared angles array as SKickRight, so slot i refers to the
            // same joint in both kicks.
            angles[1] = Body.RAJ1.Angle.Radians;
            angles[2] = Body.LLJ1.Angle.Radians;
            angles[3] = Body.LLJ3.Angle.Radians;
            angles[4] = Body.RLJ3.Angle.Radians;
            angles[5] = Body.LLJ2.Angle.Radians;
            angles[6] = Body.RLJ2.Angle.Radians;
            angles[7] = Body.LLJ4.Angle.Radians;
            angles[8] = Body.RLJ4.Angle.Radians;
            angles[9] = Body.LLJ5.Angle.Radians;
            angles[10] = Body.RLJ5.Angle.Radians;
            angles[11] = Body.LLJ6.Angle.Radians;
            angles[12] = Body.RLJ6.Angle.Radians;
            angles[13] = Body.LAJ2.Angle.Radians;
            angles[14] = Body.RAJ2.Angle.Radians;
            angles[17] = Body.LLJ1.Angle.Radians;

            //MOVE UPPER BODY
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), b);
            // The arm targets are identical to the right kick and are not mirrored.
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), b);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), b);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), b);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.40), b);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.40), b);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-.52), b);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(.52), b);

            //TARGETS
            //ROLL IN DEGREES USES CODE CONVENTION( ROLL LEFT = NEGATIVE)
            
            // For kicking with the left foot
            
            targets[2] = -0.05 - 0.18 * Math.Sin(2 * Math.PI * p / forward + 2.575); // LEG LEFT ROLLS IN
            // The constants trade places with the right kick: 0.40 and 0.515 swap between slots 3
            // and 4, and -.71, .255 and .40 move to slots 8, 9 and 10. The moving thigh formula
            // goes to slot 7 (LLJ4) instead of slot 8.
            targets[3] = 0.40; // CONSTANT
            targets[4] = 0.515; // CONSTANT
            targets[7] = -.39 + .265 * Math.Sin(2 * Math.PI * p / forward - .37); // LEFT THIGH TUCKS IN AND THEN FORWARD
            targets[8] = -.71; // CONSTANT
            targets[9] = .255; // CONSTANT
            targets[10] = .40; // CONSTANT
            // The right kick's formulas for slots 5/6 and 11/12 are written into 6/5 and 12/11
            // here. Each one therefore lands on the opposite side's joint.
            targets[6] = .126 + .4 * Math.Sin(2 * Math.PI * p /  forward + .435);
            targets[5] = -.2 + .4 * Math.Sin(2 * Math.PI * p / forward - 1.7);
            targets[12] = -.015 - .25 * Math.Sin(2 * Math.PI * p/ forward + 2.215);
            targets[11] = .675 + .56 * Math.Sin(2 * Math.PI * p / forward - 1.69);
            
            // The sign flip must come after all four swapped assignments and before the velocity
            // loop, or the loop would use unmirrored targets. For example, the value the right
            // kick sends to LLJ2 goes to RLJ2 here with the opposite sign.
            targets[5] = -1 * targets[5];
            targets[6] = -1 * targets[6];

            targets[11] = -1 * targets[11];
            targets[12] = -1 * targets[12];

            // The same proportional rule as the right kick: speed is 25 times (target - angle) for
            // every slot.
            for (int i = 0; i < 18; i++) // CALCULATE VELOCITY
            {
                velocities[i] = b * (targets[i] - angles[i]);
            }

            // The slot-to-joint mapping is the same as in SKickRight. The mirroring therefore
            // lives entirely in the targets assigned above.
            Body.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
            Body.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
            Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
            Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);
            Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
            Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);
            Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[11]);
            Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[12]);
            Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
            Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);
            Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
            Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);

            return ActionStatus.Executing;
        }

        /// <summary>
        /// Right kick replayed from Data.dataKick. After the walk setup it plays rows 60 to 127
        /// onto all twenty arm and leg joints, runs the walk setup again, and reports Completed
        /// from 130.
        /// </summary>
        public ActionStatus kickDelta3D(int counter)
        {
         
            // Integer gain multiplier. The actual gain is 1.5 * g = 7.5 early in playback and 15
            // once counter passes 60.
            int g = 5;
            if (counter < 20)
            {
                // Covers zero and negative counters as well. Playback and the later windows are
                // separate if blocks rather than else branches.
                initForwardWalk(2);
            }

            // Both sides of the non-short-circuit & are evaluated, with the same result as &&.
            // Counter 20 reads row 60 and counter 87 reads row 127, so the table needs at least
            // 128 rows and 20 columns, or indexing throws IndexOutOfRangeException.
            if (counter >= 20 & counter < 88)
            {
                int t = counter + 40;
                // From counter 61 on, which is row 101 onward, the gain doubles to 15 for the rest
                // of playback.
                if (counter > 60)
                {
                    g = 10;
                }
                // Column layout, values in degrees: 0–3 are LAJ1–4, 4–7 are RAJ1–4, 8–13 are
                // LLJ1–6, and 14–19 are RLJ1–6. The other table users here depend on this same
                // order.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(Data.dataKick[t, 0]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(Data.dataKick[t, 1]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(Data.dataKick[t, 2]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(Data.dataKick[t, 3]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(Data.dataKick[t, 4]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(Data.dataKick[t, 5]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(Data.dataKick[t, 6]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(Data.dataKick[t, 7]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Data.dataKick[t, 8]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(Data.dataKick[t, 9]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Data.dataKick[t, 10]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Data.dataKick[t, 11]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Data.dataKick[t, 12]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(Data.dataKick[t, 13]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Data.dataKick[t, 14]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(Data.dataKick[t, 15]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Data.dataKick[t, 16]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Data.dataKick[t, 17]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Data.dataKick[t, 18]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(Data.dataKick[t, 19]), 1.5 * g);
            }
            // Counters 88 to 129 run the walk setup every step after playback ends.
            if (counter >= 88 && counter < 130)
            {
                initForwardWalk(2);
            }
            // Checked last, so a counter of 130 or more issues no joint command before returning
            // Completed.
            if (counter >= 130)
            {
                return ActionStatus.Completed;
            }
            return ActionStatus.Executing;
        }
        /// <summary>
        /// Left-foot mirror of kickDelta3D using the same rows 60 to 127. Left-side columns drive
        /// right-side joints and the reverse. The J2 and J6 leg columns are negated, and the timing
        /// windows match the right kick.
        /// </summary>
        public ActionStatus kickLeftDelta3D(int counter)
        {
            
            // Starts softer than kickDelta3D: 1.5 * 3 = 4.5 instead of 7.5. After counter 60 it
            // switches to the same gain of 15.
            int g = 3;

            if (counter < 20)
            {
                initForwardWalk(2);
            }
             
            if (counter >= 20 & counter < 88)
            {
                // Same row window as the right kick: counter 20 reads row 60 and counter 87 reads
                // row 127.
                int t = counter + 40;
                if (counter > 60)
                {
                    g = 10;
                }
                // Arm columns are swapped between the sides but keep their sign. Columns 0–3 feed
                // RAJ1–4 and columns 4–7 feed LAJ1–4.
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(Data.dataKick[t, 0]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(Data.dataKick[t, 1]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(Data.dataKick[t, 2]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(Data.dataKick[t, 3]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(Data.dataKick[t, 4]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(Data.dataKick[t, 5]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(Data.dataKick[t, 6]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(Data.dataKick[t, 7]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Data.dataKick[t, 8]), 1.5 * g);
                // Columns 9, 13, 15 and 19 are negated as they are swapped. For example, 10
                // degrees in column 9 is sent to RLJ2 as -10 degrees.
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(Data.dataKick[t, 9]*-1), 1.5 * g); //Body.RLJ2 Change
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Data.dataKick[t, 10]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Data.dataKick[t, 11]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Data.dataKick[t, 12]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(Data.dataKick[t, 13]*-1), 1.5 * g); //Body.RLJ6 Change
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Data.dataKick[t, 14]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(Data.dataKick[t, 15]*-1), 1.5 * g); //Body.LLJ2 Change
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Data.dataKick[t, 16]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Data.dataKick[t, 17]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Data.dataKick[t, 18]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(Data.dataKick[t, 19]*-1), 1.5 * g); //Body.LLJ6 Change
            }
            // Same closing walk-setup window as kickDelta3D, counters 88 to 129.
            if (counter >= 88 && counter < 130)
            {
                initForwardWalk(2);
            }
            // As in the right kick, Completed is returned from 130 with no joint command on that
            // call.
            if (counter >= 130)
            {
                return ActionStatus.Completed;
            }
            return ActionStatus.Executing;
        }
         
        /// <summary>
        /// Replays Data.dataKick rows indexed directly by counter, with no +40 offset, after a
        /// one-time posture setup at counter 50. It uses the same column-to-joint order as
        /// kickDelta3D and stops at counter 100.
        /// </summary>
        public ActionStatus BackKickRight(int counter)
        {

            // Base multiplier, giving a gain of 1.5 * 3 = 4.5 on each joint command.
            int g = 3;

            // Runs on exactly one call, when the counter is 50. Other counters below 60 issue no
            // command and just return Executing.
            if (counter == 50)
            {
                initAgentPosture();
            }

            // Tested before the playback block, so from 100 on no joint is commanded. With the
            // lower bound of 60, rows 60 to 99 are the ones played.
            if (counter >=100)
            {
                return ActionStatus.Completed;
            }

            // t equals the counter, so this plays the same table rows that kickDelta3D reaches at
            // counters 20 to 59.
            if (counter >= 60 & counter < 128)
            {
                int t = counter;
                if (counter > 100)
                {
                    g = 10;
                }
                // Columns map to joints exactly as in kickDelta3D: arms left then right, then
                // LLJ1–6, then RLJ1–6.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(Data.dataKick[t, 0]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(Data.dataKick[t, 1]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(Data.dataKick[t, 2]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(Data.dataKick[t, 3]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(Data.dataKick[t, 4]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(Data.dataKick[t, 5]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(Data.dataKick[t, 6]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(Data.dataKick[t, 7]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Data.dataKick[t, 8]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(Data.dataKick[t, 9]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Data.dataKick[t, 10]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Data.dataKick[t, 11]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Data.dataKick[t, 12]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(Data.dataKick[t, 13]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Data.dataKick[t, 14]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(Data.dataKick[t, 15]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Data.dataKick[t, 16]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Data.dataKick[t, 17]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Data.dataKick[t, 18]), 1.5 * g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(Data.dataKick[t, 19]), 1.5 * g);
            }
            // Returned for every counter below 100, whether or not a row was played.
            return ActionStatus.Executing;
        }
    }
}
