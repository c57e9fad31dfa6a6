/*
 * Drives the hinge joints of a simulated humanoid to turn it toward a target point or a ball it
 * can see. The init methods move the arms and legs to fixed poses with
 * HingeControlFunctions.MoveToWithGain. The two turn methods are called once per step with a
 * rising counter. Each first holds a pose for a run of counts, then runs a leg gait in which each
 * joint speed is proportional to the gap between a sinusoidal target and the measured angle. The
 * turn direction and heading live in the fields direction, desiredOrient and radianstoMove, and
 * the arrays angles, targets and velocities are reused from step to step. turnTo ends through its
 * stopCounter stop phase, while turnToSmall_replacing sets some player fields at counts 0 and 1
 * and then leaves completion to player.RadiansToMoveCompleted.
 */
using System;
using TinMan;

namespace GalleVik
{
    internal partial class Locomotor
    {
        /// <summary>
        /// Sends all six leg joints on each side, and arm joints 1 to 4, toward one fixed pose at
        /// the caller's gain. Joints 2 and 6 take opposite signs on left and right, so the legs
        /// mirror each other, while joints 1, 3, 4 and 5 share one value.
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


        
        // Arm joint 1 goes to -2 rad on both sides and joints 2 to 4 mirror with opposite signs.
        // This same arm pose recurs in every init method and in turnToSmall_replacing's gait.
        HingeControlFunctions.MoveToWithGain (Body.LAJ1, Angle.FromRadians (-2), gain);
            
    HingeControlFunctions.MoveToWithGain (Body.RAJ1, Angle.FromRadians (-2), gain);
        
        
            HingeControlFunctions.MoveToWithGain (Body.LAJ2, Angle.FromRadians (0.35), gain);
            HingeControlFunctions.MoveToWithGain (Body.RAJ2, Angle.FromRadians (-0.35), gain);
            HingeControlFunctions.MoveToWithGain (Body.LAJ3, Angle.FromRadians (-1.4), gain);
            HingeControlFunctions.MoveToWithGain (Body.RAJ3, Angle.FromRadians (1.4), gain);
            HingeControlFunctions.MoveToWithGain (Body.LAJ4, Angle.FromRadians (-0.52), gain);
            HingeControlFunctions.MoveToWithGain (Body.RAJ4, Angle.FromRadians (0.52), gain);

        }

         /// <summary>
         /// Puts the arms in the shared arm pose at the caller's gain but drives the legs at a
         /// fixed gain of 1, so the argument only changes arm speed. turnToSmall_replacing calls
         /// this for counts 2 to 19 in a left turn, and these leg values are the centre points of
         /// its left-direction swing.
         /// </summary>
         public void initSmallTurnLeft(double gain)
        {
            
    HingeControlFunctions.MoveToWithGain (Body.LAJ1, Angle.FromRadians (-2), gain);
            
    HingeControlFunctions.MoveToWithGain (Body.RAJ1, Angle.FromRadians (-2), gain);
        
        
            HingeControlFunctions.MoveToWithGain (Body.LAJ2, Angle.FromRadians (0.35), gain);
            HingeControlFunctions.MoveToWithGain (Body.RAJ2, Angle.FromRadians (-0.35), gain);
            HingeControlFunctions.MoveToWithGain (Body.LAJ3, Angle.FromRadians (-1.4), gain);
            HingeControlFunctions.MoveToWithGain (Body.RAJ3, Angle.FromRadians (1.4), gain);
            HingeControlFunctions.MoveToWithGain (Body.LAJ4, Angle.FromRadians (-0.52), gain);
            HingeControlFunctions.MoveToWithGain (Body.RAJ4, Angle.FromRadians (0.52), gain);
            
            
            // Left and right legs get different values here (LLJ3 0.4 against RLJ3 0.515, for
            // example), which makes the stance asymmetric.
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
        /// Mirror of initSmallTurnLeft: each leg value moves to the other side, and joints 2 and 6
        /// change sign. LLJ2 0.2 there becomes RLJ2 -0.2 here, and RLJ6 0.015 becomes LLJ6 -0.015.
        /// The legs again use gain 1 and the arms the passed gain.
        /// </summary>
        public void initSmallTurnRight(double gain)
        {

            HingeControlFunctions.MoveToWithGain (Body.LAJ1, Angle.FromRadians (-2), gain);
            HingeControlFunctions.MoveToWithGain (Body.RAJ1, Angle.FromRadians (-2), gain);
            HingeControlFunctions.MoveToWithGain (Body.LAJ2, Angle.FromRadians (0.35), gain);
            HingeControlFunctions.MoveToWithGain (Body.RAJ2, Angle.FromRadians (-0.35), gain);
            HingeControlFunctions.MoveToWithGain (Body.LAJ3, Angle.FromRadians (-1.4), gain);
            HingeControlFunctions.MoveToWithGain (Body.RAJ3, Angle.FromRadians (1.4), gain);
            HingeControlFunctions.MoveToWithGain (Body.LAJ4, Angle.FromRadians (-0.52), gain);
            HingeControlFunctions.MoveToWithGain (Body.RAJ4, Angle.FromRadians (0.52), gain);
            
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
        /// Arms go to the shared pose, and the legs take a symmetric crouch with joint 3 at 0.8 and
        /// joint 4 at -0.8, joints 2 and 6 mirrored.
        /// </summary>
        public void initTurnTowardsBall(double gain)
        {

            HingeControlFunctions.MoveToWithGain (Body.LAJ1, Angle.FromRadians (-2), gain);
            HingeControlFunctions.MoveToWithGain (Body.RAJ1, Angle.FromRadians (-2), gain);
            HingeControlFunctions.MoveToWithGain (Body.LAJ2, Angle.FromRadians (0.35), gain);
            HingeControlFunctions.MoveToWithGain (Body.RAJ2, Angle.FromRadians (-0.35), gain);
            HingeControlFunctions.MoveToWithGain (Body.LAJ3, Angle.FromRadians (-1.4), gain);
            HingeControlFunctions.MoveToWithGain (Body.RAJ3, Angle.FromRadians (1.4), gain);
            HingeControlFunctions.MoveToWithGain (Body.LAJ4, Angle.FromRadians (-0.52), gain);
            HingeControlFunctions.MoveToWithGain (Body.RAJ4, Angle.FromRadians (0.52), gain);

            // Here the legs use the caller's gain, unlike the small-turn poses, which fix it at 1.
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
        
         /*Function for turning*/
        
        public ActionStatus turnTo(ISimulationContext context,PerceptorState state,int counter,double t,Vector3 to,double requiredGain,double requiredT,bool noCheck)
        {
            // Runs once per step, and this stop phase is checked before anything else. The step
            // that detects the goal sets stopCounter to 1. The next nine calls hold
            // initForwardWalk(1) while counting it up to 10. The call after that sets
            // isTurnCompleted, clears the counter and returns Completed.
            if(stopCounter>0 && stopCounter<10)
            {
                stopCounter++;
                initForwardWalk(1);
                return ActionStatus.Executing;
            }
            else if(stopCounter==10)
            {
                isTurnCompleted=true;
                stopCounter=0;
                return ActionStatus.Completed;  
            }
            // Gait period in units of t; with t = counter/50 one cycle spans 22.5 counts.
            const double offset= 0.45;
           
            // Proportional gain: each leg joint speed is 8 times its angle error in radians.
            const double speedNum=8;
            // c and d are the two stop conditions, and both restart as false on every call.
            bool c=false;
            bool d=false;
            // t is rebuilt from counter, so counter 45 gives t 0.9, which is two full gait cycles.
            t=counter/50.0d;
            // A negative counter returns after the stop-phase check without issuing any joint
            // command.
            if(counter<0)
            {
                return ActionStatus.Executing;
            }
            // Direction is recomputed only on counts 1, 11, 21 and so on, and stays in the
            // direction field in between. Counter 0 uses whatever direction was last stored.
            if(counter%10==1)
            {
                if(player.ballPolar!=null)
                {
                    // A ball with positive bearing gives a left turn; a bearing of zero or less
                    // gives a right turn.
                    if(player.ballPolar.Value.Theta.Degrees>0)
                    {
                        direction=WalkDirection.Left;
                    }
                    else
                    {
                        direction=WalkDirection.Right;
                    }
                }
                else
                {
                // With no ball seen, the turn aims at to. desiredOrient is kept in a field because
                // the d test below compares against it on every call, including calls between
                // recomputations.
                desiredOrient = Utility.getAngle2(localizer.Position,to);
                double currentOrient=localizer.Orientation2; 
                radianstoMove=desiredOrient-currentOrient;
                // Only differences below -π are wrapped. With desired -3 and current 2 the
                // difference is -5; adding 2π gives about 1.28, so the turn goes left.
                if(radianstoMove<(-1)*Math.PI)
                    radianstoMove=(2*Math.PI+radianstoMove);
                if(radianstoMove<0)
                    direction=WalkDirection.Right;
                else   
                    direction=WalkDirection.Left;
                }    
            }
            // With noCheck set, both tests are skipped, c and d stay false, and the turn never
            // enters the stop phase from this call.
            if(!noCheck)
            {
                        if(player.ballPolar!=null)
                        {
                             // The ball counts as faced once its bearing is within 10 degrees
                             // either side.
                             if(Math.Abs(player.ballPolar.Value.Theta.Degrees)<10)
                                c=true;
                            
                        }
                        else
                        {
                            // Projects a point along the current heading at the same distance as
                            // the target; inTurnCircle then tests that point against to.
                            double distance= Utility.getEuclideanDistance(localizer.Position,to);
                            
                            double x = localizer.Position.X + (distance*Math.Cos(localizer.Orientation2));
                            double y = localizer.Position.Y + (distance*Math.Sin(localizer.Orientation2));
                            
                            if(inTurnCircle(to,new Vector3(x,y,0)))
                                c=true;
                            
                            // The heading counts as reached within 0.12 rad. The second test
                            // catches headings that differ by nearly a full turn (6.16 is close to
                            // 2π minus 0.12), which point the same way.
                            if(Math.Abs(localizer.Orientation2 - desiredOrient)<0.12 || Math.Abs(localizer.Orientation2- desiredOrient)>6.16)
                            {
                                d=true;
                            }
                        }
            }
            
            // && binds tighter than ||, so this reads: (ball seen and c) or d.
            if(player.ballPolar!=null && c==true||d==true)
            {
                // Setting stopCounter to 1 hands the following calls to the stop-phase check at
                // the top.
                stopCounter=1;
                initForwardWalk(1);
                 return ActionStatus.Executing;
            }
            else
            {
                // Counts 2 to 30 hold a side-walk pose at gain 2, picked by direction. Counts 0, 1
                // and above 30 fall through to the gait below.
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
            // Copies the measured angles into fixed slots, with RLJ1 at slot 13. The same slot
            // numbers in targets and velocities refer to the same joints.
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
            // Hip joint 1 targets swing 0.1 rad around -0.05. Their phases differ by π, so the two
            // sides always sum to -0.1; at t 0 the left is about -0.104 and the right about 0.004.
            targets[2] = -0.05-0.1*Math.Sin(2*Math.PI*t/offset+Math.PI/2+1);
            targets[13] = -0.05-0.1*Math.Sin(2*Math.PI*t/offset-Math.PI/2+1);
            // During the gait, joints 3, 4 and 5 are held at constants on both sides.
            targets[3] =0.42;
            targets[4] = 0.42;
            
            targets[7] = -0.95;
            targets[8] = -0.95;
            
         
            
            targets[9] = 0.4;
            targets[10] = 0.4;
           // The right-turn branch is the left branch with left and right slots swapped and every
           // value then negated, which mirrors the swing of joints 2 and 6.
           if(direction==WalkDirection.Right)
            {
            
                targets[6] = 0.256+0.4*Math.Sin(2*Math.PI*t/offset+Math.PI/2-1.5);
                targets[5] = -0.256+0.4*Math.Sin(2*Math.PI*t/offset-Math.PI+1.5);
                
                targets[12] = -0.256-0.4*Math.Sin(2*Math.PI*t/offset+Math.PI/2-0.3);
                targets[11] = 0.256-0.4*Math.Sin(2*Math.PI*t/offset-Math.PI+0.3);
                targets[5]=-1*targets[5];
                targets[6]=-1*targets[6];
                targets[11]=-1*targets[11];
                targets[12]=-1*targets[12];
                
            }
            else
            {
                targets[5] = 0.256+0.4*Math.Sin(2*Math.PI*t/offset+Math.PI/2-1.5);
                targets[6] = -0.256+0.4*Math.Sin(2*Math.PI*t/offset-Math.PI+1.5);
                
                targets[11] = -0.256-0.4*Math.Sin(2*Math.PI*t/offset+Math.PI/2-0.3);
                targets[12] = 0.256-0.4*Math.Sin(2*Math.PI*t/offset-Math.PI+0.3);
            }
            for(int i=0;i<14;i++)
            {
                // Example: a target of 0.42 with a measured 0.30 gives 0.96 rad/s, and the speed
                // shrinks as the joint closes in.
                velocities[i]=speedNum*(targets[i]-angles[i]);
            }
            
            // Only leg joints are commanded in this phase; the arms get no command here.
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
            // Both the hold and the gait return Executing; only the stop phase returns Completed.
            return ActionStatus.Executing;
            }
        }
        /// <summary>
        /// Turns toward to with a shorter, asymmetric gait. Counts 0 and 1 pick the direction and
        /// set up player fields. Counts 2 to 19 hold initSmallTurnLeft or initSmallTurnRight.
        /// Counts 0, 1 and 20 onward run the gait. From count 2 on, every call first asks
        /// player.RadiansToMoveCompleted(to) and returns Completed when it answers true.
        /// </summary>
        public ActionStatus turnToSmall_replacing(ISimulationContext context,PerceptorState state,int counter,double t,Vector3 to,double requiredGain,double requiredT,bool noCheck)
        {
            // A negative period runs the sine phase backward in t. Its size gives one cycle every
            // 13 counts (0.26 × 50).
            double offset = -0.26;
            double speedNum = 8;
            // When player.transition is set, both the arm gain and the leg speed gain drop to 4.
            if (player.transition)
                speedNum = 4;

            t = counter / 50.0d;

            if (counter > 1)
            {
                // This completion test comes before the hold phase, so a turn can also finish
                // during counts 2 to 19.
                bool a = player.RadiansToMoveCompleted(to);

                if (a)
                {
                    return ActionStatus.Completed;
                }
                    
            }

            if (counter <= 1)
            {
                
                // Direction is fixed once, at count 0 or 1, for the whole turn, unlike turnTo,
                // which recomputes it every ten counts.
                desiredOrient = Utility.getAngle2(localizer.Position, to);
                double currentOrient = localizer.Orientation2;
                radianstoMove = desiredOrient - currentOrient;
                if (radianstoMove < (-1) * Math.PI)
                    radianstoMove = (2 * Math.PI + radianstoMove);
                if (radianstoMove < 0)
                    direction = WalkDirection.Right;
                else
                    direction = WalkDirection.Left;

                // Maps a negative desiredOrient into 0 to 2π, so -1 becomes about 5.28. This runs
                // after radianstoMove is taken, so it only changes the stored field.
                if(desiredOrient<0)
                    desiredOrient=Math.PI +(Math.PI+desiredOrient);

                // Stores the planned turn on player in degrees (1.28 rad gives about 73.3) and
                // sets SumGZ to zero at the start of each turn.
                player.RadiansToMoveGlobalCondition = radianstoMove * 180 / Math.PI;
                player.SumGZ = 0;
            }
            // The hold returns at once, so no gait targets are written during counts 2 to 19.
            if (counter > 1 && counter<20)
            {
                if (direction == WalkDirection.Right)
                    initSmallTurnRight(2);
                else
                    initSmallTurnLeft(2);

                return ActionStatus.Executing;
                

            }


           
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

                // The arms are pulled to the shared pose on every gait step with speedNum as gain,
                // so they slow down too when player.transition is set.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2), speedNum);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2), speedNum);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), speedNum);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), speedNum);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), speedNum);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), speedNum);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), speedNum);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), speedNum);

                // After the negations below, every fixed target and every swing centre in this
                // branch equals initSmallTurnLeft's leg pose (LLJ2 centre 0.2, LLJ6 centre
                // -0.675). The hold phase therefore leaves the legs at the middle of the swing.
                if (direction == WalkDirection.Left)
                {
                    // At t 0 the hip joint 1 target is -0.05 - 0.18·sin(2.575), about -0.147.
                    targets[2] = -0.05 - 0.18 * Math.Sin(2 * Math.PI * t / offset + 2.575);

                    targets[3] = 0.4;
                    targets[4] = 0.515;

                    // Only the left joint 4 swings, by 0.265 around -0.39; the right one stays at
                    // -0.71.
                    targets[7] = -0.39 + 0.265 * Math.Sin(2 * Math.PI * t / offset - 0.37);
                    targets[8] = -0.71;

                    targets[9] = 0.255;
                    targets[10] = 0.4;

                    targets[6] = 0.126 + 0.4 * Math.Sin(2 * Math.PI * t / offset + 0.435);
                    targets[5] = -0.2 + 0.4 * Math.Sin(2 * Math.PI * t / offset - 1.7);

                    targets[12] = -0.015 - 0.25 * Math.Sin(2 * Math.PI * t / offset + 2.215);
                    targets[11] = 0.675 + 0.56 * Math.Sin(2 * Math.PI * t / offset - 1.69);

                    targets[5] = -1 * targets[5];
                    targets[6] = -1 * targets[6];
                    targets[11] = -1 * targets[11];
                    targets[12] = -1 * targets[12];
                }
                else if (direction == WalkDirection.Right)
                {
                    // Mirror of the left branch: fixed values swap sides and the swinging joint 4
                    // moves to the right. Joints 2 and 6 take the swapped formulas without the
                    // negation step. Hip joint 1 uses the same formula in both directions.
                    targets[2] = -0.05 - 0.18 * Math.Sin(2 * Math.PI * t / offset + 2.575);

                    targets[4] = 0.4;
                    targets[3] = 0.515;

                    targets[8] = -0.39 + 0.265 * Math.Sin(2 * Math.PI * t / offset - 0.37);
                    targets[7] = -0.71;

                    targets[10] = 0.255;
                    targets[9] = 0.4;

                    targets[5] = 0.126 + 0.4 * Math.Sin(2 * Math.PI * t / offset + 0.435);
                    targets[6] = -0.2 + 0.4 * Math.Sin(2 * Math.PI * t / offset - 1.7);

                    targets[11] = -0.015 - 0.25 * Math.Sin(2 * Math.PI * t / offset + 2.215);
                    targets[12] = 0.675 + 0.56 * Math.Sin(2 * Math.PI * t / offset - 1.69);
                }

                for (int i = 0; i < 18; i++)
                {
                    // Same proportional rule as turnTo, using speedNum of 8 or 4.
                    velocities[i] = speedNum * (targets[i] - angles[i]);
                }

                // Copies the gain, period and target onto player fields on every gait step.
                player.G_Gain = speedNum;
                player.G_T = offset;
                player.G_TargetPoint = to;
                Body.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
                // Both hip joint 1 motors get the speed computed from LLJ1's target and angle, so
                // they turn at the same rate.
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
           

            // Reached only after a gait step; Completed comes solely from the player check near
            // the top.
            return ActionStatus.Executing;
        }
    }
}
