/*
 * Drives side-stepping and turning gaits by setting joint speeds each simulation tick on the
 * shared Body, one call per tick with counter as the tick number. Every gait method first runs a
 * fixed-pose start-up for a few ticks, then reads the current leg angles into the shared angles
 * array, builds sine-based target angles in targets, and turns the difference into speeds in
 * velocities with a proportional gain. Time is taken as counter / 50.0, so 50 ticks make one
 * second. The turning methods also share the moveLeft field, which picks one of two mirrored gait
 * patterns and can keep its value between calls. The side-walk methods always return Executing, so
 * the caller decides when they stop; the turning methods return Completed once counter passes 300.
 */
namespace GalleVik
{
    using System;
    using TinMan;

    internal partial class Locomotor
    {
        /// <summary>
        /// Steps sideways with a fixed arm pose left untouched. For the first 20 ticks it only runs
        /// initSideWalkLeft; after that it drives hip j2, j6 and knee/ankle joints toward targets
        /// that oscillate with a 0.3 s period.
        /// </summary>
        public ActionStatus SideWalkLeft(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to, double gain2)
        {
            // Proportional gain: each joint speed is kp times (target minus current angle), so a
            // larger gain2 closes the gap faster.
            double kp = gain2;
            // kd is used only as the gait period in seconds, dividing t in every sine below; 0.3 s
            // is 15 ticks at 50 ticks per second.
            double kd = 0.3;
            // The t argument is overwritten, so the gait phase depends only on counter: counter 30
            // gives t = 0.6 s.
            t = counter / 50.0;

            // Ticks 0 to 19 (0.4 s) move the body into the start pose instead of walking.
            if (counter < 20)
            {
                initSideWalkLeft(2);
            }

            else
            {

                // Indices follow the comments, not joint order: 0 and 1 are arm joints and right
                // hip j1 sits at index 13, matching the targets and velocities indices used below.
                angles[0] = Body.LAJ1.Angle.Radians;//aj1
                angles[1] = Body.RAJ1.Angle.Radians;//aj2
                angles[2] = Body.LLJ1.Angle.Radians;//lleg j1
                angles[13] = Body.RLJ1.Angle.Radians;//rleg j1
                angles[3] = Body.LLJ3.Angle.Radians;//lleg j3 
                angles[4] = Body.RLJ3.Angle.Radians;//rleg j3
                angles[5] = Body.LLJ2.Angle.Radians;//lleg j2 
                angles[6] = Body.RLJ2.Angle.Radians;//rleg j2
                angles[7] = Body.LLJ4.Angle.Radians;//lleg j4
                angles[8] = Body.RLJ4.Angle.Radians;//rleg j4
                angles[9] = Body.LLJ5.Angle.Radians;//lleg j5
                angles[10] = Body.RLJ5.Angle.Radians;//rleg j5
                angles[11] = Body.LLJ6.Angle.Radians;//lleg j6
                angles[12] = Body.RLJ6.Angle.Radians;//rleg j6


                // Hip j1 targets swing by 0.1 rad around -0.05 with the two legs half a period
                // apart, but these joints are given zero speed further down.
                targets[2] = -0.05 - 0.1 * Math.Sin(2 * Math.PI * t / kd + Math.PI / 2 + 1);//lleg j1
                targets[13] = -0.05 - 0.1 * Math.Sin(2 * Math.PI * t / kd - Math.PI / 2 + 1);//rleg j1

                // Knee and ankle targets are constant, so those joints are only pulled back to a
                // fixed bent posture each tick.
                targets[3] = 0.52;//lleg j3
                targets[4] = 0.52;//rleg j3
                targets[7] = -0.95;//lleg j4
                targets[8] = -0.95;//rleg j4
                targets[9] = 0.4;//lleg j5
                targets[10] = 0.4;//rleg j5


                // The j2 targets swing 0.4 rad around +0.256 (left) and -0.256 (right). At counter
                // 30 the phase term 2*pi*t/kd is 4*pi, giving left 0.256 + 0.4*sin(0.0708) ≈ 0.284
                // and right -0.256 + 0.4*sin(-1.6416) ≈ -0.655.
                targets[5] = 0.256 + 0.4 * Math.Sin(2 * Math.PI * t / kd + Math.PI / 2 - 1.5);//lleg j2
                targets[6] = -0.256 + 0.4 * Math.Sin(2 * Math.PI * t / kd - Math.PI + 1.5);//rleg j2

                // The j6 targets use the same period with opposite sign and a 0.3 rad phase shift,
                // so j6 moves against j2 on each leg.
                targets[11] = -0.256 - 0.4 * Math.Sin(2 * Math.PI * t / kd + Math.PI / 2 - 0.3);//lleg j6
                targets[12] = 0.256 - 0.4 * Math.Sin(2 * Math.PI * t / kd - Math.PI + 0.3);//rleg j6

                // For example with kp = 2, a knee at 0.40 rad and target 0.52 gets 2 * 0.12 = 0.24
                // rad/s.
                for (int i = 0; i < 18; i++)
                {
                    velocities[i] = kp * (targets[i] - angles[i]);
                }

                // Hip j1 joints are commanded to zero speed, so the j1 targets computed above do
                // not move them in this method.
                Body.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(0);
                Body.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(0);

                Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
                Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);
                Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[11]);
                Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[12]);

                Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
                Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);
                Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
                Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);
                Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
                Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);

            }
            // Returned on every call, including the start-up ticks; this method never reports
            // Completed.
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Mirror of SideWalkLeft for the other direction: the left and right formulas for j2 and
        /// j6 are swapped and then negated, and the arm joints are also driven toward a fixed pose
        /// on every gait tick.
        /// </summary>
        public ActionStatus SideWalkRight(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to, double gain2)
        {
            double kp = gain2;
            double kd = 0.3;
            // As in SideWalkLeft, the t argument is replaced by counter / 50.0.
            t = counter / 50.0;

            // Ticks 0 to 19 only run initSideWalkRight.
            if (counter < 20)
            {
                initSideWalkRight(2);
            }

            else
            {

                angles[0] = Body.LAJ1.Angle.Radians;//aj1
                angles[1] = Body.RAJ1.Angle.Radians;//aj2
                angles[2] = Body.LLJ1.Angle.Radians;//lleg j1
                angles[13] = Body.RLJ1.Angle.Radians;//rleg j1
                angles[3] = Body.LLJ3.Angle.Radians;//lleg j3
                angles[4] = Body.RLJ3.Angle.Radians;//rleg j3
                angles[5] = Body.LLJ2.Angle.Radians;//lleg j2
                angles[6] = Body.RLJ2.Angle.Radians;//rleg j2
                angles[7] = Body.LLJ4.Angle.Radians;//lleg j4
                angles[8] = Body.RLJ4.Angle.Radians;//rleg j4
                angles[9] = Body.LLJ5.Angle.Radians;//lleg j5
                angles[10] = Body.RLJ5.Angle.Radians;//rleg j5
                angles[11] = Body.LLJ6.Angle.Radians;//lleg j6
                angles[12] = Body.RLJ6.Angle.Radians;//rleg j6


                targets[2] = -0.05 - 0.1 * Math.Sin(2 * Math.PI * t / kd + Math.PI / 2 + 1);//lleg j1
                targets[13] = -0.05 - 0.1 * Math.Sin(2 * Math.PI * t / kd - Math.PI / 2 + 1);//rleg j1

                targets[3] = 0.52;//lleg j3
                targets[4] = 0.52;//rleg j3
                targets[7] = -0.95;//lleg j4
                targets[8] = -0.95;//rleg j4
                targets[9] = 0.4;//lleg j5
                targets[10] = 0.4;//rleg j5


                // Right j2 now gets the formula the left leg used in SideWalkLeft and vice versa;
                // the sign flip a few lines below completes the mirror.
                targets[6] = 0.256 + 0.4 * Math.Sin(2 * Math.PI * t / kd + Math.PI / 2 - 1.5);//rleg j2
                targets[5] = -0.256 + 0.4 * Math.Sin(2 * Math.PI * t / kd - Math.PI + 1.5);//lleg j2

                targets[12] = -0.256 - 0.4 * Math.Sin(2 * Math.PI * t / kd + Math.PI / 2 - 0.3);//rleg j6
                targets[11] = 0.256 - 0.4 * Math.Sin(2 * Math.PI * t / kd - Math.PI + 0.3);//lleg j6

                // Negating both legs' j2 and j6 reflects the pattern across the body. At counter
                // 30, targets[6] becomes -(0.256 + 0.4*0.0707) ≈ -0.284 and targets[5] becomes
                // -(-0.256 + 0.4*sin(-1.6416)) ≈ 0.655, the mirror of SideWalkLeft's values.
                targets[5] = targets[5] * -1;
                targets[6] = targets[6] * -1;
                targets[11] = targets[11] * -1;
                targets[12] = targets[12] * -1;

                // Same proportional law as SideWalkLeft; only entries whose speeds are applied
                // below affect the robot.
                for (int i = 0; i < 18; i++)
                {
                    velocities[i] = kp * (targets[i] - angles[i]);
                }

                // Each gait tick pulls the arms toward the same fixed pose that
                // initTurnTowardsBall2 uses, with the walking gain kp.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), kp);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), kp);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), kp);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), kp);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), kp);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), kp);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), kp);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), kp);

                // No speed is written to LLJ1 or RLJ1 in this branch, unlike SideWalkLeft, which
                // sets them to zero.
                Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
                Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);
                Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[11]);
                Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[12]);

                Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
                Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);
                Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
                Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);
                Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
                Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);

            }
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Moves every arm and leg joint toward one fixed crouched pose with the given gain. The
        /// leg values (j2 ±0.156, j3 0.8, j4 -0.8, j5 0.3, j6 ∓0.056) are the centre values of the
        /// TurnTowardsBall2 gait, so the gait starts from the middle of its swing.
        /// </summary>
        public void initTurnTowardsBall2(double gain)
        {
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), gain);

            // Left and right leg values have opposite signs on j2 and j6 and equal values on j1,
            // j3, j4 and j5.
            HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(0.1), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(0.156), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(0.8), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(-0.8), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(0.3), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(-0.056), gain);

            HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(0.1), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(-0.156), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(0.8), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(-0.8), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(0.3), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(0.056), gain);
        }

        /// <summary>
        /// Turns in place for up to 300 ticks (6 s). It decides once which way to turn, crouches
        /// for 30 ticks, then runs a 0.3 s stepping cycle on j2 to j6 and records its arguments on
        /// player.
        /// </summary>
        public ActionStatus TurnTowardsBall2(ISimulationContext context, PerceptorState state, Vector3 to, int counter, double gain, double T, double targetX, double targetY, int direction)
        {


            // Ticks 301 and later end the action; counter 300 still runs a gait step.
            if (counter > 300)
            {
                return ActionStatus.Completed;
            }
            // The T argument is always replaced by 0.3 s, 15 ticks per cycle.
            T = 0.3;
            // The arm pose is reapplied on every call, start-up ticks included, using the caller's
            // gain.
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), gain);

            // With direction 0 the side is chosen once, on tick 2, from the line through the point
            // to and (targetX, targetY); direction 1 forces moveLeft and 2 forces the other way on
            // every call.
            if (counter == 2 && direction == 0)
            {

                //BEGINNING LINE EQUATION
                double m = (to.Y - targetY) / (to.X - targetX);
                // If to.X equals targetX the slope is infinite or NaN in double arithmetic and no
                // exception is raised; a NaN comparison below is false, which gives moveLeft =
                // true.
                double b = to.Y - m * to.X;


                // lineY is the line's y at the robot's x. The robot must be more than 0.1 above it
                // to turn with moveLeft false. Example: to (0,0), target (2,2) gives m = 1, b = 0;
                // at (1, 1.5) lineY = 1 and the gap 0.5 > 0.1, so moveLeft becomes false.
                double lineY = m * localizer.Position.X + b;

                //line equation gives a y so y greater meaning
                //left
                //smaller right

                if (localizer.Position.Y - lineY > 0.1)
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
                // For direction 0 on any tick other than 2, neither this branch nor the next one
                // matches, so moveLeft keeps the value it had from an earlier call.
                moveLeft = true;
            }
            else if (direction == 2)
            {
                moveLeft = false;
            }

            // Ticks 0 to 29 (0.6 s) only crouch into the start pose.
            if (counter < 30)
            {

                // The start pose uses a fixed gain of 2, not the caller's gain.
                initTurnTowardsBall2(2);
            }

            else
            {
                double t = counter / 50.0;

                // Entries 0 and 1 read the j2 arm joints here, unlike the side-walk methods, but
                // no speed is set from them.
                angles[0] = Body.LAJ2.Angle.Radians;//aj1
                angles[1] = Body.RAJ2.Angle.Radians;//aj2
                angles[2] = Body.LLJ1.Angle.Radians;//lleg j1
                angles[13] = Body.RLJ1.Angle.Radians;//rleg j1
                angles[3] = Body.LLJ3.Angle.Radians;//lleg j3
                angles[4] = Body.RLJ3.Angle.Radians;//rleg j3
                angles[5] = Body.LLJ2.Angle.Radians;//lleg j2
                angles[6] = Body.RLJ2.Angle.Radians;//rleg j2
                angles[7] = Body.LLJ4.Angle.Radians;//lleg j4
                angles[8] = Body.RLJ4.Angle.Radians;//rleg j4
                angles[9] = Body.LLJ5.Angle.Radians;//lleg j5
                angles[10] = Body.RLJ5.Angle.Radians;//rleg j5
                angles[11] = Body.LLJ6.Angle.Radians;//lleg j6
                angles[12] = Body.RLJ6.Angle.Radians;//rleg j6

                // The hip j1 targets are computed but no j1 speed is set in this method.
                targets[2] = -0.05 - 0.1 * Math.Sin(2 * Math.PI * t / T + Math.PI / 2 + 1);//lleg j1
                targets[13] = -0.05 - 0.1 * Math.Sin(2 * Math.PI * t / T - Math.PI / 2 + 1);//rleg j1

                // Knee and ankle targets equal the crouch pose values, so these joints only hold
                // the crouch.
                targets[3] = 0.8;//lleg j3
                targets[4] = 0.8;//rleg j3
                targets[7] = -0.8;//lleg j4
                targets[8] = -0.8;//rleg j4

                targets[9] = 0.3;//lleg j5
                targets[10] = 0.3;//rleg j5

                // A 0.2 rad swing on j2 around ±0.156 and 0.1 rad on j6 around ∓0.056. At counter
                // 30, t = 0.6 and 2*pi*t/T = 4*pi, so targets[5] = 0.156 + 0.2*sin(0.0708) ≈
                // 0.170.
                if (moveLeft)
                {
                    targets[5] = 0.156 + 0.2 * Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 1.5);//lleg j2
                    targets[6] = -0.156 + 0.2 * Math.Sin(2 * Math.PI * t / T - Math.PI + 1.5);//rleg j2

                    targets[11] = -0.056 - 0.1 * Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 0.3);//lleg j6
                    targets[12] = 0.056 - 0.1 * Math.Sin(2 * Math.PI * t / T - Math.PI + 0.3);//rleg j6

                }
                else
                {
                    // The other side uses the swapped formulas followed by a sign flip, giving the
                    // mirrored step pattern for turning the opposite way.
                    targets[6] = 0.156 + 0.2 * Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 1.5);//rleg j2
                    targets[5] = -0.156 + 0.2 * Math.Sin(2 * Math.PI * t / T - Math.PI + 1.5);//lleg j2

                    targets[12] = -0.056 - 0.1 * Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 0.3);//rleg j6
                    targets[11] = 0.056 - 0.1 * Math.Sin(2 * Math.PI * t / T - Math.PI + 0.3);//lleg j6

                    targets[5] = -1 * targets[5];
                    targets[6] = -1 * targets[6];
                    targets[11] = -1 * targets[11];
                    targets[12] = -1 * targets[12];
                }

                // Only the first 14 entries are updated here, which covers every index used in
                // this method.
                for (int i = 0; i < 14; i++)
                {
                    velocities[i] = gain * (targets[i] - angles[i]);
                }

                // The arguments in effect are stored on player only once the gait phase starts,
                // with T already forced to 0.3.
                player.G_Gain = gain;
                player.G_T = T;
                player.G_TargetPoint = to;
                player.G_TargetX = targetX;
                player.G_TargetY = targetY;
                player.G_Direction = direction;

                // Speeds are applied to j2 through j6 of both legs; hip j1 is not driven.
                Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
                Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);

                Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
                Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);
                Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
                Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);
                Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
                Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);
                Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[11]);
                Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[12]);
            }
            return ActionStatus.Executing;
        }


        /// <summary>
        /// Same turning logic as TurnTowardsBall2, but the start-up pose comes from
        /// initTurnTowardsBall with gain 0.7, and nothing is stored on player.
        /// </summary>
        public ActionStatus TurnTowardsBall_old(ISimulationContext context, PerceptorState state, Vector3 to, int counter, double gain, double T, double targetX, double targetY, int direction)
        {


            // Ticks above 300 return Completed.
            if (counter > 300)
            {
                return ActionStatus.Completed;
            }
            T = 0.3;
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), gain);

            // Direction 0 chooses the side only on tick 2; the line test and its 0.1 margin match
            // TurnTowardsBall2.
            if (counter == 2 && direction == 0)
            {

                //BEGINNING LINE EQUATION
                double m = (to.Y - targetY) / (to.X - targetX);
                double b = to.Y - m * to.X;


                double lineY = m * localizer.Position.X + b;

                //line equation gives a y so y greater meaning
                //left
                //smaller right

                if (localizer.Position.Y - lineY > 0.1)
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

                // Start-up for ticks 0 to 29 uses initTurnTowardsBall at gain 0.7.
                initTurnTowardsBall(0.7);
            }

            else
            {
                double t = counter / 50.0;

                angles[0] = Body.LAJ2.Angle.Radians;//aj1
                angles[1] = Body.RAJ2.Angle.Radians;//aj2
                angles[2] = Body.LLJ1.Angle.Radians;//lleg j1
                angles[13] = Body.RLJ1.Angle.Radians;//rleg j1
                angles[3] = Body.LLJ3.Angle.Radians;//lleg j3
                angles[4] = Body.RLJ3.Angle.Radians;//rleg j3
                angles[5] = Body.LLJ2.Angle.Radians;//lleg j2
                angles[6] = Body.RLJ2.Angle.Radians;//rleg j2
                angles[7] = Body.LLJ4.Angle.Radians;//lleg j4
                angles[8] = Body.RLJ4.Angle.Radians;//rleg j4
                angles[9] = Body.LLJ5.Angle.Radians;//lleg j5
                angles[10] = Body.RLJ5.Angle.Radians;//rleg j5
                angles[11] = Body.LLJ6.Angle.Radians;//lleg j6
                angles[12] = Body.RLJ6.Angle.Radians;//rleg j6

                targets[2] = -0.05 - 0.1 * Math.Sin(2 * Math.PI * t / T + Math.PI / 2 + 1);//lleg j1
                targets[13] = -0.05 - 0.1 * Math.Sin(2 * Math.PI * t / T - Math.PI / 2 + 1);//rleg j1

                targets[3] = 0.8;//lleg j3
                targets[4] = 0.8;//rleg j3
                targets[7] = -0.8;//lleg j4
                targets[8] = -0.8;//rleg j4

                targets[9] = 0.3;//lleg j5
                targets[10] = 0.3;//rleg j5

                // The same ±0.156 and ∓0.056 centred swings as TurnTowardsBall2, with the same
                // mirrored branch.
                if (moveLeft)
                {
                    targets[5] = 0.156 + 0.2 * Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 1.5);//lleg j2
                    targets[6] = -0.156 + 0.2 * Math.Sin(2 * Math.PI * t / T - Math.PI + 1.5);//rleg j2

                    targets[11] = -0.056 - 0.1 * Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 0.3);//lleg j6
                    targets[12] = 0.056 - 0.1 * Math.Sin(2 * Math.PI * t / T - Math.PI + 0.3);//rleg j6

                }
                else
                {
                    targets[6] = 0.156 + 0.2 * Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 1.5);//rleg j2
                    targets[5] = -0.156 + 0.2 * Math.Sin(2 * Math.PI * t / T - Math.PI + 1.5);//lleg j2

                    targets[12] = -0.056 - 0.1 * Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 0.3);//rleg j6
                    targets[11] = 0.056 - 0.1 * Math.Sin(2 * Math.PI * t / T - Math.PI + 0.3);//lleg j6

                    targets[5] = -1 * targets[5];
                    targets[6] = -1 * targets[6];
                    targets[11] = -1 * targets[11];
                    targets[12] = -1 * targets[12];
                }

                // Proportional speeds for indices 0 to 13 using the caller's gain.
                for (int i = 0; i < 14; i++)
                {
                    velocities[i] = gain * (targets[i] - angles[i]);
                }

                Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
                Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);

                Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
                Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);
                Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
                Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);
                Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
                // Two statements share this line, so LLJ6 also gets its speed here.
                Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);                Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[11]);
                Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[12]);
            }
            return ActionStatus.Executing;

        }

        /// <summary>
        /// Turns with a faster, wider stepping pattern: the gain is forced to 6, the period to 0.38
        /// s, the side is re-chosen every 10 ticks when direction is 0, and hip j1 is also driven
        /// toward zero. Start-up lasts only ticks 0 to 2.
        /// </summary>
        public ActionStatus TurnTowardsBall(ISimulationContext context, PerceptorState state, Vector3 to, int counter, double gain, double T, double targetX, double targetY, int direction)
        {

            // Ticks above 300 end the action, as in the other turning methods.
            if (counter > 300)
            {
                return ActionStatus.Completed;
            }

            // The gain argument is ignored; 6 is used for the arm pose and all leg speeds.
            gain = 6;
            // rt and realmyangle are angles from the ball and from the robot's position to the
            // point to, worked out by Utility.getAngle2.
            double rt = Utility.getAngle2(player.ballpos.Value, to);
            double realmyangle = Utility.getAngle2(localizer.Position, to);


            // A negative angle is moved up by one full turn, for example -pi/2 becomes 3*pi/2.
            if (rt < 0)
                rt += 2 * Math.PI;

            if (realmyangle < 0)
                realmyangle += 2 * Math.PI;


            // T is forced to 0.38 s, 19 ticks per gait cycle.
            T = 0.38;
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), gain);

            // With direction 0 the side is re-evaluated on ticks 1, 11, 21 and so on, so it can
            // change during the turn. On the other ticks no branch matches and moveLeft is
            // unchanged.
            if (counter % 10 == 1 && direction == 0)
            {

                //BEGINNING LINE EQUATION
                double m = (to.Y - targetY) / (to.X - targetX);
                double b = to.Y - m * to.X;


                double lineY = m * localizer.Position.X + b;

                //line equation gives a y so y greater meaning
                //left
                //smaller right

                if (localizer.Position.Y - lineY > 0.1)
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

            // Only ticks 0 to 2 run the start-up pose. Tick 1 both chooses the side and runs the
            // start-up.
            if (counter < 3)
            {

                // Start-up uses gain 0.7, not the forced gain of 6.
                initTurnTowardsBall(0.7);
            }

            else
            {
                // Gait time from the tick count. At counter 3, t = 0.06 and 2*pi*t/T ≈ 0.99 rad.
                double t = counter / 50.0;

                angles[0] = Body.LAJ2.Angle.Radians;//aj1
                angles[1] = Body.RAJ2.Angle.Radians;//aj2
                angles[2] = Body.LLJ1.Angle.Radians;//lleg j1
                angles[13] = Body.RLJ1.Angle.Radians;//rleg j1
                angles[3] = Body.LLJ3.Angle.Radians;//lleg j3
                angles[4] = Body.RLJ3.Angle.Radians;//rleg j3
                angles[5] = Body.LLJ2.Angle.Radians;//lleg j2
                angles[6] = Body.RLJ2.Angle.Radians;//rleg j2
                angles[7] = Body.LLJ4.Angle.Radians;//lleg j4
                angles[8] = Body.RLJ4.Angle.Radians;//rleg j4
                angles[9] = Body.LLJ5.Angle.Radians;//lleg j5
                angles[10] = Body.RLJ5.Angle.Radians;//rleg j5
                angles[11] = Body.LLJ6.Angle.Radians;//lleg j6
                angles[12] = Body.RLJ6.Angle.Radians;//rleg j6

                // Multiplying by 0 makes both hip j1 targets zero, so j1 is steadily pulled to 0:
                // an angle of 0.1 gives 6 * (0 - 0.1) = -0.6 rad/s.
                targets[2] = 0 * Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 0.87);//lleg j1
                targets[13] = 0 * Math.Sin(2 * Math.PI * t / T - Math.PI / 2 - 0.87);//rleg j1

                // Knee targets are the same on both sides, but the ankle j4 targets differ, -0.73
                // left and -0.68 right.
                targets[3] = 0.95;//lleg j3
                targets[4] = 0.95;//rleg j3
                // Unlike the knees, the two j4 targets are not equal, so the legs do not hold
                // identical postures in the two mirrored branches.
                targets[7] = -0.73;//lleg j4
                targets[8] = -0.68;//rleg j4

                targets[9] = 0.3;//lleg j5
                targets[10] = 0.3;//rleg j5

                if (moveLeft)
                {
                    // This pattern is not symmetric. Left j2 swings 0.2 rad around 0.266, while
                    // right j2 swings 1.17 rad around -0.266, spanning about -1.436 to 0.904. The
                    // j6 swings are 0.347 and 0.215 rad.
                    targets[5] = 0.266 + 0.2 * Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 1.5);//lleg j2
                    targets[6] = -0.266 + 1.17 * Math.Sin(2 * Math.PI * t / T - Math.PI + 0.88);//rleg j2

                    targets[11] = -0.056 - 0.347 * Math.Sin(2 * Math.PI * t / T + Math.PI / 2 + 0.03);//lleg j6
                    targets[12] = 0.056 - 0.215 * Math.Sin(2 * Math.PI * t / T - Math.PI - 0.46);//rleg j6
                }
                else
                {
                    // The opposite turn swaps the left and right formulas here and then flips
                    // their signs below, like the other turning methods.
                    targets[6] = 0.266 + 0.2 * Math.Sin(2 * Math.PI * t / T + Math.PI / 2 - 1.5);//rleg j2
                    targets[5] = -0.266 + 1.17 * Math.Sin(2 * Math.PI * t / T - Math.PI + 0.88);//lleg j2

                    targets[12] = -0.056 - 0.347 * Math.Sin(2 * Math.PI * t / T + Math.PI / 2 + 0.03);//rleg j6
                    targets[11] = 0.056 - 0.215 * Math.Sin(2 * Math.PI * t / T - Math.PI - 0.46);//lleg j6


                    // After the flip, left j2 swings 1.17 rad around +0.266 and right j2 swings
                    // 0.2 rad around -0.266, the mirror of the moveLeft branch.
                    targets[5] = -1 * targets[5];
                    targets[6] = -1 * targets[6];
                    targets[11] = -1 * targets[11];
                    targets[12] = -1 * targets[12];
                }

                // With gain 6, a knee at 0.8 and target 0.95 gets 6 * 0.15 = 0.9 rad/s.
                for (int i = 0; i < 14; i++)
                {
                    velocities[i] = gain * (targets[i] - angles[i]);
                }

                // Only this turning method drives hip j1, using the zero targets set above.
                Body.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
                Body.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[13]);

                Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
                Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);

                Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
                Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);
                Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
                Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);
                Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
                // Two statements share this line, so LLJ6 also gets its speed here.
                Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);                Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[11]);
                Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[12]);

            }
            return ActionStatus.Executing;
        }
    }
}
