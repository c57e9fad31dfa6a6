/*
 * Runs one control tick of a sine-based walking gait toward a target point, and also provides a
 * fixed stance for starting a backward walk. walkTo is called repeatedly with a rising tick
 * counter. The first tick picks the turn style, and the method may hand each tick to turnToSmall
 * until the turn is done. After that it ramps a proportional gain, builds sine targets for each
 * joint, shifts the side sway to steer toward the target or the ball, and turns target-minus-angle
 * into joint speeds. The gain, the turn state and the angles/targets/velocities arrays are fields
 * of the partial class kept across ticks, and the player object receives copies of the targets,
 * the gains and the measured angles.
 */
using System;
using TinMan;

namespace GalleVik
{
    partial class Locomotor
    {
        /// <summary>
        /// Both return statements give ActionStatus.Executing, so this method never reports
        /// completion. A new walk must start with counter 1, because only that tick resets
        /// walkstart, isTurnCompleted and bigTurn. The t argument is overwritten below.
        /// </summary>
        public ActionStatus walkTo(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to,
            double turnGain, double turnT, double walkgain2, bool turnBeforeWalk, bool slowDown, int typeofTurn)
        {

            // Parameter vector for the fast dynamic turns. v[18] is also the gait period walkT
            // used by every branch.
            double[] v = new double[] { -0.114, -0.251, -0.013, 0.550, 0.476, 1.033, 0.031, 0.019, -0.380, -0.096, 0.400, -1.698, -0.972, 0.462, -0.905, 0.596, 0.464, -0.020, 0.320 };

            // Stays 0 on any tick where no gain branch below assigns it, and that value is then
            // the gain passed to the arm moves.
            double interpolationGain = 0;
            ActionStatus walkStatus = ActionStatus.Executing;
            double myX = localizer.Position.X;
            double myY = localizer.Position.Y;
            double angleRobot = localizer.Orientation2;
            // The straight-line distance to the target drives the turn choice, the gain ramp and
            // the gain cap.
            double myDistance = Utility.getEuclideanDistance(localizer.Position, to);
            double walkT = v[18];

            // Time in seconds at 50 ticks per second, so counter 25 gives t = 0.5. With walkT =
            // 0.320, one full sine cycle takes 16 ticks.
            t = counter / 50.0;
            if (counter == 1)
            {
                walkstart = 0;
                isTurnCompleted = false;
                // typeofTurn 1 forces a big turn and 2 forces a small one. Any other value decides
                // by distance: a target 1.5 away gives bigTurn true, and one 0.8 away gives false.
                if (typeofTurn == 1)
                {
                    bigTurn = true;
                }
                else if (typeofTurn == 2)
                {
                    bigTurn = false;
                }
                else if (myDistance > 1)
                {
                    bigTurn = true;
                }
                else
                {
                    bigTurn = false;
                }
            }

            // While the turn is unfinished, the method returns here every tick. walkstart follows
            // the counter, so the gain ramp below counts from the first walking tick rather than
            // from tick 1. Both branches make the same turnToSmall call; only the sub-action label
            // differs.
            if (turnBeforeWalk && !isTurnCompleted)
            {
                if (bigTurn)
                {
                    player.currentSubAction = PlayerAction.Turn;
                    turnToSmall(context, state, counter, t, to, 2, 0.44, false);
                }
                else
                {
                    player.currentSubAction = PlayerAction.SmallTurn;
                    turnToSmall(context, state, counter, t, to, 2, 0.44, false);
                }
                walkstart = counter;
                return walkStatus;
            }

            // Clears the label left by the turn phase. Other sub-actions, such as the dynamic
            // turns checked further down, are kept.
            if(player.currentSubAction == PlayerAction.Turn || player.currentSubAction == PlayerAction.SmallTurn)
            {
                player.currentSubAction = PlayerAction.Idle;
            }

            // The gain ramps by ticks since walking began: 0–19 gives 4, 20–39 gives 5, then one
            // step per 10 ticks up to 8 at 60–69. The values 9 and 10 at 70–89 apply only when the
            // target is more than 3 away. Example: with walkstart 30, counter 65 is 35 ticks in,
            // giving 5.
            if (!slowDown)
            {
                if (counter < 20 + walkstart)
                {
                    interpolationGain = walkgain = 4;
                }
                else if (counter < 40 + walkstart)
                {
                    interpolationGain = walkgain = 5;
                }
                else if (counter < 50 + walkstart)
                {
                    interpolationGain = walkgain = 6;
                }
                else if (counter < 60 + walkstart)
                {
                    interpolationGain = walkgain = 7;
                }
                else if (counter < 70 + walkstart)
                {
                    interpolationGain = walkgain = 8;
                }
                else if (counter < 80 + walkstart && myDistance > 3)
                {
                    interpolationGain = walkgain = 9;
                }
                else if (counter < 90 + walkstart && myDistance > 3)
                {
                    interpolationGain = walkgain = 10;
                }
                else if (walkgain < 8 && counter % 10 == 0)
                {
                    // After the fixed ramp, the gain rises by one on each tick whose counter is a
                    // multiple of 10, up to 8, or up to 10 when the target is farther than 3.
                    // walkgain is a field, so this climb resumes from whatever value an earlier
                    // tick left.
                    walkgain++;
                    interpolationGain = walkgain;
                }
                else if (walkgain < 10 && counter % 10 == 0 && myDistance > 3)
                {
                    walkgain++;
                    interpolationGain = walkgain;
                }

                // Caps the gain at 8 once the target is within 3, so a 10 reached far away drops
                // straight to 8 when the distance shrinks.
                if (walkgain > 8 && myDistance < 3)
                {
                    interpolationGain = walkgain = 8;
                }
            }
            else
            {
                // Slow mode skips the ramp and uses the caller's gain for both the leg speeds and
                // the arm moves.
                interpolationGain = walkgain2;
                walkgain = walkgain2;
            }

            // With the ball nearer than 0.3 and the heading outside the band π/2 to 3π/2, a gain
            // of exactly 8 is raised to 9.
            if (player.ballPolar != null)
            {
                if (player.ballPolar.Value.Distance < 0.3)
                {
                    if (localizer.Orientation2 < Math.PI / 2 || localizer.Orientation2 > Math.PI + Math.PI / 2)
                    {
                        if (walkgain == 8)
                        {
                            interpolationGain = walkgain = 9;
                        }
                    }
                }
            }

            // Returns 9 to 8 once the ball is beyond 0.4. Between 0.3 and 0.4 the gain is left
            // unchanged, which gives a hysteresis band. This applies to any 9, including one set
            // by the ramp. With no ball seen, neither step runs.
            if (walkgain == 9)
            {
                if (player.ballPolar != null)
                {
                    if (player.ballPolar.Value.Distance > 0.4)
                    {
                        interpolationGain = walkgain = 8;
                    }
                }
            }



            // Measured leg angles. Odd indices 3 to 11 hold left joints and even indices 4 to 12
            // the matching right ones. Index 2 holds LLJ1 and serves both first leg joints.
            angles[2] = Body.LLJ1.Angle.Radians;//leg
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
            // Slow mode holds the first leg joints at 0.10 instead of 0.
            if (!slowDown)
            {
                targets[2] = 0.00;
            }
            else
            {
                targets[2] = 0.10;
            }



            // Each left/right pair uses phase −π/2 versus +π/2, half a cycle apart, so the legs
            // alternate. Example at t = 0: targets[3] = 0.60 + 0.40·sin(1 − π/2) ≈ 0.384 and
            // targets[4] = 0.60 + 0.40·cos(1) ≈ 0.816, both within the range 0.2 to 1.0.
            targets[3] = 0.60 + 0.40 * Math.Sin(2 * Math.PI * t / walkT - Math.PI / 2 + 1);
            targets[4] = 0.60 + 0.40 * Math.Sin(2 * Math.PI * t / walkT + Math.PI / 2 + 1);



            targets[5] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT - Math.PI / 2 - 0.3);
            targets[6] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT + Math.PI / 2 - 0.3);

            // targets[11] repeats the curve of targets[6], and targets[12] repeats that of
            // targets[5].
            targets[11] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT + Math.PI / 2 - 0.3);
            targets[12] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT - Math.PI / 2 - 0.3);

            targets[7] = -0.9 + 0.30 * Math.Sin(2 * Math.PI * t / walkT - Math.PI / 2 - 1);
            targets[8] = -0.9 + 0.30 * Math.Sin(2 * Math.PI * t / walkT + Math.PI / 2 - 1);

            targets[9] = 0.6 + 0.3 * Math.Sin(2 * Math.PI * t / walkT + Math.PI / 2 + 0.1);
            targets[10] = 0.6 + 0.3 * Math.Sin(2 * Math.PI * t / walkT - Math.PI / 2 + 0.1);

            // radianstoMove is taken before desiredOrient is shifted, and only differences below
            // −π are wrapped. Example: desired −3.0 with heading 0.5 gives −3.5, which wraps to
            // about 2.78; desiredOrient then becomes 2π − 3.0 ≈ 3.28.
            desiredOrient = Utility.getAngle2(localizer.Position, to);
            double myOrient = localizer.Orientation2;
            radianstoMove = desiredOrient - myOrient;
            if (radianstoMove < -Math.PI) radianstoMove = 2 * Math.PI + radianstoMove;

            // Moves negative bearings into 0 to 2π as 2π + angle, for comparison with Orientation2
            // below.
            if (desiredOrient < 0)
                desiredOrient = Math.PI + (Math.PI + desiredOrient);

            // During a dynamic turn, the gain drops by 2 on every tenth tick while it is above 5,
            // for example 8 → 6 → 4. interpolationGain is not lowered, so only the leg speeds slow
            // down. The ramp at the top may reassign walkgain on the next tick.
            if (player.currentSubAction == PlayerAction.DynamicRightTurn ||
                player.currentSubAction == PlayerAction.DynamicLeftTurn ||
                player.currentSubAction == PlayerAction.DynamicRightTurnFast ||
                player.currentSubAction == PlayerAction.DynamicLeftTurnFast)
            {
                if (walkgain > 5 && counter % 10 == 0)
                {
                    walkgain -= 2;
                }
            }

            // Once the gain is low enough, it is pinned to 5 and one sway target is replaced by a
            // wider swing of amplitude 0.4 around −0.2. The right turn replaces index 6, and the
            // left turn replaces index 5 with the swing negated.
            if (player.currentSubAction == PlayerAction.DynamicRightTurn && walkgain <= 5)
            {
                walkgain = 5;
                double arm = -0.2 + 0.4 * Math.Sin(2 * Math.PI * t / walkT - 1.7);
                targets[6] = arm;
            }
            else if (player.currentSubAction == PlayerAction.DynamicLeftTurn && walkgain <= 5)
            {
                walkgain = 5;
                double arm = -0.2 + 0.4 * Math.Sin(2 * Math.PI * t / walkT + 0.9);
                targets[5] = -1 * arm;
            }
            else if (player.currentSubAction == PlayerAction.DynamicRightTurnFast && walkgain <= 6)
            {
                // Fast turns accept a gain up to 6 and rebuild the whole gait from v, including
                // targets[0], which the normal gait does not set. This right turn puts the v[6..8]
                // curve on index 6 and the v[9..11] curve on index 5, both negated. Indices 11 and
                // 12 are then the negatives of 5 and 6.
                walkgain = 5;

                targets[0] = v[0] + v[1] * Math.Sin(2 * Math.PI * t / v[18] + v[2]);
                targets[3] = v[3] + v[4] * Math.Sin(2 * Math.PI * t / v[18] - Math.PI / 2 + v[5]);
                targets[4] = v[3] + v[4] * Math.Sin(2 * Math.PI * t / v[18] + Math.PI / 2 + v[5]);
                targets[6] = v[6] + v[7] * Math.Sin(2 * Math.PI * t / v[18] - Math.PI / 2 + v[8]);
                targets[6] = -targets[6];
                targets[5] = v[9] + v[10] * Math.Sin(2 * Math.PI * t / v[18] + v[11]);
                targets[5] = -targets[5];
                targets[7] = v[12] + v[13] * Math.Sin(2 * Math.PI * t / v[18] - Math.PI / 2 + v[14]);
                targets[8] = v[12] + v[13] * Math.Sin(2 * Math.PI * t / v[18] + Math.PI / 2 + v[14]);
                targets[9] = v[15] + v[16] * Math.Sin(2 * Math.PI * t / v[18] + Math.PI / 2 + v[17]);
                targets[10] = v[15] + v[16] * Math.Sin(2 * Math.PI * t / v[18] - Math.PI / 2 + v[17]);

                targets[11] = -targets[5];
                targets[12] = -targets[6];
            }
            else if (player.currentSubAction == PlayerAction.DynamicLeftTurnFast && walkgain <= 6)
            {
                // Mirror of the right fast turn: v[6..8] goes to index 5 and v[9..11] to index 6,
                // neither negated.
                walkgain = 5;

                targets[0] = v[0] + v[1] * Math.Sin(2 * Math.PI * t / v[18] + v[2]);
                targets[3] = v[3] + v[4] * Math.Sin(2 * Math.PI * t / v[18] - Math.PI / 2 + v[5]);
                targets[4] = v[3] + v[4] * Math.Sin(2 * Math.PI * t / v[18] + Math.PI / 2 + v[5]);
                targets[5] = v[6] + v[7] * Math.Sin(2 * Math.PI * t / v[18] - Math.PI / 2 + v[8]);
                targets[6] = v[9] + v[10] * Math.Sin(2 * Math.PI * t / v[18] + v[11]);
                targets[7] = v[12] + v[13] * Math.Sin(2 * Math.PI * t / v[18] - Math.PI / 2 + v[14]);
                targets[8] = v[12] + v[13] * Math.Sin(2 * Math.PI * t / v[18] + Math.PI / 2 + v[14]);
                targets[9] = v[15] + v[16] * Math.Sin(2 * Math.PI * t / v[18] + Math.PI / 2 + v[17]);
                targets[10] = v[15] + v[16] * Math.Sin(2 * Math.PI * t / v[18] - Math.PI / 2 + v[17]);

                targets[11] = -targets[5];
                targets[12] = -targets[6];
            }
            else if (player.ballPolar != null && player.formation.mainAttacker == player.playerNo)
            {
                // For the main attacker with the ball in view, the side sway follows the ball's
                // bearing. Within 0.4 and under 10°, the four sway targets are zeroed. Under 10°
                // otherwise, they keep the default curve. A negative bearing shifts all four by
                // −0.01, and a positive one by +0.01.
                if (player.ballPolar.Value.Distance < 0.4 && Math.Abs(player.ballPolar.Value.Theta.Degrees) < 10)
                {
                    targets[5] = 0;
                    targets[6] = -0;
                    targets[11] = -0;
                    targets[12] = 0;
                }
                else if (Math.Abs(player.ballPolar.Value.Theta.Degrees) < 10)
                {
                    targets[5] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT - Math.PI / 2 - 0.3);
                    targets[6] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT + Math.PI / 2 - 0.3);

                    targets[11] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT + Math.PI / 2 - 0.3);
                    targets[12] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT - Math.PI / 2 - 0.3);
                }
                else if (player.ballPolar.Value.Theta.Degrees < 0)
                {
                    targets[5] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT - Math.PI / 2 - 0.3) - 0.01;
                    targets[6] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT + Math.PI / 2 - 0.3) - 0.01;

                    targets[11] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT + Math.PI / 2 - 0.3) - 0.01;
                    targets[12] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT - Math.PI / 2 - 0.3) - 0.01;
                }
                else
                {
                    targets[5] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT - Math.PI / 2 - 0.3) + 0.01;
                    targets[6] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT + Math.PI / 2 - 0.3) + 0.01;

                    targets[11] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT + Math.PI / 2 - 0.3) + 0.01;
                    targets[12] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT - Math.PI / 2 - 0.3) + 0.01;
                }


            }
            else
            {
                // With no ball seen, steering uses the target heading. The limits 6.14 and 6.18
                // catch the wrap near 2π, so heading 6.25 against desired 0.02 counts as aligned.
                // A gain below 5 also keeps the default sway. Otherwise the sign of radianstoMove
                // picks −0.01 or +0.01, and exactly 0 leaves the default targets set earlier.
                if (player.formation.mainAttacker == player.playerNo && myDistance < 0.4 &&
                    (Math.Abs(localizer.Orientation2 - desiredOrient) < 0.14 || Math.Abs(localizer.Orientation2 - desiredOrient) > 6.14))
                {
                    targets[5] = 0;
                    targets[6] = -0;
                    targets[11] = -0;
                    targets[12] = 0;
                }
                else if (Math.Abs(localizer.Orientation2 - desiredOrient) < 0.1 || Math.Abs(localizer.Orientation2 - desiredOrient) > 6.18 || walkgain < 5)
                {
                    targets[5] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT - Math.PI / 2 - 0.3);
                    targets[6] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT + Math.PI / 2 - 0.3);

                    targets[11] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT + Math.PI / 2 - 0.3);
                    targets[12] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT - Math.PI / 2 - 0.3);
                }
                else if (radianstoMove < 0)
                {
                    targets[5] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT - Math.PI / 2 - 0.3) - 0.01;
                    targets[6] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT + Math.PI / 2 - 0.3) - 0.01;

                    targets[11] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT + Math.PI / 2 - 0.3) - 0.01;
                    targets[12] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT - Math.PI / 2 - 0.3) - 0.01;
                }
                else if (radianstoMove > 0)
                {
                    targets[5] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT - Math.PI / 2 - 0.3) + 0.01;
                    targets[6] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT + Math.PI / 2 - 0.3) + 0.01;

                    targets[11] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT + Math.PI / 2 - 0.3) + 0.01;
                    targets[12] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / walkT - Math.PI / 2 - 0.3) + 0.01;
                }
            }

            // Proportional control: speed = walkgain × (target − measured). Example: gain 8,
            // target 0.816 and angle 0.70 give about 0.93 rad/s. Indices 0 and 1 are computed, but
            // only indices 2 to 12 drive joints below.
            for (int i = 0; i < 13; i++)
                velocities[i] = walkgain * (targets[i] - angles[i]);

            // Copies the gain, the period and the target point onto the player.
            player.FWD_Gain = walkgain;
            player.FWD_CurrentT = walkT;
            player.G_Gain = walkgain;
            player.fwd_walk_gain = walkgain;
            player.G_T = walkT;
            player.G_TargetPoint = to;

            // Slot 1 of each player joint array records a commanded value. Slot 0 is filled with
            // measured angles at the end of the tick.
            player.laj1[1] = -2 + 0.57 * Math.Sin(2 * Math.PI * t / walkT + Math.PI / 2 + 1);
            player.laj2[1] = 0.35;
            player.laj3[1] = -1.4;
            player.laj4[1] = -0.52;
            player.raj1[1] = -2 + 0.57 * Math.Sin(2 * Math.PI * t / walkT - Math.PI / 2 + 1);
            player.raj2[1] = -0.35;
            player.raj3[1] = 1.4;
            player.raj4[1] = 0.52;

            // Both first leg joints record targets[0], which in this method only the fast turns
            // assign.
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

            // The arms are held in a fixed pose rather than swung, using interpolationGain. On
            // ticks where that stayed 0, these calls run with gain 0.
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), interpolationGain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), interpolationGain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), interpolationGain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), interpolationGain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), interpolationGain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), interpolationGain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), interpolationGain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), interpolationGain);

            // LLJ1 and RLJ1 share velocities[2]. Every other leg joint gets its own index, left
            // odd and right even.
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



            // Slot 0 records the angles as read after this tick's commands were set.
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
        /// Moves every arm and leg joint toward a fixed stance with a single gain. The arm pose is
        /// the one walkTo holds, and the first leg joints go to 0.1, the value walkTo's slow mode
        /// gives targets[2]. LLJ2/RLJ2 and LLJ6/RLJ6 take opposite signs, while the other leg pairs
        /// take equal values.
        /// </summary>
        public void initBackWalk(double gain)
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
            HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(0.1), gain);

            HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(0.03), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(-0.03), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(0.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(0.4), gain);

            HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(-0.805), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(-0.805), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(0.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(0.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(-0.03), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(0.03), gain);
        }
    }
}
