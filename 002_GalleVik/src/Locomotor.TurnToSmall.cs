/*
 * Drives a simulated humanoid through in-place turns by writing joint speeds on each call, with
 * the caller raising a counter once per call. Each method picks a turn direction early in the
 * count, may hold a transitional posture for some counts, then runs a leg pattern in which each
 * target is a constant or a constant plus a sine of counter/50. A proportional gain turns each
 * target into a joint speed, and the arms are held at fixed angles. The fields angles, targets,
 * velocities, direction, stopCounter, stabilizing, desiredOrient and radianstoMove persist between
 * calls, so one turn needs one rising counter. A turn ends either through a player gyro check or
 * through a stop phase that counts calls once the robot is stable.
 */
using System;
using TinMan;

namespace GalleVik
{
  partial class Locomotor
  {
    /// <summary>
    /// Turns toward DesiredOrientation in degrees and returns Completed as soon as the gyro check
    /// passes after the first two calls, otherwise Executing. Counts 0 and 1 choose the direction,
    /// counts 2 to 19 set the small-turn posture, and from count 20 the sinusoidal gait runs.
    /// </summary>
    public ActionStatus turnToDesiredOrientation(double DesiredOrientation,double counter)
    {
        // Used as the period of every sine below. Because it is negative, the phase runs
        // backwards: sin(2πt/−0.26 + φ) equals sin(−2πt/0.26 + φ). With t = counter/50, one cycle
        // spans 13 counts.
        double smallGain = -0.26;
        // Proportional gain for both the arm holds and the leg speed law; it drops to 4 while
        // player.transition is set.
        double requiredGain = 8;

        // Orientation2 is in radians; converting it to degrees lets it be compared with
        // DesiredOrientation and with the 180 thresholds below.
        double currentOrient = localizer.Orientation2 * 180 / Math.PI;

        if (player.transition)
        {
            requiredGain = 4;
        }
        // counter is a double here, so the division keeps its fraction: counter 26 gives t = 0.52,
        // two full cycles of the 0.26 period.
        double t = counter / 50;

        // The gyro check runs before any motion is written, so on the call where it passes no
        // joint speed is updated. On counts 0 and 1 it is not consulted.
        if (counter > 1)
        {
            bool gyrocheckpass = player.GyroCheckingTurnCompletion();

            if (gyrocheckpass)
            {
                return ActionStatus.Completed;
            }
        }

        // Direction and remaining turn amount are set only on these first calls and kept in fields
        // for the rest of the turn.
        if (counter <= 1)
        {
            double angleToMove = DesiredOrientation - currentOrient;
            // Picks the shorter way round. Desired 170 and current −170 give 340, which is at
            // least 180, so Right with 20 left to turn. Desired 10 and current 30 take the else
            // branch with 20, so Right. Desired −170 and current 170 give 340 there, so Left.
            if (DesiredOrientation > currentOrient)
            {
                if (angleToMove >= 180)
                {
                    direction = WalkDirection.Right;

                }
                else
                {
                    direction = WalkDirection.Left;

                }
            }
            else {
                // Recomputed as a positive difference so the 180 test works on a magnitude; at
                // exactly 180, both branches choose Right.
                angleToMove = currentOrient - DesiredOrientation;
                if (angleToMove <= 180)
                {
                    direction = WalkDirection.Right;

                }
                else
                {
                    direction = WalkDirection.Left;
                }
            }



            // Stores the smaller arc, which is 360 minus any difference of 180 or more, in the
            // same degree units as the inputs.
            if (angleToMove >= 180)
            {
                player.RadiansToMoveGlobalCondition = 360 - angleToMove;
            }
            else
            {
                player.RadiansToMoveGlobalCondition = angleToMove;
            }
            // Cleared once per turn, only on the calls where counter is at most 1.
            player.SumGZ = 0;
        }

        // Counts 2 to 19 only set the transitional small-turn posture with argument 2 and skip the
        // gait. The gyro check above still runs on these calls.
        if ((counter > 1) && (counter < 20 ))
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

        // Snapshot of the measured joint angles into the shared slots that the speed law subtracts
        // from targets. Slot numbering follows the targets array, not the joint order.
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

        // The arms are sent straight to fixed, side-mirrored angles with the same gain on every
        // call, not through the velocities array.
        HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), requiredGain);
        HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), requiredGain);

        HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), requiredGain);
        HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), requiredGain);

        HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), requiredGain);
        HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), requiredGain);
        HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), requiredGain);
        HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), requiredGain);
        // Left pattern: slot 2 oscillates for both hips, and the other leg slots each get a sine
        // or a constant. Slots 5, 6, 11 and 12 are then negated.
        if (direction == WalkDirection.Left)
        {
            targets[2] = -0.05 - 0.18 * Math.Sin(2 * Math.PI * t / smallGain + 2.575);
            targets[3] = 0.4;
            targets[4] = 0.515;
            targets[7] = -0.39 + 0.265 * Math.Sin(2 * Math.PI * t / smallGain - 0.37);
            targets[8] = -0.71;
            targets[9] = 0.255;
            targets[10] = 0.4;
            targets[6] = 0.126 + 0.4 * Math.Sin(2 * Math.PI * t / smallGain + 0.435);
            targets[5] = -0.2 + 0.4 * Math.Sin(2 * Math.PI * t / smallGain - 1.7);
            targets[12] = -0.015 - 0.25 * Math.Sin(2 * Math.PI * t / smallGain + 2.215);
            targets[11] = 0.675 + 0.56 * Math.Sin(2 * Math.PI * t / smallGain - 1.69);
            targets[5] = -1 * targets[5];
            targets[6] = -1 * targets[6];
            targets[11] = -1 * targets[11];
            targets[12] = -1 * targets[12];
        }
        else if (direction == WalkDirection.Right)
        {
            // The Right pattern swaps the leg roles of the Left pattern: slots 3 and 4, 7 and 8, 9
            // and 10, 5 and 6, and 11 and 12 exchange expressions, with no sign flip afterward.
            // Slot 2 is the same in both.
            targets[2] = -0.05 - 0.18 * Math.Sin(2 * Math.PI * t / smallGain + 2.575);
            targets[4] = 0.4;
            targets[3] = 0.515;
            targets[8] = -0.39 + 0.265 * Math.Sin(2 * Math.PI * t / smallGain - 0.37);
            targets[7] = -0.71;
            targets[10] = 0.255;
            targets[9] = 0.4;
            targets[5] = 0.126 + 0.4 * Math.Sin(2 * Math.PI * t / smallGain + 0.435);
            targets[6] = -0.2 + 0.4 * Math.Sin(2 * Math.PI * t / smallGain - 1.7);
            targets[11] = -0.015 - 0.25 * Math.Sin(2 * Math.PI * t / smallGain + 2.215);
            targets[12] = 0.675 + 0.56 * Math.Sin(2 * Math.PI * t / smallGain - 1.69);
        }


        // Proportional speed law over all 18 slots: target 0.4, measured 0.3 and gain 8 give 0.8
        // rad/s. Slots not written in this call keep the values of earlier writes.
        for (int i = 0; i < 18; i++)
        {
            velocities[i] = requiredGain * (targets[i] - angles[i]);
        }

        // Publishes the gain, period and target on player, so other code can read the parameters
        // of the turn in progress.
        player.G_Gain = requiredGain;
        player.G_T = smallGain;
        player.G_TargetOrientation = DesiredOrientation;
        // Only slots 2 to 12 reach the legs. LLJ1 and RLJ1 both take slot 2, so both hips yaw at
        // one speed.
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
    /// Turns toward point to, or toward the ball while player.ballPolar has a value, and stops once
    /// the heading matches. A stop phase in forward-walk posture follows stabilization and ends
    /// with Completed. Counts 2 to 15 hold initAgentPosture2, counts 16 to 30 a small-turn posture,
    /// and all other counts run the gait with gain 2 and period 0.35.
    /// </summary>
    public ActionStatus turnToSmall_tillMar2012(ISimulationContext context,PerceptorState state, int counter, double t, Vector3 to, double requiredGain, double requiredT,bool noCheck)
    {
        //stop phase
        if (stopCounter > 0 && stopCounter<30)
        {
            // stopCounter runs from 1 to 29 while the forward posture is held. If counter is below
            // 10, stopCounter jumps straight to 30 and, with no return here, the rest of the
            // method still runs this call; the next call then completes.
            if (counter < 10)
            {
                stopCounter = 30;
                initForwardWalk(1);
            }
            else
            {
                // Otherwise each call adds one. Starting from 1, 29 more calls reach 30, and the
                // call after that returns Completed.
                stopCounter++;
                initForwardWalk(1);
                return ActionStatus.Executing;
            }
        }
        else
        {
            // Completion clears stabilizing and stopCounter, so the next turn starts idle, and it
            // sets isTurnCompleted for callers.
            if (stopCounter == 30)
            {
                isTurnCompleted = true;
                stabilizing = false;
                stopCounter = 0;
                initForwardWalk(1);
                return ActionStatus.Completed;
            }
            else if (stabilizing && worldModel.isStable(state))
            {
                // Once the robot is stable after stabilizing was set, the count starts at 1. While
                // stabilizing but not yet stable, control falls through: the checks below are
                // skipped and the gait for the current counter runs.
                stopCounter = 1;
                initForwardWalk(1);
                return ActionStatus.Executing;
            }
        }
        
        bool coneAdherence = false;
        bool desiredOrientAdherence = false;
        // A period of 0.35 with t = counter/50 gives one cycle every 17.5 counts. Gain 2 is used
        // for both the arm holds and the leg speeds.
        double smallGain = 0.35;
        double gain = 2;
        // counter is an int, so 50.0 keeps the division fractional: counter 35 gives t = 0.7,
        // which is two cycles.
        t = counter / 50.0;
        int delayOnset=0;
        
        // With delayOnset at 0, this early return happens only for a negative counter.
        if (counter < delayOnset)
        {
            return ActionStatus.Executing;
        }

        if (counter <= 1)
        {

            // When the ball is seen, a positive Theta turns Left, and zero or a negative Theta
            // turns Right.
            if (player.ballPolar != null)
            {
                //determine direction based on ball location
                if (player.ballPolar.Value.Theta.Degrees > 0)
                    direction = WalkDirection.Left;
                else
                    direction = WalkDirection.Right;
            }
            else
            {
                // Bearing to the target minus the current heading, in radians; a difference below
                // −π is wrapped by adding 2π. For example, desired −3.0 and current 3.0 give −6.0,
                // which wraps to about 0.28, so Left.
                desiredOrient = GalleVik.Utility.getAngle2(localizer.Position, to);
                double currentOrient = localizer.Orientation2;
                radianstoMove = desiredOrient - currentOrient;
                if (radianstoMove < -Math.PI)
                    radianstoMove = radianstoMove + (2 * Math.PI);
                
                if (radianstoMove < 0)
                    direction = WalkDirection.Right;
                else
                    direction = WalkDirection.Left;
               

                // Negative bearings are moved into the range 0 to 2π, so −1 becomes about 5.28.
                // The 6.13 test later compares against this shifted value.
                if (desiredOrient < 0)
                    desiredOrient = Math.PI + (Math.PI + desiredOrient);
            }
        }

        // Both stop tests are skipped when noCheck is set, and also once stabilizing is set; both
        // flags then stay false.
        if (!noCheck)
        {
            if (!stabilizing)
            {
                if (player.ballPolar != null)
                {
                    //stop if ball is within x degrees of center
                    if (Math.Abs(player.ballPolar.Value.Theta.Degrees) < 10)
                        coneAdherence = true;
                }
                else
                {
                    // Projects a point the target's distance ahead along the current heading. If
                    // inTurnCircle accepts that point relative to to, the heading counts as aimed.
                    double lookaheadDist = GalleVik.Utility.getEuclideanDistance(localizer.Position, to);
                    double projx = localizer.Position.X + lookaheadDist * Math.Cos(localizer.Orientation2);
                    double projy = localizer.Position.Y + lookaheadDist * Math.Sin(localizer.Orientation2);
                    
                    //local cone concept
                    if (inTurnCircle(to, new Vector3(projx, projy, 0)))
                        coneAdherence = true;
                    // The heading counts as matched within 0.15 rad, or when the difference
                    // exceeds 6.13. That value is 2π minus about 0.15, so it covers the seam
                    // between a heading and a desiredOrient in the range 0 to 2π.
                    if ((Math.Abs(localizer.Orientation2 - desiredOrient) < 0.15) || (Math.Abs(localizer.Orientation2 - desiredOrient) > 6.13))
                        desiredOrientAdherence = true;
                }
            }
        }

        // && binds tighter than ||, so this reads as (ball seen and cone met) or heading matched.
        // The heading flag alone is enough.
        if (player.ballPolar!= null &&  coneAdherence || desiredOrientAdherence)
        {
            // Sets stabilizing so later calls enter the stop checks at the top, and sets
            // player.reducedGain from walkgain. No joint command is written on this call.
            stabilizing = true;
            player.reducedGain = walkgain;
            return ActionStatus.Executing;
        }

        // Posture phases by count; counts 0 and 1 and any count above 30 fall through to the gait
        // branch.
        if (counter > 1 && counter <= 15)
        {
            initAgentPosture2();
        }
        else if (counter > 15 && counter <= 30)
        {

            if (direction == WalkDirection.Left)
            {
                initSmallTurnLeft(1);
            }
            else
            {
                initSmallTurnRight(1);
            }
        }
        else
        {

            // Same slot layout and arm holds as the gait in turnToDesiredOrientation, here with
            // gain 2 and the 0.35 period.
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
            // Slot 17 duplicates LLJ1. The hip yaw is driven from slot 2.
            angles[17] = Body.LLJ1.Angle.Radians;
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), gain);
            // With a positive period, the phase here runs forward in t. Left negates slots 5, 6,
            // 11 and 12, while Right swaps the leg slots instead.
            if (direction == WalkDirection.Left)
            {
                targets[2] = -0.05 - 0.18 * Math.Sin(2 * Math.PI * t / smallGain + 2.575);
                targets[3] = 0.4;
                targets[4] = 0.515;
                targets[7] = -0.39 + 0.265 * Math.Sin(2 * Math.PI * t / smallGain - 0.37);
                targets[8] = -0.71;
                targets[9] = 0.255;
                targets[10] = 0.4;
                targets[6] = 0.126 + 0.4 * Math.Sin(2 * Math.PI * t / smallGain + 0.435);
                targets[5] = -0.2 + 0.4 * Math.Sin(2 * Math.PI * t / smallGain - 1.7);
                targets[12] = -0.015 - 0.25 * Math.Sin(2 * Math.PI * t / smallGain + 2.215);
                targets[11] = 0.675 + 0.56 * Math.Sin(2 * Math.PI * t / smallGain - 1.69);
                targets[5] = -1 * targets[5];
                targets[6] = -1 * targets[6];
                targets[11] = -1 * targets[11];
                targets[12] = -1 * targets[12];
            }
            else if (direction == WalkDirection.Right)
            {
                targets[2] = -0.05 - 0.18 * Math.Sin(2 * Math.PI * t / smallGain + 2.575);
                targets[4] = 0.4;
                targets[3] = 0.515;
                targets[8] = -0.39 + 0.265 * Math.Sin(2 * Math.PI * t / smallGain - 0.37);
                targets[7] = -0.71;
                targets[10] = 0.255;
                targets[9] = 0.4;
                targets[5] = 0.126 + 0.4 * Math.Sin(2 * Math.PI * t / smallGain + 0.435);
                targets[6] = -0.2 + 0.4 * Math.Sin(2 * Math.PI * t / smallGain - 1.7);
                targets[11] = -0.015 - 0.25 * Math.Sin(2 * Math.PI * t / smallGain + 2.215);
                targets[12] = 0.675 + 0.56 * Math.Sin(2 * Math.PI * t / smallGain - 1.69);
            }


            // Gain 2 makes the response gentle: target 0.4 against a measured 0.3 gives 0.2 rad/s.
            for (int i = 0; i < 18; i++)
            {
                velocities[i] = gain * (targets[i] - angles[i]);
            }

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
        }
        return ActionStatus.Executing;
    }
    
    /// <summary>
    /// Turns toward to or toward the ball, as the preceding method does, but with a 10-count stop
    /// phase and a gain chosen on each call from the remaining angle. It re-evaluates the direction
    /// every 20 counts and uses only a small-turn posture for counts 2 to 15 before the gait.
    /// </summary>
    public ActionStatus turnToSmall(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to, double requiredGain, double requiredT, bool noCheck)
    {
        //stop phase
        if (stopCounter > 0 && stopCounter<10)
        {
            // Same stop logic, with 10 as the end value. From stopCounter 1, nine increments reach
            // 10 and the next call completes; a counter below 10 jumps straight to 10 and
            // continues into the rest of this call.
            if (counter < 10)
            {
                stopCounter = 10;
                initForwardWalk(1);
            }
            else
            {
                stopCounter++;
                initForwardWalk(1);
                return ActionStatus.Executing;
            }
        }
        else
        {
            if (stopCounter == 10)
            {
                isTurnCompleted = true;
                stabilizing = false;
                stopCounter = 0;
                initForwardWalk(1);
                return ActionStatus.Completed;
            }
            else if (stabilizing && worldModel.isStable(state))
            {
                stopCounter = 1;
                initForwardWalk(1);
                return ActionStatus.Executing;
            }
            else if (stabilizing && !(worldModel.isStable(state)))
            {
                // While stabilizing and not yet stable, the forward posture is held and the turn
                // gait does not run.
                initForwardWalk(1);
                return ActionStatus.Executing;
            }
        }

        bool coneAdherence = false;
        bool desiredOrientAdherence = false;
        double smallGain = -0.26;
        double gain;



        // The bearing and its wrapped difference are recomputed on every call, which also rewrites
        // the radianstoMove field, so the gain follows the turn still remaining.
        double targetOrient = Utility.getAngle2(localizer.Position, to);
        double currentOrient = localizer.Orientation2;
        radianstoMove = targetOrient - currentOrient;
        if (radianstoMove < -Math.PI)
            radianstoMove = radianstoMove + (2 * Math.PI);

        // For example, 1.2 rad remaining gives gain 8 and 0.6 rad gives gain 6. The test uses the
        // magnitude after the one-sided wrap.
        if (Math.Abs(radianstoMove) > 1)
        {
            gain = 8;
        } //gain increased to speed up turning
        else
        {
            gain = 6;
        } //gain decreased to stabilize the posture

        // With the period of −0.26, one cycle takes 13 counts and the phase runs backwards.
        t = counter / 50.0;
        int delayOnset = 0;

        if (counter < delayOnset)
        {
            return ActionStatus.Executing;
        }
        //periodically find out the direction of rotation based on the angle between the ball and foot
        if (counter % 20 == 1)
        {

            // This runs at counts 1, 21, 41 and so on, so the direction can flip mid-turn as the
            // ball or the heading changes. On count 0, direction keeps whatever value the field
            // already holds.
            if (player.ballPolar != null)
            {
                if (player.ballPolar.Value.Theta.Degrees > 0)
                    direction = WalkDirection.Left;
                else
                    direction = WalkDirection.Right;
            }
            else
            {
                // Same wrap and direction rule as in the preceding method: a difference below −π
                // gains 2π, and a negative result turns Right.
                desiredOrient = Utility.getAngle2(localizer.Position, to);
                currentOrient = localizer.Orientation2;

                radianstoMove = desiredOrient - currentOrient;
                if (radianstoMove < -Math.PI)
                    radianstoMove = radianstoMove + (2 * Math.PI);
                
                

                if (radianstoMove < 0)
                    direction = WalkDirection.Right;
                else
                    direction = WalkDirection.Left;
                

                // desiredOrient is stored in the range 0 to 2π and kept between the 20-count
                // refreshes for the heading test below.
                if (desiredOrient < 0)
                    desiredOrient = Math.PI + (Math.PI + desiredOrient);
            }
        }

        if (!noCheck)
        {
            if (!stabilizing)
            {
                if (player.ballPolar != null)
                {
                    //stop if ball is within x degrees of center
                    if (Math.Abs(player.ballPolar.Value.Theta.Degrees) < 10)
                        coneAdherence = true;
                }
                else
                {
                    // Cone test as in the preceding method: the point the target's distance ahead
                    // on the current heading must satisfy inTurnCircle.
                    double lookaheadDist = GalleVik.Utility.getEuclideanDistance(localizer.Position, to);
                    double projx = localizer.Position.X + lookaheadDist * Math.Cos(localizer.Orientation2);
                    double projy = localizer.Position.Y + lookaheadDist * Math.Sin(localizer.Orientation2);
                    //local cone concept
                    if (inTurnCircle(to, new Vector3(projx, projy, 0)))
                        coneAdherence = true;
                    // Matches within 0.15 rad on either side of the seam at 0 and 2π.
                    if ((Math.Abs(localizer.Orientation2 - desiredOrient) < 0.15) || (Math.Abs(localizer.Orientation2 - desiredOrient) > 6.13))
                        desiredOrientAdherence = true;
                }
            }
        }



        // Grouped as (ball seen and cone met) or heading matched. No gain changes here, and the
        // next call goes straight to the stop checks.
        if (player.ballPolar != null && coneAdherence || desiredOrientAdherence)
        {
            stabilizing = true;
            return ActionStatus.Executing;
        }

        // Counts 2 to 15 use initSmallTurnLeft or initSmallTurnRight with argument 1; counts 0, 1
        // and from 16 upward run the gait.
        if (counter > 1 && counter <= 15)
        {

            if (direction == WalkDirection.Left)
            {
                initSmallTurnLeft(1);
            }
            else
            {
                initSmallTurnRight(1);
            }
        }
        else
        {
            // Gait with the per-call gain of 8 or 6 and the −0.26 period: arms held at fixed
            // angles, legs driven by the proportional speed law.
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
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), gain);
            if (direction == WalkDirection.Left)
            {
                targets[2] = -0.05 - 0.18 * Math.Sin(2 * Math.PI * t / smallGain + 2.575);
                targets[3] = 0.4;
                targets[4] = 0.515;
                targets[7] = -0.39 + 0.265 * Math.Sin(2 * Math.PI * t / smallGain - 0.37);
                targets[8] = -0.71;
                targets[9] = 0.255;
                targets[10] = 0.4;
                targets[6] = 0.126 + 0.4 * Math.Sin(2 * Math.PI * t / smallGain + 0.435);
                targets[5] = -0.2 + 0.4 * Math.Sin(2 * Math.PI * t / smallGain - 1.7);
                targets[12] = -0.015 - 0.25 * Math.Sin(2 * Math.PI * t / smallGain + 2.215);
                targets[11] = 0.675 + 0.56 * Math.Sin(2 * Math.PI * t / smallGain - 1.69);
                targets[5] = -1 * targets[5];
                targets[6] = -1 * targets[6];
                targets[11] = -1 * targets[11];
                targets[12] = -1 * targets[12];
            }
            else if (direction == WalkDirection.Right)
            {
                targets[2] = -0.05 - 0.18 * Math.Sin(2 * Math.PI * t / smallGain + 2.575);
                targets[4] = 0.4;
                targets[3] = 0.515;
                targets[8] = -0.39 + 0.265 * Math.Sin(2 * Math.PI * t / smallGain - 0.37);
                targets[7] = -0.71;
                targets[10] = 0.255;
                targets[9] = 0.4;
                targets[5] = 0.126 + 0.4 * Math.Sin(2 * Math.PI * t / smallGain + 0.435);
                targets[6] = -0.2 + 0.4 * Math.Sin(2 * Math.PI * t / smallGain - 1.7);
                targets[11] = -0.015 - 0.25 * Math.Sin(2 * Math.PI * t / smallGain + 2.215);
                targets[12] = 0.675 + 0.56 * Math.Sin(2 * Math.PI * t / smallGain - 1.69);
            }


            // With gain 8, a 0.1 rad error gives 0.8 rad/s; once within 1 rad of the target, the
            // same error gives 0.6 rad/s.
            for (int i = 0; i < 18; i++)
            {
                velocities[i] = gain * (targets[i] - angles[i]);
            }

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
        }
        // Every path that reaches here has written a posture or a gait command; completion comes
        // only from the stop phase at the top.
        return ActionStatus.Executing;
    }

  }
}
