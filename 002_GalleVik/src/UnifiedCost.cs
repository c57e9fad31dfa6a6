using System;
using System.Collections.Generic;
using System.Linq;
using TinMan;

namespace GalleVik
{
    /// <summary>
    /// This class computes the cost for each attacker in the game.
    /// </summary>
    class UnifiedCost
    {
        #region Constants
        // Unseen player cost.
        const double NOT_SEEN_COST = 50;

        // Minimum upper limit for goalie in x.
        const double GOALIE_UPPER_LIMIT = -8.0;

        // Defined x coordinate for defenders
        const double DEFENDER_LOWER_LIMIT = -10.5;
        const double DEFENDER_UPPER_LIMIT = -6.5;

        // Defined x coordinate for midfielders
        const double MIDFIELDER_LOWER_LIMIT = -6.5;
        const double MIDFIELDER_UPPER_LIMIT = 6.5;

        // Defined x coordinate forwards
        const double FORWARD_LOWER_LIMIT = -2;
        #endregion

        #region Member variables

        //To find out which one is closer to ball
        private List<double> distanceFromBall;

        //To find the Angle at which the player is oriented to ball
        private List<double> angleToBall;

        //Costs that indicate whether a player is available for playing
        private List<double> stateCost;

        //Cost telling if player's path to ball is blocked or not
        private List<double> pathBlockedCost;

        //If player is in bounds or not
        private List<double> boundedRegionCost;

        //Normalized distance from ball
        private List<double> normalizedDistance;

        //Normalized angle from ball
        private List<double> normalizedAngle;
        
        private List<double> roleMatchingCost;
        
        private List<double> ballBehindCost;
        
        private List<double> playerNoCost;

        private Player player;
        private int playerIndex,playerIndex2;
        /// <summary>
        /// Lists are indexed by squad number, so slot 0 is unused and the size is one more than the
        /// number of players.
        /// </summary>
        private int MAX_PLAYERS=WorldModel.noofPlayers+1;     //One extra for first Player which will be 0

        private double playerMinimalCost = 1000;
        private double playerMinimalCost2 = 1000;
        #endregion

        #region Member Properties
        public List<double> PlayerCost
        {
            get
            {
                List<double> playerCost = new List<double>(MAX_PLAYERS);
                // Slot 0 gets 5000 so the unused index can never hold the minimum.
                playerCost.Add(5000);
                for (int i = 1; i < MAX_PLAYERS; i++)
                {
                    // Angle is weighted 1.6 times distance. Example: state 0, role 0, behind 0,
                    // normalized distance 0.5 and angle 0.25 give 0.5 + 0.4 = 0.9.
                    playerCost.Add(stateCost[i] + roleMatchingCost[i] + ballBehindCost[i] + normalizedDistance[i] + 1.6 * normalizedAngle[i]);
                }

                return playerCost;
            }
        }
        
        public List<double> DistanceFromBall
        {
            get { return distanceFromBall; }
        }

        public List<double> AngleToBall
        {
            get { return angleToBall; }
        }

        public List<double> StateCost
        {
            get { return stateCost; }
        }

        public List<double> PathBlockedCost
        {
            get { return pathBlockedCost; }
        }

        public List<double> BoundedRegionCost
        {
            get { return boundedRegionCost; }
        }

        public List<double> NormalizedDistance
        {
            get { return normalizedDistance; }
        }

        public List<double> NormalizedAngle
        {
            get { return normalizedAngle; }
        }
        public List<double> RoleMatchingCost
        {
            get { return roleMatchingCost; }
        }
        public List<double> BallBehindCost
        {
            get { return ballBehindCost; }
        }
        public int PlayerWithMinimalCost
        {
            get 
            {
                // Reading the property recomputes every cost. Value throws
                // InvalidOperationException when the ball position is null.
                ComputeCost(player.ballpos.Value);
                // A player whose state cost is NOT_SEEN_COST already has a cost of at least 50, so
                // this filter drops every unseen player.
                var playersAvailable = PlayerCost.Where(num => num < NOT_SEEN_COST);
                if (playersAvailable.Count() == 0)
                {
                    // 0 means no player is available.
                    return 0;
                }
                // IndexOf returns the first match, so on equal costs the lower squad number wins.
                return PlayerCost.IndexOf(playersAvailable.Min());
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="p">An instance of Player class</param>
        public UnifiedCost(Player p)
        {
            this.Initialize();

            this.player = p;
        }

       /// <summary>
       /// Computes the cost of all teammates from the current ball position
       /// and returns the number of the teammate with the smallest effective distance
       /// </summary>
       /// <param name="playerNo">The number of the player asking</param>
       /// <returns>The number of the player that should attack the ball</returns>
       public int PlayerWithMinimalCostFunction(Vector3 p1, int forRole, int playerNo, int myRole)
       {
           Vector3 ballPos;
           // Value throws InvalidOperationException when the ball position is unknown. The ball
           // position used here comes from the player; p1 is not used.
           ballPos = player.GetBallPosition().Value;
           // These fields persist between calls and must be reset, or an earlier minimum would
           // carry over into this call.
           this.playerIndex = 0;
           this.playerIndex2 = 0;
           this.playerMinimalCost = 1000;
           this.playerMinimalCost2 = 1000;
           this.ComputeCost5(ballPos, forRole, playerNo, myRole);
           List<double> distC = new List<double>(MAX_PLAYERS);
           distC.Add(5000);
           for (int i = 1; i < MAX_PLAYERS; i++)
           {
               distC.Add(distanceFromBall[i]);
           }
           // The comparison is strict, so on equal distances the lower squad number is kept. If
           // every distance is 1000 or more, index 0 is returned.
           for (int i = 1; i < MAX_PLAYERS; i++)
           {
               if (distC[i] < playerMinimalCost)
               {
                   playerIndex = i;
                   playerMinimalCost = distC[i];
               }
           }
           for (int i = 0; i < distC.Count(); i++)
           {
               Console.WriteLine(i + " " + distC[i]);
           }
           Console.WriteLine("Me:{0} Attacker:{1} minimal cost:{2} My Cost:{3}", playerNo, playerIndex, playerMinimalCost, distC[playerNo]);
           // Stores this player's own adjusted distance and normalized values on the player,
           // indexed by its own number.
           player.cost = distC[player.playerNo];
           player.angleCost = normalizedAngle[player.playerNo];
           player.distCost = normalizedDistance[player.playerNo];
           return playerIndex;
       }
        /// <summary>
        /// Initializes the lists and sets them to 0.
        /// </summary>
        private void Initialize()
        {
            this.distanceFromBall = new List<double>(MAX_PLAYERS);
            this.angleToBall = new List<double>(MAX_PLAYERS);
            this.stateCost = new List<double>(MAX_PLAYERS);
            this.pathBlockedCost = new List<double>(MAX_PLAYERS);
            this.boundedRegionCost = new List<double>(MAX_PLAYERS);
            this.normalizedDistance = new List<double>(MAX_PLAYERS);
            this.normalizedAngle = new List<double>(MAX_PLAYERS);
            this.roleMatchingCost = new List<double>(MAX_PLAYERS);
            this.ballBehindCost = new List<double>(MAX_PLAYERS);
            this.playerNoCost = new List<double>(MAX_PLAYERS);
            for (int i = 0; i < MAX_PLAYERS; i++)
            {
                this.distanceFromBall.Add(0.0);
                this.angleToBall.Add(0.0);
                this.stateCost.Add(0.0);
                this.pathBlockedCost.Add(0.0);
                this.boundedRegionCost.Add(0.0);
                this.normalizedDistance.Add(0.0);
                this.normalizedAngle.Add(0.0);
                this.roleMatchingCost.Add(0.0);
                this.ballBehindCost.Add(0.0);
                this.playerNoCost.Add(0.0);
            }
        }

        /// <summary>
        /// Computes the effective distance of every teammate to the reference point.
        /// The distance is adjusted for the kick-off state, the main attacker, the side
        /// of the field the ball is on, the orientation of the player and the ball being behind the player
        /// </summary>
        /// <param name="p1">The reference point (ball position)</param>
        private void ComputeCost5(Vector3 p1, int forRole, int playerNo, int myRole)
        {
            try
            {
                // Role matching cost is cleared on every call and is not set again in this method.
                for (int i = 0; i < MAX_PLAYERS; i++)
                {
                    this.roleMatchingCost[i] = 0;
                }
                // Starts at 1 because slot 0 is unused. Every teammate is scored, whether or not
                // it was seen.
                for (int j = 1; j < MAX_PLAYERS; j++)
                {
                    PlayerSeen ps = player.teammates[j];
                    distanceFromBall[j] = Utility.getEuclideanDistance(ps.pos, p1);
                    angleToBall[j] = player.worldModel.getRadianstoMove(ps.pos, p1, ps.orientation);
                    if (ps.state == (int)PlayerState.Failure)
                    //a player in state Failure (getting up) that is not right at the ball is pushed back
                    {

                        // Such a player, more than 0.5 from the ball, or still inside
                        // the own area near the centre line Y, is pushed back by 5.
                        if (distanceFromBall[j] > 0.5 || (ps.pos.X<WorldModel.ownDX && Math.Abs(ps.pos.Y)<2))
                        {
                            distanceFromBall[j] += 5;
                        }
                    }

                    //if my goalie is seen it is definitely not the attacker
                    if (j == 1 && p1.X > WorldModel.ownDX)
                    {
                        // Once the ball is past ownDX, squad number 1 gets +50 and stays out of
                        // the running.
                        distanceFromBall[j] += NOT_SEEN_COST;
                    }

                    //if player is the main attacker whose id was sent by the center attacking midfielder, give it a higher preference
                    if (j == player.formation.mainAttacker)
                    {
                        // The main attacker gets a bonus of 1.0 when the ball is beyond a third of
                        // fieldXmin, and 0.5 otherwise.
                        if (p1.X > WorldModel.fieldXmin / 3)
                        {
                            distanceFromBall[j] -= 1.0;
                        }
                        else
                        {
                            distanceFromBall[j] -= 0.5;
                        }
                    }

                    //if my side of field is clear, and player is going towards ball, then give higher preference
                    if (p1.X < WorldModel.ownDX + 0.5)
                    {
                        // Near the own goal with the ball outside the ±1.05 band in Y, a player
                        // further than the ball from the near goal-post line gets +1.
                        if (p1.Y > 1.05)
                        {
                            double dist1 = Utility.getEuclideanDistance(p1, new Vector3(WorldModel.goal.X, 1.05, 0));
                            double dist2 = Utility.getEuclideanDistance(ps.pos, new Vector3(WorldModel.goal.X, 1.05, 0));
                            if (dist1 < dist2)
                            {
                                distanceFromBall[j] += 1;
                            }
                        }
                        if (p1.Y < -1.05)
                        {
                            double dist1 = Utility.getEuclideanDistance(p1, new Vector3(WorldModel.goal.X, -1.05, 0));
                            double dist2 = Utility.getEuclideanDistance(ps.pos, new Vector3(WorldModel.goal.X, -1.05, 0));
                            if (dist1 < dist2)
                            {
                                distanceFromBall[j] += 1;
                            }
                        }
                    }

                    // Near the opponent goal, the player gets +1 only when the ball is more than
                    // 0.5 further from the post point than the player is.
                    if (p1.X > WorldModel.OppDX - 0.5)
                    {
                        if (p1.Y > 1.05)
                        {
                            double dist1 = Utility.getEuclideanDistance(p1, new Vector3(WorldModel.opponentGoal.X, 1.05, 0));
                            double dist2 = Utility.getEuclideanDistance(ps.pos, new Vector3(WorldModel.opponentGoal.X, 1.05, 0));
                            if (dist1 - dist2 > 0.5)
                            {
                                distanceFromBall[j] += 1;
                            }
                        }
                        if (p1.Y < -1.05)
                        {
                            double dist1 = Utility.getEuclideanDistance(p1, new Vector3(WorldModel.opponentGoal.X, -1.05, 0));
                            double dist2 = Utility.getEuclideanDistance(ps.pos, new Vector3(WorldModel.opponentGoal.X, -1.05, 0));
                            if (dist1 - dist2 > 0.5)
                            {
                                distanceFromBall[j] += 1;
                            }
                        }
                    }

                    //If the orientation of the player is towards the ball, it is likely that the player is the attacker 

                    double temp1 = Utility.getEuclideanDistance(ps.pos, p1);
                    // This projects a point as far ahead along the player's heading as the ball is
                    // away. Example: player at (0,0) facing 0 rad, ball at (0,2): the point is
                    // (2,0), about 2.83 from the ball, which is more than 2, so +0.5 for facing
                    // away.
                    double ndx = ps.pos.X + temp1 * Math.Cos(ps.orientation);
                    double ndy = ps.pos.Y + temp1 * Math.Sin(ps.orientation);
                    double newDist = Utility.getEuclideanDistance(new Vector3(ndx, ndy, 0), p1);
                    if (newDist > temp1)
                    {
                        distanceFromBall[j] += 0.5;
                    }
                    // A player more than 0.2 ahead of the ball in X, with the ball outside the own
                    // area, is behind the play and gets +1.5.
                    if (ps.pos.X - p1.X > 0.2 && p1.X > WorldModel.ownDX+0.5)
                    {
                        distanceFromBall[j] += 1.5;
                    }
                }

                for (int i = 1; i < MAX_PLAYERS; i++)
                {
                    // Fixed scale: an adjusted distance of 4.5 gives 1.5. Adjusted distances can
                    // be negative after the main attacker bonus.
                    normalizedDistance[i] = distanceFromBall[i] / 3.0;
                    // Radians divided by π, so a turn of π rad maps to 1.
                    normalizedAngle[i] = angleToBall[i] / Math.PI;
                }
            }
            catch (Exception e)
            {
                // An exception leaves the lists partly updated; the values already written are
                // still used by the caller.
                Console.WriteLine("Player Error: " + e.Message + " Source : " + e.Source + " All is because: " + e.ToString());
            }
        }

        /// <summary>
        /// Computes the cost for all the players (using normalized distance and angle).
        /// </summary>
        /// <param name="p1">The reference point that needs to computed for cost (ball position).</param>
        private void ComputeCost(Vector3 p1)
        {
            //Playing strategies created depending on player positions.
            for (int j = 0; j < MAX_PLAYERS; j++)
            {
                // This loop starts at 0, so slot 0 is read from teammates as well.
                PlayerSeen ps = player.teammates[j];

                // For an unseen player only the state cost is set; its distance, angle and region
                // costs keep their previous values.
                if (ps.lastSeen == -1)
                {
                    stateCost[j] = NOT_SEEN_COST;
                    continue;
                }

                distanceFromBall[j] = Utility.getEuclideanDistance(ps.pos, p1);
                angleToBall[j] = player.worldModel.getRadianstoMove(ps.pos, p1, ps.orientation);

                //A player in state Failure (getting up) is unlikely to take the kick
                if (ps.state == (int)PlayerState.Failure)
                {
                    // A player in state Failure is given a state cost of 5, added to its total
                    // cost.
                    stateCost[j] = 5;
                }
                else
                {
                    stateCost[j] = 0.0;
                }

                //Path blocking by other players is not considered
                pathBlockedCost[j] = 0;

               
                if (j == 1)
                {
                    if (ps.pos.X <= GOALIE_UPPER_LIMIT)
                    {
                        boundedRegionCost[j] = 0;
                    }
                    else
                    {
                        // The goalie is penalized at 3 per unit beyond -8 in X. Example: at X = -6
                        // the cost is 6.
                        boundedRegionCost[j] = 3.0 * Math.Abs(ps.pos.X - GOALIE_UPPER_LIMIT);
                    }
                }
                else if (j >= 2 && j < 5)
                {
                    if (ps.pos.X >= DEFENDER_LOWER_LIMIT && ps.pos.X <= DEFENDER_UPPER_LIMIT)
                    {
                        boundedRegionCost[j] = 0;
                    }
                    else if (ps.pos.X < DEFENDER_LOWER_LIMIT)
                    {
                        boundedRegionCost[j] = 2.0 * Math.Abs(DEFENDER_LOWER_LIMIT - ps.pos.X);
                    }
                    else
                    {
                        boundedRegionCost[j] = 2.0 * Math.Abs(ps.pos.X - DEFENDER_UPPER_LIMIT);
                    }
                }
                else
                {
                    // All other numbers use only the forward lower limit -2, with 1.5 per unit
                    // behind it.
                    if (ps.pos.X >= FORWARD_LOWER_LIMIT)
                    {
                        boundedRegionCost[j] = 0;
                    }
                    else
                    {
                        boundedRegionCost[j] = 1.5 * Math.Abs(FORWARD_LOWER_LIMIT - ps.pos.X);
                    }
                }

            }

            for (int i = 0; i < MAX_PLAYERS; i++)
            {
                // Scaled by the largest value. A maximum of 0 is replaced by 1000 or π to avoid
                // dividing by zero. Max is read again on each pass, but the loop does not change
                // the lists.
                normalizedDistance[i] = distanceFromBall[i] / (distanceFromBall.Max() != 0.0 ? distanceFromBall.Max() : 1000);
                normalizedAngle[i] = angleToBall[i] / (angleToBall.Max() != 0.0 ? angleToBall.Max() : Math.PI);
            }
        }

    }
    
}
