/*
 * Drives a robot's legs tick by tick for a turn on the spot toward a field point and for three
 * timed right-leg kick sequences. Each routine is called once per tick with a counter the caller
 * advances, and returns Executing until its end condition, then Completed. The turn works out its
 * target heading once at the start, then alternates between the small-turn primitives and its own
 * sinusoidal gait. It ends through a short forward-walk settling phase tracked in the shared field
 * stopCounter. The kicks instead command fixed joint poses, each at one exact counter value, with
 * the last one taking its angles and gains from a parameter array.
 */
using System;

namespace GalleVik
{
    partial class Locomotor
    {
        #region Walk Turn Functions

        /// <summary>
        /// Turns the robot in place until a point projected along its heading falls in the turn
        /// circle around `to` and the heading is within 0.12 rad of the target heading. Only
        /// `counter`, `to`, `requiredGain`, `noCheck` and whether `state.AccelerometerStates` is
        /// null affect the result. The passed `t` is overwritten and `requiredT` is unused. The
        /// fields desiredOrient, radianstoMove, direction and stopCounter carry over between calls,
        /// so a new target needs a call with counter 0 or 1 to recompute them.
        /// </summary>
        public ActionStatus turnToSmall_Ballpos(TinMan.ISimulationContext context, TinMan.PerceptorState state, int counter, double t, TinMan.Vector3 to, double requiredGain, double requiredT, bool noCheck)
        {
            // The settling phase runs only while accelerometer data is present; with none, a
            // started stopCounter is neither advanced nor finished, and the turn logic below runs
            // instead.
            if (state.AccelerometerStates != null)
            {
                // Once alignment has set stopCounter to 1, each call advances it by one and keeps
                // walking forward with step parameter 1. From 1 it takes nine calls to reach 10,
                // so the tenth call after alignment is the one that completes.
                if (stopCounter > 0 && stopCounter < 10)
                {
                    stopCounter++;
                    initForwardWalk(1);
                    return ActionStatus.Executing;
                }
                else if (stopCounter == 10)
                {
                    // Resetting stopCounter to 0 lets the next turn start from scratch;
                    // isTurnCompleted is left set for other code to read.
                    isTurnCompleted = true;
                    stopCounter = 0;

                    return ActionStatus.Completed;

                }


            }
            // x means the projected point lies in the turn circle and y means the heading is
            // aligned. Both start false, so with noCheck set the turn never stops on its own.
            bool x = false;
            bool y = false;
            // Gait period in seconds. With t = counter / 50, one cycle spans 17.5 counter steps.
            double T = 0.35;
            double gain = requiredGain;
            // Ticks are converted to time at 50 per unit, e.g. counter 35 gives t = 0.7, exactly
            // two periods of T.
            t = (double)counter / 50.0;
            int start = 0;
            if (counter < start)
            {
                return ActionStatus.Executing;
            }
            // The heading is computed only on counters 0 and 1, and those same ticks also fall
            // through to the gait branch below, since the small-turn branch needs counter above 1.
            if (counter <= 1)
            {
                // desiredOrient and radianstoMove are fields, so later ticks compare against this
                // value and not a fresh one.
                desiredOrient = Utility.getAngle2(localizer.Position, to);
                double robotAngle = localizer.Orientation2;
                radianstoMove = desiredOrient - robotAngle;
                // Only differences below -π are shifted by 2π, e.g. desired 3.0 and current -3.0
                // give 6.0, which is left as is and makes a left turn; desired -3.0 and current
                // 3.0 give -6.0, which becomes about 0.28 and also turns left.
                if (radianstoMove < -Math.PI)
                {
                    radianstoMove = 2 * Math.PI + radianstoMove;
                }

                // A negative remaining angle turns right, zero or positive turns left.
                if (radianstoMove < 0)
                {
                    direction = WalkDirection.Right;
                }
                else
                {
                    direction = WalkDirection.Left;

                }
                // Moves the target heading into [0, 2π), e.g. -0.5 becomes about 5.78, so it can
                // be compared with Orientation2 below.
                if (desiredOrient < 0)
                {
                    desiredOrient = Math.PI + (Math.PI + desiredOrient);
                }
            }
            // Projects a point at the target's distance straight ahead of the robot; if the robot
            // faces the target, the point lands near `to`.
            if (!noCheck)
            {
                double distance = Utility.getEuclideanDistance(localizer.Position, to);
                // Orientation2 is used in Cos and Sin as radians, the same unit as the 0.12
                // tolerance below.
                double estimatedX1 = localizer.Position.X + distance * Math.Cos(localizer.Orientation2);
                double estimatedY1 = localizer.Position.Y + distance * Math.Sin(localizer.Orientation2);
                if (inTurnCircle(to, new TinMan.Vector3(estimatedX1, estimatedY1, 0)))
                {
                    x = true;
                }
                // Angles wrap at 2π ≈ 6.283, so a difference above 6.16 (2π minus 0.12) also
                // counts as aligned, e.g. heading 0.05 against a target of 6.25 gives 6.2.
                if (Math.Abs(localizer.Orientation2 - desiredOrient) < 0.12 || Math.Abs(localizer.Orientation2 - desiredOrient) > 6.16)
                {
                    y = true;
                }



            }
            // Both tests must pass; this starts the settling phase handled at the top of the
            // method on later calls.
            if (x && y)
            {
                stopCounter = 1;
                initForwardWalk(1);
                return ActionStatus.Executing;
            }

            // For counters 2 to 30 the library small-turn step is used in the chosen direction;
            // every other counter, including 0 and 1, runs the oscillator below.
            if (counter > 1 && counter <= 30)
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
                // Reads the current joint angles into the shared array so the proportional step
                // further down can use them. Slot 17 repeats LLJ1 because velocities[17] drives
                // both LLJ1 and RLJ1.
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

                // Slots 7 to 10 get constant targets each tick; slots 0, 1, 2 and 13 to 16 are not
                // set here and keep whatever the array already holds.
                targets[7] = -0.9;
                targets[8] = -0.9;
                targets[9] = 0.3;
                targets[10] = 0.3;

                // The arm joints are sent to a fixed pose directly through the library with the
                // same gain used for the legs.
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LAJ1, TinMan.Angle.FromRadians(-0.5), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RAJ1, TinMan.Angle.FromRadians(-0.5), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LAJ2, TinMan.Angle.FromRadians(0.8), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RAJ2, TinMan.Angle.FromRadians(-0.8), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LAJ4, TinMan.Angle.FromRadians(-1.2), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RAJ4, TinMan.Angle.FromRadians(1.2), gain);

                // Slot 17 drives both LLJ1 and RLJ1 with one phase-shifted sine; slots 3 and 4
                // differ only in phase, so the two legs move out of step.
                if (direction == WalkDirection.Left)
                {
                    targets[17] = -0.26 + 0.675 * Math.Sin(2 * Math.PI * (t / T) - 0.88);
                    targets[3] = 0.6 - 0.26 * Math.Sin(2 * Math.PI * (t / T) + 2.22);
                    targets[4] = 0.6 - 0.260 * Math.Sin(2 * Math.PI * (t / T) + 3.275);
                    targets[6] = -0.04 + 1.125 * Math.Sin(2 * Math.PI * (t / T) - 2.27);
                    targets[5] = 0.13 + 1.125 * Math.Sin(2 * Math.PI * (t / T) - 2.27);
                    targets[12] = 0.320 * Math.Sin(2 * Math.PI * (t / T) + 1.00);
                    targets[11] = 0.320 * Math.Sin(2 * Math.PI * (t / T) + 1.00);


                    // Negating slots 5, 6, 11 and 12 mirrors the side motion, so Left swings the
                    // other way from Right. Left also swaps the 0.13 and -0.04 offsets between
                    // slots 5 and 6.
                    targets[5] = targets[5] * (-1.0);
                    targets[6] = targets[6] * (-1.0);
                    targets[11] = targets[11] * (-1.0);
                    targets[12] = targets[12] * (-1.0);



                }

                else if (direction == WalkDirection.Right)
                {
                    // Same waveforms as the Left case without the sign flip. A direction other
                    // than Left or Right leaves the targets from the previous tick in place.
                    targets[17] = -0.26 + 0.675 * Math.Sin(2 * Math.PI * (t / T) - 0.88);
                    targets[3] = 0.6 - 0.26 * Math.Sin(2 * Math.PI * (t / T) + 2.22);
                    targets[4] = 0.6 - 0.26 * Math.Sin(2 * Math.PI * (t / T) + 3.275);
                    targets[5] = -0.04 + 1.125 * Math.Sin(2 * Math.PI * (t / T) - 2.27);
                    targets[6] = 0.13 + 1.125 * Math.Sin(2 * Math.PI * (t / T) - 2.27);
                    targets[11] = 0.320 * Math.Sin(2 * Math.PI * (t / T) + 1.00);
                    targets[12] = 0.320 * Math.Sin(2 * Math.PI * (t / T) + 1.00);

                }

                // Proportional control: each speed is gain times the angle error. E.g. gain 2,
                // target -0.9, measured -0.5 gives -0.8 rad/s. The arrays need at least 18 slots.
                for (int i = 0; i < 18; i++)
                {
                    velocities[i] = gain * (targets[i] - angles[i]);
                }

                // Only the leg speeds are sent from this array; the arm joints were already
                // commanded above.
                Body.LLJ1.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(velocities[17]);
                Body.RLJ1.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(velocities[17]);
                Body.LLJ2.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(velocities[5]);
                Body.RLJ2.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(velocities[6]);
                Body.LLJ3.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(velocities[3]);
                Body.RLJ3.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(velocities[4]);
                Body.LLJ6.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(velocities[11]);
                Body.RLJ6.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(velocities[12]);
                Body.LLJ4.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(velocities[7]);
                Body.RLJ4.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(velocities[8]);
                Body.LLJ5.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(velocities[9]);
                Body.RLJ5.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(velocities[10]);
            }
            // The turn only ever ends through the settling phase; every other path reports
            // Executing.
            return ActionStatus.Executing;

        }

        /// <summary>
        /// Right kick made of keyframes, each sent once when counter equals waitTime plus an
        /// offset. Counter must rise by one per call, since a skipped value skips that pose.
        /// </summary>
        public ActionStatus KickRight_old(int counter)
        {
            // Every gain below is a multiple of this, e.g. 5 * 1.5 = 7.5 for RLJ5 and RLJ6.
            double scale = 1.5;

            int waitTime = 40;
            // For the first 40 ticks the default posture is reapplied every call, so the robot
            // starts the kick from a known stance.
            if (counter < waitTime)
            {
                initAgentPosture();
            }
            // First keyframe at counter 42: mostly zero angles, with LLJ6 at 13 and RLJ6 at -13
            // degrees.
            if (counter == waitTime + 2)
            {
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(0), 1.5*scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(0), 1.5 * scale); ;
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(-5), 1 * scale);

                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(13), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(0), 5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(-13), 5 * scale);


                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(0), 1 * scale);

            }
            // At counter 60 RLJ2, RLJ4, RLJ5 and RLJ6 move to -20, -37, 24 and 15 degrees while
            // the LLJ joints stay near their earlier angles.
            if (counter == waitTime + 20)
            {
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(0), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(0), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(-20), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(-5), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(10), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(24), 5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(15), 5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(-37), 1 * scale);

            }
            if (counter == waitTime + 40)
            {
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(0), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(0), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(-5), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(-15), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(10), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(30), 5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(15), 5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(-40), 1 * scale);


            }
            // At counter 100 RLJ3 goes to 20 and RLJ5 to -40 degrees, with gains up to 6 * 1.5 = 9
            // on LLJ4 and RLJ4.
            if (counter == waitTime + 60)
            {
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(0), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(0), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(0), 4 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(20), 2 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(0), 2 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(10), 2 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(-40), 2 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(0), 2 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(0), 6 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(0), 6 * scale);

            }
            // Counters 110 and 115 move only RLJ2, then RLJ2 and RLJ3, at the highest gains in
            // this routine: 6, 8 and 6 times scale.
            if (counter == waitTime + 70)
            {
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(-20), 6 * scale);

            }
            // RLJ2 to 30 and RLJ3 to 50 degrees, with gains 12 and 9.
            if (counter == waitTime + 75)
            {
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(30), 8 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(50), 6 * scale);

            }

            // At counter 120 every leg joint is sent back to 0 degrees.
            if (counter == waitTime + 80)
            {
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(0), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(0), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(0), 6 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(0), 6 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(0), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(0), 3 * scale);

            }

            else if (counter >= waitTime + 100)
            {

                // This branch belongs only to the counter 120 test, so the routine reports
                // Completed at counter 140 and after; ticks in between do nothing.
                return ActionStatus.Completed;
            }
            return ActionStatus.Executing;


        }
       

        /// <summary>
        /// Same keyframe kick as the one above with a shorter wait of 20 ticks and a doubled scale
        /// of 3.0. Poses fire at counters 22, 40, 60 and 95, and it completes at 110.
        /// </summary>
        public ActionStatus KickRight_till3may2012(int counter)
        {
            // Doubles every gain of the earlier kick, e.g. RLJ5 at 5 * 3.0 = 15.
            double scale = 3.0;

            int waitTime = 20;
            // For the first 20 ticks the default posture is reapplied every call.
            if (counter < waitTime)
            {
                initAgentPosture();
            }
            if (counter == waitTime + 2)
            {
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(0), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(0), 1.5 * scale); ;
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(-5), 1 * scale);

                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(13), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(0), 5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(-13), 5 * scale);


                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(0), 1 * scale);

            }
            if (counter == waitTime + 20)
            {
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(0), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(0), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(-20), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(-5), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(10), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(24), 5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(15), 5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(-37), 1 * scale);

            }
            if (counter == waitTime + 40)
            {
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(0), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(0), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(-5), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(-15), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(10), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(30), 5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(15), 5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(-40), 1 * scale);


            }
            if (counter == waitTime + 60)
            {
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(0), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(0), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(0), 4 * scale);
                // At counter 80 RLJ3 goes straight to 50 degrees with gain 24, in one step instead
                // of the separate intermediate keyframes of the earlier kick.
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(50), 8 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(0), 2 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(10), 2 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(-40), 2 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(0), 2 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(0), 6 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(0), 8 * scale);

            }
            // Fires at counter 95 and returns every leg joint to 0 degrees.
            if (counter == waitTime + 75)
            {
                // Writes a fixed text to the console each time this keyframe runs.
                Console.WriteLine("waitTime + 80");
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(0), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(0), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(0), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(0), 6 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(0), 6 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(0), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(0), 3 * scale);

            }

            else if (counter >= waitTime + 90)
            {

                // Tied only to the counter 95 test, so Completed is returned from counter 110 on.
                return ActionStatus.Completed;
            }
            return ActionStatus.Executing;


        }
        #endregion

       /// <summary>
       /// Kick whose angles, gains and timings all come from the opt array. The robot walks first,
       /// then two poses fire at counters computed from opt, then it walks again. Counter must rise
       /// by one per call, because every keyframe is matched by equality.
       /// </summary>
       public ActionStatus KickRight_for02m(int counter)
        {
            // Twenty-six parameters: slots 0 to 10 and 13 to 23 are joint angles in degrees, 11
            // and 24 are gain scales, and 12 and 25 are tick delays.
            double[] opt = new double[]{-7.5603299497442,0.4867018100278,5.96503322709587,7.68792464290184,-14.4838070629554,3.56080131957345,-9.24338623892676,28.1320931567495,-13.0311413584422,-5.76006507117305,-46.9388018934703,3.3938890241058,15.8527505769641,-4.45172550876241,-0.267501890783895,-7.58708822056049,6.94186825209385,45.1028123102629,1.21633333070964,-8.08190208770423,-33.1432107696978,2.4852045273805,-3.46981122925403,0.776768731315049,8.50283908913975,18.2698805929487};
            // This starting value is replaced inside each keyframe before it is used, so it
            // affects no call.
            double scale = 3.0;

            int waitTime = 30;
            if (counter < waitTime)
            {
                // For counters below 30 the routine walks forward with step parameter 8 each tick
                // instead of holding a posture.
                initForwardWalk(8);
            }
            // First pose at counter 30. RLJ1 and LLJ1 share one angle; several slots are negated
            // or given a fixed offset of -5 or 5 degrees before use.
            if (counter == waitTime)
            {
                // Gains in this block are multiples of opt[11], e.g. 1.5 * opt[11] for LLJ1 to
                // LLJ3.
                scale = opt[11];
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ1, TinMan.Angle.FromDegrees(opt[0]), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ1, TinMan.Angle.FromDegrees(opt[0]), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(-1*opt[1]), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(-5+opt[2]), 1.5 * scale); 
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(-1*opt[3]), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(opt[4]), 1 * scale);

                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(5+opt[5]), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(-1*opt[6]), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(opt[7]), 5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(-1*opt[8]), 5 * scale);


                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(opt[9]), 1 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(opt[10]), 1 * scale);

            }
            // (int) drops the fraction of opt[12], so 15.85 gives 15 and this pose fires at
            // counter 45.
            if (counter == waitTime+(int)opt[12])
            {
                // The second pose uses opt[24] as its scale, with fixed offsets of -15 and 15
                // degrees on LLJ3 and LLJ5.
                scale = opt[24];
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ1, TinMan.Angle.FromDegrees(opt[13]), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ1, TinMan.Angle.FromDegrees(opt[13]), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(-1*opt[14]), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(-15+opt[15]), 1.5 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(-1*opt[16]), 4 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(opt[17]), 8 * scale);

                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(15+opt[18]), 2 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(-1*opt[19]), 2 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(opt[20]), 2 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(-1*opt[21]), 2 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(opt[22]), 6 * scale);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(opt[23]), 8 * scale);

            }
            // With opt[12] truncated to 15 and opt[25] to 18, this fires at counter 63. It logs a
            // fixed text and takes one forward-walk step with parameter 2.
            if (counter == waitTime + (int)opt[12] + (int)opt[25])
            {
                Console.WriteLine("waitTime + 80");
                 initForwardWalk(2); //this is to stabilize

            }

            // Completion depends only on the counter, so from 120 on the routine reports Completed
            // whatever the joints have reached.
            if (counter >= waitTime + 90)
            {

                return ActionStatus.Completed;
            }
            return ActionStatus.Executing;


        }
    }
}
