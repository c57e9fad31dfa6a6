/*
 * Holds tick-driven motion routines for the Locomotor: a small turn toward a point, three
 * fixed-schedule right kicks, and two side-kick wrappers. Each routine is meant to be called once
 * per tick with a rising counter, returning Executing until its own end test returns Completed.
 * The turn routine keeps its heading, direction and stop progress in shared fields (desiredOrient,
 * radianstoMove, direction, stopCounter, isTurnCompleted). It also fills the shared angles,
 * targets and velocities arrays, so another routine using them in the same tick would overwrite
 * them. The turn reads its target heading only on counter 0 or 1, so the counter must restart
 * there for each new turn.
 */
using System;
using TinMan;

namespace GalleVik
{
    partial class Locomotor
    {                        
        #region turn to any angle + right/left turn

        /// <summary>
        /// Turns in place until the heading points at 'to', then runs a short stop phase. Ticks 2
        /// to 30 reuse initSmallTurnLeft/Right; every other tick drives the legs with a sine gait
        /// of gain p computed below. The t argument is overwritten from counter, so callers only
        /// control timing through counter.
        /// </summary>
        public ActionStatus turnToSmall_Ballpos(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to, double requiredGain, double requiredT, bool noCheck)
        {
            if (state.AccelerometerStates != null)
                if (stopCounter>0 && stopCounter<10)
                {
                    stopCounter++;
                    initForwardWalk(1);                                        
                    return ActionStatus.Executing;
                }
                else if (stopCounter == 10)
                {
                    isTurnCompleted = true;
                    stopCounter = 0;
                    return ActionStatus.Completed;
                }

            bool in_5cm_Circle = false;
            bool isOrientationOk = false;
            double small_t = 0.35;
            double p = requiredGain;
            // Gait time in seconds-like units: counter 60 gives t = 1.2. With small_t = 0.35, each
            // sine below repeats every 17.5 counter values.
            t = counter / 50.0;

            // With startingCounter at 0, only a negative counter takes the early return below.
            int startingCounter = 0;           

            if (counter < startingCounter)
            {
                return ActionStatus.Executing;
            }

            // Captures the target heading on the first ticks and keeps it in fields for the rest
            // of the turn. A difference below -π gets 2π added. For example, desired -3.0 and
            // current 3.0 give -6.0, then 0.28, so the turn goes Left.
            if (counter <= 1)
            {
                desiredOrient = Utility.getAngle2(localizer.Position, to);
                double currentOrient = localizer.Orientation2;
                radianstoMove = desiredOrient - currentOrient;
                if (radianstoMove < -Math.PI)
                    radianstoMove = 2 * Math.PI + radianstoMove;

                if (radianstoMove < 0)
                    direction = WalkDirection.Right;
                else
                    direction = WalkDirection.Left;


                if (desiredOrient < 0)
                    desiredOrient = Math.PI + (Math.PI + desiredOrient);      
            }
            // With noCheck true both flags stay false, so this call cannot start the stop phase.
            if (noCheck == false)
            {
                // Projects a point as far ahead along the current heading as the target is away.
                // inTurnCircle then compares that point with the target.
                double step1 = Utility.getEuclideanDistance(localizer.Position, to);
                double destinationX = localizer.Position.X + step1 * Math.Cos(localizer.Orientation2);
                double destinationY = localizer.Position.Y + step1 * Math.Sin(localizer.Orientation2);
                if (this.inTurnCircle(to, new Vector3(destinationX, destinationY, 0)))
                    in_5cm_Circle = true;



                // Accepts a heading error under 0.12 rad, or above 6.16, which is within 0.12 of
                // 2π. That second case catches a heading on the other side of the wrap, e.g. 0.05
                // against 6.25 differs by 6.2.
                if (Math.Abs(localizer.Orientation2 - desiredOrient) < .12 || Math.Abs(localizer.Orientation2 - desiredOrient) > 6.16)
                    isOrientationOk = true;
            }

            // Both tests must pass on the same tick to stop turning; the stop phase then takes
            // over from the next call.
            if (in_5cm_Circle && isOrientationOk)
            {
                stopCounter = 1;
                initForwardWalk(1);                
                return ActionStatus.Executing;
            }




            // Counter 2 to 30 uses the preset small-turn routines. Counter 0 and 1, and every
            // counter above 30, fall to the computed gait in the else branch.
            if (counter > startingCounter + 1 && counter <= startingCounter + 30)
            {
                if (direction == WalkDirection.Left)
                    initSmallTurnLeft(1);
                else
                    initSmallTurnRight(1);
            }
            else
            {

                this.angles[0] = Body.LAJ1.Angle.Radians;
                this.angles[1] = Body.RAJ1.Angle.Radians;
                this.angles[2] = Body.LLJ1.Angle.Radians;
                this.angles[3] = Body.LLJ3.Angle.Radians;
                this.angles[4] = Body.RLJ3.Angle.Radians;
                this.angles[5] = Body.LLJ2.Angle.Radians;
                this.angles[6] = Body.RLJ2.Angle.Radians;
                this.angles[7] = Body.LLJ4.Angle.Radians;
                this.angles[8] = Body.RLJ4.Angle.Radians;

                this.angles[9] = Body.LLJ5.Angle.Radians;

                this.angles[10] = Body.RLJ5.Angle.Radians;

                this.angles[11] = Body.LLJ6.Angle.Radians;
                this.angles[12] = Body.RLJ6.Angle.Radians;

                this.angles[13] = Body.LAJ2.Angle.Radians;
                this.angles[14] = Body.RAJ2.Angle.Radians;

                this.angles[17] = Body.LLJ1.Angle.Radians;


                // Fixed targets for LLJ4/RLJ4 (slots 7, 8) and LLJ5/RLJ5 (slots 9, 10), the same
                // in both directions.
                targets[7] = -0.9;
                targets[8] = -0.9;
                targets[9] = 0.3;
                targets[10] = 0.3;

                //stiff angles
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-0.5), p); //shoulder hand
                // Arms are held at fixed poses with the same gain p as the legs.
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-0.5), p); //shoulder hand
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.8), p);       //shoulder
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.8), p);       //shoulder

                //arm angle
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-1.2), p); //arms
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(1.2), p);      //arms

                //walking parametes
                if (direction == WalkDirection.Left)
                {
                    // Left turn shares the ankle and thigh waves with the Right branch, but swaps
                    // the two leg offsets. It then negates slots 5, 6, 11 and 12, mirroring those
                    // joints. For example, targets[5] ends as -(0.13 + 1.125·sin(...)).
                    targets[17] = -0.26 + 0.675 * Math.Sin(2 * Math.PI * t / small_t - 0.88); //ankle
                    targets[3] = 0.6 - 0.26 * Math.Sin(2 * Math.PI * t / small_t + 2.22); //thigh
                    targets[4] = 0.6 - 0.26 * Math.Sin(2 * Math.PI * t / small_t + 3.275);  //thigh

                    targets[6] = -0.04 + 1.125 * Math.Sin(2 * Math.PI * t / small_t - 2.27);  //leg 
                    targets[5] = 0.13 + 1.125 * Math.Sin(2 * Math.PI * t / small_t - 2.27);  //leg 


                    targets[12] = 0.32 * Math.Sin(2 * Math.PI * t / small_t + 1.0);       //hand 
                    targets[11] = 0.32 * Math.Sin(2 * Math.PI * t / small_t + 1.0);       //hand 


                    targets[5] = targets[5] * -1;
                    targets[6] = targets[6] * -1;
                    targets[11] = targets[11] * -1;
                    targets[12] = targets[12] * -1;
                }


                else if (direction == WalkDirection.Right)
                {
                    // Right turn uses the waves unnegated, with the -0.04 offset on slot 5 and
                    // 0.13 on slot 6.
                    targets[17] = -0.26 + 0.675 * Math.Sin(2 * Math.PI * t / small_t - 0.88); //ankle

                    targets[3] = 0.6 - 0.26 * Math.Sin(2 * Math.PI * t / small_t + 2.22); //thigh
                    targets[4] = 0.6 - 0.26 * Math.Sin(2 * Math.PI * t / small_t + 3.275);  //thigh

                    targets[5] = -0.04 + 1.125 * Math.Sin(2 * Math.PI * t / small_t - 2.27);  //leg 
                    targets[6] = 0.13 + 1.125 * Math.Sin(2 * Math.PI * t / small_t - 2.27);  //leg 

                    targets[11] = 0.32 * Math.Sin(2 * Math.PI * t / small_t + 1.0);       //hand 
                    targets[12] = 0.32 * Math.Sin(2 * Math.PI * t / small_t + 1.0);       //hand 
                }

                // Proportional control: velocity is gain times angle error. With p = 2, a target
                // of -0.9 and a current angle of -0.5 give -0.8 rad/s.
                for (int counter1 = 0; counter1 < 18; counter1++)
                {
                    velocities[counter1] = p * (targets[counter1] - angles[counter1]);
                }

                // Only these joints get the computed speeds; LLJ1 and RLJ1 share slot 17.
                Body.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[17]);
                Body.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[17]);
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



            // Every path that is not in the stop phase or aligning reports Executing, so only the
            // stop phase ends the turn.
            return ActionStatus.Executing;
        }

        #endregion


        #region kick to right

        /// <summary>
        /// Right kick as a keyframe schedule starting at counter 40, with kickGain 1.5 scaling
        /// every gain. Before 40 it reapplies initAgentPosture each tick. Each keyframe is sent on
        /// one counter value only: 42, 60, 80, 100, 110, 115 and 120. On the ticks between, this
        /// method sends no joint commands, including 40 and 41.
        /// </summary>
        public ActionStatus KickRight_old(int counter)
        {
            double kickGain = 1.5;
            int kickStartCounter = 40;

            if (counter < kickStartCounter)
            {
                initAgentPosture();
            }



            // First keyframe: the right ankle joints get gain 5 × 1.5 = 7.5, while the other
            // joints use 1.5 or 2.25.
            if (counter == kickStartCounter + 2)
            {
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.5 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-5), 1 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(13), 1 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-13), 5 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1 * kickGain);



            }
            // Counter 60 bends the right leg: RLJ4 to -37°, RLJ5 to 24°, RLJ6 to 15°.
            if (counter == kickStartCounter + 20)
            {
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.5 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-20), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-5), 1 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), 1 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(24), 5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(15), 5 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-37), 1 * kickGain);

            }

            if (counter == kickStartCounter + 40)
            {
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.5 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-15), 1 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), 1 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(30), 5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(15), 5 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-40), 1 * kickGain);

            }

            // Counter 100 drives RLJ3 to 20° and RLJ5 to -40°, and straightens both LJ4 joints at
            // gain 6 × 1.5 = 9.
            if (counter == kickStartCounter + 60)
            {
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.5 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 4 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(20), 2 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 2 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), 2 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-40), 2 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 2 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 6 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 6 * kickGain);



            }


            // Counter 110 and 115 move only RLJ2 and RLJ3, with gains up to 8 × 1.5 = 12.
            if (counter == kickStartCounter + 70)
            {

                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-20), 6 * kickGain);

            }

            if (counter == kickStartCounter + 75)
            {
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(30), 8 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(50), 6 * kickGain);
            }
            // Counter 120 sends every leg joint back to 0°.
            if (counter == kickStartCounter + 80)
            {
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.5 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 1 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 6 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 6 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1.5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 3 * kickGain);
            }

            else if (counter >= kickStartCounter + 100)
            {
                // This else-if is tested on every tick except 120, so Completed is returned from
                // counter 140 onward.
                return ActionStatus.Completed;
            }


            return ActionStatus.Executing;
        }


        /// <summary>
        /// Same keyframe form as KickRight_old, with kickGain 3.0 and a start at counter 20.
        /// Keyframes fall on 22, 40, 60, 80 and 95. Counter 80 sends RLJ3 to 50° at gain 8 × 3 = 24
        /// in one step, with no separate RLJ2 moves. Counter 95 zeroes all leg joints, and
        /// Completed is returned from counter 110 onward.
        /// </summary>
        public ActionStatus KickRight_till3may2012(int counter)
        {
            double kickGain = 3.0;
            int kickStartCounter = 20;

            if (counter < kickStartCounter)
            {
                initAgentPosture();
            }



            if (counter == kickStartCounter + 2)
            {
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.5 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-5), 1 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(13), 1 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-13), 5 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1 * kickGain);



            }
            if (counter == kickStartCounter + 20)
            {
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.5 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-20), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-5), 1 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), 1 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(24), 5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(15), 5 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-37), 1 * kickGain);

            }

            if (counter == kickStartCounter + 40)
            {
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.5 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-15), 1 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), 1 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(30), 5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(15), 5 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-40), 1 * kickGain);

            }

            if (counter == kickStartCounter + 60)
            {
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.5 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 4 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(50), 8 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 2 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), 2 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-40), 2 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 2 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 6 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 8 * kickGain);

            }



            // As in KickRight_old, the else-if runs on every tick but this one, ending the kick at
            // counter 110 and beyond.
            if (counter == kickStartCounter + 75)
            {
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.5 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 1 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 6 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 6 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1.5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 3 * kickGain);
            }

            else if (counter >= kickStartCounter + 90)
            {
                return ActionStatus.Completed;
            }


            return ActionStatus.Executing;
        }




        /// <summary>
        /// Kick whose angles, gains and timing offsets come from initvalues, which is rebuilt on
        /// every call. Before counter 30 it keeps reapplying initForwardWalk(8). At 30 the first
        /// keyframe uses gain initvalues[11]. The second comes at 30 + (int)initvalues[12] = 45
        /// with gain initvalues[24]. At 45 + (int)initvalues[25] = 63 it restarts
        /// initForwardWalk(2), and it reports Completed from counter 120.
        /// </summary>
        public ActionStatus KickRight_for02m(int counter)
        {
            double[] initvalues = { -7.56032994974420, 0.4867018100278, 5.96503322709587, 7.68792464290184, -14.4838070629554, 3.56080131957345, -9.24338623892676, 28.1320931567495, -13.0311413584422, -5.76006507117305, -46.9388018934703, 3.39388902410580, 15.8527505769641, -4.45172550876241, -0.267501890783895, -7.58708822056049, 6.94186825209385, 45.1028123102629, 1.21633333070964, -8.08190208770423, -33.1432107696978, 2.48520452738050, -3.46981122925403, 0.776768731315049, 8.50283908913975, 18.2698805929487 };

            double kickGain = 3.0;
            int kickStartCounter = 30;

            if (counter < kickStartCounter)
            {
                initForwardWalk(8);
            }



            if (counter == kickStartCounter)
            {
                // Replaces the fixed gain, so each joint gain in this keyframe is a multiple of
                // initvalues[11].
                kickGain = initvalues[11];

                // Both LJ1 joints get the same value. Several entries are negated, or have a fixed
                // offset such as -5 or +5 added before use.
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(initvalues[0]), 1.5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(initvalues[0]), 1.5 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * initvalues[1]), 1.5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-5 + initvalues[2]), 1.5 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * initvalues[3]), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(initvalues[4]), 1 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(5 + initvalues[5]), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * initvalues[6]), 1 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(initvalues[7]), 5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * initvalues[8]), 5 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(initvalues[9]), 1 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(initvalues[10]), 1 * kickGain);

            }
            // The cast truncates the entry toward zero, so the keyframe lands on a whole counter
            // value: 15.85 becomes 15.
            if (counter == kickStartCounter + (int)initvalues[12])
            {
                // Second keyframe gain from initvalues[24], with offsets of -15 and +15 on LLJ3
                // and LLJ5.
                kickGain = initvalues[24];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(initvalues[13]), 1.5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(initvalues[13]), 1.5 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * initvalues[14]), 1.5 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-15 + initvalues[15]), 1.5 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * initvalues[16]), 4 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(initvalues[17]), 8 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(15 + initvalues[18]), 2 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * initvalues[19]), 2 * kickGain);


                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(initvalues[20]), 2 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * initvalues[21]), 2 * kickGain);

                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(initvalues[22]), 6 * kickGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(initvalues[23]), 8 * kickGain);
            }




            // Both offsets are truncated separately, 15 and 18, before being added to the start
            // counter.
            if (counter == kickStartCounter + (int)initvalues[12] + (int)initvalues[25])
            {
                initForwardWalk(2);

            }



            // This test is independent of the keyframe checks, so Completed comes from counter 120
            // onward whatever the table holds.
            if (counter >= kickStartCounter + 90)
            {
                return ActionStatus.Completed;
            }


            return ActionStatus.Executing;
        }
        #endregion


        #region IK usage
        /// <summary>
        /// Shifts the counter by 110 and truncates it, so counter 0 maps to LongestKickRight step
        /// 110 and 3.7 maps to 113. Nothing is returned, so the caller must decide from the counter
        /// when to stop.
        /// </summary>
        public void IKKickSideRight(double counter)
        {
            LongestKickRight((int)(counter + 112 - 2));
        }
        /// <summary>
        /// Mirror of IKKickSideRight, with the same 110 offset passed to LongestKickLeft.
        /// </summary>
        public void IKKickSideLeft(double counter)
        {
            LongestKickLeft((int)(counter + 112 - 2));
        }

        #endregion
    }
}
