namespace GalleVik
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Computes the cost of each player for going to the ball.
    /// </summary>
    internal class UnifiedCost
    {
        /// <summary>
        /// The cost assigned to a player that has not been seen.
        /// </summary>
        private const double NOT_SEEN_COST = 50;
        /// <summary>
        /// The limits below are x coordinates in field units. Our half is negative x, as the other
        /// checks against our own goal suggest.
        /// </summary>
        private const double GOALIE_UPPER_LIMIT = -8.0;
        private const double DEFENDER_LOWER_LIMIT = -10.5;
        private const double DEFENDER_UPPER_LIMIT = -6.5;
        private const double MIDFIELDER_LOWER_LIMIT = -6.5;
        private const double MIDFIELDER_UPPER_LIMIT = 6.5;
        private const double FORWARD_LOWER_LIMIT = -2.0;

        /// <summary>
        /// The distance of each player from the ball.
        /// </summary>
        private List<double> distanceFromBall;

        /// <summary>
        /// The angle of each player from the ball.
        /// </summary>
        private List<double> angleToBall;

        /// <summary>
        /// The cost of state of each player.
        /// </summary>
        private List<double> stateCost;

        /// <summary>
        /// The cost based on whether the player is not in a good position or not.
        /// </summary>
        private List<double> pathBlockedCost;

        /// <summary>
        /// The cost based on whether the player is in the bounded region or not.
        /// </summary>
        private List<double> boundedRegionCost;

        /// <summary>
        /// The normalized distance of a player from the ball
        /// </summary>
        private List<double> normalizedDistance;

        /// <summary>
        /// The normalized angle of a player from the ball
        /// </summary>
        private List<double> normalizedAngle;

        /// <summary>
        /// The cost based on the role matching.
        /// </summary>
        private List<double> roleMatchingCost;

        /// <summary>
        /// The cost based on whether the player p lies behind the ball.
        /// </summary>
        private List<double> ballBehindCost;

        /// <summary>
        /// The cost based on the player number.
        /// </summary>
        private List<double> playerNoCost;

        /// <summary>
        /// Gets the cost of each player.
        /// </summary>
        public List<double> PlayerCost
        {
            get
            {
                // Index 0 gets the filler value 5000 so that it can never be the minimum. Players
                // are indexed from 1.
                List<double> result = new List<double>(MAX_PLAYERS);
                result.Add(5000);
                for (int i = 1; i < MAX_PLAYERS; i++)
                {
                    // Angle is weighted 1.6 times distance. For example, normalized distance 0.5
                    // and angle 0.25 give 0.5 + 0.4 = 0.9 before the other terms.
                    result.Add(stateCost[i] + roleMatchingCost[i] + ballBehindCost[i] + normalizedDistance[i] + 1.6 * normalizedAngle[i]);
                }

                return result;
            }
        }

        /// <summary>
        /// Gets the distance from ball for all players.
        /// </summary>
        public List<double> DistanceFromBall { get { return distanceFromBall; } }

        /// <summary>
        /// Gets the angle to the ball for all players.
        /// </summary>
        public List<double> AngleToBall { get { return angleToBall; } }

        /// <summary>
        /// Gets the state cost for all players.
        /// </summary>
        public List<double> StateCost { get { return stateCost; } }

        /// <summary>
        /// Gets the cost based on whether the player is obstructed by an opponent or not for all players.
        /// </summary>
        public List<double> PathBlockedCost { get { return pathBlockedCost; } }

        /// <summary>
        /// Gets the cost based on whether the player is out of the region or not for all players.
        /// </summary>
        public List<double> BoundedRegionCost { get { return boundedRegionCost; } }

        /// <summary>
        /// Gets the normalized distance for all players.
        /// </summary>
        public List<double> NormalizedDistance { get { return normalizedDistance; } }

        /// <summary>
        /// Gets the normalized angle for all players.
        /// </summary>
        public List<double> NormalizedAngle { get { return normalizedAngle; } }

        /// <summary>
        /// Gets the role matching cost for all players.
        /// </summary>
        public List<double> RoleMatchingCost { get { return roleMatchingCost; } }

        /// <summary>
        /// Gets whether the player is behind the ball in x-axis in its half of the field.
        /// </summary>
        public List<double> BallBehindCost { get { return ballBehindCost; } }

        /// <summary>
        /// Gets the player with the minimal cost and it's number.
        /// </summary>
        public int PlayerWithMinimalCost
        {
            get
            {
                // Throws if the ball position has no value, because Value is read directly.
                ComputeCost(player.ballpos.Value);

                // Players costing NOT_SEEN_COST or more are dropped. If none remain, 0 is returned
                // and means that no player was chosen.
                var nonInfinitePlayers = from num in PlayerCost
                                         where num < UnifiedCost.NOT_SEEN_COST
                                         select num;

                if (nonInfinitePlayers.Count() == 0)
                {
                    return 0;
                }

                // IndexOf returns the first index with that cost, so ties go to the lower player
                // number.
                return PlayerCost.IndexOf(nonInfinitePlayers.Min());
            }
        }

        /// <summary>
        /// The number of players plus one, as players are indexed from 1.
        /// </summary>
        private int MAX_PLAYERS = WorldModel.noofPlayers + 1;

        /// <summary>
        /// The minimal cost of the player to be verified with all the players' cost.
        /// </summary>
        private double playerMinimalCost = 1000; // some high value

        /// <summary>
        /// The index of player with minimal cost.
        /// </summary>
        private int playerIndex;

        /// <summary>
        /// The player with whom the player role is associated.
        /// </summary>
        private Player player;

        /// <summary>
        /// Initializes a new instance of the <see cref="UnifiedCost"/> class.
        /// </summary>
        public UnifiedCost(Player p)
        {
            // Every list is filled with MAX_PLAYERS zeros so that code can write by index. Without
            // this, index assignment would throw.
            this.Initialize();
            this.player = p;
        }

        /// <summary>
        /// Gets the player with the minimal cost and its number based on the role.
        /// </summary>
        /// <param name="p1">The ball position.</param>
        /// <param name="forRole">The role to be associated.</param>
        /// <param name="playerNo">goalie no.</param>
        /// <param name="myRole">My Role.</param>
        /// <returns>The player with the minimal cost.</returns>
        public int PlayerWithMinimalCostFunction(TinMan.Vector3 p1, int forRole, int playerNo, int myRole)
        {
            // Throws if the player currently has no ball estimate. The p1 argument is not used;
            // the position is taken from the player instead.
            TinMan.Vector3 ballPosition;
            TinMan.Vector3? seenBallPosition = player.GetBallPosition();
            ballPosition = seenBallPosition.Value;

            // These are reset on every call so that a minimum from an earlier call cannot carry
            // over.
            this.playerIndex = 0;
            this.playerMinimalCost = 1000;
            this.ComputeCost5(ballPosition, forRole, playerNo, myRole);

            var race = from num in this.PlayerCost
                        select num;

            // The winner is chosen only from the adjusted distanceFromBall, index 0 excepted.
            // Role, behind-ball and angle terms in PlayerCost do not affect it.
            List<double> _playerCost = new List<double>(MAX_PLAYERS);
            _playerCost.Add(5000);
            for (int i = 1; i < MAX_PLAYERS; i++)
            {
                _playerCost.Add(distanceFromBall[i]);
            }
            for (int i = 1; i < MAX_PLAYERS; i++)
            {
                // A strict comparison keeps the lowest-numbered player on ties. If every adjusted
                // distance is 1000 or more, 0 is returned.
                if (_playerCost[i] < this.playerMinimalCost)
                {
                    this.playerIndex = i;
                    this.playerMinimalCost = _playerCost[i];
                }
            }
            
            // This player's own values are stored back for use elsewhere.
            player.cost = _playerCost[player.playerNo];
            player.angleCost = normalizedAngle[player.playerNo];
            player.distCost = normalizedDistance[player.playerNo];

            return playerIndex;
        }

        /// <summary>
        /// Initializes this instance.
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
                this.distanceFromBall.Add(0);
                this.angleToBall.Add(0);
                this.stateCost.Add(0);
                this.pathBlockedCost.Add(0);
                this.boundedRegionCost.Add(0);
                this.normalizedDistance.Add(0);
                this.normalizedAngle.Add(0);
                this.roleMatchingCost.Add(0);
                this.ballBehindCost.Add(0);
                this.playerNoCost.Add(0);
            }
        }

        /// <summary>
        /// Each teammate's distance is adjusted with penalties and bonuses, so the final value is a
        /// cost and not a true distance. Exceptions are logged and swallowed, and the lists may be
        /// left partly updated.
        /// </summary>
        private void ComputeCost5(TinMan.Vector3 p1, int forRole, int playerNo, int myRole)
        {
            try
            {
                int i;
                for (i = 0; i < MAX_PLAYERS; i++)
                {
                    roleMatchingCost[i] = 0;
                }

                for (i = 1; i < MAX_PLAYERS; i++)
                {
                    PlayerSeen p = player.teammates[i];
                    distanceFromBall[i] = Utility.getEuclideanDistance(p.pos, p1);
                    angleToBall[i] = player.worldModel.getRadianstoMove(p.pos, p1, p.orientation);

                    // State 1 adds 5 unless the player is within 0.5 of the ball and outside the
                    // box near our goal.
                    if (p.state == 1)
                    {
                        if (distanceFromBall[i] > 0.5 || (p.pos.X < WorldModel.ownDX && Math.Abs(p.pos.Y) < 2))
                        {
                            distanceFromBall[i] += 5;
                        }
                    }
                    // Player 1 gets +50 whenever the ball is beyond x = -12 or more than 3 from
                    // the centre line. In practice the goalie only goes for a ball close in front
                    // of its goal.
                    if (i == 1)
                    {
                        if (p1.X > -12 || Math.Abs(p1.Y) > 3)
                        {
                            distanceFromBall[i] += 50;
                        }
                    }

                    // favour the main attacker
                    if (i == player.formation.mainAttacker)
                    {
                        // Both branches apply the same 0.5 bonus, so the field-third test has no
                        // effect at present.
                        if (p1.X > WorldModel.fieldXmin / 3)
                        {
                            distanceFromBall[i] -= 0.5;
                        }
                        else
                        {
                            distanceFromBall[i] -= 0.5;
                        }
                    }

                    // when ball is in our half of the field
                    if (p1.X < WorldModel.ownDX+3)
                    {
                        // On a wing in our half, a player who is farther than the ball from the
                        // near goal post point gets +1.
                        if (p1.Y > 1.05)
                        {
                            double d1 = Utility.getEuclideanDistance(p1, 
                                new TinMan.Vector3(WorldModel.goal.X, 1.05, 0));
                            double d2 = Utility.getEuclideanDistance(p.pos,
                                new TinMan.Vector3(WorldModel.goal.X, 1.05, 0));
                            if (d1 < d2)
                            {
                                distanceFromBall[i] += 1;
                            }
                        }
                        if (p1.Y < -1.05)
                        {
                            double d1 = Utility.getEuclideanDistance(p1,
                                new TinMan.Vector3(WorldModel.goal.X, -1.05, 0));
                            double d2 = Utility.getEuclideanDistance(p.pos,
                                new TinMan.Vector3(WorldModel.goal.X, -1.05, 0));
                            if (d1 < d2)
                            {
                                distanceFromBall[i] += 1;
                            }
                        }
                    }

                    // when ball is in opponent half
                    if (p1.X > WorldModel.OppDX - 0.5)
                    {
                        if (p1.Y > 1.05)
                        {
                            double d1 = Utility.getEuclideanDistance(p1,
                                new TinMan.Vector3(WorldModel.opponentGoal.X, 1.05, 0));
                            double d2 = Utility.getEuclideanDistance(p.pos,
                                new TinMan.Vector3(WorldModel.opponentGoal.X, 1.05, 0));
                            // In the attacking half the penalty needs a 0.5 margin, so players
                            // about level with the ball are not penalised.
                            if (d1 - d2 > 0.5)
                            {
                                distanceFromBall[i] += 1;
                            }
                        }
                        if (p1.Y < -1.05)
                        {
                            double d1 = Utility.getEuclideanDistance(p1,
                                new TinMan.Vector3(WorldModel.opponentGoal.X, -1.05, 0));
                            double d2 = Utility.getEuclideanDistance(p.pos,
                                new TinMan.Vector3(WorldModel.opponentGoal.X, -1.05, 0));
                            if (d1 - d2 > 0.5)
                            {
                                distanceFromBall[i] += 1;
                            }
                        }
                    }


                    // check whether the player faces the ball:
                    // a point at the ball's distance along the player's orientation is compared with the ball
                    double r = Utility.getEuclideanDistance(p.pos, p1);
                    // A point is projected a distance r along the heading. If that point is more
                    // than r from the ball, the ball lies more than 60 degrees off the heading,
                    // and the player gets +0.5.
                    double dx = p.pos.X + r * Math.Cos(p.orientation);
                    double dy = p.pos.Y + r * Math.Sin(p.orientation);
                    double scal = Utility.getEuclideanDistance(new TinMan.Vector3(dx, dy, 0), p1);

                    if (scal > r)
                    {
                        distanceFromBall[i] += 0.5;
                    }

                    // A player more than 0.2 ahead of the ball in x gets +1.5, since it has to
                    // turn back to reach it.
                    if (p.pos.X - p1.X > 0.2)
                    {
                        distanceFromBall[i] += 1.5;
                    }

                    double angleToGoal = player.worldModel.getRadianstoMove(p.pos, p1, p.orientation);
                    double angleToGoal2 = player.worldModel.getRadianstoMove(p.pos, WorldModel.opponentGoal, p.orientation);
                }

                double normalDistance = -1;
                double normalAngle = -1;
                for (i = 1; i < MAX_PLAYERS; i++)
                {
                    if (distanceFromBall[i] > normalDistance)
                    {
                        normalDistance = distanceFromBall[i];
                    }
                    if (angleToBall[i] > normalAngle)
                    {
                        normalAngle = angleToBall[i];
                    }
                }
                // These are fixed divisors, distance over 3 and angle over pi, and the computed
                // maxima are not used. For example, 1.5 becomes 0.5.
                for (i = 1; i < MAX_PLAYERS; i++)
                {
                    normalizedDistance[i] = distanceFromBall[i] / 3;
                    normalizedAngle[i] = angleToBall[i] / Math.PI;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Player Error: " + e.Message + " Source : " + e.Source + " All is because: " + e.ToString());
            }
            
        }

        private void ComputeCost3(TinMan.Vector3 p1, int forRole, int playerNo, int myRole, List<int> rolesList)
        {
            try
            {
                // The role, behind-ball, state and number terms are cleared for every index so
                // that no value from an earlier call survives.
                for (int i = 0; i < WorldModel.noofPlayers + 1; i++)
                {
                    roleMatchingCost[i] = 0;
                    ballBehindCost[i] = 0;
                    stateCost[i] = 0;
                    playerNoCost[i] = 0;
                }

                for (int i = 1; i < WorldModel.noofPlayers + 1; i++)
                {
                    PlayerSeen p = player.teammates[i];
                    distanceFromBall[i] = Utility.getEuclideanDistance(p.pos, p1);
                    angleToBall[i] = player.worldModel.getRadianstoMove(p.pos, p1, p.orientation);

                    if (p.state == 1)
                    {
                        if ((distanceFromBall[i] > 0.9 || (p.pos.X < -8.7 && Math.Abs(p.pos.Y) < 2)))
                        {
                            stateCost[i] = 5;
                        }
                        else
                        {
                            stateCost[i] = 0;
                        }
                    }
                    else
                    {
                        stateCost[i] = 0;
                    }

                    // favour the main attacker
                    if (i == player.formation.mainAttacker)
                    {
                        // The main attacker gets -2 when it is within 1.0 of the ball, and
                        // otherwise -0.5.
                        if (Utility.getEuclideanDistance(p.pos, player.ballpos.Value) < 1.0) // if attacker is close enough
                        {
                            roleMatchingCost[i] = -2;
                        }
                        else
                        {
                            roleMatchingCost[i] = -0.5;
                        }
                    }
                    else
                    {
                        roleMatchingCost[i] = 0;
                    }

                    // Near our goal line and wide, "behind" is judged on y. Elsewhere it is judged
                    // on x.
                    if ((Math.Abs(p1.Y) > 2) && p1.X < -8.7) // if ball is near a goal or corner
                    {
                        if ((p.pos.Y - p1.Y > 0.1) && Utility.getEuclideanDistance(p.pos, p1) > 0.75)  // if player is behind the ball
                        {
                            ballBehindCost[i] = 3;
                        }
                        else
                        {
                            ballBehindCost[i] = 0;
                        }
                    }
                    else
                    {
                        if ((p.pos.X - p1.X > 0.1) && Math.Abs(p.pos.Y - p1.Y) < 2)
                        {
                            // The main attacker is spared the behind-ball penalty, except when the
                            // ball is deeper than x = -6.
                            if (i != player.formation.mainAttacker || player.ballpos.Value.X < -6)
                            {
                                ballBehindCost[i] = 3;
                            }
                            else
                            {
                                ballBehindCost[i] = 0;
                            }
                        }
                        else
                        {
                            ballBehindCost[i] = 0;
                        }
                    }

                    if (Utility.getEuclideanDistance(p.pos, p1) < 1.5 && p.pos.X - p1.X > 0.5 && p1.X > -7)
                    {
                        // Integer arithmetic: -2 * i / 10 truncates toward zero. For example, i =
                        // 4 gives -8 / 10 = 0 and i = 9 gives -1.
                        playerNoCost[i] = -2 * i / 10;
                    }
                }
                   
                double normalDistance = -1;
                double normalAngle = -1;

                for (int i = 1; i < WorldModel.noofPlayers + 1; i++)
                {
                    if (distanceFromBall[i] > normalDistance)
                    {
                        normalDistance = distanceFromBall[i];
                    }
                    if (angleToBall[i] > normalAngle)
                    {
                        normalAngle = angleToBall[i];
                    }
                }

                for (int i = 1; i < WorldModel.noofPlayers + 1; i++)
                {
                    normalizedDistance[i] = distanceFromBall[i] / 3;
                    normalizedAngle[i] = angleToBall[i] / Math.PI;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Player Error: " + e.Message + " Source : " + e.Source + " All is because: " + e.ToString());
            }
        }

        private void ComputeCost4(TinMan.Vector3 p1, int forRole, int playerNo, int myRole, List<int> rolesList)
        {
            try
            {
                int i;
                for (i = 0; i < MAX_PLAYERS; i++)
                {
                    roleMatchingCost[i] = 0;
                }
                
                for (i = 1; i < MAX_PLAYERS; i++)
                {
                    PlayerSeen p = player.teammates[i];
                    distanceFromBall[i] = Utility.getEuclideanDistance(p.pos, p1);
                    angleToBall[i] = player.worldModel.getRadianstoMove(p.pos, p1, p.orientation);

                    if (p.state == 1)
                    {
                        if ((distanceFromBall[i] > 0.65 || (p.pos.X < -8.7 && Math.Abs(p.pos.Y) < 2)))
                        {
                            distanceFromBall[i] = distanceFromBall[i] + 5;
                        }
                    }
                }

                // nums starts as an index map for the sort below. The sort reorders
                // distanceFromBall itself, so afterwards slot i no longer belongs to player i.
                int[] nums = new int[MAX_PLAYERS];
                for (i = 1; i < MAX_PLAYERS; i++)
                {
                    nums[i] = i;
                }

                int j, k;
                double temp;
                for (j = 1; j < MAX_PLAYERS - 1; j++)
                {
                    for (k = j; k < MAX_PLAYERS; k++)
                    {
                        if (distanceFromBall[j] > distanceFromBall[k])
                        {
                            temp = distanceFromBall[j];
                            distanceFromBall[j] = distanceFromBall[k];
                            distanceFromBall[k] = temp;

                            nums[j] = k;
                            nums[k] = j;
                        }
                    }
                }

                int first = nums[1];
                int second = nums[2];
                int third = nums[3];

                double normalDistance = -1;
                double normalAngle = -1;

                for (i = 1; i < MAX_PLAYERS; i++)
                {
                    if (distanceFromBall[i] > normalDistance)
                    {
                        normalDistance = distanceFromBall[i];
                    }
                    if (angleToBall[i] > normalAngle)
                    {
                        normalAngle = angleToBall[i];
                    }
                }

                for (i = 1; i < MAX_PLAYERS; i++)
                {
                    normalizedDistance[i] = distanceFromBall[i] / 3;
                    normalizedAngle[i] = angleToBall[i] / Math.PI;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Player Error: " + e.Message + " Source : " + e.Source + " All is because: " + e.ToString());
            }
        }

        /// <summary>
        /// Unlike the other methods, this one starts from index 0, so teammates must have an entry
        /// at 0 as well.
        /// </summary>
        private void ComputeCost(TinMan.Vector3 p1)
        {
            for (int i = 0; i < MAX_PLAYERS; i++)
            {
                PlayerSeen p = player.teammates[i];
                // An unseen player keeps its previous distance and angle values. Only stateCost is
                // set, to the excluding value.
                if (p.lastSeen == -1)
                {
                    stateCost[i] = NOT_SEEN_COST; // A useless high cost
                }
                else
                {
                    distanceFromBall[i] = Utility.getEuclideanDistance(p.pos, p1);
                    angleToBall[i] = player.worldModel.getRadianstoMove(p.pos, p1, p.orientation);

                    if (p.state == 1)
                    {
                        stateCost[i] = 5;
                    }
                    else
                    {
                        stateCost[i] = 0;
                    }

                    pathBlockedCost[i] = 0;

                    // Generating boundedRegionCost from the player's position
                    
                    if (i == 1)
                    {
                        // The goalie is penalised 3 per unit past x = -8. For example, x = -6
                        // gives 6.
                        if (p.pos.X <= GOALIE_UPPER_LIMIT)
                        {
                            boundedRegionCost[i] = 0;
                        }
                        else
                        {
                            boundedRegionCost[i] = 3 * Math.Abs(p.pos.X - GOALIE_UPPER_LIMIT);
                        }
                    }
                    else if (i >= 2 && i < 5)
                    {
                        if (p.pos.X >= DEFENDER_LOWER_LIMIT && p.pos.X <= DEFENDER_UPPER_LIMIT)
                        {
                            boundedRegionCost[i] = 0;
                        }
                        else if (p.pos.X < DEFENDER_LOWER_LIMIT)
                        {
                            boundedRegionCost[i] = 2 * Math.Abs(DEFENDER_LOWER_LIMIT - p.pos.X);
                        }
                        else
                        {
                            boundedRegionCost[i] = 2 * Math.Abs(p.pos.X - DEFENDER_UPPER_LIMIT);
                        }
                    }
                    else
                    {
                        if (p.pos.X >= FORWARD_LOWER_LIMIT)
                        {
                            boundedRegionCost[i] = 0;
                        }
                        else
                        {
                            // Forwards are penalised 1.5 per unit behind x = -2. For example, x =
                            // -4 gives 3.
                            boundedRegionCost[i] = 1.5 * Math.Abs(FORWARD_LOWER_LIMIT - p.pos.X);
                        }
                    }
                }
            }

            for (int i = 0; i < MAX_PLAYERS; i++)
            {
                // Values are scaled by the maximum over all indices. If the maximum is 0, dividing
                // by 1000 and by pi keeps the results at zero and avoids dividing by zero.
                normalizedDistance[i] = distanceFromBall[i] / (distanceFromBall.Max() != 0 ? distanceFromBall.Max() : 1000);
                normalizedAngle[i] = angleToBall[i] / (angleToBall.Max() != 0 ? angleToBall.Max() : Math.PI);
            }
        }
    }
}
