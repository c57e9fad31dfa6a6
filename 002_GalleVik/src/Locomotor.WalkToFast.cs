/*
 * Drives one tick of a fast forward walk of the robot's joints toward a target point, so it must
 * be called again on every tick with a counter that restarts at 1. On the first tick it picks the
 * turn style. It then optionally turns via turnToSmall until isTurnCompleted is set, and records
 * in walkstart the tick at which walking begins. Walking ramps joint gain up over two seconds,
 * drives each leg joint toward a sine-wave target with a proportional speed, and biases hip sway
 * left or right toward the ball or the target. Every target and sensed angle is copied into the
 * player's fields for other code to read.
 */
using System;
using TinMan;


namespace GalleVik
{
    partial class Locomotor
    {
        /// <summary>
        /// Returns Executing on every call, turning or walking. The incoming t is ignored and
        /// recomputed from counter, and turnGain and turnT are not read here.
        /// </summary>
        public ActionStatus walkToFast(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to, double turnGain, double turnT, double walkgain2, bool turnBeforeWalk, bool slowDown, int typeofTurn)
        {
            double gain = 0;
            ActionStatus status = ActionStatus.Executing;

             double x = localizer.Position.X, y = localizer.Position.Y;
             double myOrient = localizer.Orientation2;
             // walkDist only matters on the first tick, to choose the turn style when typeofTurn
             // is neither 1 nor 2.
             double walkDist = Utility.getEuclideanDistance(localizer.Position, to);
             
             // Walking parameters:
             double bound = 0.32;
             
            // Gait time in seconds at 50 ticks per second; bound is the period of every sine
            // below, so one step cycle spans 0.32 s, or 16 ticks. For example, counter 8 gives t =
            // 0.16, half a cycle. t is taken before walkstart is subtracted, so the phase runs
            // from the call's counter, not from the start of walking.
            t = counter / 50d;
            // Tick 1 resets the shared turn and walk state, so a new walk must restart counter at
            // 1 or it inherits the previous walkstart and turn flags.
            if (counter == 1)
            {
                walkstart = 0;
                isTurnCompleted = false;
               
                // typeofTurn 1 forces a big turn and 2 a small one; any other value chooses by
                // distance. For example, a target 1.4 m away gives bigTurn true.
                if (typeofTurn == 1)
                    bigTurn = true;
                else if (typeofTurn == 2)
                    bigTurn = false;
                else if (walkDist > 1)
                    bigTurn = true;
                else
                    bigTurn = false;
            }
             
            // This method only ever sets isTurnCompleted to false, so the turn branch repeats on
            // every call until it becomes true. Both branches make the same turnToSmall call and
            // differ only in the sub-action they report.
            if(turnBeforeWalk && !isTurnCompleted)
            {
                if (bigTurn)
                {
                    player.currentSubAction = PlayerAction.Turn;
                    this.turnToSmall(context, state, counter, t, to, 2, 0.44, false);
                }
                else
                {
                     player.currentSubAction = PlayerAction.SmallTurn;
                     this.turnToSmall(context, state, counter, t, to, 2, 0.44, false);
                }
                // walkstart follows the last turning tick. The gain ramp below counts from
                // walkstart, so walking always begins with the low-gain balancing start, however
                // long the turn lasted.
                walkstart = counter;
                return status;
            }
             
             // Clears the turning sub-action once walking starts, so the player no longer reports
             // a turn.
             if (player.currentSubAction==PlayerAction.Turn || player.currentSubAction==PlayerAction.SmallTurn)
                 player.currentSubAction = PlayerAction.Idle;
             
             // From here on counter holds the number of walking ticks since the turn ended.
             counter -= walkstart;
                     // With counter now counting walking ticks, gain steps from 2 up to 8 every 20
                     // ticks; for example, walking tick 45 gives gain 5, and full gain 8 comes
                     // after 100 ticks, or two seconds. walkgain mirrors gain because the player
                     // fields below publish it.
                     if (!slowDown)
                     {
             // Start with a little walk first for balance:
                         if (counter < 20)
                         {
                             gain = 2.0;                             
                             walkgain = 2;
                         }
                         else if (counter < 40)
                         {
                             gain = 4.0;
                             walkgain = 4;
                         }
                         else if (counter < 60)
                         {
                             gain = 5.0;
                             walkgain = 5;
                         }
                         else if (counter < 80)
                         {
                             gain = 6.0;
                             walkgain = 6;
                         }
                         else if (counter < 100)
                         {
                             gain = 7.0;
                             walkgain = 7;
                         }
                         else
                         {
                             gain = 8.0;
                             walkgain = 8;
                         }
                         // Now move into a running pose immediately if moving forward for > 2 seconds:
                         if (counter < 100)
                         {
                             // For the first 100 walking ticks the arms are held at -60 degrees
                             // with no sideways spread, before the running pose.
                             HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-60), gain);
                             HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-60), gain);
                             HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain);
                             HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain);
                         }
                         else
                         {
                             // After two seconds the arms move to the running pose, spread by
                             // opposite signs on each side.
                             HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2.00), gain);
                             HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2.00), gain);
                             HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), gain);
                             HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), gain);
                         }
                         // The lower arm joints take the same pose in both phases of the ramp.
                         HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.40), gain);
                         HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.40), gain);
                         HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), gain);
                         HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), gain);
             // END of Phase 1.
                     }
                     else 
                     {
                         // slowDown skips the ramp and uses walkgain2 from the first walking tick.
                         // If walkgain2 is below 5, the sway logic below treats the walk as still
                         // ramping and does not steer.
                         gain = walkgain = walkgain2;
             // Move into the running pose immediately:
                         HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2.00), gain);
                         HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2.00), gain);
                         HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), gain);
                         HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), gain);
                         HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.40), gain);
                         HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.40), gain);
                         HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), gain);
                         HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), gain);
             // END of Phase 1.
                     }
             
             // Phase 2:
             // Perform the angle calculations:
                     angles[0] = this.Body.LLJ1.Angle.Radians;
                     // The angles array uses its own index order rather than joint-number order: 0
                     // is LLJ1, 1 and 2 are the LJ3 pair, 3 and 4 the LJ2 pair, 5 and 6 LJ4, 7 and
                     // 8 LJ5, and 9 and 10 LJ6. RLJ1 is not read.
                     angles[1] = this.Body.LLJ3.Angle.Radians;
                     angles[2] = this.Body.RLJ3.Angle.Radians;
                     angles[3] = this.Body.LLJ2.Angle.Radians;
                     angles[4] = this.Body.RLJ2.Angle.Radians;
                     angles[5] = this.Body.LLJ4.Angle.Radians;
                     angles[6] = this.Body.RLJ4.Angle.Radians;
                     angles[7] = this.Body.LLJ5.Angle.Radians;
                     angles[8] = this.Body.RLJ5.Angle.Radians;
                     angles[9] = this.Body.LLJ6.Angle.Radians;
                     angles[10] = this.Body.RLJ6.Angle.Radians;
             // Calculate the targets for each joint:
                     targets[0] = -0.02;
                     // The left and right pitch targets differ by pi in phase, so the legs
                     // alternate each half-cycle. The left hip swings 0.75 rad about 0.35, and the
                     // right swings 0.72.
                     targets[1] = 0.350 + 0.75 * System.Math.Sin(2.0 * System.Math.PI * t / bound - System.Math.PI / 2.0 + 0.1 + 1.165);
                     targets[2] = 0.350 + 0.72 * System.Math.Sin(2.0 * System.Math.PI * t / bound + System.Math.PI / 2.0 + 0.1 + 1.165);
                     // These fixed sideways targets of plus or minus 0.02 remain whenever none of
                     // the steering branches below matches.
                     targets[3] = 0.02;
                     targets[4] = -0.02;
                     // Knee targets swing 0.425 rad about -0.47, again half a cycle apart between
                     // the legs.
                     targets[5] = -0.47 + 0.425 * System.Math.Sin(2.0 * System.Math.PI * t / bound - System.Math.PI / 2.0 - 0.1 - 1.115);
                     targets[6] = -0.47 + 0.425 * System.Math.Sin(2.0 * System.Math.PI * t / bound + System.Math.PI / 2.0 - 0.1 - 1.115);
                     // Ankle targets swing about 0.44, with the opposite phase signs to the knees
                     // on each side.
                     targets[7] = 0.440 + 0.425 * System.Math.Sin(2.0 * System.Math.PI * t / bound + System.Math.PI / 2.0 - 0.1 - 0.325);
                     targets[8] = 0.440 + 0.425 * System.Math.Sin(2.0 * System.Math.PI * t / bound - System.Math.PI / 2.0 - 0.1 - 0.325);
                     targets[9] = -0.02;
                     targets[10] = 0.02;
                     


                     // radianstoMove is taken before desiredOrient is remapped, so it uses the
                     // range that getAngle2 returns.
                     desiredOrient = Utility.getAngle2(localizer.Position, to);
                     double myOrient2 = localizer.Orientation2;

                     radianstoMove = desiredOrient - myOrient2;
                     // Only the low side is wrapped. For example, desired 3.0 and heading -3.0
                     // give 6.0, which stays above pi and counts as a positive turn.
                     if (radianstoMove < -Math.PI)
                         radianstoMove = 2 * Math.PI + radianstoMove;
                     // Maps negative headings into 0 to 2 pi, as in desired -0.1 becoming 6.183.
                     // The alignment test below then accepts differences under 0.13 or above 6.15,
                     // so a heading of 0.02 (difference 6.163) counts as aligned across the wrap.
                     if (desiredOrient < 0)
                         desiredOrient = Math.PI + (Math.PI + desiredOrient);

             // When the ball is seen, its bearing decides the sway and the target direction is
             // ignored.
             if (player.ballPolar!=null)
             {
                 // With the ball within 10 degrees or gain under 5 (the first 40 walking ticks of
                 // the ramp), sideways hip and ankle targets stay fixed at plus or minus 0.02,
                 // with no sway.
                 if (Math.Abs(player.ballPolar.Value.Theta.Degrees) < 10 || gain < 5)
                 {
                     targets[3] = + 0.02;
                     targets[4] = -0.02;
                     targets[9] = -0.02;
                     targets[10] = +0.02;
                 }
                 else if (player.ballPolar.Value.Theta.Degrees < 0)
                 {
                     // The ball on the negative side shifts the whole sway 0.01 rad lower; the
                     // sway itself runs from 0 to 0.06 about 0.03, so for example the peak of 0.06
                     // becomes 0.05.
                     targets[3] = 0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * t / bound - System.Math.PI / 2.0 - 0.3) - 0.01;
                     targets[4] = -0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * t / bound + System.Math.PI / 2.0 - 0.3) - 0.01;
                     targets[9] = -0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * t / bound + System.Math.PI / 2.0 - 0.3) - 0.01;
                     targets[10] = +0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * t / bound - System.Math.PI / 2.0 - 0.3) - 0.01;
     
                 }
                 else
                 {
                     targets[3] = + 0.03+ 0.03 * System.Math.Sin(2.0 * System.Math.PI * t / bound - System.Math.PI / 2.0 - 0.3) + 0.01;
                     targets[4] = -0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * t / bound + System.Math.PI / 2.0 - 0.3) + 0.01;
                     targets[9] = -0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * t / bound + System.Math.PI / 2.0 - 0.3)+0.01;
                     targets[10] = +0.03 +0.03 * System.Math.Sin(2.0 * System.Math.PI * t / bound - System.Math.PI / 2.0 - 0.3) + 0.01;
                 }
             }
             else if((Math.Abs(localizer.Orientation2 - desiredOrient) < 0.13 || (Math.Abs(localizer.Orientation2 - desiredOrient)) > 6.15  || gain < 5))
             {
                 // With no ball, an aligned heading or a low gain still gets the full sideways
                 // sway, but with no bias.
                 targets[3] = + 0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * t / bound - System.Math.PI / 2.0 - 0.3);
                 targets[4] = -0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * t / bound + System.Math.PI / 2.0 - 0.3);
                 targets[9] = -0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * t / bound + System.Math.PI / 2.0 - 0.3);
                 targets[10] = + 0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * t / bound - System.Math.PI / 2.0 - 0.3);
             }
             else if (radianstoMove < 0)
             {
                 // A negative turn shifts the sway by -0.01 and a positive one by +0.01, the same
                 // bias the ball branch uses.
                 targets[3] = + 0.03+ 0.03 * System.Math.Sin(2.0 * System.Math.PI * t / bound - System.Math.PI / 2.0 - 0.3) - 0.01;
                 targets[4] = -0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * t / bound + System.Math.PI / 2.0 - 0.3) - 0.01;
                 targets[9] = -0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * t / bound + System.Math.PI / 2.0 - 0.3) - 0.01;
                 targets[10] = + 0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * t / bound - System.Math.PI / 2.0 - 0.3) - 0.01;

             }
             else if (radianstoMove > 0)
             {
                 targets[3] = + 0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * t / bound - System.Math.PI / 2.0 - 0.3) + 0.01;
                 targets[4] = -0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * t / bound + System.Math.PI / 2.0 - 0.3) + 0.01;
                 targets[9] = -0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * t / bound + System.Math.PI / 2.0 - 0.3) + 0.01;
                 targets[10] = +0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * t / bound - System.Math.PI / 2.0 - 0.3) + 0.01;

             }
             
             
                     // Proportional control: speed is gain times angle error. For example, gain 8,
                     // target 0.35 and angle 0.30 give 0.4 rad/s.
                     for (int i = 0; i < 11; i++)
                         velocities[i] = gain * (targets[i] - angles[i]);
                    
                     // Publishes the current gain, the gait period and the target point on the
                     // player.
                     player.FWD_Gain = walkgain;
                     player.FWD_CurrentT = bound;
                     player.G_Gain = walkgain;
                     player.fwd_walk_gain = walkgain;
                     player.G_T = bound;
                     player.G_TargetPoint = to;
                     // Index 1 of each player joint array holds the target. The stored shoulder
                     // values are sines half a cycle apart, swinging 0.57 about -2.00, while the
                     // commands above hold the arms at a fixed angle.
                     player.laj1[1] = -2.00 + 0.57 * System.Math.Sin(2.0 * System.Math.PI * t / bound + System.Math.PI / 2.0 + 1);
                        player.laj2[1] = 0.35;
                        player.laj3[1] = -1.40;
                        player.laj4[1] = -0.52;
                        

                     player.raj1[1] = -2.00 + 0.57 * System.Math.Sin(2.0 * System.Math.PI * t / bound - System.Math.PI / 2.0 + 1);
                        player.raj2[1] = -0.35;
                        player.raj3[1] = 1.40;
                        player.raj4[1] = 0.52;
                        // Both hips publish targets[0], because only one value is computed for the
                        // LJ1 pair.
                        player.llj1[1] = targets[0];
                        player.llj2[1] = targets[3];
                        player.llj3[1] = targets[1];
                        player.llj4[1] = targets[5];
                        player.llj5[1] = targets[7];
                        player.llj6[1] = targets[9];
                        player.rlj1[1] = targets[0];
                        player.rlj2[1] = targets[4];
                        player.rlj3[1] = targets[2];
                        player.rlj4[1] = targets[6];
                        player.rlj5[1] = targets[8];
                        player.rlj6[1] = targets[10];
                  
                        // Set the desired speeds:
                        this.Body.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[0]);
                        // RLJ1 is driven with the speed computed from LLJ1's angle, since RLJ1's
                        // own angle is not read.
                        this.Body.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[0]);
                        this.Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
                        this.Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);
                        this.Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[1]);
                        this.Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
                        this.Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
                        this.Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);
                        this.Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
                        this.Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);
                        this.Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
                        this.Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);
                        // END of Phase 2.

                        // Update the angles:
                        player.laj1[0] = Body.LAJ1.Angle.Radians;
                        // Index 0 holds the angle sensed this tick, pairing with the target in
                        // index 1.
                        player.laj2[0] = Body.LAJ2.Angle.Radians; 
                        player.laj3[0] = Body.LAJ3.Angle.Radians; 
                        player.laj4[0] = Body.LAJ4.Angle.Radians;

                        player.raj1[0] = Body.RAJ1.Angle.Radians;
                        player.raj2[0] = Body.RAJ2.Angle.Radians; 
                        player.raj3[0] = Body.RAJ3.Angle.Radians; 
                        player.raj4[0] = Body.RAJ4.Angle.Radians;
                        
                        player.llj1[0] = Body.LLJ1.Angle.Radians;  
                        player.llj2[0] = Body.LLJ2.Angle.Radians;   
                        player.llj3[0] = Body.LLJ3.Angle.Radians;   
                        player.llj4[0] = Body.LLJ4.Angle.Radians;    
                        player.llj5[0] = Body.LLJ5.Angle.Radians;
                        player.llj6[0] = Body.LLJ6.Angle.Radians;

                        player.rlj1[0] = Body.RLJ1.Angle.Radians;  
                        player.rlj2[0] = Body.RLJ2.Angle.Radians;   
                        player.rlj3[0] = Body.RLJ3.Angle.Radians;   
                        player.rlj4[0] = Body.RLJ4.Angle.Radians;    
                        player.rlj5[0] = Body.RLJ5.Angle.Radians;
                        player.rlj6[0] = Body.RLJ6.Angle.Radians;

             // END OF WALKING
             status = ActionStatus.Executing;
            
            // No completion is ever reported here; the caller decides when the walk ends and must
            // restart counter at 1 for the next one.
            return status;
        }
    



    }
}
