/*
 * Drives the legs and arms through turning motions, one control step per call. Four posture
 * methods set fixed joint targets through HingeControlFunctions.MoveToWithGain. The two per-step
 * routines, turnTo and turnToSmall_replacing, are called repeatedly with a counter that sets the
 * phase. Each first holds a posture for a range of counters, then switches to sinusoidal leg
 * targets, turning each into a speed proportional to the remaining error. Calls share instance
 * state: direction, desiredOrient, radianstoMove, stopCounter and the angles, targets and
 * velocities arrays, which index a joint by the same slot in all three. turnTo completes through a
 * stopCounter countdown of forward-walk steps, and turnToSmall_replacing completes when
 * player.RadiansToMoveCompleted returns true.
 */
using System;
using TinMan;

namespace GalleVik
{
    partial class Locomotor
    {
        /// <summary>
        /// Sets a left-right mirrored stance. Paired leg joints 1, 3, 4 and 5 get equal angles,
        /// while leg joints 2 and 6 and arm joints 2 to 4 get opposite signs. Every joint uses the
        /// caller's gain.
        /// </summary>
        public void initTurn(double gain)
        {

            HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(0.1), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(0.1), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(0.03), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(-0.03), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(0.6), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(0.6), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(-0.9), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(-0.9), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(0.6), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(0.6), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(-0.03), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(0.03), gain);

            // This arm pose is repeated exactly in the other three posture methods and in
            // turnToSmall_replacing, so a change here must be copied there to keep them
            // consistent.
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), gain);

        }

        /// <summary>
        /// The arms use the caller's gain, but the legs use a fixed gain of 1 whatever the argument
        /// is. initSmallTurnRight is this posture mirrored: left and right leg values swap, and
        /// joints 2 and 6 flip sign. For example, LLJ6 -0.675 here becomes RLJ6 0.675 there.
        /// </summary>
        public void initSmallTurnLeft(double gain)
        {
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), gain);

            // These leg angles are the centre values that the left-turn gait in
            // turnToSmall_replacing swings around. For example, LLJ4 -0.39 is the offset in
            // targets[7], so changing one without the other makes the gait jump when it starts.
            HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(-0.05), 1);
            HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(0.2), 1);
            HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(0.4), 1);
            HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(-0.39), 1);
            HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(0.255), 1);
            HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(-0.675), 1);

            HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(-0.05), 1);
            HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(-0.126), 1);
            HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(0.515), 1);
            HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(-0.71), 1);
            HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(0.4), 1);
            HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(0.015), 1);

        }

        /// <summary>
        /// Mirror of initSmallTurnLeft, with the same fixed leg gain of 1. It is the starting
        /// posture for the right-turn gait in turnToSmall_replacing.
        /// </summary>
        public void initSmallTurnRight(double gain)
        {
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), gain);

            HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(-0.05), 1);
            HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(0.126), 1);
            HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(0.515), 1);
            HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(-0.71), 1);
            HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(0.4), 1);
            HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(-0.015), 1);

            HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(-0.05), 1);
            HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(-0.2), 1);
            HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(0.4), 1);
            HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(-0.39), 1);
            HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(0.255), 1);
            HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(0.675), 1);

        }

        /// <summary>
        /// Uses the same arm pose as the other postures. The legs take a symmetric, deeper bend
        /// than initTurn, with joints 3 and 4 at 0.8 and -0.8 instead of 0.6 and -0.9, and every
        /// joint uses the caller's gain.
        /// </summary>
        public void initTurnTowardsBall(double gain)
        {
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), gain);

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
        /// Runs one step of turning toward the ball, or toward point to when player.ballPolar is
        /// null. Every step returns Executing until the stop countdown reaches 10, and that
        /// countdown is the only way to Completed.
        /// </summary>
        public ActionStatus turnTo(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to, double requiredGain, double requiredT, bool noCheck)
        {
            // stopCounter is set to 1 on the step that triggers the stop. Each later call while it
            // is 1 to 9 increments it and walks forward, so nine more Executing steps pass before
            // the call that sees 10.
            if (stopCounter > 0 && stopCounter < 10)
            {
                stopCounter++;
                initForwardWalk(1);
                return ActionStatus.Executing;
            }
            else if (stopCounter == 10)
            {
                // Resetting to 0 lets the next turn start fresh instead of reporting Completed
                // straight away.
                isTurnCompleted=true;
                stopCounter = 0;
                return ActionStatus.Completed;
            }

            bool goForward=false;
            bool neededOrient = false;

            double Tref = 0.45;
            double rate = 8;

            // Phase time comes only from counter. For example, counter 25 gives t = 0.5, which
            // with Tref 0.45 is about 1.11 oscillation cycles.
            t = counter / 50.0;
            int counterFilter = 0;

            if (counter < counterFilter)
            {
                return ActionStatus.Executing;
            }


            // direction is re-chosen only on counters 1, 11, 21 and so on. Between those steps the
            // value left in the field from earlier is kept.
            if (counter % 10 == 1)
            {
                if (player.ballPolar != null)
                {
                    // A positive ball Theta turns Left, while zero or negative turns Right.
                    if (player.ballPolar.Value.Theta.Degrees > 0)
                    {
                        direction = WalkDirection.Left;
                    }
                    else
                    {
                        direction = WalkDirection.Right;
                    }
                }
                else // if ball_cord is not known...
                {
                    // The heading error is wrapped once. For example, desired -3.0 with
                    // orientation 3.0 gives -6.0, which becomes about 0.283 rad and so turns Left.
                    desiredOrient = Utility.getAngle2(localizer.Position, to);
                    double orientation = localizer.Orientation2;
                    radianstoMove = desiredOrient - orientation;
                    if (radianstoMove < -Math.PI)
                    {
                        radianstoMove = (Math.PI * 2) + radianstoMove;
                    }
                    if (radianstoMove < 0)
                    {
                        direction = WalkDirection.Right;
                    }
                    else
                    {
                        direction = WalkDirection.Left;
                    }
                }
            }

            // When noCheck is true, goForward and neededOrient stay false, so this call cannot
            // start the stop countdown.
            if (noCheck == false)
            {
                if (player.ballPolar != null)    // if we know the ball cord...
                {
                    if (Math.Abs(player.ballPolar.Value.Theta.Degrees) < 10)
                    {
                        goForward = true;
                    }
                }
                else if (player.ballPolar == null)   // if we don't know the ball cord...
                {
                    // Projects a point distanceToMove ahead along the current heading. At (0,0)
                    // facing 0 rad with to at (3,4), the distance is 5 and the projected point is
                    // (5,0). That point is passed to inTurnCircle together with to.
                    double distanceToMove = Utility.getEuclideanDistance(localizer.Position, to);
                    double tempX;
                    tempX = localizer.Position.X + (distanceToMove * Math.Cos(localizer.Orientation2));
                    double OrientationY = (localizer.Position.Y + (distanceToMove * Math.Sin(localizer.Orientation2)));
                    if (inTurnCircle(to, new Vector3(tempX, OrientationY, 0)))
                    {
                        goForward = true;
                    }

                    // 6.16 is just below 2π - 0.12 (about 6.163), so a difference near a full turn
                    // also counts as aligned. For example, headings 0.05 and 6.25 differ by 6.2.
                    if (Math.Abs(localizer.Orientation2 - desiredOrient) < 0.12 || Math.Abs(localizer.Orientation2 - desiredOrient) > 6.16)
                        neededOrient = true;
                }
            }

            {
                // & binds tighter than |, so this reads (ball known & goForward) | neededOrient.
                // Both are non-short-circuit bool operators, so every operand is evaluated.
                if (player.ballPolar != null & goForward | neededOrient)
                {
                    // Starts the countdown handled at the top of the method, and takes a forward
                    // step on this call too.
                    stopCounter = 1;
                    initForwardWalk(1);
                    return ActionStatus.Executing;
                }

                // Counters 2 to 30 take side-walk steps at gain 2 in the chosen direction.
                // Counters 0, 1 and any above 30 fall through to the oscillator below.
                if (counter > 1 && counter <= 30)
                {
                    if (direction == WalkDirection.Left)
                    {
                        initSideWalkLeft(2);
                    }
                    else
                    {
                        initSideWalkRight(2);
                    }
                }
                else
                {
                    // Slot map shared by angles, targets and velocities: 2 and 13 are LLJ1 and
                    // RLJ1, 3/4 are joint 3, 5/6 joint 2, 7/8 joint 4, 9/10 joint 5 and 11/12
                    // joint 6. Slots 0 and 1 hold arm joint 1.
                    angles[0] = Body.LAJ1.Angle.Radians;
                    angles[1] = Body.RAJ1.Angle.Radians;
                    angles[2] = Body.LLJ1.Angle.Radians;
                    angles[13] = Body.RLJ1.Angle.Radians;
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

                    // Hip joint 1 swings ±0.1 rad around -0.05, with left and right half a cycle
                    // apart. At t = 0 the left target is -0.05 - 0.1·cos(1) ≈ -0.104 and the right
                    // is ≈ 0.004.
                    targets[2] = -0.05 - 0.1 * Math.Sin((2 * Math.PI * t) / Tref + Math.PI / 2 + 1f);
                    targets[13] = -0.05 - 0.1 * Math.Sin((2 * Math.PI * t) / Tref - Math.PI / 2 + 1f);
                    // Joints 3, 4 and 5 keep constant targets during the turn, so only joints 1, 2
                    // and 6 move.
                    targets[3] = 0.42;
                    targets[4] = 0.42;
                    targets[7] = -0.95;
                    targets[8] = -0.95;
                    targets[9] = 0.4;
                    targets[10] = 0.4;

                    // After the four negations, the Right result is the Left branch mirrored.
                    // targets[6] equals minus Left's targets[5], targets[5] equals minus Left's
                    // targets[6], and the same holds for slots 11 and 12.
                    if (direction == WalkDirection.Right)
                    {
                        targets[6] = 0.256 + 0.4 * Math.Sin((2 * Math.PI * t) / Tref + (Math.PI / 2) - 1.5f);
                        targets[5] = -0.256 + 0.4 * Math.Sin((2 * Math.PI * t) / Tref - (Math.PI) + 1.5);

                        targets[12] = -0.256 - 0.4 * Math.Sin((2 * Math.PI * t) / Tref + Math.PI / 2 - 0.3);
                        targets[11] = 0.256 - 0.4 * Math.Sin((2 * Math.PI * t) / Tref - (Math.PI) + 0.3);

                        targets[5] = -1 * targets[5];
                        targets[6] = -1 * targets[6];
                        targets[11] = -1 * (targets[11]);
                        targets[12] = -1 * (targets[12]);
                    }
                    else
                    {
                        targets[5] = 0.256 + 0.4 * Math.Sin((2 * Math.PI * t) / Tref + (Math.PI / 2) - 1.5f);
                        targets[6] = -0.256 + 0.4 * Math.Sin((2 * Math.PI * t) / Tref - (Math.PI) + 1.5);

                        targets[11] = -0.256 - 0.4 * Math.Sin((2 * Math.PI * t) / Tref + Math.PI / 2 - 0.3);
                        targets[12] = 0.256 - 0.4 * Math.Sin((2 * Math.PI * t) / Tref - (Math.PI) + 0.3);
                    }

                    for (int i = 0; i < 14; i++)
                    {
                        // The velocity command is proportional: rate times the remaining error.
                        // For example, a target of 0.42 against a current 0.30 gives 8 × 0.12 =
                        // 0.96 rad/s. Indices fill only 0 to 13 here.
                        velocities[i] = rate * (targets[i] - angles[i]);
                    }

                    // Speeds go to the twelve leg joints by slot, for example joint 2 from slots 5
                    // and 6. The speed for a joint must come from the slot whose angle was read
                    // for that joint.
                    Body.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
                    Body.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[13]);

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

                // Both side-walk and oscillator steps report Executing.
                return ActionStatus.Executing;
            }

        }

        /// <summary>
        /// Runs one step of a small turn toward point to. The call with counter 1 or less fixes the
        /// direction. Counters 2 to 19 hold the small-turn posture, and later counters oscillate
        /// the legs around that posture until player.RadiansToMoveCompleted(to) returns true.
        /// </summary>
        public ActionStatus turnToSmall_replacing(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to, double requiredGain, double requiredT, bool noCheck)
        {
            // rate is both the arm gain and the factor that turns leg error into speed. It is
            // lowered to 4 when player.transition is set.
            double rate = 8;
            // A negative Tref makes each phase 2πt/Tref run backward as counter grows. Its size,
            // 0.26, is 13 counters per cycle because t = counter/50.
            double Tref = -0.26;

            if (player.transition)
            {
                rate = 4;
            }

            t = counter / 50.0;
            // Completion is not checked on counters 0 and 1, so the direction and turn amount set
            // below are in place before the first check.
            if (counter > 1)
            {
                bool radiansCond = player.RadiansToMoveCompleted(to);
                if (radiansCond)
                {
                    return ActionStatus.Completed;
                }
            }
            // Direction is chosen only here and kept for the rest of the turn. It uses the same
            // single wrap as turnTo, so an error of -6.0 becomes about 0.283 and turns Left.
            if (counter <= 1)
            {
                desiredOrient = Utility.getAngle2(localizer.Position, to);
                double orientation = localizer.Orientation2;
                radianstoMove = desiredOrient - orientation;
                if (radianstoMove < -Math.PI)
                {
                    radianstoMove = (Math.PI * 2) + radianstoMove;
                }
                if (radianstoMove < 0)
                {
                    direction = WalkDirection.Right;
                }
                else
                {
                    direction = WalkDirection.Left;
                }
                // desiredOrient is moved into [0, 2π) only after direction is chosen. For example,
                // -0.5 becomes 2π - 0.5 ≈ 5.783.
                if (desiredOrient < 0)
                {
                    desiredOrient = Math.PI + (Math.PI + desiredOrient);
                }
                // Stores the turn in degrees, so 0.5 rad becomes about 28.65. SumGZ is reset to 0
                // at the start of each turn.
                player.RadiansToMoveGlobalCondition = radianstoMove * 180 / Math.PI;
                player.SumGZ = 0;
            }

            // The early return stops the oscillator below from also driving the legs while the
            // posture is being held.
            if (counter > 1 && counter < 20)
            {
                if (direction == WalkDirection.Right)
                {
                    initSmallTurnRight(2);
                }
                else
                {
                    initSmallTurnLeft(2);
                }
                return ActionStatus.Executing;
            }
            // Leg slots follow turnTo's map. Slots 13 and 14 hold arm joint 2, and slot 17 reads
            // LLJ1 a second time.
            angles[0] = Body.LAJ1.Angle.Radians;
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

            // The arms are driven back to the shared pose on each step at gain rate, because the
            // gait code below sets only leg speeds.
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), rate);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), rate);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), rate);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), rate);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), rate);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), rate);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), rate);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), rate);

            // Constants and centre values equal initSmallTurnLeft's leg angles, so the gait starts
            // from the held posture. For example, targets[7] swings ±0.265 around LLJ4's -0.39,
            // and after negation targets[11] swings ±0.56 around LLJ6's -0.675.
            if (direction == WalkDirection.Left)
            {
                targets[2] = -0.05 - 0.18 * Math.Sin((2 * Math.PI * t) / Tref + 2.575);
                targets[3] = 0.4;
                targets[4] = 0.515;
                targets[7] = -0.39 + 0.265 * Math.Sin((2 * Math.PI * t) / Tref - 0.37);
                targets[8] = -0.71;
                targets[9] = 0.255;
                targets[10] = 0.4;
                targets[6] = 0.126 + 0.4 * Math.Sin((2 * Math.PI * t) / Tref + 0.435);
                targets[5] = -0.2 + 0.4 * Math.Sin((2 * Math.PI * t) / Tref - 1.7);

                targets[12] = -0.015 - 0.25 * Math.Sin((2 * Math.PI * t) / Tref + 2.215);
                targets[11] = 0.675 + 0.56 * Math.Sin((2 * Math.PI * t) / Tref - 1.69);
                targets[5] = -1 * targets[5];
                targets[6] = -1 * targets[6];
                targets[11] = -1 * (targets[11]);
                targets[12] = -1 * (targets[12]);
            }
            else if (direction == WalkDirection.Right)
            {
                // This branch mirrors Left. The constants for joints 3, 4 and 5 swap slots, and
                // targets[5], [6], [11] and [12] equal minus Left's [6], [5], [12] and [11], so no
                // negation step follows.
                targets[2] = -0.05 - 0.18 * Math.Sin((2 * Math.PI * t) / Tref + 2.575);
                targets[4] = 0.4;
                targets[3] = 0.515;
                targets[8] = -0.39 + 0.265 * Math.Sin((2 * Math.PI * t) / Tref - 0.37);
                targets[7] = -0.71;
                targets[10] = 0.255;
                targets[9] = 0.4;
                targets[5] = 0.126 + 0.4 * Math.Sin((2 * Math.PI * t) / Tref + 0.435);
                targets[6] = -0.2 + 0.4 * Math.Sin((2 * Math.PI * t) / Tref - 1.7);

                targets[11] = -0.015 - 0.25 * Math.Sin((2 * Math.PI * t) / Tref + 2.215);
                targets[12] = 0.675 + 0.56 * Math.Sin((2 * Math.PI * t) / Tref - 1.69);
            }
            // Each speed is the error scaled by rate. An error of 0.1 rad gives 0.8 rad/s
            // normally, or 0.4 rad/s during a transition.
            for (int i = 0; i < 18; i++)
            {
                velocities[i] = rate * (targets[i] - angles[i]);
            }
            // Copies the gain, period and target point to player, and overwrites them on every
            // gait step.
            player.G_Gain = rate;
            player.G_T = Tref;
            player.G_TargetPoint = to;
            // Both hip joint 1 speeds come from slot 2, which is LLJ1's error, so both joints get
            // the same speed.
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
            // Every gait step reports Executing. Completed comes only from the check near the top
            // of the method on a later call.
            return ActionStatus.Executing;

        }
    }
}
