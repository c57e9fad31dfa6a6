/*
 * Generates a walking gait for a simulated humanoid heading to a target point, with one walkTo
 * call per simulation tick and a rising counter. walkTo may first turn in place through
 * turnToSmall. It then ramps a walk gain and builds sinusoidal joint targets from the tick time.
 * It biases the hip and ankle roll joints to steer toward the target or the ball, and turns the
 * gap between targets and measured angles into leg joint speeds. State carried between ticks lives
 * in Locomotor fields (walkgain, walkstart, isTurnCompleted, bigTurn and the angles, targets and
 * velocities arrays), so each new walk must start its counter at 1. initBackWalk drives every arm
 * and leg hinge to one fixed stance with a single gain.
 */
using System;
using TinMan;
using SystemMath = System.Math;
using System.Net.Sockets;


//-------------------------------------------------------------------------
// Namespace -- The umbrella directive for this solution
//-------------------------------------------------------------------------
namespace GalleVik
{
    //--------------------------------------------
    // Locomotor -- This class defines walks
    //--------------------------------------------
    partial class Locomotor
    {
        /// <summary>
        /// This is the locomotor to move player to the desired point
        /// 
        /// returns ActionStatus.Executing on every step
        /// </summary>
        /// <param name="context">the simulation engine</param>
        /// <param name="state">the agent's perceptor state</param>
        /// <param name="counter">number of iterations since starting</param>
        /// <param name="t">current time since starting</param>
        /// <param name="to">moving destination</param>
        /// <param name="turnGain">orientaion correction speed</param>
        /// <param name="turnT">orientaion correction plateau duration</param>
        /// <param name="walkgain2">walk gain used when slowing down</param>
        /// <param name="turnBeforeWalk">turn towards the destination before walking</param>
        /// <param name="slowDown">walk with the given gain instead of ramping up</param>
        /// <param name="typeofTurn">1 for a big turn, 2 for a small turn, otherwise chosen by distance</param>
        /// <returns>ActionStatus.Executing</returns>
        /// 
        public ActionStatus walkTo(ISimulationContext context, PerceptorState state,int counter, double t, Vector3 to, double turnGain, double turnT,double walkgain2,bool turnBeforeWalk, bool slowDown, int typeofTurn)
        {
            // Parameter table for the fast dynamic turns below. As indexed there, each target uses
            // one group of three entries (offset, amplitude, phase), and entry 18 replaces T as
            // the gait period.
            double[] sp = { -0.114, -0.251, -0.013, 0.550, 0.476, 1.033, 0.031, 0.019, -0.380,
                             -0.096, 0.400, -1.698, -0.972, 0.462, -0.905, 0.596, 0.464, -0.020, 0.320 };

            // Never reassigned, so every path, including the turning phase, reports Executing.
            ActionStatus Status = ActionStatus.Executing;
            double posx = localizer.Position.X;
            double posy = localizer.Position.Y;
            double targetOrientation = localizer.Orientation2;
            // Straight-line distance to the destination. It picks the turn style on the first
            // tick, gates the higher gains (above 3) and triggers the square-footed pose near the
            // target (below 0.4).
            double distance = Utility.getEuclideanDistance(localizer.Position, to);
            // Gait period in seconds. With t = counter / 50, one cycle spans 16 ticks (0.32 × 50).
            double T = 0.32;
            // The t argument is replaced by a time rebuilt from the counter at 50 ticks per
            // second, so tick 8 gives t = 0.16, half a cycle.
            t = ((double)counter) / 50.0;
            // The first tick of a walk resets the per-walk state. If the counter does not restart
            // at 1, the previous walk's walkstart and turn flags carry over.
            if (counter == 1)
            {
                // walkstart is the tick the gain ramp counts from. It stays 0 unless a turn phase
                // moves it later.
                this.walkstart = 0;
                this.isTurnCompleted = false;
                // typeofTurn 1 or 2 forces the turn style. Any other value picks a big turn when
                // the target is over 1 away, so distance 1.5 gives bigTurn and 0.8 a small turn.
                if (typeofTurn == 1)
                    this.bigTurn = true;
                else if (typeofTurn == 2)
                    this.bigTurn = false;
                else if(distance >1)
                    this.bigTurn = true;
                else
                    this.bigTurn = false;
            }
            // Turn phase: repeats on each tick until isTurnCompleted becomes true. No leg speeds
            // are set here, so turnToSmall alone moves the body.
            if (turnBeforeWalk && !this.isTurnCompleted)
            {
                // Both branches call turnToSmall with gain 2.0 and period 0.44. Only the
                // sub-action tag recorded on the player differs.
                if (this.bigTurn)
                {
                    player.currentSubAction = PlayerAction.Turn;
                    turnToSmall(context, state, counter, t, to, 2.0, 0.44,false);
                }
                else
                {
                    player.currentSubAction = PlayerAction.SmallTurn;
                    turnToSmall(context, state, counter, t, to, 2.0, 0.44,false);
                }
                    
                // Moving walkstart to the current tick makes the gain ramp start from the first
                // walking tick rather than from tick 1.
                this.walkstart = counter;
                return Status;

            }
            // Clears the tag left by the turn phase once walking starts. Other sub-actions, such
            // as the dynamic turns, are kept because they steer the gait below.
            if (player.currentSubAction == PlayerAction.Turn || player.currentSubAction == PlayerAction.SmallTurn)
            {
                player.currentSubAction = PlayerAction.Idle;
            }
            
            // Used only for the arm hinges further down. The leg speeds use this.walkgain, which
            // the ball and turn logic can still change after this point.
            double currentWalkGain=0;
            if (!slowDown)
            {
                // Ramp measured from walkstart: 4 for the first 20 ticks, then 5 to 40, 6 to 50, 7
                // to 60 and 8 to 70. Gains 9 and 10 follow for ten ticks each only when the target
                // is farther than 3. Example: walkstart 30 and counter 55 fail 55 < 50 but pass 55
                // < 70, giving 5.
                if (counter < 20 + this.walkstart)
                {
                    currentWalkGain = this.walkgain = 4.0;
                }
                else if (counter < 40 + this.walkstart)
                {
                    currentWalkGain = this.walkgain = 5.0;
                }
                else if (counter < 50 + this.walkstart)
                {
                    currentWalkGain = this.walkgain = 6.0;
                }
                else if (counter < 60 + this.walkstart)
                {
                    currentWalkGain = this.walkgain = 7.0;
                }
                else if (counter < 70 + this.walkstart)
                {
                    currentWalkGain = this.walkgain = 8.0;
                }
                // increasing the walk gain further on long distances
                else if (counter < 80 + this.walkstart && distance > 3)
                {
                    currentWalkGain = this.walkgain = 9;
                }
                else if (counter < 90 + this.walkstart && distance > 3)
                {
                    currentWalkGain = this.walkgain = 10;
                }
                else if (this.walkgain < 8.0 && counter % 10 == 0)
                {
                    // After the ramp, the gain only changes on ticks divisible by 10. It climbs
                    // one step at a time to 8, or to 10 when the target is farther than 3.
                    this.walkgain++;
                    currentWalkGain = this.walkgain;
                }
                else if (this.walkgain < 10.0 && counter % 10 == 0 && distance > 3)
                {
                    this.walkgain++;
                    currentWalkGain = this.walkgain;
                }

                // Near the target (under 3), anything above 8 is clamped back, so a 10 reached on
                // a long walk drops to 8 as the robot closes in.
                if (this.walkgain > 8.0 && distance < 3)
                {
                    currentWalkGain = this.walkgain = 8.0;
                }
             }
            else
            {
                // slowDown skips the ramp and walks at the caller's gain from the first walking
                // tick.
                currentWalkGain = walkgain2;
                this.walkgain = walkgain2;
            }

            // Runs only while the ball is seen. With the ball within 0.3, a heading within a
            // quarter turn of orientation 0 and a gain of exactly 8, the gain rises to 9. Once the
            // ball is farther than 0.4, any 9, including one from the ramp, falls back to 8. The
            // 0.3 to 0.4 gap stops it toggling every tick. This step runs after the distance
            // clamp, so 9 can hold under 3.
            if (player.ballPolar != null)
            {
                if (player.ballPolar.Value.Distance < 0.3)
                {
                    if ((localizer.Orientation2 < (SystemMath.PI / 2) || localizer.Orientation2 > (3 * SystemMath.PI / 2)) && this.walkgain==8)
                    {
                        currentWalkGain = this.walkgain = 9;
                    }
                }

                if (this.walkgain == 9)
                {
                    if (player.ballPolar.Value.Distance > 0.4)
                    {
                        currentWalkGain = this.walkgain = 8.0;
                    }
                }
            }


            // Measured joint angles, laid out to match targets and velocities: 2 is LLJ1, 3/4
            // LLJ3/RLJ3, 5/6 LLJ2/RLJ2, 7/8 LLJ4/RLJ4, 9/10 LLJ5/RLJ5 and 11/12 LLJ6/RLJ6. Slots 0
            // and 1 are not refreshed here.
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


            // Target shared by LLJ1 and RLJ1, whose speeds both come from velocities[2]. slowDown
            // holds 0.1 instead of 0.
            if (!slowDown)
            {
                targets[2] = 0.0;
            }
            else
            {
                targets[2] = 0.1;
            }

            // Each target is offset + amplitude × sin(2πt/T + phase). Left and right versions
            // differ by π (−π/2 versus +π/2), so the legs alternate. Here LLJ3 and RLJ3 swing
            // between 0.2 and 1.0.
            targets[3] = 0.6 + 0.4 * SystemMath.Sin(2 * SystemMath.PI * t / T - SystemMath.PI / 2 + 1.0);

            targets[4] = 0.6 + 0.4 * SystemMath.Sin(2 * SystemMath.PI * t / T + SystemMath.PI / 2 + 1.0);

            // Small roll sway of amplitude 0.03 around ±0.03: target 5 stays in 0 to 0.06 and
            // target 6 in −0.06 to 0. Targets 11 and 12 mirror them for LLJ6 and RLJ6, and the
            // steering code below may overwrite all four.
            targets[5] = 0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T - SystemMath.PI / 2 - 0.3);

            targets[6] = -0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T + SystemMath.PI / 2 - 0.3);

            targets[11] = -0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T + SystemMath.PI / 2 - 0.3);

            targets[12] = 0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T - SystemMath.PI / 2 - 0.3);

            // LLJ4 and RLJ4 swing between −1.2 and −0.6, half a cycle apart.
            targets[7] = -0.9 + 0.3 * SystemMath.Sin(2 * SystemMath.PI * t / T - SystemMath.PI / 2 - 1.0);

            targets[8] = -0.9 + 0.3 * SystemMath.Sin(2 * SystemMath.PI * t / T + SystemMath.PI / 2 - 1.0);

            // LLJ5 and RLJ5 swing between 0.3 and 0.9. The left one uses +π/2 where LLJ3 and LLJ4
            // use −π/2.
            targets[9] = 0.6 + 0.3 * SystemMath.Sin(2 * SystemMath.PI * t / T + SystemMath.PI / 2 + 0.1);

            targets[10] = 0.6 + 0.3 * SystemMath.Sin(2 * SystemMath.PI * t / T - SystemMath.PI / 2 + 0.1);

            // Heading to the destination. Its difference from the current heading decides which
            // way the linear steering biases the roll joints.
            desiredOrient = Utility.getAngle2(localizer.Position, to);
            {
                double k = localizer.Orientation2;
                // Computed before desiredOrient is normalised. Values below −π gain 2π: desired
                // 0.2 and current 6.0 give −5.8, which becomes 0.48, a small positive turn instead
                // of almost a full negative one.
                radianstoMove = desiredOrient - k;
                if (radianstoMove < -SystemMath.PI)
                {
                    radianstoMove = (2 * SystemMath.PI) + radianstoMove;
                }
                // Moves a negative heading into the 0 to 2π range, so −0.5 becomes 5.78 and can be
                // compared with Orientation2 below. Those checks treat a difference near 2π (over
                // 6.14 or 6.18) as nearly aligned across the wrap.
                if (desiredOrient < 0)
                {
                    desiredOrient = SystemMath.PI + (SystemMath.PI + (desiredOrient));
                }
                
                {
                    // During any dynamic turn, the gain drops by 2 on ticks divisible by 10 while
                    // it is above 5. Inside the ramp window the next tick reassigns the gain, so
                    // the drop only persists once the ramp is over.
                    if (player.currentSubAction == PlayerAction.DynamicRightTurn || player.currentSubAction == PlayerAction.DynamicLeftTurn || player.currentSubAction == PlayerAction.DynamicRightTurnFast || player.currentSubAction == PlayerAction.DynamicLeftTurnFast)
                    {
                        if (this.walkgain > 5.0 && (counter % 10 == 0))
                        {
                            this.walkgain-=2;
                        }

                    }
                    if (player.currentSubAction == PlayerAction.DynamicRightTurn && this.walkgain <= 5.0)
                    {
                        // Slow right turn: once the gain is 5 or lower it is pinned at 5, and only
                        // the RLJ2 roll target is replaced. That target swings between −0.6 and
                        // 0.2 on the normal period T.
                        this.walkgain = 5;
                        double d = (-0.2 + 0.4 * SystemMath.Sin(2 * SystemMath.PI * t / T - 1.7));
                        targets[6] = d;
                    }
                    else if (player.currentSubAction == PlayerAction.DynamicLeftTurn && this.walkgain <= 5.0)
                    {
                        // Slow left turn mirrors this on LLJ2: the same kind of wave with a
                        // different phase, negated, so target 5 swings between −0.2 and 0.6.
                        this.walkgain = 5;
                        double d = (-0.2 + 0.4 * SystemMath.Sin(2 * SystemMath.PI * t / T + 0.9));
                        targets[5] = -1*d;


                    }
                    else if (player.currentSubAction == PlayerAction.DynamicRightTurnFast && this.walkgain <=6.0)
                    {
                        // Fast right turn, entered at gain 6 or lower and pinned to 5. Every leg
                        // target is rebuilt from the sp table with period sp[18], including target
                        // 0, which reaches only the player records. Its hip roll targets take the
                        // left version's entries swapped between sides and negated.
                        this.walkgain = 5;
                        targets[0] = sp[0] + sp[1] * SystemMath.Sin(2 * SystemMath.PI * t / sp[18] + sp[2]);

                        targets[3] = sp[3] + sp[4] * SystemMath.Sin(2 * SystemMath.PI * t / sp[18] - SystemMath.PI / 2 + sp[5]);

                        targets[4] = sp[3] + sp[4] * SystemMath.Sin(2 * SystemMath.PI * t / sp[18] + SystemMath.PI / 2 + sp[5]);

                        targets[6] = sp[6] + sp[7] * SystemMath.Sin(2 * SystemMath.PI * t / sp[18] - SystemMath.PI / 2 + sp[8]);
                        targets[6] = -1 * targets[6];

                        targets[5] = sp[9] + sp[10] * SystemMath.Sin(2 * SystemMath.PI * t / sp[18] + sp[11]);
                        targets[5] = -1 * targets[5];

                        targets[7] = sp[12] + sp[13] * SystemMath.Sin(2 * SystemMath.PI * t / sp[18] - SystemMath.PI / 2 + sp[14]);

                        targets[8] = sp[12] + sp[13] * SystemMath.Sin(2 * SystemMath.PI * t / sp[18] + SystemMath.PI / 2 + sp[14]);

                        targets[9] = sp[15] + sp[16] * SystemMath.Sin(2 * SystemMath.PI * t / sp[18] + SystemMath.PI / 2 + sp[17]);

                        targets[10] = sp[15] + sp[16] * SystemMath.Sin(2 * SystemMath.PI * t / sp[18] - SystemMath.PI / 2 + sp[17]);

                        // Ankle roll targets mirror the hip roll targets with opposite sign.
                        targets[11] = -1 * targets[5];
                        targets[12] = -1 * targets[6];
                    }
                    else if (player.currentSubAction == PlayerAction.DynamicLeftTurnFast && this.walkgain <= 6.0)
                    {
                        // Fast left turn uses the sp table directly, with the roll entries neither
                        // swapped nor negated.
                        this.walkgain = 5;
                        targets[0] = sp[0] + sp[1] * SystemMath.Sin(2 * SystemMath.PI * t / sp[18] + sp[2]);

                        targets[3] = sp[3] + sp[4] * SystemMath.Sin(2 * SystemMath.PI * t / sp[18] - SystemMath.PI / 2 + sp[5]);

                        targets[4] = sp[3] + sp[4] * SystemMath.Sin(2 * SystemMath.PI * t / sp[18] + SystemMath.PI / 2 + sp[5]);

                        targets[5] = sp[6] + sp[7] * SystemMath.Sin(2 * SystemMath.PI * t / sp[18] - SystemMath.PI / 2 + sp[8]);

                        targets[6] = sp[9] + sp[10] * SystemMath.Sin(2 * SystemMath.PI * t / sp[18] + sp[11]);

                        targets[7] = sp[12] + sp[13] * SystemMath.Sin(2 * SystemMath.PI * t / sp[18] - SystemMath.PI / 2 + sp[14]);

                        targets[8] = sp[12] + sp[13] * SystemMath.Sin(2 * SystemMath.PI * t / sp[18] + SystemMath.PI / 2 + sp[14]);

                        targets[9] = sp[15] + sp[16] * SystemMath.Sin(2 * SystemMath.PI * t / sp[18] + SystemMath.PI / 2 + sp[17]);

                        targets[10] = sp[15] + sp[16] * SystemMath.Sin(2 * SystemMath.PI * t / sp[18] - SystemMath.PI / 2 + sp[17]);
                        targets[11] = -1 * targets[5];
                        targets[12] = -1 * targets[6];

                    }
                    else
                    {
                        //***********- Liner Turn ------------**************
                        if (player.ballPolar != null && player.formation.mainAttacker == player.playerNo)
                        {
                            // For the formation's main attacker with the ball in view, steering
                            // follows the ball bearing. Within 0.4 and 10° straight ahead, the
                            // roll targets are zeroed so the feet stay square. Within 10° but
                            // farther, the plain sway is used. Otherwise the sway shifts by 0.01
                            // toward the bearing's sign.
                            if (player.ballPolar.Value.Distance < 0.4 && Math.Abs(player.ballPolar.Value.Theta.Degrees) < 10)
                            {
                                targets[5] = 0.0;
                                targets[6] = -0.0;

                                targets[11] = -0.0;
                                targets[12] = 0.0;
                            }
                            else if (Math.Abs(player.ballPolar.Value.Theta.Degrees) < 10)
                            {
                                targets[5] = 0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T - SystemMath.PI / 2 - 0.3);

                                targets[6] = -0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T + SystemMath.PI / 2 - 0.3);

                                targets[11] = -0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T + SystemMath.PI / 2 - 0.3);

                                targets[12] = 0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T - SystemMath.PI / 2 - 0.3);
                            }
                            else if (player.ballPolar.Value.Theta.Degrees<0)
                            {
                                // A negative bearing shifts all four roll targets down by 0.01, so
                                // target 5 runs from −0.01 to 0.05. A positive bearing shifts them
                                // up by 0.01.
                                targets[5] = 0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T - SystemMath.PI / 2 - 0.3)-0.01;

                                targets[6] = -0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T + SystemMath.PI / 2 - 0.3)-0.01;

                                targets[11] = -0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T + SystemMath.PI / 2 - 0.3)-0.01;

                                targets[12] = 0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T - SystemMath.PI / 2 - 0.3)-0.01;
                            }
                            else {
                                targets[5] = 0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T - SystemMath.PI / 2 - 0.3)+0.01;

                                targets[6] = -0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T + SystemMath.PI / 2 - 0.3)+0.01;

                                targets[11] = -0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T + SystemMath.PI / 2 - 0.3)+0.01;

                                targets[12] = 0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T - SystemMath.PI / 2 - 0.3)+0.01;
                            }
                        }
                        else
                        {
                            // Without a seen ball, or for other players, steering follows the
                            // destination. The main attacker within 0.4 of it and within 0.14 rad
                            // of its heading stands square. Within 0.1 rad, or at gain below 5,
                            // the plain sway stays. Otherwise the sign of radianstoMove picks a
                            // −0.01 or +0.01 shift, and exactly 0 keeps the default sway.
                            if(player.formation.mainAttacker == player.playerNo && distance <0.4 && (Math.Abs(localizer.Orientation2 - desiredOrient) < 0.14 || Math.Abs(localizer.Orientation2 - desiredOrient) > 6.14))
                            {
                                targets[5] = 0.0;
                                targets[6] = -0.0;

                                targets[11] = -0.0;
                                targets[12] = 0.0;
                            }
                            else if (Math.Abs(localizer.Orientation2 - desiredOrient) < 0.1 || Math.Abs(localizer.Orientation2 - desiredOrient) > 6.18 || this.walkgain<5)
                            {
                                targets[5] = 0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T - SystemMath.PI / 2 - 0.3);

                                targets[6] = -0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T + SystemMath.PI / 2 - 0.3);

                                targets[11] = -0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T + SystemMath.PI / 2 - 0.3);

                                targets[12] = 0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T - SystemMath.PI / 2 - 0.3);
                            }
                            else if (radianstoMove < 0)
                            {
                                targets[5] = 0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T - SystemMath.PI / 2 - 0.3)-0.01;

                                targets[6] = -0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T + SystemMath.PI / 2 - 0.3)-0.01;

                                targets[11] = -0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T + SystemMath.PI / 2 - 0.3)-0.01;

                                targets[12] = 0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T - SystemMath.PI / 2 - 0.3)-0.01;
                            }
                            else if (radianstoMove > 0)
                            {
                                targets[5] = 0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T - SystemMath.PI / 2 - 0.3)+0.01;

                                targets[6] = -0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T + SystemMath.PI / 2 - 0.3)+0.01;

                                targets[11] = -0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T + SystemMath.PI / 2 - 0.3)+0.01;

                                targets[12] = 0.03 + 0.03 * SystemMath.Sin(2 * SystemMath.PI * t / T - SystemMath.PI / 2 - 0.3)+0.01;
                            }
                            


                        }
                    }
                }
                
               
                
                // Proportional control: each speed is walkgain × (target − measured angle), so
                // gain 5, target 0.8 and angle 0.6 give 1.0 rad/s. Slots 0 and 1 are computed, but
                // no joint below reads them.
                for (int i = 0; i < 13; i++)
                {
                    velocities[i] = this.walkgain * (targets[i] - angles[i]);
                }

                
                // Publishes the gain, period and destination on the player, with the same walkgain
                // written to four fields.
                player.FWD_Gain = this.walkgain;
                player.FWD_CurrentT = T;

                player.G_Gain = this.walkgain;
                player.fwd_walk_gain = this.walkgain;
                player.G_T = T;
                player.G_TargetPoint = to;
            }

            // Index 1 of each player joint array holds the desired value. Only LAJ1 and RAJ1 get a
            // swinging record here; the arm hinges themselves are driven to the fixed poses below.
            player.laj1[1] = -2.0 + 0.57 * SystemMath.Sin(2 * SystemMath.PI * t / T + SystemMath.PI / 2 + 1.0);
            player.laj2[1] = 0.35;
            player.laj3[1] = -1.4;
            player.laj4[1] = -0.52;


            player.raj1[1] = -2.0 + 0.57 * SystemMath.Sin(2 * SystemMath.PI * t / T - SystemMath.PI / 2 + 1.0);
            player.raj2[1] = -0.35;
            player.raj3[1] = 1.4;
            player.raj4[1] = 0.52;


            // Leg targets are copied into the player records in the order shown. targets[1] is not
            // written by this method, so llj3 keeps whatever it held before.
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


            // Arms hold a fixed pose, mirrored left to right, at the ramp gain currentWalkGain
            // rather than the adjusted walkgain.
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2.0),currentWalkGain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2.0),currentWalkGain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35),currentWalkGain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35),currentWalkGain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4),currentWalkGain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4),currentWalkGain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52),currentWalkGain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52),currentWalkGain);




            // Legs are commanded by speed, not position, so the targets are tracked only through
            // the proportional speeds above. LLJ1 and RLJ1 share velocities[2].
            Body.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
            Body.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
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



            // Index 0 of each player joint array records the measured angle on this tick, read
            // after the new commands are set.
            player.laj1[0] = Body.LAJ1.Angle.Radians;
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

            return ActionStatus.Executing;
        }

        /// <summary>
        /// Drives every arm and leg hinge toward one fixed stance at the given gain. The arms match
        /// walkTo's fixed pose, and LLJ1 and RLJ1 take 0.1, walkTo's slowDown value. The LLJ2/RLJ2
        /// and LLJ6/RLJ6 roll joints sit at ±0.03, the middle of walkTo's sway.
        /// </summary>
        public void initBackWalk(double gain)
        {
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2.0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2.0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), gain);

            HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(0.1), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(0.1), gain);

            HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(0.03), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(-0.03), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(0.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(0.4), gain);

            // LLJ4 and RLJ4 sit at −0.805, inside walkTo's −1.2 to −0.6 swing, while the LLJ3 and
            // LLJ5 pairs above and below sit at 0.4.
            HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(-0.805), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(-0.805), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(0.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(0.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(-0.03), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(0.03), gain);
         
        }
        
    }
}
