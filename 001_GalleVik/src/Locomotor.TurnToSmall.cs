/*
 * Turns the robot in place toward a target heading or point, one simulation cycle per call, by
 * driving the leg hinges with a sinusoidal stepping pattern. Each method picks a turn direction on
 * early counts and applies a short preparatory posture. On later counts it reads the current joint
 * angles into angles, fills targets from phase-shifted sine waves of counter/50, and sends gain
 * times the angle error as hinge speeds. turnToDesiredOrientation finishes when the player's gyro
 * check succeeds. The turnToSmall variants instead latch stabilizing, wait for
 * worldModel.isStable, and hold a forward-walk posture for a fixed number of stopCounter calls
 * before returning Completed. The fields direction, stopCounter, stabilizing, desiredOrient and
 * radianstoMove carry state between calls, and stopCounter and stabilizing are cleared only on the
 * Completed path.
 */
using System;
using TinMan;

namespace GalleVik
{
    partial class Locomotor
    {
       /// <summary>
       /// DesiredOrientation is in degrees, since it is compared with localizer.Orientation2
       /// converted to degrees, and counter is the call index within this turn. Returns Completed
       /// once the player's gyro check succeeds after the first count, and Executing otherwise.
       /// </summary>
       public  ActionStatus turnToDesiredOrientation(double DesiredOrientation, double counter){
            // With a negative period the sine arguments below decrease as localt grows, so the
            // gait phases run backward compared with a positive period. One cycle spans 0.26 s,
            // which is 13 counts at counter/50.
            double turnWalkT = -0.26;
            double turnWalkGain = 8d;
            // Converts radians to degrees so the direction choice and the 180 thresholds below
            // work in degrees; for example, 0.5 rad gives about 28.65.
            double orienttransform = localizer.Orientation2 * 180.0 / Math.PI;
            // During a transition the gain is halved, so every hinge speed below is half as large
            // for the same angle error.
            if (player.transition == true){
                turnWalkGain = 4d;
            }
            
            // Gait time in seconds at 50 counts per second; counter 20 gives 0.4.
            double localt = (double)(counter / 50d) ;
            // The gyro check is skipped for counter <= 1, the counts on which the block below
            // stores the turn amount and resets SumGZ on player.
            if(counter > 1){
                bool flag = player.GyroCheckingTurnCompletion();
                if(flag == true){
                    return ActionStatus.Completed;
                }
            }
            
            // Chooses the direction and the turn amount once, at the start. radiansToMove holds a
            // difference in degrees here.
            if(counter <= 1){
                double radiansToMove = DesiredOrientation - orienttransform;
                // Example: current 28.65 and desired 90 give a difference of 61.35, which is below
                // 180, so the robot turns Left, toward increasing heading.
                if(DesiredOrientation > orienttransform)
                {
                    if(radiansToMove >= 180)
                        direction = WalkDirection.Right;
                    else
                        direction = WalkDirection.Left;                    
                }else{
                    // When the desired heading is below the current one, the difference is taken
                    // the other way so it stays positive. For example, current 170 and desired
                    // -170 give 340, which is above 180, so Left is chosen, matching the branch
                    // above for increasing heading across the ±180 seam.
                    radiansToMove = orienttransform - DesiredOrientation;
                    if(radiansToMove <= 180)
                        direction = WalkDirection.Right;
                    else
                        direction = WalkDirection.Left;
                }
                // Stores the shorter arc on player: 340 becomes 20, while 61.35 stays 61.35.
                if(radiansToMove >= 180){
                        player.RadiansToMoveGlobalCondition = 360 - radiansToMove;
                }
                else
                        player.RadiansToMoveGlobalCondition = radiansToMove;
                // Clears the player's SumGZ accumulator at the start of each turn, together with
                // storing the new arc.
                player.SumGZ = 0d; 
            }
            
            // Counts 2 through 19 only apply the small-turn start posture in the chosen direction
            // and return. The stepping gait runs on counts of 1 or less and from 20 onward.
            if(counter > 1 && counter < 20){
               if(direction == WalkDirection.Right)
                   initSmallTurnRight(2d);
                else
                   initSmallTurnLeft(2d);
                return ActionStatus.Executing;
            }
            
            // Snapshot of the current hinge angles, indexed to match the targets slots. Speeds are
            // later computed for all 18 slots, but only slots 2 to 12 reach the leg hinges.
            angles[0]   =   Body.LAJ1.Angle.Radians;
            angles[1]   =   Body.RAJ1.Angle.Radians;
            angles[2]   =   Body.LLJ1.Angle.Radians;
            angles[3]   =   Body.LLJ3.Angle.Radians;
            angles[4]   =   Body.RLJ3.Angle.Radians;
            angles[5]   =   Body.LLJ2.Angle.Radians;
            angles[6]   =   Body.RLJ2.Angle.Radians;
            angles[7]   =   Body.LLJ4.Angle.Radians;
            angles[8]   =   Body.RLJ4.Angle.Radians;
            angles[9]   =   Body.LLJ5.Angle.Radians;
            angles[10]  =   Body.RLJ5.Angle.Radians;
            angles[11]  =   Body.LLJ6.Angle.Radians;
            angles[12]  =   Body.RLJ6.Angle.Radians;
            angles[13]  =   Body.LAJ2.Angle.Radians;
            angles[14]  =   Body.RAJ2.Angle.Radians;
            
            angles[17]  =   Body.LLJ1.Angle.Radians;
            
            
            // The arms are driven to the same fixed pose on every gait call, with the same gain,
            // regardless of direction or phase.
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), turnWalkGain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), turnWalkGain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), turnWalkGain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), turnWalkGain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), turnWalkGain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), turnWalkGain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), turnWalkGain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), turnWalkGain);
            
            
            // Left pattern: slots 2, 5, 6, 7, 11 and 12 follow sine waves of localt with fixed
            // offsets, amplitudes and phase shifts, while slots 3, 4, 8, 9 and 10 are constants.
            if(direction == WalkDirection.Left){
                targets[2] = -0.0500 - 0.1800*Math.Sin(2*Math.PI*localt/turnWalkT+2.575);
                
                targets[3] = 0.4;
                targets[4] = 0.5150;
                
                targets[7] = -0.3900 + 0.2650*Math.Sin(2*Math.PI*localt/turnWalkT-0.3700);
                targets[8] = -0.7100;
                
                targets[9] = 0.2550;
                targets[10] = 0.4;
                
                targets[6] = 0.1260 + 0.4000*Math.Sin(2*Math.PI*localt/turnWalkT+.4350);
                targets[5] = -0.2000 + 0.4000*Math.Sin(2*Math.PI*localt/turnWalkT-1.7);
                
                targets[12] = -0.0150 - 0.2500*Math.Sin(2*Math.PI*localt/turnWalkT+2.215);
                targets[11] = 0.6750 + 0.5600*Math.Sin(2*Math.PI*localt/turnWalkT-1.69);
                
                // Negating these four slots mirrors the sideways waves for the left turn. The
                // Right branch uses the same formulas with left and right slots swapped and no
                // negation.
                targets[5] = -1*targets[5];
                targets[6] = -1*targets[6];
                targets[11] = -1*targets[11];
                targets[12] = -1*targets[12];
                
                
            } else if(direction == WalkDirection.Right){
                // The Right pattern is the Left pattern with each slot pair 3/4, 7/8, 9/10, 5/6
                // and 11/12 exchanged; slot 2 is shared by both.
                targets[2] = -0.0500 - 0.1800*Math.Sin(2*Math.PI*localt/turnWalkT+2.575);
                
                targets[4] = 0.4;
                targets[3] = 0.5150;
                
                targets[8] = -0.3900 + 0.2650*Math.Sin(2*Math.PI*localt/turnWalkT-0.3700);
                targets[7] = -0.7100;
                
                targets[10] = 0.2550;
                targets[9] = 0.4;

                targets[5] = 0.1260 + 0.4000*Math.Sin(2*Math.PI*localt/turnWalkT+.4350);
                targets[6] = -0.2000 + 0.4000*Math.Sin(2*Math.PI*localt/turnWalkT-1.7);
                
                targets[11] = -0.0150 - 0.2500*Math.Sin(2*Math.PI*localt/turnWalkT+2.215);
                targets[12] = 0.6750 + 0.5600*Math.Sin(2*Math.PI*localt/turnWalkT-1.69);
            }
            
           
                // Proportional control: each speed is the gain times the angle error. For example,
                // target 0.4, angle 0.3 and gain 8 give 0.8 rad/s.
                for(int i = 0; i<18; i++){
                    velocities[i]   =   (double)turnWalkGain*(targets[i]-angles[i]);
                }
                // Publishes the gain, the period and the target orientation on player on every
                // gait call.
                player.G_Gain = turnWalkGain;
                player.G_T = turnWalkT;
                player.G_TargetOrientation = DesiredOrientation;
                // Both hip hinges, LLJ1 and RLJ1, receive the same speed from slot 2.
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
                // The gait path always returns Executing; the only Completed exit is the gyro
                // check at the top.
                return ActionStatus.Executing;
        }
       /// <summary>
       /// Turns toward the ball when player.ballPolar has a value, and otherwise toward the point
       /// to. It uses a slower stepping gait than turnToSmall and a longer hold after stabilizing.
       /// The t argument is recomputed from counter.
       /// </summary>
       public ActionStatus turnToSmall_tillMar2012(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to, double requiredGain, double requiredT, bool noCheck)
        {
            // Hold phase after stability is reached: stopCounter rises from 1 to 30, one step per
            // call, and the forward-walk posture is applied each time.
            if (stopCounter > 0 && stopCounter < 30)
            {
                // When counter is below 10, stopCounter jumps straight to 30 and this call falls
                // through into the turn logic below, so the next call completes.
                if (counter < 10)
                {
                    stopCounter = 30;
                    initForwardWalk(1);
                }
                else
                {
                    stopCounter++;
                    initForwardWalk(1);
                    return ActionStatus.Executing;
                }
            }
            else if (stopCounter == 30)
            {
                // End of the hold: marks the turn done and clears stabilizing and stopCounter so
                // the next turn starts from zero.
                isTurnCompleted = true;
                stabilizing = false;
                stopCounter = 0;
                initForwardWalk(1);
                return ActionStatus.Completed;
            }
            else if (stabilizing && (worldModel.isStable(state)))
            {
                // Starts the hold at 1. With counter at 10 or more, this gives 29 more Executing
                // calls that raise it to 30, and the call after that returns Completed.
                stopCounter = 1;
                initForwardWalk(1);
                return ActionStatus.Executing;
            }

            // Execution also reaches this point while stabilizing but not yet stable. Because the
            // checks below are skipped while stabilizing, the gait keeps running in that case.
            bool flag = false;
            bool flag2 = false;
            // A positive 0.35 s period (17.5 counts per cycle) and gain 2 make this gait slower
            // and softer than the other two methods.
            double turnWalkT = 0.35;
            double turnWalkGain = 2d;
            t = (double)(counter/50.0);
            int cntr = 0;
            // cntr is 0, so only a negative counter returns early here.
            if (counter < cntr)
            {
                return ActionStatus.Executing;
            }

            // The direction is chosen once, on counts of 1 or less.
            if (counter <= 1)
            {
                // When the ball is seen, a positive bearing turns Left and a zero or negative
                // bearing turns Right. desiredOrient keeps its previous value in that case.
                if (player.ballPolar != null)
                {
                    if (player.ballPolar != null)
                    {
                        Polar polar = player.ballPolar.Value;
                        {
                            Angle theta = polar.Theta;
                            if (theta.Degrees > 0)
                                direction = WalkDirection.Left;
                            else
                                direction = WalkDirection.Right;
                        }
                    }
                }
                else
                {
                    // Calculate desired orientation here
                    desiredOrient = Utility.getAngle2(localizer.Position, to);
                    double currentOrientation = localizer.Orientation2;
                    // Only differences below -π are wrapped. For example, desired -3.0 and current
                    // 3.0 give -6.0, which wraps to about 0.283, so the robot turns Left.
                    radianstoMove = (desiredOrient - currentOrientation);

                    if (radianstoMove < -Math.PI)
                    {
                        radianstoMove = ((2 * Math.PI) + radianstoMove);
                    }
                    if (radianstoMove < 0)
                    {
                        direction = WalkDirection.Right;
                    }
                    else
                    {
                        direction = WalkDirection.Left;
                    }

                    if ((desiredOrient) < 0)
                    {
                        // Maps negative headings into [π, 2π) by adding 2π; for example, -1.0
                        // becomes about 5.283.
                        desiredOrient = Math.PI + (Math.PI + (desiredOrient));
                    }
                }
            }
            // The completion checks run only when noCheck is false and stabilizing has not yet
            // been latched.
            if (!noCheck && !stabilizing)
            {
                if (player.ballPolar != null)
                {
                    {
                        Polar polar = player.ballPolar.Value;
                        {
                            Angle theta = polar.Theta;
                            // The ball counts as centred when its bearing is within ±10 degrees.
                            if (Math.Abs(theta.Degrees) < 10)
                            {
                                flag = true;
                            }
                        }
                    }
                }
                else
                {
                    // Projects a point along the current heading at the same distance as the
                    // target, and asks inTurnCircle about that point relative to to.
                    double distance = Utility.getEuclideanDistance(localizer.Position, to);
                    double xVal = localizer.Position.X + (distance * Math.Cos(localizer.Orientation2));
                    double yVal = localizer.Position.Y + (distance * Math.Sin(localizer.Orientation2));
                    if (inTurnCircle(to, new Vector3(xVal, yVal, 0)))
                    {
                        flag = true;
                    }

                    // Tests whether the heading is within 0.15 rad of desiredOrient. The > 6.13
                    // side, about 2π minus 0.15, catches the same closeness across the wrap:
                    // Orientation2 -3.1 against desiredOrient 3.15 differs by 6.25.
                    if ((Math.Abs(localizer.Orientation2 - desiredOrient) < .15) || (Math.Abs(localizer.Orientation2 - desiredOrient) > 6.13))
                    {
                        flag2 = true;
                    }
                }
            }

            // && binds tighter than ||, so this fires when the ball is seen and centred, or when
            // flag2 is set.
            if (player.ballPolar != null && flag == true || flag2 == true)
            {
                // start stabilizing
                stabilizing = true;

                // Hands walkgain to player.reducedGain as stabilizing begins; the wait for
                // stability starts on the next call.
                player.reducedGain = walkgain;
                return ActionStatus.Executing;
            }

            // Counts 2-15 set the posture through initAgentPosture2, counts 16-30 apply the
            // small-turn start posture, and all other counts, including 1 or less, run the gait.
            if (counter > 1 && counter <= 15)
                initAgentPosture2();
            else if (counter > 15 && counter <= 30)
            {
                if (direction == WalkDirection.Left)
                    initSmallTurnLeft(1);
                else
                    initSmallTurnRight(1);
            }
            else
            {
                // Same angle snapshot, arm pose and slot layout as in turnToDesiredOrientation,
                // here driven by t from counter with gain 2.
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


                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), turnWalkGain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), turnWalkGain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), turnWalkGain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), turnWalkGain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), turnWalkGain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), turnWalkGain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), turnWalkGain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), turnWalkGain);


                // The Left and Right patterns match those in turnToDesiredOrientation; only the
                // period and the gain differ.
                if (direction == WalkDirection.Left)
                {
                    targets[2] = (double)-0.0500 - (double)0.1800 * Math.Sin(2 * Math.PI * t / turnWalkT + 2.575);

                    targets[3] = (double)0.4;
                    targets[4] = (double)0.5150;

                    targets[7] = (double)-0.3900 + (double)0.2650 * Math.Sin(2 * Math.PI * t / turnWalkT - (double)0.3700);
                    targets[8] = (double)-0.7100;

                    targets[9] = (double)0.2550;
                    targets[10] = (double)0.4;

                    targets[6] = (double)0.1260 + (double)0.4000 * Math.Sin(2 * Math.PI * t / turnWalkT + (double)0.4350);
                    targets[5] = (double)-0.2000 + (double)0.4000 * Math.Sin(2 * Math.PI * t / turnWalkT - 1.7);

                    targets[12] = (double)-0.0150 - (double)0.2500 * Math.Sin(2 * Math.PI * t / turnWalkT + (double)2.215);
                    targets[11] = (double)0.6750 + (double)0.5600 * Math.Sin(2 * Math.PI * t / turnWalkT - 1.69);

                    targets[5] = (double)-1 * targets[5];
                    targets[6] = (double)-1 * targets[6];
                    targets[11] = (double)-1 * targets[11];
                    targets[12] = (double)-1 * targets[12];
                }
                else if (direction == WalkDirection.Right)
                {
                    targets[2] = (double)-0.0500 - (double)0.1800 * Math.Sin(2 * Math.PI * t / turnWalkT + 2.575);

                    targets[4] = (double)0.4;
                    targets[3] = (double)0.5150;

                    targets[8] = (double)-0.3900 + (double)0.2650 * Math.Sin(2 * Math.PI * t / turnWalkT - (double)0.3700);
                    targets[7] = (double)-0.7100;

                    targets[10] = (double)0.2550;
                    targets[9] = (double)0.4;

                    targets[5] = (double)0.1260 + (double)0.4000 * Math.Sin(2 * Math.PI * t / turnWalkT + (double)0.4350);
                    targets[6] = (double)-0.2000 + (double)0.4000 * Math.Sin(2 * Math.PI * t / turnWalkT - 1.7);

                    targets[11] = (double)-0.0150 - (double)0.2500 * Math.Sin(2 * Math.PI * t / turnWalkT + (double)2.215);
                    targets[12] = (double)0.6750 + (double)0.5600 * Math.Sin(2 * Math.PI * t / turnWalkT - 1.69);
                }


                // With gain 2, an error of 0.1 rad gives 0.2 rad/s.
                for (int i = 0; i < 18; i++)
                {
                    velocities[i] = (double)turnWalkGain * (targets[i] - angles[i]);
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
            // Only the stopCounter == 30 path returns Completed.
            return ActionStatus.Executing;
        }
        
        /// <summary>
        /// Turns toward the ball or the point to with a faster gait, re-chooses the direction every
        /// 20 counts, and holds a forward-walk posture for 10 calls after stabilizing. Its gain
        /// depends on how far the heading is from the bearing to to.
        /// </summary>
        public ActionStatus turnToSmall(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to, double requiredGain, double requiredT, bool noCheck)
        {
            // Same hold scheme as the older variant, but with a limit of 10 and
            // initForwardWalk(5). After stopCounter is set to 1, nine Executing calls raise it to
            // 10 and the following call completes. If counter is below 10, it jumps to 10 and
            // falls through instead.
            if (stopCounter > 0 && stopCounter < 10)
            {
                if (counter < 10)
                {
                    stopCounter = 10;
                    initForwardWalk(5);
                }
                else
                {
                    stopCounter++;
                    initForwardWalk(5);
                    return ActionStatus.Executing;
                }
            }
            else if (stopCounter == 10)
            {
                // Clears the latched state so a later turn starts with stopCounter at 0 and
                // stabilizing false.
                isTurnCompleted = true;
                stabilizing = false;
                stopCounter = 0;
                initForwardWalk(5);
                return ActionStatus.Completed;
            }
            else if(stabilizing && (worldModel.isStable(state)))
            {
                stopCounter = 1;
                initForwardWalk(5);
                return ActionStatus.Executing;
            }
            else if (stabilizing && (!worldModel.isStable(state)))
            {
                // Unlike the older variant, a pending but unstable stabilization holds the
                // forward-walk posture instead of returning to the gait.
                initForwardWalk(5);
                return ActionStatus.Executing;
            }

            bool flag = false;
            bool flag2 = false;
            double turnWalkT = -0.26;
            // This 4 is always replaced by 8 or 6 just below.
            double turnWalkGain = 4d;
            // Recomputed on every call from the live position, to choose the gain. The -π wrap is
            // the same as the one in the direction step further down.
            radianstoMove = Utility.getAngle2(localizer.Position, to) - localizer.Orientation2;
            if (radianstoMove < -Math.PI)
            {
                radianstoMove = ((2 * Math.PI) + radianstoMove);
            }
            // More than 1 rad (about 57 degrees) off the target bearing uses gain 8, and anything
            // less uses 6; for example, 1.2 rad gives 8 and 0.5 gives 6.
            if (Math.Abs(radianstoMove) > 1)
                turnWalkGain = 8d;
            else
                turnWalkGain = 6d;

            t = (double)(counter / 50.0);
            int cntr = 0;
            if (counter < cntr)
            {
                return ActionStatus.Executing;
            }
            // The direction is re-chosen on counts 1, 21, 41 and so on, so the turn direction can
            // flip partway through a turn.
            if (counter % 20 == 1)
            {
                if (player.ballPolar != null)
                {
                    {
                        Polar polar = player.ballPolar.Value;
                        {
                            Angle theta = polar.Theta;
                            if (theta.Degrees > 0)
                                direction = WalkDirection.Left;
                            else
                                direction = WalkDirection.Right;
                        }
                    }
                }
                else
                {

                    // Calculate desired orientation here
                    desiredOrient = Utility.getAngle2(localizer.Position, to);
                    double currentOrientation = localizer.Orientation2;
                    radianstoMove = (desiredOrient - currentOrientation);

                    if (radianstoMove < -Math.PI)
                    {
                        radianstoMove = ((2 * Math.PI) + radianstoMove);
                    }
                    if (radianstoMove < 0)
                    {
                        direction = WalkDirection.Right;
                    }
                    else
                    {
                        direction = WalkDirection.Left;
                    }

                    if ((desiredOrient) < 0)
                    {
                        desiredOrient = Math.PI + (Math.PI + (desiredOrient));
                    }
                }
            }
            if (!noCheck && !stabilizing)
            {
                if (player.ballPolar != null)
                {
                    {
                        Polar polar = player.ballPolar.Value;
                        {
                            Angle theta = polar.Theta;
                            if (Math.Abs(theta.Degrees) < 10)
                            {
                                flag = true;
                            }
                        }
                    }
                }
                else
                {
                    double distance = Utility.getEuclideanDistance(localizer.Position, to);
                    double xVal = localizer.Position.X + (distance * Math.Cos(localizer.Orientation2));
                    double yVal = localizer.Position.Y + (distance * Math.Sin(localizer.Orientation2));

                    // Same wrap-aware closeness test as the older variant, against desiredOrient
                    // as last stored by the direction step. When the ball is not seen, that value
                    // is refreshed only every 20 counts.
                    if ((Math.Abs(localizer.Orientation2 - desiredOrient) < .15) || (Math.Abs(localizer.Orientation2 - desiredOrient) > 6.13))
                    {
                        flag2 = true;
                    }
                }
            }

            // As in the older variant, either the ball being seen and centred or the heading being
            // close latches stabilizing; unlike it, no gain is handed to player.
            if (player.ballPolar != null && flag == true || flag2 == true)
            {
                // start stabilizing
                stabilizing = true;
                
                return ActionStatus.Executing;
            }
            
            // Counts 2-15 apply the small-turn start posture, and every other count runs the gait;
            // this variant has no separate initAgentPosture2 phase.
            if (counter > 1 && counter <= 15)
            {
                if (direction == WalkDirection.Left)
                    initSmallTurnLeft(1);
                else
                    initSmallTurnRight(1);
            }
            else
            {
                // Same snapshot and slot layout as the other gait blocks.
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


                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), turnWalkGain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), turnWalkGain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), turnWalkGain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), turnWalkGain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), turnWalkGain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), turnWalkGain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), turnWalkGain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), turnWalkGain);


                // Same patterns as turnToDesiredOrientation, with the negative 0.26 s period
                // driven by t = counter/50.
                if (direction == WalkDirection.Left)
                {
                    targets[2] = (double)-0.0500 - (double)0.1800 * Math.Sin(2 * Math.PI * t / turnWalkT + 2.575);

                    targets[3] = (double)0.4;
                    targets[4] = (double)0.5150;

                    targets[7] = (double)-0.3900 + (double)0.2650 * Math.Sin(2 * Math.PI * t / turnWalkT - (double)0.3700);
                    targets[8] = (double)-0.7100;

                    targets[9] = (double)0.2550;
                    targets[10] = (double)0.4;

                    targets[6] = (double)0.1260 + (double)0.4000 * Math.Sin(2 * Math.PI * t / turnWalkT + (double)0.4350);
                    targets[5] = (double)-0.2000 + (double)0.4000 * Math.Sin(2 * Math.PI * t / turnWalkT - 1.7);

                    targets[12] = (double)-0.0150 - (double)0.2500 * Math.Sin(2 * Math.PI * t / turnWalkT + (double)2.215);
                    targets[11] = (double)0.6750 + (double)0.5600 * Math.Sin(2 * Math.PI * t / turnWalkT - 1.69);

                    targets[5] = (double)-1 * targets[5];
                    targets[6] = (double)-1 * targets[6];
                    targets[11] = (double)-1 * targets[11];
                    targets[12] = (double)-1 * targets[12];
                }
                else if (direction == WalkDirection.Right)
                {
                    targets[2] = (double)-0.0500 - (double)0.1800 * Math.Sin(2 * Math.PI * t / turnWalkT + 2.575);

                    targets[4] = (double)0.4;
                    targets[3] = (double)0.5150;

                    targets[8] = (double)-0.3900 + (double)0.2650 * Math.Sin(2 * Math.PI * t / turnWalkT - (double)0.3700);
                    targets[7] = (double)-0.7100;

                    targets[10] = (double)0.2550;
                    targets[9] = (double)0.4;

                    targets[5] = (double)0.1260 + (double)0.4000 * Math.Sin(2 * Math.PI * t / turnWalkT + (double)0.4350);
                    targets[6] = (double)-0.2000 + (double)0.4000 * Math.Sin(2 * Math.PI * t / turnWalkT - 1.7);

                    targets[11] = (double)-0.0150 - (double)0.2500 * Math.Sin(2 * Math.PI * t / turnWalkT + (double)2.215);
                    targets[12] = (double)0.6750 + (double)0.5600 * Math.Sin(2 * Math.PI * t / turnWalkT - 1.69);
                }


                // With gain 8, an error of 0.05 rad gives 0.4 rad/s.
                for (int i = 0; i < 18; i++)
                {
                    velocities[i] = (double)turnWalkGain * (targets[i] - angles[i]);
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
            // Only the stopCounter == 10 path returns Completed.
            return ActionStatus.Executing;
        }    
    }
    
}
