/*
 * Holds a candidate set of player-to-role assignments and scores it. ComputeCost maps formation
 * points to role targets and measures each assigned teammate's distance to its target. It keeps
 * the largest weighted value, adding a penalty when the ball is close and in the player's path, as
 * checked by IntersectsBall. CompareAllocationsByCost then orders candidates by that cost, lowest
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TinMan;

namespace GalleVik
{
    /// <summary>
    /// Pairs one player number with one role.
    /// </summary>
    public class Assignment
    {
        //Assignment class used in GREEDY
        public int playerID;
        public PlayerRole role;

        public Assignment(int p, PlayerRole r)
        {
            playerID = p;
            role = r;
        }

        public override string ToString()
        {
            return role + " is Player # " + playerID;
        }
    }

    class RoleAssignments
    {
        public List<Assignment> assigns;
        /// <summary>
        /// Set only by ComputeCost; the copy constructor leaves it at 0.
        /// </summary>
        public double cost;

        public RoleAssignments()
        {
            assigns = new List<Assignment>();            
        }

        /// <summary>
        /// Copies each Assignment into a new object, so editing the copy's entries leaves the
        /// source unchanged; cost is not carried over.
        /// </summary>
        public RoleAssignments(RoleAssignments ra)
        {
            assigns = new List<Assignment>();
            for (int i = 0; i < ra.assigns.Count(); i++)
            {
                assigns.Add(new Assignment(ra.assigns[i].playerID, ra.assigns[i].role));
            }
        }

        /// <summary>
        /// True when the ball lies within 1 unit of the player-to-target line and strictly between
        /// the two points along X or along Y.
        /// </summary>
        public bool IntersectsBall(Vector3 player, Vector3 target,Vector3 ball)
        {
            // Vertical path: the slope is undefined, so only the ball's X gap and the Y range are
            // checked.
            if ( (target.X-player.X) == 0)
            {
                if ( Math.Abs((ball.X - player.X)) < 1 )
                {
                    if ( ( ball.Y < target.Y && ball.Y > player.Y ) || ( ball.Y > target.Y && ball.Y < player.Y ) )
                    {
                        return true;
                    }
                }

                return false;
            }
            // Example: player (0,0), target (4,2), ball (2,1.5) give m 0.5, c 0 and yValue 1. The
            // gap of 0.5 is under 1 and X lies between 0 and 4, so the result is true.
            double m = ( target.Y - player.Y ) / (target.X - player.X);
            double c = player.Y - m * player.X;

            // substitute ball.x in the line equation, if the output is in range and maintains x axis constraint return true
            double yValue = m * ball.X + c;
            if (Math.Abs(yValue - ball.Y)<1)
            {
                if ((ball.X < target.X && ball.X > player.X) || (ball.X > target.X && ball.X < player.X))
                {
                    return true;
                }

            }
            // similarly try substituting the ball.y in line equation to see if there is intersection
            double xValue = (ball.Y - c) / m;
            // For a horizontal path m is 0, so xValue is infinity or NaN and this test is false.
            if (Math.Abs(xValue - ball.X) < 1)
            {
                if ((ball.Y < target.Y && ball.Y > player.Y) || (ball.Y > target.Y && ball.Y < player.Y))
                {
                    return true;
                }

            }

            return false;

        }

        /// <summary>
        /// Cost is the maximum over assignments, not the sum, so the worst-placed player decides
        /// it.
        /// </summary>
        public void ComputeCost(ExtendedPlayer player, Vector3[] targetPoints)
        {
            Vector3[] targetpts = new Vector3[14];
            targetpts[(int)PlayerRole.LeftDefense]   = targetPoints[0];       // Left Defense 
            targetpts[(int)PlayerRole.CenterDefense] = targetPoints[6];     // Center Defense
            targetpts[(int)PlayerRole.RightDefense]  = targetPoints[7];      // Right Defense
            targetpts[(int)PlayerRole.LeftSupport]   = targetPoints[5];       // Left Support
            targetpts[(int)PlayerRole.LeftMidfield]  = targetPoints[3];      // Left Midfield
            targetpts[(int)PlayerRole.RightMidField] = targetPoints[4];     // Right Midfield
            targetpts[(int)PlayerRole.RightSupport]  = targetPoints[1];      // Right Support
            targetpts[(int)PlayerRole.Attacker]      = targetPoints[2];          // Attacker

            targetpts[(int)PlayerRole.LeftForward]   = targetPoints[8];       // Left Winger
            targetpts[(int)PlayerRole.RightForward]  = targetPoints[9];      // Right Winger
            double c = 0;
            double weight = 1;
            cost = 0;
            foreach (Assignment a in this.assigns)
            {
                double tempCost = 0;
                if (a.role == PlayerRole.Faltoo)
                {
                    // Faltoo targets the player's own position, so its distance term is 0.
                    targetpts[(int)PlayerRole.Faltoo] = player.teammates[a.playerID].pos;
                }
                tempCost = Utility.getEuclideanDistance(player.teammates[a.playerID].pos, targetpts[(int)a.role]);
                weight = 1;
                if (a.role == PlayerRole.LeftSupport)
                {
                    // LeftSupport distance counts 50 times: 2 units away costs 100, which outranks
                    // an unweighted 30.
                    weight = 50;
                }
                tempCost = tempCost * weight;

                // Adds 20 when the player is within 2 of the ball and the ball lies on its path to
                // the target.
                if (((Utility.getEuclideanDistance(player.teammates[a.playerID].pos, player.ballpos.Value)) < 2) && IntersectsBall(player.teammates[a.playerID].pos, targetpts[(int)a.role], player.ballpos.Value)==true)
                                                tempCost += 20;

                    if (c < tempCost)
                    {
                        c = tempCost;
                    }
                               
            }
            cost = c;
        }       

        /// <summary>
        /// Sorts ascending by cost; used as a Comparison for List.Sort it puts the cheapest
        /// candidate first.
        /// </summary>
        public static int CompareAllocationsByCost(RoleAssignments r1, RoleAssignments r2)
        {
            return r1.cost.CompareTo(r2.cost);
        }
    }
}
