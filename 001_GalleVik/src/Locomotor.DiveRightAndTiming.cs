#region Using Directives

using System;
using TinMan;

#endregion Using Directives

namespace GalleVik
{
    partial class Locomotor
    {
        #region Gait Fields

        //12 parameters
        public static double[] parameter = { -188.658971085651, 0.0728137226285477 , 46.2274312163831,
            6.1782113316706,0.0162220443689588, 0.0602535788693266, 0.075850693210563,
            0.038080245961259, 5, 19.63195878, 11.3033475226981, -15 };
   
        #endregion Gait Fields

        /*Function to make the goalie dive to the right to save the ball
         * Arguments: Counter To keep track of how many times this function has been called,
         * BallPosition to calculate when the goalie should dive and when should it come back up
         */
        public ActionStatus Dive_Right(double counter, Vector3 BallPostion) 
        {
            // The scan covers opponent slots 1 through 11 and flags any opponent within 1.5 of the
            // keeper's localized position; only this flag can end the dive early at counter 200.
            bool playerInBox = false;
            for (int i = 1; i <= 11; i++)
            {
                PlayerSeen p = player.opponents[i];
                double dist = Utility.getEuclideanDistance(p.pos, localizer.Position);
                if (dist < 1.5)
                    playerInBox = true;
            }
            //Counter keeps track of how long this function has been called
            if (counter <= 30)
            {
                //Front Thrust
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(100), 20);
                //Side Thrust
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-100), 20);
                //Thighs (little forward and outward)
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-25), 20);
                // The two legs get different gains (15 versus 5), so the left thigh and ankle
                // reach their targets faster than the right during the first 30 calls.
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(25), 15);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(25), 5);
                //Ankles (Bent to create balance)
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(25), 15);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(45), 5);
            }
            // After 30 calls the whole body is driven back to zero with gain 5, so the get-up is
            // slower than the initial throw.
            if (counter > 30)
            {
                //Front Thrust
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(100), 5);
                //side thrust
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-100), 5);
                //thighs
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-25), 5);
                //arms up
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), 5);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), 5);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), 5);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), 5);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), 5);
                //body up
               
                    HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), 5);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 5);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 5);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 5);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 5);
                    HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 5);

                    HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), 5);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 5);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 5);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 5);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 5);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 5);
                
            }
            //Pull the arm of the goalie inwards so that the goalie doesnt block the goal
            if(counter > 150)
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-120), 25);

            // catch the ball only if there is no one attacking
            // after 200 counters, /localizer is not able to find it's direction
            if (counter > 200 && playerInBox == false)
                return ActionStatus.Completed ;
            
            // If an opponent stays inside 1.5, the action keeps executing until the counter
            // reaches 850, and completes from then on.
            if (counter < 850)
                return ActionStatus.Executing;
            return ActionStatus.Completed;

        }

        // get warmup time of an action
        public int getWarmUpTime(PlayerAction action)
        {
            // Warm-up frames per action; any action not listed returns -1, so callers must treat a
            // negative value as unknown.
            if (action == PlayerAction.WalkTo)
            {
                return 5; // 5 frames required to warm up this action
            }
            else if (action == PlayerAction.WalkToFast)
            {
                return 15;  // 15 frames required to warm up this action
            }
            else if (action == PlayerAction.BackWalk)
            {
                return 20; // 20 frames required to warm up this action
            }
            else if (action == PlayerAction.IK)
            {
                return 1; // 1 frame required to warm up this action
            }
            else if (action == PlayerAction.SideWalkLeft || action == PlayerAction.SideWalkRight)
                return 10;
            else if (action == PlayerAction.Turn || action == PlayerAction.SmallTurn || action == PlayerAction.SmallTurnBP)
                return 10;
            else if (action == PlayerAction.TurnTowardsBall)
                return 10;

            return -1; //Some default value
        }

        // get slowdown time of an action
        public int getSlowDownTime(PlayerAction action)
        {
            // Slow-down frames per action; as with warm-up, an unlisted action yields -1.
            if (action == PlayerAction.WalkTo)
            {
                return 100; // If you stop an executing 'walk to' action abruptly, then it will take an additional 100 frames to slow down 
            }
            else if (action == PlayerAction.WalkToFast)
            {
                return 300; // If you stop an executing 'walk to fast' action abruptly, then it will take an additional 300 frames to slow down 
            }
            else if (action == PlayerAction.BackWalk)
            {
                return 100; // If you stop an executing 'walk back' action abruptly, then it will take an additional 100 frames to slow down 
            }
            else if (action == PlayerAction.IK)
            {
                return 40; // If you stop an executing 'Inverse Kinematic' action abruptly, then it will take an additional 40 frames to slow down 
            }
            else if (action == PlayerAction.SideWalkLeft || action == PlayerAction.SideWalkRight)
                return 50;
            else if (action == PlayerAction.Turn || action == PlayerAction.SmallTurn || action == PlayerAction.SmallTurnBP)
                return 10;
            else if (action == PlayerAction.TurnTowardsBall)
                return 50;

            return -1; //Some default value
        }

        // checking if Nao is near a ball
        public bool inTurnCircle(Vector3 ball, Vector3 agent)
        {
            // Only X and Y are compared, so the height of the ball does not matter.
            double x1 = ball.X;
            double y1 = ball.Y;
            double x2 = agent.X;
            double y2 = agent.Y;
            double radius = 0.04;
            // Squared distances are compared to avoid a square root; with radius 0.04 the limit is
            // 0.0016, so a ball offset by (0.03, 0.03) gives 0.0018 and is outside.
            if( ((Math.Pow((x1-x2), 2))+(Math.Pow((y1-y2), 2))) < Math.Pow(radius, 2))
            {
                return true;
            }
            return false;
        }
    }
}
