/*
 * Generates periodic leg motion for sideways walking and turning, plus a helper that picks a turn
 * side from the robot's pose. Each gait routine is meant to be called once per tick with an
 * increasing counter. For the first few ticks it only drives the joints to a start posture. After
 * that it reads the joint angles into the shared angles array and computes sinusoidal targets in
 * targets. It then sets each joint's desired speed to gain × (target − angle) through velocities.
 * The three turning routines also share the moveLeft field, which holds a side choice between
 * calls, and they return Completed once counter passes 300.
 */
namespace GalleVik
{
    using TinMan;

    using System;

    partial class Locomotor
    {
        /***** FUNCTIONS *****/

        public ActionStatus SideWalkLeft(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to, double gain2)
        {
            double gain = gain2;
            double T = 0.3;
            // The t argument is ignored and rebuilt from counter / 50, so counter 20 gives t =
            // 0.4. With T = 0.3 every sine argument advances by 2π per 15 counter steps.
            t = ((double)counter / 50);
            // For counter 0–19 only the start posture from initSideWalkLeft(2) is commanded, and
            // the gait begins at counter 20. Whatever the counter, the method returns Executing,
            // so the caller decides when to stop.
            if (counter < 20)
            {
                initSideWalkLeft(2);
            }

            else
            {/* read current angles */
                // Index layout shared by angles, targets and velocities: 0/1 LAJ1/RAJ1, 2/13
                // LLJ1/RLJ1, 3/4 LLJ3/RLJ3, 5/6 LLJ2/RLJ2, 7/8 LLJ4/RLJ4, 9/10 LLJ5/RLJ5, 11/12
                // LLJ6/RLJ6.
                angles[0] = this.Body.LAJ1.Angle.Radians;
                angles[1] = this.Body.RAJ1.Angle.Radians;
                angles[2] = this.Body.LLJ1.Angle.Radians;
                angles[13] = this.Body.RLJ1.Angle.Radians;
                angles[3] = this.Body.LLJ3.Angle.Radians;
                angles[4] = this.Body.RLJ3.Angle.Radians;
                angles[5] = this.Body.LLJ2.Angle.Radians;
                angles[6] = this.Body.RLJ2.Angle.Radians;
                angles[7] = this.Body.LLJ4.Angle.Radians;
                angles[8] = this.Body.RLJ4.Angle.Radians;
                angles[9] = this.Body.LLJ5.Angle.Radians;
                angles[10] = this.Body.RLJ5.Angle.Radians;
                angles[11] = this.Body.LLJ6.Angle.Radians;
                angles[12] = this.Body.RLJ6.Angle.Radians;

                /* update target angles */
                targets[2] = -0.05 - 0.10 * System.Math.Sin(2 * Math.PI * t / T + Math.PI / 2 + 1);
                // targets[2] and targets[13] are π apart in phase, so each swings between -0.15
                // and 0.05 around -0.05, and one is at -0.15 when the other is at 0.05.
                targets[13] = -0.05 - 0.10 * System.Math.Sin(2 * Math.PI * t / T - Math.PI / 2 + 1);
                // LLJ3/RLJ3, LLJ4/RLJ4 and LLJ5/RLJ5 get constant targets, so these joints are
                // only pulled back toward 0.52, -0.95 and 0.4 rad.
                targets[3] = 0.52;
                targets[4] = 0.52;
                targets[7] = -0.95;
                targets[8] = -0.95;
                targets[9] = 0.4;
                targets[10] = 0.4;
                // The LLJ2 and RLJ2 targets swing 0.4 around +0.256 and -0.256, so targets[5]
                // spans -0.144 to 0.656 and targets[6] spans -0.656 to 0.144. Their phase offsets
                // (π/2 − 1.5 versus −π + 1.5) differ by 1.5π − 3, about 1.71 rad.
                targets[5] = 0.256 + 0.4 * System.Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 1.5);
                targets[6] = -0.256 + 0.4 * System.Math.Sin(2 * Math.PI * t / T - Math.PI + 1.5);
                // The LLJ6/RLJ6 targets use the same two base phases, shifted by 0.3 instead of
                // 1.5, with the sine subtracted, around offsets of -0.256 and +0.256.
                targets[11] = -0.256 - 0.4 * System.Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 0.3);
                targets[12] = 0.256 - 0.4 * System.Math.Sin(2 * Math.PI * t / T - Math.PI + 0.3);

                /* update desired velocities */
                for (int i = 0; i < 18; i++)
                {
                    // Speed is proportional to the error: with gain 2, a target of 0.52 and a
                    // measured 0.40 give 0.24 rad/s. The loop runs to index 17, so all three
                    // arrays need at least 18 entries. Targets 0, 1 and 14–17 are not set in this
                    // method.
                    velocities[i] = gain * (targets[i] - angles[i]);
                }

                // LLJ1 and RLJ1 get zero desired speed instead of velocities[2] and [13].
                this.Body.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(0);
                this.Body.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(0);

                // Each joint takes the velocities entry at its layout index. Using the partner's
                // index would drive a joint along the other leg's trajectory.
                this.Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
                this.Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);

                this.Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[11]);
                this.Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[12]);

                this.Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
                this.Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);

                this.Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
                this.Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);

                this.Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
                this.Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);
                
             
            }
            
            // No completion condition exists here, unlike the turning routines.
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Same timing, layout and posture phase as SideWalkLeft, with initSideWalkRight used for
        /// counter 0–19 and the LLJ2/LLJ6 oscillations mirrored between the legs.
        /// </summary>
        public ActionStatus SideWalkRight(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to, double gain2)
        {
            double gain = gain2;
            double T = 0.3;
            // counter / 50 again replaces the t argument, giving one cycle per 15 counter steps
            // with T = 0.3.
            t = ((double)counter / 50);
            if (counter < 20)
            {
                // Start posture for counter 0–19; the gait begins at counter 20.
                initSideWalkRight(2);
            }

            else
            {/* read current angles */
                angles[0] = this.Body.LAJ1.Angle.Radians;
                angles[1] = this.Body.RAJ1.Angle.Radians;
                angles[2] = this.Body.LLJ1.Angle.Radians;
                angles[13] = this.Body.RLJ1.Angle.Radians;
                angles[3] = this.Body.LLJ3.Angle.Radians;
                angles[4] = this.Body.RLJ3.Angle.Radians;
                angles[5] = this.Body.LLJ2.Angle.Radians;
                angles[6] = this.Body.RLJ2.Angle.Radians;
                angles[7] = this.Body.LLJ4.Angle.Radians;
                angles[8] = this.Body.RLJ4.Angle.Radians;
                angles[9] = this.Body.LLJ5.Angle.Radians;
                angles[10] = this.Body.RLJ5.Angle.Radians;
                angles[11] = this.Body.LLJ6.Angle.Radians;
                angles[12] = this.Body.RLJ6.Angle.Radians;

                /* update target angles */
                targets[2] = -0.05 - 0.10 * System.Math.Sin(2 * Math.PI * t / T + Math.PI / 2 + 1);
                targets[13] = -0.05 - 0.10 * System.Math.Sin(2 * Math.PI * t / T - Math.PI / 2 + 1);
                targets[3] = 0.52;
                targets[4] = 0.52;
                targets[7] = -0.95;
                targets[8] = -0.95;
                targets[9] = 0.4;
                targets[10] = 0.4;
                // These are SideWalkLeft's formulas with the left and right indices swapped, and
                // the four lines after them negate the results. With φ = 2πt/T this gives
                // targets[5] = 0.256 − 0.4·sin(φ − π + 1.5) and targets[6] = −0.256 − 0.4·sin(φ +
                // π/2 − 1.5). Each joint keeps its left-walk offset while the oscillating parts
                // trade legs and flip sign.
                targets[6] = 0.256 + 0.4 * System.Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 1.5);
                targets[5] = -0.256 + 0.4 * System.Math.Sin(2 * Math.PI * t / T - Math.PI + 1.5);
                targets[12] = -0.256 - 0.4 * System.Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 0.3);
                targets[11] = 0.256 - 0.4 * System.Math.Sin(2 * Math.PI * t / T - Math.PI + 0.3);
                // Negation has to follow the swapped assignments, because doing it first would
                // negate values that are then overwritten.
                targets[5] = targets[5] * -1;
                targets[6] = targets[6] * -1;
                targets[11] = targets[11] * -1;
                targets[12] = targets[12] * -1;


                /* update desired velocities */
                for (int i = 0; i < 18; i++)
                {
                    // Same proportional rule and 18-entry range as in SideWalkLeft.
                    velocities[i] = gain * (targets[i] - angles[i]);
                }

               
                // Unlike SideWalkLeft, every gait tick drives the arms toward a fixed pose:
                // LAJ1/RAJ1 -2, LAJ2/RAJ2 ±0.35, LAJ3/RAJ3 ∓1.4, LAJ4/RAJ4 ∓0.52. LLJ1 and RLJ1
                // receive no speed command in this method.
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromRadians(-2), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromRadians(-2), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromRadians(0.35), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromRadians(-0.35), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromRadians(-1.4), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromRadians(1.4), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromRadians(-0.52), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromRadians(0.52), gain);

                this.Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
                this.Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);

                this.Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[11]);
                this.Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[12]);

                this.Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
                this.Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);

                this.Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
                this.Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);

                this.Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
                this.Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);


            }
            // Always Executing, as in SideWalkLeft.
            return ActionStatus.Executing;
        }
        /// <summary>
        /// Drives every arm and leg joint toward a fixed pose through MoveToWithGain. Apart from
        /// LLJ1/RLJ1, the leg values are the centres of TurnTowardsBall2's oscillations: LLJ3/RLJ3
        /// 0.8, LLJ4/RLJ4 -0.8, LLJ5/RLJ5 0.3, LLJ2 ±0.156, LLJ6 ∓0.056. The gait therefore starts
        /// from the midpoint of its own cycle.
        /// </summary>
        public void initTurnTowardsBall2(double gain)
        {
            HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromRadians(0.35), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromRadians(-0.35), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromRadians(-1.4), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromRadians(1.4), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromRadians(-0.52), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromRadians(0.52), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromRadians(0.10), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromRadians(0.156), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromRadians(0.8), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromRadians(-0.8), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromRadians(0.3), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromRadians(-0.056), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromRadians(0.10), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromRadians(-0.156), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromRadians(0.8), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromRadians(-0.8), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromRadians(0.3), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromRadians(0.056), gain);
        }
        /// <summary>
        /// Reapplies the arm pose on every call and then updates moveLeft from direction. Counter
        /// 0–29 runs initTurnTowardsBall2, later ticks run the sinusoidal leg pattern, and from
        /// counter 301 on the method returns Completed.
        /// </summary>
        public ActionStatus TurnTowardsBall2(ISimulationContext context, PerceptorState state, Vector3 to, int counter, double gain, double T, double targetX, double targetY, int direction)
        {
            // Checked first, so after counter 300 no joint is commanded at all.
            if (counter > 300)
            {
                return ActionStatus.Completed;
            }
            // The T argument is overwritten, so the cycle is always 0.3 s, that is 15 counter
            // steps.
            T = 0.3;
            HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromRadians(0.35), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromRadians(-0.35), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromRadians(-1.4), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromRadians(1.4), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromRadians(-0.52), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromRadians(0.52), gain);
            // With direction 0 the side is computed only at counter 2, and at other counters
            // moveLeft keeps its previous value. Direction 1 forces left and 2 forces right. Any
            // other value leaves moveLeft unchanged.
            if (counter == 2 && direction == 0)
            {
                double lineSlope, lineYIntercept, ballY;
                
                // Builds the line through to and (targetX, targetY) and evaluates it at the
                // robot's X. Example: to = (0, 0) and target = (2, 2) give slope 1 and intercept
                // 0, so at position (1, 1.5) ballY is 1. If to.X equals targetX, the double
                // division gives an infinite or NaN slope rather than an exception.
                lineSlope = (to.Y - targetY) / (to.X - targetX);
                lineYIntercept = to.Y - lineSlope * to.X;
                ballY = lineSlope * localizer.Position.X + lineYIntercept;
                // Only a position more than 0.1 above the line chooses right. Positions below the
                // line or within 0.1 above it choose left, and so does a NaN difference, since it
                // fails the test. In the example the difference 0.5 gives moveLeft = false.
                if (localizer.Position.Y - ballY > 0.1)
                {
                    moveLeft = false;
                }
                else
                {
                    moveLeft = true;
                }
            }
            
            else if (direction == 1)
            {
                moveLeft = true;
            }
            else if(direction ==2)
            {
                moveLeft = false;
            }
            // Counter 2 falls inside this start phase, so the side is chosen before the gait
            // begins at counter 30.
            if (counter < 30)
            {
                initTurnTowardsBall2(2);
            }

            else
            {
                // At counter 30, t = 0.6 and 2πt/T = 4π, so the gait starts at a whole number of
                // cycles.
                double t = ((double)counter / 50);
                /* read current angles */
                angles[0] = this.Body.LAJ2.Angle.Radians;
                // Indices 0 and 1 read LAJ2/RAJ2 here, not LAJ1/RAJ1 as in the side walks; the
                // rest of the layout is the same.
                angles[1] = this.Body.RAJ2.Angle.Radians;
                angles[2] = this.Body.LLJ1.Angle.Radians;
                angles[13] = this.Body.RLJ1.Angle.Radians;
                angles[3] = this.Body.LLJ3.Angle.Radians;
                angles[4] = this.Body.RLJ3.Angle.Radians;
                angles[5] = this.Body.LLJ2.Angle.Radians;
                angles[6] = this.Body.RLJ2.Angle.Radians;
                angles[7] = this.Body.LLJ4.Angle.Radians;
                angles[8] = this.Body.RLJ4.Angle.Radians;
                angles[9] = this.Body.LLJ5.Angle.Radians;
                angles[10] = this.Body.RLJ5.Angle.Radians;
                angles[11] = this.Body.LLJ6.Angle.Radians;
                angles[12] = this.Body.RLJ6.Angle.Radians;

                /* update target angles */
                targets[2] = -0.05 - 0.10 * System.Math.Sin(2 * Math.PI * t / T + Math.PI / 2 + 1);
                targets[13] = -0.05 - 0.10 * System.Math.Sin(2 * Math.PI * t / T - Math.PI / 2 + 1);
                // These constants equal initTurnTowardsBall2's pose, so LLJ3–LLJ5 and RLJ3–RLJ5
                // are held where the start phase left them.
                targets[3] = 0.8;
                targets[4] = 0.8;
                targets[7] = -0.8;
                targets[8] = -0.8;
                targets[9] = 0.3;
                targets[10] = 0.3;
                // With moveLeft, LLJ2 swings 0.2 around 0.156 (from -0.044 to 0.356) and LLJ6
                // swings 0.10 around -0.056. The else branch swaps the formulas between legs and
                // negates them, as in SideWalkRight: each joint keeps its offset, and the
                // oscillating parts are exchanged and sign-flipped.
                if (moveLeft)
                {
                    targets[5] = 0.156 + 0.2 * System.Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 1.5);
                    targets[6] = -0.156 + 0.2 * System.Math.Sin(2 * Math.PI * t / T - Math.PI + 1.5);
                    targets[11] = -0.056 - 0.10 * System.Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 0.3);
                    targets[12] = 0.056 - 0.10 * System.Math.Sin(2 * Math.PI * t / T - Math.PI + 0.3);
                }
                else
                {
                    targets[6] = 0.156 + 0.2 * System.Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 1.5);
                    targets[5] = -0.156 + 0.2 * System.Math.Sin(2 * Math.PI * t / T - Math.PI + 1.5);
                    targets[12] = -0.056 - 0.10 * System.Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 0.3);
                    targets[11] = 0.056 - 0.10 * System.Math.Sin(2 * Math.PI * t / T - Math.PI + 0.3);
                    targets[5] = -1 * targets[5];
                    targets[6] = -1 * targets[6];
                    targets[11] = -1 * targets[11];
                    targets[12] = -1 * targets[12];
                }

                /* update desired velocities */
                for (int i = 0; i < 14; i++)
                {
                    velocities[i] = gain * (targets[i] - angles[i]);
                }
                // Copies this call's parameters onto the player object, with T already forced to
                // 0.3. This happens only on gait ticks, not during the start posture.
                player.G_Gain = gain;
                player.G_T = T;
                player.G_TargetPoint = to;
                player.G_TargetX = targetX;
                player.G_TargetY = targetY;
                player.G_Direction = direction;
                
                
                // LLJ1 and RLJ1 receive no speed command here; the other leg pairs take their
                // layout indices.
                this.Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
                this.Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);

                this.Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
                this.Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);

                this.Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
                this.Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);

                this.Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
                this.Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);

                this.Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[11]);
                this.Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[12]);
            }
            return ActionStatus.Executing;
        }
        /// <summary>
        /// Follows the same flow and targets as TurnTowardsBall2. The only differences are that the
        /// start posture comes from initTurnTowardsBall(0.7) and no parameters are copied to the
        /// player object.
        /// </summary>
        public ActionStatus TurnTowardsBall_old(ISimulationContext context, PerceptorState state, Vector3 to, int counter, double gain, double T, double targetX, double targetY, int direction)
        {
            // From counter 301 on the method returns Completed without commanding joints.
            if (counter > 300)
            {
                return ActionStatus.Completed;
            }
            T = 0.3;
            HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromRadians(0.35), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromRadians(-0.35), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromRadians(-1.4), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromRadians(1.4), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromRadians(-0.52), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromRadians(0.52), gain);
            // Same side choice as TurnTowardsBall2: geometry only at counter 2 with direction 0,
            // and a forced side for direction 1 or 2.
            if (counter == 2 && direction == 0)
            {
                double lineSlope, lineYIntercept, ballY;

                lineSlope = (to.Y - targetY) / (to.X - targetX);
                lineYIntercept = to.Y - lineSlope * to.X;
                ballY = lineSlope * localizer.Position.X + lineYIntercept;
                if (localizer.Position.Y - ballY > 0.1)
                {
                    moveLeft = false;
                }
                else
                {
                    moveLeft = true;
                }
            }

            else if (direction == 1)
            {
                moveLeft = true;
            }
            else if (direction == 2)
            {
                moveLeft = false;
            }
            if (counter < 30)
            {
                // The gain for this start posture is fixed at 0.7, independent of the gain
                // argument.
                initTurnTowardsBall(0.7);
            }

            else
            {
                double t = ((double)counter / 50);
                /* read current angles */
                angles[0] = this.Body.LAJ2.Angle.Radians;
                angles[1] = this.Body.RAJ2.Angle.Radians;
                angles[2] = this.Body.LLJ1.Angle.Radians;
                angles[13] = this.Body.RLJ1.Angle.Radians;
                angles[3] = this.Body.LLJ3.Angle.Radians;
                angles[4] = this.Body.RLJ3.Angle.Radians;
                angles[5] = this.Body.LLJ2.Angle.Radians;
                angles[6] = this.Body.RLJ2.Angle.Radians;
                angles[7] = this.Body.LLJ4.Angle.Radians;
                angles[8] = this.Body.RLJ4.Angle.Radians;
                angles[9] = this.Body.LLJ5.Angle.Radians;
                angles[10] = this.Body.RLJ5.Angle.Radians;
                angles[11] = this.Body.LLJ6.Angle.Radians;
                angles[12] = this.Body.RLJ6.Angle.Radians;

                /* update target angles */
                targets[2] = -0.05 - 0.10 * System.Math.Sin(2 * Math.PI * t / T + Math.PI / 2 + 1);
                targets[13] = -0.05 - 0.10 * System.Math.Sin(2 * Math.PI * t / T - Math.PI / 2 + 1);
                targets[3] = 0.8;
                targets[4] = 0.8;
                targets[7] = -0.8;
                targets[8] = -0.8;
                targets[9] = 0.3;
                targets[10] = 0.3;
                // Same targets and swap-and-negate mirroring as TurnTowardsBall2.
                if (moveLeft)
                {
                    targets[5] = 0.156 + 0.2 * System.Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 1.5);
                    targets[6] = -0.156 + 0.2 * System.Math.Sin(2 * Math.PI * t / T - Math.PI + 1.5);
                    targets[11] = -0.056 - 0.10 * System.Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 0.3);
                    targets[12] = 0.056 - 0.10 * System.Math.Sin(2 * Math.PI * t / T - Math.PI + 0.3);
                }
                else
                {
                    targets[6] = 0.156 + 0.2 * System.Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 1.5);
                    targets[5] = -0.156 + 0.2 * System.Math.Sin(2 * Math.PI * t / T - Math.PI + 1.5);
                    targets[12] = -0.056 - 0.10 * System.Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 0.3);
                    targets[11] = 0.056 - 0.10 * System.Math.Sin(2 * Math.PI * t / T - Math.PI + 0.3);
                    targets[5] = -1 * targets[5];
                    targets[6] = -1 * targets[6];
                    targets[11] = -1 * targets[11];
                    targets[12] = -1 * targets[12];
                }

                /* update desired velocities */
                for (int i = 0; i < 14; i++)
                {
                    velocities[i] = gain * (targets[i] - angles[i]);
                }
                
                
                this.Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
                this.Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);

                this.Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
                this.Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);

                this.Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
                this.Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);

                this.Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
                this.Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);

                this.Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[11]);
                this.Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[12]);
            }
            return ActionStatus.Executing;
        }
        /// <summary>
        /// Runs with a fixed gain of 6 and a 0.38 s cycle. The start posture lasts only for counter
        /// 0–2, and with direction 0 the side is recomputed every 10 ticks. LLJ1/RLJ1 are pulled
        /// toward 0, and the two legs use different amplitudes. The method returns Completed once
        /// counter exceeds 300.
        /// </summary>
        public ActionStatus TurnTowardsBall(ISimulationContext context, PerceptorState state, Vector3 to, int counter, double gain, double T, double targetX, double targetY, int direction)
        {
            if (counter > 300)
            {
                return ActionStatus.Completed;
            }
            // The gain argument is replaced, so every MoveToWithGain call and velocity below uses
            // 6; for example, an error of 0.1 rad gives 0.6 rad/s.
            gain = 6;
            double ballAng = Utility.getAngle2(player.ballpos.Value, to);
            double selfAng = Utility.getAngle2(localizer.Position, to);
            // A negative angle gets 2π added, so -π/2 becomes 3π/2.
            if (ballAng < 0)
            {
                ballAng = ballAng + 2 * Math.PI;
            }
            if (selfAng < 0)
            {
                selfAng = selfAng + 2 * Math.PI;
            }
            
            // T is forced to 0.38 s, one cycle per 19 counter steps (0.38 × 50).
            T = 0.38;
            HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromRadians(0.35), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromRadians(-0.35), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromRadians(-1.4), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromRadians(1.4), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromRadians(-0.52), gain);
            HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromRadians(0.52), gain);
            // With direction 0 the side is re-evaluated at counter 1, 11, 21 and so on, using the
            // same line test as TurnTowardsBall2; between those ticks the previous choice stands.
            if (counter % 10 == 1 && direction == 0)
            {
                double lineSlope, lineYIntercept, ballY;

                lineSlope = (to.Y - targetY) / (to.X - targetX);
                lineYIntercept = to.Y - lineSlope * to.X;
                ballY = lineSlope * localizer.Position.X + lineYIntercept;
                if (localizer.Position.Y - ballY > 0.1)
                {
                    moveLeft = false;
                }
                else
                {
                    moveLeft = true;
                }
            }

            else if (direction == 1)
            {
                moveLeft = true;
            }
            else if (direction == 2)
            {
                moveLeft = false;
            }
            // Only counter 0–2 run the start posture, and counter 1 has already made a side choice
            // above.
            if (counter < 3)
            {
                initTurnTowardsBall(0.7);
            }

            else
            {
                // t = counter / 50, so at counter 3 the gait starts at t = 0.06.
                double t = ((double)counter / 50);
                /* read current angles */
                angles[0] = this.Body.LAJ2.Angle.Radians;
                angles[1] = this.Body.RAJ2.Angle.Radians;
                angles[2] = this.Body.LLJ1.Angle.Radians;
                angles[13] = this.Body.RLJ1.Angle.Radians;
                angles[3] = this.Body.LLJ3.Angle.Radians;
                angles[4] = this.Body.RLJ3.Angle.Radians;
                angles[5] = this.Body.LLJ2.Angle.Radians;
                angles[6] = this.Body.RLJ2.Angle.Radians;
                angles[7] = this.Body.LLJ4.Angle.Radians;
                angles[8] = this.Body.RLJ4.Angle.Radians;
                angles[9] = this.Body.LLJ5.Angle.Radians;
                angles[10] = this.Body.RLJ5.Angle.Radians;
                angles[11] = this.Body.LLJ6.Angle.Radians;
                angles[12] = this.Body.RLJ6.Angle.Radians;

                /* update target angles */
                targets[2] = .0 * Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 0.87);
                // Both LLJ1 and RLJ1 targets are multiplied by zero, so they are always 0. With
                // gain 6 an LLJ1 angle of 0.1 gives a speed of -0.6 rad/s.
                targets[13] = 0.0 * Math.Sin(2 * Math.PI * t / T - Math.PI / 2 - 0.87);
                // The legs get different constants: LLJ4 -0.73 and RLJ4 -0.68, while LLJ3/RLJ3
                // both get 0.95 and LLJ5/RLJ5 both get 0.3.
                targets[3] = 0.95;
                targets[4] = 0.95;
                targets[7] = -0.73;
                targets[8] = -0.68;
                targets[9] = 0.3;
                targets[10] = 0.3;
                // The moveLeft pattern is asymmetric. RLJ2 swings 1.17 around -0.266 (from -1.436
                // to 0.904) while LLJ2 swings 0.20 around 0.266, and LLJ6 and RLJ6 use 0.347 and
                // 0.215. The else branch mirrors this by swapping and negating.
                if (moveLeft)
                {
                    targets[5] = 0.266 + 0.20 * Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 1.5);
                    targets[6] = -0.266 + 1.17 * Math.Sin(2 * Math.PI * t / T - Math.PI + 0.88);
                    targets[11] = -0.056 - 0.347 * Math.Sin(2 * Math.PI * t / T + Math.PI / 2 + 0.03);
                    targets[12] = 0.056 - 0.215 * Math.Sin(2 * Math.PI * t / T - Math.PI - 0.46);
                }
                else
                {
                    targets[6] = 0.266 + 0.20 * Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 1.5);
                    targets[5] = -0.266 + 1.17 * Math.Sin(2 * Math.PI * t / T - Math.PI + 0.88);
                    targets[12] = -0.056 - 0.347 * Math.Sin(2 * Math.PI * t / T + Math.PI / 2 + 0.03);
                    targets[11] = 0.056 - 0.215 * Math.Sin(2 * Math.PI * t / T - Math.PI - 0.46);
                    targets[5] = -1 * targets[5];
                    targets[6] = -1 * targets[6];
                    targets[11] = -1 * targets[11];
                    targets[12] = -1 * targets[12];
                }

                /* update desired velocities */
                for (int i = 0; i < 14; i++)
                {
                    velocities[i] = gain * (targets[i] - angles[i]);
                }

                // This variant also commands LLJ1 and RLJ1, from velocities[2] and [13].
                this.Body.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
                this.Body.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[13]);
                this.Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
                this.Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);

                this.Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
                this.Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);

                this.Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
                this.Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);

                this.Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
                this.Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);

                this.Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[11]);
                this.Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[12]);
            }
            return ActionStatus.Executing;
        }
        
        /// <summary>
        /// Compares the bearing from the robot to target with localizer.Orientation2 to choose Left
        /// or Right. As side effects it stores the desiredOrient and radianstoMove fields.
        /// </summary>
        WalkDirection turnDirection(Vector3 target)
        {
            WalkDirection wd;
            double angletoGo = Utility.getAngle2(localizer.Position, target);

            // desiredOrient holds the bearing shifted by 2π when negative: x becomes π + (π + x),
            // so -π/2 becomes 3π/2.
            desiredOrient = angletoGo;
            if (desiredOrient < 0)
            {
                desiredOrient = Math.PI + (Math.PI + desiredOrient);
            }
            double Orient = localizer.Orientation2;
            
            
            // radianstoMove uses the unshifted angletoGo. A difference below -π gets 2π added:
            // angletoGo = -3.0 and Orient = 3.0 give -6.0, which becomes about 0.283, so Left is
            // chosen. Differences above π are left as they are.
            radianstoMove = angletoGo - Orient;
            if (radianstoMove < -Math.PI)
            {
                radianstoMove = 2 * Math.PI + radianstoMove;
            }

            // A negative difference means Right, and zero or any positive difference means Left;
            // for example, angletoGo 0.5 and Orient 2.0 give -1.5, so Right.
            if (radianstoMove < 0)
            {
                wd = WalkDirection.Right;
            }
            else 
            {
                wd = WalkDirection.Left;
            }
            return wd;
        }
       
        
    }
}
