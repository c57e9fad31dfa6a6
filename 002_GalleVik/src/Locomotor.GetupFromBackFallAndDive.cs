/*
 * Moves the Body hinges through scripted motions by setting joint targets with
 * HingeControlFunctions.MoveToWithGain: getting up after a fall and diving sideways. Each sequence
 * method is called repeatedly with a step counter that the caller owns and advances. The counter
 * alone decides which joint commands go out on that step, and the method returns Executing until a
 * threshold, then Completed; the dives can also end early once localizer.Position is more than 1
 * from the ball. hasFallen sorts a vector into a FallDirection, the type the getup methods take as
 * fallOn. The rest are helpers: per-action warm-up and slow-down lookups and a small-radius ball
 * test.
 */
using System;


using TinMan;


namespace GalleVik
{
    partial class Locomotor
    {
      
        #region void initGetupAgentPosture()
        /// <summary>
        /// Sets every arm and leg hinge to zero degrees except the two shoulder pitches (LAJ1,
        /// RAJ1), which go to -96 degrees, all with gain 5. getupFromBackOld calls it once, at
        /// counter 10, as the start pose before it replays its table.
        /// </summary>
        public void initGetupAgentPosture()
       {
           // Neither gain touches HJ1 or HJ2.
           double   armGain=5;
           double legGain=5;

           HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-96), armGain);
           HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-96), armGain);
           HingeControlFunctions.MoveToWithGain(Body.LAJ2,  Angle.FromDegrees(0), armGain);
           HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), armGain);



           HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), armGain);
           HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), armGain);


           HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), armGain);
           HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), armGain);


           HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(0), legGain);
           HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(0), legGain);


           HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), legGain);
           HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), legGain);
           HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), legGain);
           HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), legGain);
           HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), legGain);
           HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), legGain);
           HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), legGain);
           HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), legGain);
           HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), legGain);
           HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), legGain);

       }
        #endregion
        #region ActionStatus getupFromBack(int counter, FallDirection fallOn )
        /// <summary>
        /// Scripted getup keyed only on counter: 1 to 14 call initGetupAgentPosture2, 15 to 119
        /// issue staged joint commands, and 120 or more returns Completed without moving anything.
        /// A counter of 0 or below issues no commands and returns Executing. Every call
        /// re-evaluates all stages from the counter alone, so skipping a counter value skips only
        /// that step's commands.
        /// </summary>
        public ActionStatus getupFromBack(int counter, FallDirection fallOn )
        {
            int whm = 10;
            if (counter > 0 && counter < 15)
            {
                initGetupAgentPosture2();
            }

            if (counter >= 15 && counter < 120)
            {
                
                  // Shifts the counter by 10, so counterFromBack runs from 5 to 109 in this block:
                  // at counter 15 it is 5, and the later stages open at counters 26 (>15), 41
                  // (>30), 61 (>50) and 91 (>80).
                  int counterFromBack = counter - 10;

                  // Always true inside this block, since counterFromBack starts at 5. The -120
                  // degree shoulder command goes out first on every step, and from counter 26 the
                  // next stage reissues both shoulders toward 0 in the same call.
                  if (counterFromBack >= 5)
                  {
                      HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-120), 12);
                      HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-120), 12);

                  }


                  // Stages are cumulative, not exclusive: every earlier stage still runs on each
                  // step, and where a joint is set twice the later command is issued last. For
                  // example, hips LLJ3/RLJ3 get 100 here and then 0 once the >80 stage opens.
                  if (counterFromBack > 15)
                  {
                      HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(100), 12);
                      HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(100), 12);

                      HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(0), 5);
                      HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(0), 5);
                      
                  }

                  // Hip LLJ1/RLJ1 targets step from -40 here to -90 after counter 60, and back to
                  // 0 after counter 90. Knees at -75 and ankles at -45 use the low gain 4 until
                  // the final stage resets them.
                  if (counterFromBack > 30)
                  {
                      HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-40), 6);
                      HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-40), 6);
                      HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-75), 4);
                      HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-75), 4);
                      HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-45), 4);
                      HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-45), 4);
                  }

                  if (counterFromBack > 50)
                  {
                      HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-90), 6);
                      HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-90), 6);
                  }

                  // Final stage, counters 91 to 119: sends the head and every leg and arm hinge to
                  // zero, except the shoulder pitches, which go to -80 degrees. The gain is 8 (6
                  // for the knees), which leaves about 29 steps to settle before Completed.
                  if (counterFromBack > 80)
                  {
                  HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(0), 8);
                  HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(0), 8);
                  HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), 8);
                  HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), 8);
                  HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 8);			//left leg roll
                  HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 8);			//right leg roll
                  HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 8);			//left leg pitch
                  HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 8);			//right leg pitch
                  HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 6);			//left leg knee
                  HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 6);			//right leg knee
                  HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 8);			//left leg ankle
                  HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 8);			//right leg ankle
                  HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 8);			//left leg yaw
                  HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 8);			//right leg yaw
                  HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-80), 8);			//right arm pitch
                  HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-80), 8);			//left arm pitch
                  HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), 8);			//right arm roll
                  HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), 8);			//left arm roll
                  HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), 8);			//right arm yaw
                  HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), 8);			//left arm yaw
                  HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), 8);			//right arm elbow
                  HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), 8);			//left arm elbow
                  }


               
                


            }

            // The completion test is independent of the motion blocks, so any counter of 120 or
            // more reports Completed.
            if (counter >= 120)
            {
                return ActionStatus.Completed;
            }
            else
            {
                return ActionStatus.Executing;
            }
        }
        #endregion

        #region ActionStatus getupFromBackOld(int counter, FallDirection fallOn )
        /// <summary>
        /// Table-driven getup: at counter 2 it raises both shoulders to -1.5 radians, but only when
        /// fallOn is Left or Right. At counter 10 it applies initGetupAgentPosture, and from 30 to
        /// 209 it replays one row of Data.dataGetupFromBack per step; 210 or more returns
        /// Completed. The checks at 2 and 10 use equality, so a caller that skips those exact
        /// values skips those commands.
        /// </summary>
        public ActionStatus getupFromBackOld(int counter, FallDirection fallOn)
        {
            int whm = 10;
            if (counter == 2)
            {
                if (fallOn == FallDirection.Left || fallOn == FallDirection.Right)
                {

                    HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-1.5), whm);
                    HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-1.5), whm);
                }
            }

            if (counter == 10)
            {

                initGetupAgentPosture();

            }

            if (counter >= 30 & counter < 210)
            {
                // Row index runs 0 to 179 for counters 30 to 209, so the table needs at least 180
                // rows and 20 columns, read as degrees. Columns 0-3 are left arm J1-J4, 4-7 right
                // arm, 8-13 left leg J1-J6 and 14-19 right leg. Every joint uses gain 1.5 * whm,
                // i.e. 15.
                int boom2 = counter - 30;

                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(Data.dataGetupFromBack[boom2, 0]), 1.5 * whm);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(Data.dataGetupFromBack[boom2, 1]), 1.5 * whm);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(Data.dataGetupFromBack[boom2, 2]), 1.5 * whm);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(Data.dataGetupFromBack[boom2, 3]), 1.5 * whm);


                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(Data.dataGetupFromBack[boom2, 4]), 1.5 * whm);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(Data.dataGetupFromBack[boom2, 5]), 1.5 * whm);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(Data.dataGetupFromBack[boom2, 6]), 1.5 * whm);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(Data.dataGetupFromBack[boom2, 7]), 1.5 * whm);

                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Data.dataGetupFromBack[boom2, 8]), 1.5 * whm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(Data.dataGetupFromBack[boom2, 9]), 1.5 * whm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Data.dataGetupFromBack[boom2, 10]), 1.5 * whm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Data.dataGetupFromBack[boom2, 11]), 1.5 * whm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Data.dataGetupFromBack[boom2, 12]), 1.5 * whm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(Data.dataGetupFromBack[boom2, 13]), 1.5 * whm);


                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Data.dataGetupFromBack[boom2, 14]), 1.5 * whm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(Data.dataGetupFromBack[boom2, 15]), 1.5 * whm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Data.dataGetupFromBack[boom2, 16]), 1.5 * whm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Data.dataGetupFromBack[boom2, 17]), 1.5 * whm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Data.dataGetupFromBack[boom2, 18]), 1.5 * whm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(Data.dataGetupFromBack[boom2, 19]), 1.5 * whm);


            }

            if (counter >= 210)
            {
                return ActionStatus.Completed;
            }
            else
            {
                return ActionStatus.Executing;
            }
        }
        #endregion

        #region FallDirection hasFallen(Vector3 acc)
        /// <summary>
        /// Checks run in a fixed order and the first match wins: Z above 5 means None, then Y at or
        /// below -3 is Belly, Y at or above 3 is Back, X at or below -3 is Right, X at or above 3
        /// is Left, else None. For example, (4, 5, 2) gives Back because Y is tested before X, and
        /// (4, 5, 6) gives None because Z is tested first.
        /// </summary>
        public FallDirection hasFallen(Vector3 acc)
        {

            FallDirection playerstatus = FallDirection.None;
            if (acc.Z > 5)
            {
                playerstatus = FallDirection.None;
            }

            else if (acc.Y <= -3)
            {
                playerstatus = FallDirection.Belly;
            }

            else if (acc.Y >= 3)
            {
                playerstatus = FallDirection.Back;
            }

            else if (acc.X <= -3)
            {
                playerstatus = FallDirection.Right;
            }

            else if (acc.X >= 3)
            {
                playerstatus = FallDirection.Left;
            }

            else
            {
                playerstatus = FallDirection.None;
            }


            return playerstatus;
        }
        #endregion

        #region ActionStatus Dive_Left(double counter, Vector3 BallPostion)
        /// <summary>
        /// Left dive in two phases keyed on counter. Up to 30 it drives the shoulders, left arm
        /// roll and both legs' roll and yaw, with gains 20 to 25 on the arms and left leg and 5 on
        /// the right leg. After 30 it holds the shoulder pitches and left arm roll and eases every
        /// other arm and leg hinge to zero with gain 5. Head hinges are never commanded.
        /// </summary>
        public ActionStatus Dive_Left(double counter, Vector3 BallPostion)
        {
            if (counter <= 30)
            {


                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-100), 20);//Right Arm pitch     
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(80), 20);  //Left Arm pitch

                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(20), 20); //Left Arm roll
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-25), 25);  //Left leg roll
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-25), 5); //Right leg roll

                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-45), 25);  //Left leg yaw
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-25), 5); //Right leg yaw



            }

            if (counter > 30)
            {


                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-100), 5);//Right Arm pitch     
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(80), 5);  //Left Arm pitch

                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(20), 5); //Left Arm roll
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), 5); //Right Arm roll
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), 5);  //Right Arm yaw

                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), 5);       //Right Arm elbow
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), 5);   //Left Arm yaw

                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), 5);   //Left Arm elbow

                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), 5); // left leg pitch
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 5); // Left roll

                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 5); //left leg pitch
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 5); //left leg knee

                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 5); //left leg ankle

                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 5);//left leg yaw

                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), 5); // right leg pitch
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 5); // right leg roll

                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 5); //right leg pitch
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 5); //right leg knee

                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 5); //right leg ankle

                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 5);//right leg yaw

            }

            // From counter 151 the left shoulder is sent to -120 degrees at gain 25; this follows
            // the 80 degree command of the block above in the same call.
            if (counter > 150)
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-120), 25);

            // Ends early once counter passes 200 and localizer.Position is more than 1 from
            // BallPostion in Euclidean distance. For example, at counter 250 a distance of 1.5
            // gives Completed, while 0.8 keeps Executing until the 850 cap.
            if (counter > 200 && Utility.getEuclideanDistance(localizer.Position, BallPostion) > 1)
            {
                return ActionStatus.Completed;
            }

            if (counter >= 850)
            {
                return ActionStatus.Completed;
            }
            else
            {
                return ActionStatus.Executing;
            }






        }
        #endregion

        #region ActionStatus Dive_Right(double counter, Vector3 BallPostion)
        /// <summary>
        /// Right-side counterpart of Dive_Left: shoulders at 100 (right) and -100 (left), right arm
        /// roll -25 held through both phases, leg roll 25 on both legs, and leg yaw 25 (left) and
        /// 45 (right). The first phase uses gain 15 for the left leg and 5 for the right, against
        /// 25 and 5 in Dive_Left. From counter 151 the right shoulder goes to -120 at gain 25, and
        /// completion follows the same distance and 850 rules.
        /// </summary>
        public ActionStatus Dive_Right(double counter, Vector3 BallPostion)
        {
            if (counter <= 30)
            {
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(100), 20); //Right arm pitch
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-100), 20); //Left arm pitch
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-25), 20); // Right Arm roll

                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(25), 15); //left leg roll
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(25), 5); //right leg roll
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(25), 15); //left leg yaw
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(45), 5);                //right leg yaw


            }
            if (counter > 30)
            {
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(100), 5); //Right arm pitch
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-100), 5); //Left arm pitch
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-25), 5); // Right Arm roll
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), 5); //Right Arm yaw

                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), 5); //Right Arm elbow
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), 5); // Left Arm roll
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), 5); //Left Arm yaw
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), 5); //Left Arm elbow

                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), 5); // left leg pitch
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 5); // Left roll
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 5); //left leg pitch
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 5); //left leg knee
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 5); //left leg ankle
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 5);//left leg yaw

                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), 5); // right leg pitch
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 5); // right leg roll
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 5); //right leg pitch
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 5); //right leg knee
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 5); //right leg ankle
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 5);//right leg yaw

            }

            if (counter > 150)
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-120), 25);

            if (counter > 200 && Utility.getEuclideanDistance(localizer.Position, BallPostion) > 1)
            {
                return ActionStatus.Completed;
            }



            if (counter >= 850)
            {
                return ActionStatus.Completed;
            }
            else
            {
                return ActionStatus.Executing;
            }






        }
        #endregion

        /// <summary>
        /// Fixed per-action value: 5 for WalkTo and the three turns, 15 for WalkToFast, 20 for
        /// BackWalk, and 10 for either side walk and for TurnTowardsBall. Every other action,
        /// TurnTowardsBall2 included, gets -1, which a caller has to read as no entry.
        /// </summary>
        public int getWarmUpTime(PlayerAction action)
        {

            if (action == PlayerAction.WalkTo)
            {
                return 5;
            }
            else if (action == PlayerAction.WalkToFast)
            {

                return 15;
            }

            else if (action == PlayerAction.BackWalk)
            {
                return 20;
            }

            else if (action == PlayerAction.SideWalkLeft || action == PlayerAction.SideWalkRight)
            {
                return 10;
            }

            else if (action == PlayerAction.Turn || action == PlayerAction.SmallTurn || action == PlayerAction.SmallTurnBP)
            {
                return 5;
            }

            else if (action == PlayerAction.TurnTowardsBall)
            {
                return 10;
            }


            else
            {
                return -1;
            }


        }

        /// <summary>
        /// Covers the same actions as getWarmUpTime: 100 for WalkTo and BackWalk, 300 for
        /// WalkToFast, 50 for the side walks, the three turns and TurnTowardsBall, and -1 for
        /// anything else.
        /// </summary>
        public int getSlowDownTime(PlayerAction action)
        {

            if (action == PlayerAction.WalkTo)
            {
                return 100;
            }
            else if (action == PlayerAction.WalkToFast)
            {
                return 300;
            }
            else if (action == PlayerAction.BackWalk)
            {
                return 100;
            }
            else if (action == PlayerAction.SideWalkLeft || action == PlayerAction.SideWalkRight)
            {
                return 50;
            }
            else if (action == PlayerAction.Turn || action == PlayerAction.SmallTurn || action == PlayerAction.SmallTurnBP)
            {
                return 50;
            }
            else if (action == PlayerAction.TurnTowardsBall)
            {
                return 50;
            }

            else
            {
                return -1;
            }


        }


        /// <summary>
        /// Compares the squared distance in the X-Y plane with 0.04 squared (0.0016), ignoring Z
        /// and needing no square root, using a strict less-than. A ball at (1.03, 2) and an agent
        /// at (1, 2) give 0.0009, so true; a gap of exactly 0.04 gives 0.0016, so false.
        /// </summary>
        public bool inTurnCircle(Vector3 ball, Vector3 agent)
        {
            double ballX = ball.X;
            double ballY = ball.Y;
            double agentX = agent.X;
            double agentY = agent.Y;
            double turn_circle = 0.04;
            if (Math.Pow(ballX - agentX, 2) + Math.Pow(ballY - agentY, 2) < Math.Pow(turn_circle, 2))
            {
                return true;
            }
            return false;
        }
    }
}
