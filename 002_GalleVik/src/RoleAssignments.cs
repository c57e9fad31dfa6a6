/*
 * Holds candidate role plans and scores them. Each Assignment pairs a player number with a role.
 * ComputeCost rates a plan by each player's distance to its role's target, plus a penalty when the
 * ball sits on that path. CompareAllocationsByCost orders plans for sorting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TinMan;

namespace GalleVik
{
    public class Assignment
    {
        public int playerID;
        public PlayerRole role;
        public Assignment(int p, PlayerRole r)
        {
            playerID = p;
            role = r;
        }
        public override String ToString()
        {
            return role.ToString() + " is Player # " + playerID.ToString();
        }
    }
    class RoleAssignments
    {
        public List<Assignment> assigns;
        public double cost;
        public RoleAssignments()
        {
            assigns = new List<Assignment>();
        }
        /// <summary>
        /// Deep copy: new Assignment objects, so role edits never reach the source; cost is not
        /// copied and stays 0 until ComputeCost runs.
        /// </summary>
        public RoleAssignments(RoleAssignments ra)
        {
            assigns = new List<Assignment>();
            for (int i = 0; i < ra.assigns.Count(); i++)
            {
                assigns.Add(new Assignment(ra.assigns[i].playerID,ra.assigns[i].role));
            }
        }

        /// <summary>
        /// True when the ball is within 1 unit of the player-to-target line and strictly between
        /// their coordinates. Example: player (0,0), target (4,2), ball (2,1.5): line gives y 1,
        /// off by 0.5, X 2 lies between 0 and 4.
        /// </summary>
        public bool IntersectsBall(Vector3 player, Vector3 target,Vector3 ball)
        {
           
            if ((target.X-player.X) ==0)//infinity case for line
            {
                if (System.Math.Abs(ball.X-player.X) < 1)
                {
                    //straight line is being checked only in a range bounded by the two points only
                    if ((ball.Y < target.Y && ball.Y > player.Y) || (ball.Y > target.Y && ball.Y < player.Y))
                    {
                        return true;
                    }
                    
                }
                return false;
            }
            
            double slope = (target.Y - player.Y) / (target.X - player.X); //y=mx+c

            double yIntercept = player.Y - slope * player.X;

            double yball = slope * ball.X + yIntercept;
            if (System.Math.Abs(yball - ball.Y) < 1)
            {
                if ((ball.X < target.X && ball.X > player.X) || (ball.X > target.X && ball.X < player.X))
                {
                    return true;
                }
            }
            // A horizontal path has slope 0, so this gives no finite value and this test fails,
            // leaving the first check to decide.
            double xball = (ball.Y - yIntercept) / slope; 
            if (System.Math.Abs(xball - ball.X) < 1)
            {
                if ((ball.Y < target.Y && ball.Y > player.Y) || (ball.Y > target.Y && ball.Y < player.Y))
                {
                    return true;
                }
            }
            return false;

        }
        public void ComputeCost(ExtendedPlayer player,Vector3[] targetPoints)
        {
            // Reorders the formation points so that (int)role indexes that role's target.
            Vector3[] targetPointsAccounting = new Vector3[14];
            targetPointsAccounting[0] = targetPoints[0];
            targetPointsAccounting[6] = targetPoints[6];
            targetPointsAccounting[7] = targetPoints[7];
            targetPointsAccounting[8] = targetPoints[5];
            targetPointsAccounting[4] = targetPoints[3];
            targetPointsAccounting[5] = targetPoints[4];
            targetPointsAccounting[1] = targetPoints[1];
            targetPointsAccounting[2] = targetPoints[2];
            targetPointsAccounting[10] = targetPoints[8];
            targetPointsAccounting[11] = targetPoints[9];

            double max = 0;
            cost = 0;
            foreach (Assignment a in assigns)
            {
                double costForPlayer=0;
                // Slot 12 becomes the player's own position; where that is the role's slot,
                // distance is 0 and the ball test is false, so the role costs nothing.
                if (a.role == PlayerRole.Faltoo)
                {
                    targetPointsAccounting[12] = player.teammates[a.playerID].pos;
                } 
                
                costForPlayer = Utility.getEuclideanDistance(player.teammates[a.playerID].pos, targetPointsAccounting[(int)a.role]);
                
                // A blocked path adds a flat 20 before weighting.
                if (IntersectsBall(player.teammates[a.playerID].pos, targetPointsAccounting[(int)a.role], (Vector3)player.ballpos))
                {
                    costForPlayer += 20;
                }
                
                cost += 0.4 * costForPlayer;
                
                if (max < costForPlayer)
                {
                    max = costForPlayer;
                }
            }
            // Total is 0.4 times the sum plus 0.6 times the largest single cost; costs 3 and 10
            // give 5.2 + 6 = 11.2.
            cost = cost + max - max * 0.4;
        }

        public static int CompareAllocationsByCost(RoleAssignments r1, RoleAssignments r2)
        {
            return r1.cost.CompareTo(r2.cost);
        }
    }
}
