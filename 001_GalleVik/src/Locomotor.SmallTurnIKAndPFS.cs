/*
 * Drives a simulated humanoid's legs and arms for walking and turning, in two styles. smallTurnIK
 * runs once per tick: it advances the shared step phase phi, and at each step boundary it swaps
 * the support leg, re-aims at the target, picks a gait parameter set and derives the step offsets.
 * It then calls walkEngineParameterSetting, reads the swing and stance fields, solves leg angles
 * with inversekinematics and drives every hinge. PFSTurn and PFSWalk instead fill the shared
 * targets array with sine waves of counter/50, and PFSWalk then shifts four roll entries by ball
 * bearing or heading error.
 */
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace GalleVik
{
    using System;
    using System.Linq;
    using TinMan;

    partial class Locomotor
    {
        /// <summary>
        /// Reads and writes class fields that persist across ticks (phi, phi_check, right,
        /// parameter, FWcounter, prevAngle, radianstoMove, turnDirection), so it must be called
        /// every tick for the phase to advance. The only return is ActionStatus.Executing, so the
        /// caller decides when the motion ends.
        /// </summary>
        public ActionStatus smallTurnIK(ISimulationContext context, PerceptorState state, int counter, Vector3 to)
        {
            // With longerturn fixed true, each step boundary below sets turnDirection to Left or
            // Right, t_off to -10 and x_off and y_off to zero. With largeturn fixed false,
            // phi_e_temp is never read.
            bool longerturn = true;
            bool largeturn = false;
            double phi_e_temp = 10.0; // step frequency
            bool shootposition = false;
            // Builds a rectangle from the robot position: lu/lv and ld/ls lie 0.2 to either side,
            // perpendicular to orientation2, and ru/rv and rd/rs extend those points 0.5 along
            // orientation2. At the origin with Orientation2 = 0, orientation2 = π and the corners
            // are (0,-0.2), (-0.5,-0.2), (-0.5,0.2) and (0,0.2), a strip reaching 0.5 opposite the
            // heading.
            double orientation2 = localizer.Orientation2 + Math.PI;
            double lu = localizer.Position.X + 0.2 * Math.Cos(orientation2 + Math.PI / 2);
            double lv = localizer.Position.Y + 0.2 * Math.Sin(orientation2 + Math.PI / 2);
            double ru = lu + 0.5 * Math.Cos(orientation2);
            double rv = lv + 0.5 * Math.Sin(orientation2);

            double ld = localizer.Position.X + 0.2 * Math.Cos(orientation2 - Math.PI / 2);
            double ls = localizer.Position.Y + 0.2 * Math.Sin(orientation2 - Math.PI / 2);
            double rd = ld + 0.5 * Math.Cos(orientation2);
            double rs = ls + 0.5 * Math.Sin(orientation2);
            // shootposition is set only for the attacker and only when the ball falls inside that
            // rectangle; it stays false if ballpos has no value.
            if (player.ballpos.HasValue && worldModel.object_insquare(player.ballpos.Value, new Vector3(lu, lv, 0), new Vector3(ru, rv, 0), new Vector3(rd, rs, 0), new Vector3(ld, ls, 0)) && player.Role == Role.Attacker)
            {
                shootposition = true;
            }
            // phi_e_2 is the gain used for the joint velocities and every hinge move below. While
            // largeturn is false, each branch reads parameter[10], so the value comes from the
            // parameter set chosen at the last step boundary.
            double phi_e_2; //step frequency
            if (!largeturn)
            {
                if (counter < 40)
                {
                    phi_e_2 = parameter[10];
                }
                else if (counter < 40)
                {
                    phi_e_2 = parameter[10];
                }
                else
                {
                    phi_e_2 = parameter[10];
                }
            }
            else
            {
                phi_e_2 = phi_e_temp;
            }

            // Right after a step boundary the phase increment is skipped once, so the first tick
            // of the new step runs exactly at phi_s.
            if (phi_check)
            {
                phi_check = false;
            }
            else
            {
                // The phase advances 1/parameter[8] per tick, for example 1/4.76 ≈ 0.21. A step
                // therefore lasts about (phi_e - phi_s) × parameter[8] ticks, and the 5.76 sets
                // make steps longer.
                phi += 1.0 / parameter[8]; // step duration
            }
            // Step boundary: the steps from here to the end of the block run only once per step,
            // not every tick.
            if (phi >= phi_e)
            {
                // next step
                phi = phi_s;
                phi_check = true;
                // Swaps the support leg. A pending shootleft flag is cleared when right goes from
                // true to false, and a pending shootright flag when it goes from false to true;
                // each clear also resets player.counter to -10.
                if (right)
                {
                    right = false;
                    if (player.shootleft == true)
                    {
                        player.shootleft = false;
                        player.counter = -10;
                    }
                }
                else
                {
                    right = true;
                    if (player.shootright == true)
                    {
                        player.shootright = false;
                        player.counter = -10;
                    }
                }

                // compute the target position and angle
                double angletoTarget = Utility.getAngle2(localizer.Position, to);
                double angleToMove = localizer.Orientation2;
                // The bearing of `to` relative to the heading. Values below -π are wrapped by
                // adding 2π, and values above π are left as they are. Example: target angle -2.97
                // with heading 2.97 gives -5.94, which becomes 0.34.
                radianstoMove = angletoTarget - angleToMove;
                if (radianstoMove < -Math.PI)
                {
                    radianstoMove = 2 * Math.PI + radianstoMove;
                }
                double angle = radianstoMove;
                double previousangle = prevAngle;
                // The change from the direction chosen at the previous step, wrapped the same
                // one-sided way. The smoothing branch below reads it.
                double angleDifference = angle - previousangle;
                if (angleDifference < -Math.PI)
                {
                    angleDifference = 2 * Math.PI + angleDifference;
                }
                // FWcounter counts consecutive steps whose target lies within 30° of the heading.
                // Any step outside that window resets it to 0.
                if (Math.Abs(radianstoMove) < Math.PI / 6)
                {
                    FWcounter += 1;
                }
                else
                {
                    FWcounter = 0;
                }
                // Chooses the parameter set for the coming step. The two sets inside the Straight
                // branch differ only at index 8 (4.76 against 5.76), the per-tick phase divisor.
                // Since && binds tighter than ||, the test means |r| < π/4 or (|r| > 3π/4 and
                // FWcounter >= 50).
                if (longerturn)
                {
                    if (turnDirection == WalkDirection.Straight && FWcounter > 16)
                    {
                        if (Math.Abs(radianstoMove) < Math.PI / 4 || Math.Abs(radianstoMove) > 3 * Math.PI / 4 && FWcounter >= 50)
                        {
                            parameter = new double[] { -188.658971085651, 0.0728137226285477, 60.2274312163831, 6.1782113316706, 0.0162220443689588, 0.0602535788693266, 0.075850693210563, 0.038080245961259, 4.76, 19.63195878, 10.3033475226981, -15 };
                        }
                        else
                        {
                            parameter = new double[] { -188.658971085651, 0.0728137226285477, 60.2274312163831, 6.1782113316706, 0.0162220443689588, 0.0602535788693266, 0.075850693210563, 0.038080245961259, 5.76, 19.63195878, 10.3033475226981, -15 };
                        }

                    }
                    else
                    {
                        // Used whenever the robot is not walking straight with FWcounter above 16.
                        // Here parameter[8] is 4.0, so the phase advances 0.25 per tick.
                        parameter = new double[] { -182.670334011807, 0.145729014513745, 59.436382610538, 1.6146889945204, 0.0247371590644525, 0.192642944180507, 0.07053205880147037, 0.0329833536974661, 4.0, 24.9139906180132, 9.905219798213, -28 };
                    }
                }
                else
                {
                    // Reached only when longerturn is false. After more than 8 aligned steps
                    // within π/4, it picks a set with a smaller parameter[2] and a larger
                    // parameter[10] than the others.
                    if (FWcounter > 8 && Math.Abs(radianstoMove) < Math.PI / 4)
                    {
                        parameter = new double[] { -182.670334011807, 0.145729014513745, 49.436382610538, 1.6146889945204, 0.0247371590644525, 0.192642944180507, 0.07053205880147037, 0.0329833536974661, 4, 30.9139906180132, 10.405219798213, -28 };
                    }
                    else if (Math.Abs(radianstoMove) < Math.PI / 4 || Math.Abs(radianstoMove) > 3 * Math.PI / 4 && FWcounter >= 50)
                    {
                        parameter = new double[] { -188.658971085651, 0.0728137226285477, 60.2274312163831, 6.1782113316706, 0.0162220443689588, 0.0602535788693266, 0.075850693210563, 0.038080245961259, 4.76, 19.63195878, 10.3033475226981, -15 };
                    }
                    else
                    {
                        parameter = new double[] { -188.658971085651, 0.0728137226285477, 60.2274312163831, 6.1782113316706, 0.0162220443689588, 0.0602535788693266, 0.075850693210563, 0.038080245961259, 5.76, 19.63195878, 10.3033475226981, -15 };
                    }
                }

                // Unpacks the chosen set into the walk-engine fields read by
                // walkEngineParameterSetting. parameter[2] is also used below to place each foot
                // sideways.
                Z = I = parameter[0];
                X = L = parameter[1];
                Y = -parameter[2];
                P = parameter[2];

                z_torso = parameter[0];
                y_shift = parameter[3];
                // 9806.65 is standard gravity in mm/s². z_torso is negative in every set here, so
                // the root's argument is positive. Example: sqrt(9806.65 / 188.659) ≈ 7.21. This
                // has the form sqrt(g/h) used for an inverted pendulum.
                k = Math.Sqrt(9806.65 / -z_torso);
                fg = parameter[4];
                fa = 1 - fg;
                // With the first set, fs = 0.0162 + 0.0603 = 0.0765 and fm = 0.9235. fg and fa
                // likewise split 1 between them.
                fs = parameter[4] + parameter[5];
                fm = 1 - fs;
                x_offset = parameter[11];
                x_factor = parameter[1];
                // Step offsets along and across the walking direction, from parameter[6] and
                // parameter[7] and scaled by 1000. Example with parameter[6] = 0.07585 and
                // radianstoMove = 0: x_off ≈ 58.3 and y_off = 0.
                if (longerturn)
                {
                    if (largeturn)
                    {
                        x_off = 0.5 * parameter[6] / 1.3 * Math.Cos(radianstoMove) * 1000;
                        y_off = 0.5 * parameter[7] * Math.Sin(radianstoMove) * 1000;
                    }
                    else if (turnDirection == WalkDirection.Straight && FWcounter < 10)
                    {
                        // Walking straight with fewer than 10 aligned steps, the forward stride
                        // uses at least half of its full value and the sideways part uses half.
                        x_off = Math.Max(0.5, FWcounter / 10) * parameter[6] / 1.3 * Math.Cos(radianstoMove) * 1000;
                        y_off = 0.5 * parameter[7] * Math.Sin(radianstoMove) * 1000;
                    }
                    else
                    {
                        x_off = parameter[6] / 1.3 * Math.Cos(radianstoMove) * 1000;
                        y_off = parameter[7] * Math.Sin(radianstoMove) * 1000;
                    }
                }
                else
                {
                    if (largeturn)
                    {
                        x_off = 0.5 * parameter[6] / 1.3 * Math.Cos(radianstoMove) * 1000;
                        y_off = 0.5 * parameter[7] * Math.Sin(radianstoMove) * 1000;
                    }
                    else
                    {
                        // shootposition is true only when ballpos has a value, so .Value is read
                        // only in that case. The test reads: ball X below 14, and either X above
                        // 12 or the heading between 100° and 260°. The step then goes straight
                        // back at full length.
                        if (shootposition && player.ballpos.Value.X < 14 && (player.ballpos.Value.X > 12 || localizer.Orientation2 > 100 * Math.PI / 180 && localizer.Orientation2 < 260 * Math.PI / 180))
                        {
                            x_off = -parameter[6] / 1.3 * 1000;
                            y_off = 0;
                        }
                        else if (Math.Abs(angleDifference) > Math.PI / 4.5 && Math.Abs(prevAngle) < 26.0 / 10.0 && Math.Abs(radianstoMove) < (26.0 / 10.0))
                        {
                            // The aim jumped by more than 40° (π/4.5) while both angles are within
                            // 2.6 rad. The turn is limited to 50° from the previous direction, and
                            // the stride and gain are cut. Example: prevAngle 0.2 and new 1.2 give
                            // a difference of 1.0, so radianstoMove becomes 0.2 + 0.873 = 1.073
                            // with a one-third stride and gain parameter[10] - 5.
                            if (angleDifference > 0)
                            {
                                radianstoMove = prevAngle + 50 * Math.PI / 180;
                            }
                            else if (angleDifference <= 0)
                            {
                                radianstoMove = prevAngle - 50 * Math.PI / 180;
                            }
                            x_off = parameter[6] / 3 * Math.Cos(radianstoMove) * 1000;
                            y_off = parameter[7] / 3 * Math.Sin(radianstoMove) * 1000;
                            phi_e_2 = parameter[10] - 5;
                        }
                        else if (player.ballPolar != null && player.ballPolar.Value.Distance <= 0.25 && Math.Abs(radianstoMove) > 1.2 && Math.Abs(radianstoMove) < 1.8)
                        {
                            // The ball is within 0.25 and the target lies roughly sideways (1.2 to
                            // 1.8 rad, about 69° to 103°), so the sideways component is enlarged
                            // by 1.5.
                            x_off = parameter[6] / 1.3 * Math.Cos(radianstoMove) * 1000;
                            y_off = 1.5 * parameter[7] * Math.Sin(radianstoMove) * 1000;
                        }
                        else
                        {
                            x_off = parameter[6] / 1.3 * Math.Cos(radianstoMove) * 1000;
                            y_off = parameter[7] * Math.Sin(radianstoMove) * 1000;
                        }
                    }
                }

                // When longerturn is true these assignments replace the offsets computed above.
                // The step becomes a turn in place toward the side given by the sign of
                // radianstoMove, with negative meaning Right.
                if (longerturn)
                {
                    if (radianstoMove < 0)
                    {
                        turnDirection = WalkDirection.Right;
                        t_off = -10;
                        x_off = 0;
                        y_off = 0;

                    }
                    else
                    {
                        turnDirection = WalkDirection.Left;
                        t_off = -10;
                        x_off = 0;
                        y_off = 0;
                    }
                }
                else
                {
                    t_off = 0;
                    turnDirection = WalkDirection.Straight;
                }
                // Resets the sideways swing, stance and groin values at the start of each step.
                // prevAngle keeps this step's direction for the next angleDifference.
                y_swing = 0;
                y_stance = 0;
                groin = 0;
                prevAngle = radianstoMove;
            }
            // Called every tick, not only at step boundaries. The x/y/z swing and stance fields
            // read next are used after this call.
            walkEngineParameterSetting();
            // Both feet start from identity transforms relative to the pelvis and are translated
            // below.
            TransformationMatrix LPwrtPelvis = new TransformationMatrix(1, 0, 0, 0,
                                                                       0, 1, 0, 0,
                                                                       0, 0, 1, 0,
                                                                       0, 0, 0, 1);
            TransformationMatrix RPwrtPelvis = new TransformationMatrix(1, 0, 0, 0,
                                                                       0, 1, 0, 0,
                                                                       0, 0, 1, 0,
                                                                       0, 0, 0, 1);

            // When right is set, the left foot takes the swing coordinates and the right foot the
            // stance ones. Feet sit at ±(55 - parameter[2]) sideways, for example 55 - 60.23 =
            // -5.23 for the left foot. When longerturn is on, only the swinging foot is rotated
            // about Z by groin degrees.
            if (right)
            {
                LPwrtPelvis = LPwrtPelvis.Translate(x_swing, 55 - parameter[2] + y_swing, z_swing); // 55 = Nao thigh Y offset
                RPwrtPelvis = RPwrtPelvis.Translate(x_stance, -(55 - parameter[2]) + y_stance, z_stance); // 55 = Nao thigh Y offset
                if (longerturn)
                    LPwrtPelvis = LPwrtPelvis.RotateZ(Angle.FromDegrees(groin));
            }
            else
            {
                LPwrtPelvis = LPwrtPelvis.Translate(x_stance, 55 - parameter[2] + y_stance, z_stance); // 55 = Nao thigh Y offset
                RPwrtPelvis = RPwrtPelvis.Translate(x_swing, -(55 - parameter[2]) + y_swing, z_swing); // 55 = Nao thigh Y offset
                if (longerturn)
                    RPwrtPelvis = RPwrtPelvis.RotateZ(Angle.FromDegrees(groin));
            }

            // With no ball position, GetValueOrDefault yields the zero vector. A negative global
            // angle is moved into [0, 2π), so -π/2 becomes 3π/2. The local angle gets the same
            // one-sided wrap as above.
            double globalangletoobj = Utility.getAngle2(localizer.Position, player.ballpos.GetValueOrDefault());
            double orientation = localizer.Orientation2;
            double localangletoobj = globalangletoobj - orientation;
            if (localangletoobj < -Math.PI)
                localangletoobj = 2 * Math.PI + localangletoobj;
            if (globalangletoobj < 0)
                globalangletoobj = Math.PI + (Math.PI + globalangletoobj);
            // Snapshot of the current leg angles, right leg in indices 0–5 and left leg in 6–11.
            // Each entry is compared with the matching IK output below.
            angles[0] = Body.RLJ1.Angle.Radians;
            angles[1] = Body.RLJ2.Angle.Radians;
            angles[2] = Body.RLJ3.Angle.Radians;
            angles[3] = Body.RLJ4.Angle.Radians;
            angles[4] = Body.RLJ5.Angle.Radians;
            angles[5] = Body.RLJ6.Angle.Radians;
            angles[6] = Body.LLJ1.Angle.Radians;
            angles[7] = Body.LLJ2.Angle.Radians;
            angles[8] = Body.LLJ3.Angle.Radians;
            angles[9] = Body.LLJ4.Angle.Radians;
            angles[10] = Body.LLJ5.Angle.Radians;
            angles[11] = Body.LLJ6.Angle.Radians;
            var temp = Utility.getEuclideanDistance(new Vector3(to.X, to.Y, 0.0), localizer.Position);

            // The IK always solves with WalkDirection.Straight; any left-turn mirroring happens
            // when the angles are sent to the hinges.
            jointAngles = inversekinematics.calLegJoints(RPwrtPelvis, LPwrtPelvis, WalkDirection.Straight);
            // Each velocity is the gain times the angle error. Example: gain 10.30 and an error of
            // 0.05 rad give 0.515.
            for (int i = 0; i < 12; i++)
            {
                velocities[i] = phi_e_2 * (jointAngles[i] - angles[i]);
            }
            // For Straight or Right, indices 0–5 drive the right leg and 6–11 the left leg, with
            // LLJ2 and LLJ6 negated. Otherwise the legs swap: 0–5 drive the left leg with its
            // joints 2 and 6 negated, and 6–11 drive the right leg unchanged. Each leg hinge gets
            // 1.5 × phi_e_2, for example 15.45 for a gain of 10.30.
            if (turnDirection == WalkDirection.Straight || turnDirection == WalkDirection.Right)
            {
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(jointAngles[0]), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(jointAngles[1]), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(jointAngles[2]), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(jointAngles[3]), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(jointAngles[4]), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(jointAngles[5]), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(jointAngles[6]), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(jointAngles[7] * -1), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(jointAngles[8]), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(jointAngles[9]), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(jointAngles[10]), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(jointAngles[11] * -1), 1.5 * phi_e_2);
            }
            else
            {
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(jointAngles[0]), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(jointAngles[1] * -1), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(jointAngles[2]), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(jointAngles[3]), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(jointAngles[4]), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(jointAngles[5] * -1), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(jointAngles[6]), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(jointAngles[7] * 1), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(jointAngles[8]), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(jointAngles[9]), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(jointAngles[10]), 1.5 * phi_e_2);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(jointAngles[11] * 1), 1.5 * phi_e_2);
            }
            // The arms are held at fixed poses. Joint 1 is -1.5 on both sides, and joints 2–4 are
            // mirrored in sign between left and right. They use the plain gain phi_e_2.
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-1.5), phi_e_2);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-1.5), phi_e_2);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(-0.35), phi_e_2);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(0.35), phi_e_2);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), phi_e_2);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), phi_e_2);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), phi_e_2);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), phi_e_2);
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Only fills targets for the turn gait and moves no hinge itself. t = counter/50, and the
        /// negative step_duration runs every sine backward in t with a period of 0.26 in t, which
        /// is 13 counter ticks. Entries 2, 3, 4, 8, 9 and 10 are constant.
        /// </summary>
        public void PFSTurn(long counter, double gain)
        {
            double step_duration = -0.26;
            t = counter / 50.0;
            targets[6] = -0.05 - 0.18 * Math.Sin(2.0 * Math.PI * t / step_duration + 2.575);// right ankle pitch
            // Both ankle-pitch targets follow the same waveform, not a phase-shifted copy.
            targets[0] = targets[6];

            targets[7] = 0.126 + 0.4 * Math.Sin((2.0 * Math.PI * t / step_duration) + 0.435); // right ankle roll

            targets[1] = -0.2 + 0.4 * Math.Sin((2.0 * Math.PI * t / step_duration) - 1.7); // left ankle roll

            targets[8] = 0.32;// right hip roll

            targets[2] = 0.32;// left hip roll

            targets[9] = -1.08;// right hip pitch

            targets[3] = -1.08;

            targets[10] = 0.74;// right hip roll

            targets[4] = 0.74;// left hip roll

            targets[11] = -0.015 - 0.25 * Math.Sin((2.0 * Math.PI * t / step_duration) + 2.215);// right hip roll
            targets[5] = 0.675 + 0.56 * Math.Sin((2.0 * Math.PI * t / step_duration) - 1.69); // left hip roll
        }


        /// <summary>
        /// Fills targets for the straight walk. The period is 0.22 in t, which is 11 counter ticks.
        /// Paired entries for the two legs use phases π apart, such as +π/2 and -π/2, so the legs
        /// alternate. The four roll entries 1, 5, 7 and 11 may be overwritten below.
        /// </summary>
        public void PFSWalk(long counter, double gain)
        {
            double step_duration = 0.22;
            t = counter / 50.0;
            double small_adj = 0.01;

            targets[6] = 0;// right ankle pitch
            targets[0] = 0;

            // Example at t = 0: sin(-π/2 - 0.3) = -cos(0.3) ≈ -0.955, so targets[7] ≈ 0.01 -
            // 0.0287 = -0.0187.
            targets[7] = small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) - Math.PI / 2 - 0.3); // right ankle roll

            targets[1] = -small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) + Math.PI / 2 - 0.3); // left ankle roll

            targets[8] = 0.32 + 0.4 * Math.Sin((2.0 * Math.PI * t / step_duration) - Math.PI / 2 + 1); // right hip roll

            targets[2] = 0.32 + 0.4 * Math.Sin((2.0 * Math.PI * t / step_duration) + Math.PI / 2 + 1); // left hip roll

            targets[9] = -1.08 + 0.3 * Math.Sin((2.0 * Math.PI * t / step_duration) - Math.PI / 2 - 1);// right hip pitch

            targets[3] = -1.08 + 0.3 * Math.Sin((2.0 * Math.PI * t / step_duration) + Math.PI / 2 - 1);

            targets[10] = 0.74 + 0.3 * Math.Sin((2.0 * Math.PI * t / step_duration) + Math.PI / 2 + 0.1);// right hip roll

            targets[4] = 0.74 + 0.3 * Math.Sin((2.0 * Math.PI * t / step_duration) - Math.PI / 2 + 0.1);// left hip roll

            targets[11] = -small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) + Math.PI / 2 - 0.3);// right hip roll
            targets[5] = small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) - Math.PI / 2 - 0.3); // left hip roll
            // Distance to the ball in metres, read only in the fallback branch.
            double ballDist = Utility.getEuclideanDistance(localizer.Position, player.ballpos.Value);
            // This branch applies when the ball is seen in polar form and this player's number
            // equals the one the formation designates. Otherwise the fallback steers by heading
            // error and the world ball position.
            if (player.ballPolar != null && player.formation.mainAttacker == player.playerNo)
            {
                // The ball is within 0.4 and within ±10° ahead, so the four roll entries are
                // zeroed. Outside ±10°, a negative bearing subtracts 0.01 from each waveform and a
                // positive one adds 0.01. A bearing within ±10° but farther than 0.4 keeps the
                // base waveforms.
                if (player.ballPolar.Value.Distance < 0.4 && Math.Abs(player.ballPolar.Value.Theta.Degrees) < 10.0)
                {
                    targets[7] = 0 * small_adj;
                    targets[1] = -0 * small_adj;
                    targets[11] = -0 * small_adj;
                    targets[5] = 0 * small_adj;
                }
                else if (Math.Abs(player.ballPolar.Value.Theta.Degrees) < 10.0)
                {
                    targets[7] = small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) - Math.PI / 2 - 0.3);
                    targets[1] = -small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) + Math.PI / 2 - 0.3);
                    targets[11] = -small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) + Math.PI / 2 - 0.3);
                    targets[5] = small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) - Math.PI / 2 - 0.3);
                }
                else if (player.ballPolar.Value.Theta.Degrees < 0)
                {
                    targets[7] = small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) - Math.PI / 2 - 0.3) - 0.01;
                    targets[1] = -small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) + Math.PI / 2 - 0.3) - 0.01;
                    targets[11] = -small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) + Math.PI / 2 - 0.3) - 0.01;
                    targets[5] = small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) - Math.PI / 2 - 0.3) - 0.01;
                }
                else
                {
                    targets[7] = small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) - Math.PI / 2 - 0.3) + 0.01;
                    targets[1] = -small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) + Math.PI / 2 - 0.3) + 0.01;
                    targets[11] = -small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) + Math.PI / 2 - 0.3) + 0.01;
                    targets[5] = small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) - Math.PI / 2 - 0.3) + 0.01;
                }
            }
            else
            {
                // The heading error counts as small when |Orientation2 - desiredOrient| is near 0
                // or near 2π, so an error of 359° passes the 8° window. The rolls are zeroed only
                // with the ball within 0.4; inside 4°, or when walkgain is below 5, the base
                // waveforms are used.
                if (player.formation.mainAttacker == player.playerNo && ballDist < 0.4 && (Math.Abs(localizer.Orientation2 - desiredOrient) < (8 * Math.PI / 180) || Math.Abs(localizer.Orientation2 - desiredOrient) > (2 * Math.PI - 8 * Math.PI / 180)))
                {
                    targets[7] = 0 * small_adj;
                    targets[1] = -0 * small_adj;
                    targets[11] = -0 * small_adj;
                    targets[5] = 0 * small_adj;
                }
                else if (Math.Abs(localizer.Orientation2 - desiredOrient) < (4 * Math.PI / 180) || Math.Abs(localizer.Orientation2 - desiredOrient) > (2 * Math.PI - 4 * Math.PI / 180) || walkgain < 5.0)
                {
                    targets[7] = small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) - Math.PI / 2 - 0.3);
                    targets[1] = -small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) + Math.PI / 2 - 0.3);
                    targets[11] = -small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) + Math.PI / 2 - 0.3);
                    targets[5] = small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) - Math.PI / 2 - 0.3);
                }
                else if (radianstoMove < 0)
                {
                    // The sign of the shared radianstoMove from smallTurnIK selects a -0.01 or
                    // +0.01 shift. If it is exactly zero, no branch runs and the base waveforms
                    // set above remain.
                    targets[7] = small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) - Math.PI / 2 - 0.3) - 0.01;
                    targets[1] = -small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) + Math.PI / 2 - 0.3) - 0.01;
                    targets[11] = -small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) + Math.PI / 2 - 0.3) - 0.01;
                    targets[5] = small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) - Math.PI / 2 - 0.3) - 0.01;
                }
                else if (radianstoMove > 0)
                {
                    targets[7] = small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) - Math.PI / 2 - 0.3) + 0.01;
                    targets[1] = -small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) + Math.PI / 2 - 0.3) + 0.01;
                    targets[11] = -small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) + Math.PI / 2 - 0.3) + 0.01;
                    targets[5] = small_adj + 0.03 * Math.Sin((2.0 * Math.PI * t / step_duration) - Math.PI / 2 - 0.3) + 0.01;
                }
            }

        }
    }
}
