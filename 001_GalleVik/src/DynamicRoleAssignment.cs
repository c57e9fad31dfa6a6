/*
 * Greedily assigns field roles to teammates around a fixed attacker, using formation points as
 * role targets. AssignGreedy maps the formation points to role slots and records the attacker
 * first. It then walks a role priority list chosen by ball X, giving each role to the nearest
 * teammate not yet taken. When the attacker is player 1, a leftover player becomes Faltoo. The
 * static fields are rewritten on every call, so they reflect only the latest call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TinMan;
using System.Timers;

namespace GalleVik
{
    static class DynamicRoleAssignment
    {
        /// <summary>
        /// Rebuilt on each AssignGreedy call: the nine non-attacker field roles, plus Faltoo when
        /// the attacker is player 1.
        /// </summary>
        public static List<PlayerRole> availableRoles;
        /// <summary>
        /// Sized 10 here, but AssignGreedy replaces it with the array the formation returns;
        /// indices 0 to 9 are read.
        /// </summary>
        public static Vector3[] formationPoint = new Vector3[NO_OF_PLAYERS - 1]; // Assigned Formation points
        const int NO_OF_PLAYERS = 11;
        const int NO_OF_ROLES = 11;

        //For GREEDY assignments
        public static RoleAssignments AssignGreedy(ExtendedPlayer player, int attacker)
        {
            // Returns the attacker assignment first, then at most one assignment per role in
            // priority order. Player 1 is never assigned unless it is the attacker.
            formationPoint = player.formation.GetFormationPoints(player);
            // Indexed by PlayerRole value. The Faltoo slot stays unset because the loop below only
            // reads roles from unassignedRoles.
            Vector3[] targetPoints = new Vector3[NO_OF_ROLES + 3]; // extra 3 for attacker role as attacker can take one point from other role
            targetPoints[(int)PlayerRole.LeftDefense] = formationPoint[0];       // Left Defense 
            targetPoints[(int)PlayerRole.CenterDefense] = formationPoint[6];     // Center Defense
            targetPoints[(int)PlayerRole.RightDefense] = formationPoint[7];      // Right Defense
            targetPoints[(int)PlayerRole.LeftSupport] = formationPoint[5];       // Left Support
            targetPoints[(int)PlayerRole.LeftMidfield] = formationPoint[3];      // Left Midfield
            targetPoints[(int)PlayerRole.RightMidField] = formationPoint[4];     // Right Midfield
            targetPoints[(int)PlayerRole.RightSupport] = formationPoint[1];      // Right Support
            targetPoints[(int)PlayerRole.Attacker] = formationPoint[2];          // Attacker

            targetPoints[(int)PlayerRole.LeftForward] = formationPoint[8];       // Left Winger
            targetPoints[(int)PlayerRole.RightForward] = formationPoint[9];      // Right Winger

            availableRoles = new List<PlayerRole>();
            availableRoles.Add(PlayerRole.LeftSupport);
            availableRoles.Add(PlayerRole.RightSupport);
            availableRoles.Add(PlayerRole.LeftMidfield);
            availableRoles.Add(PlayerRole.RightMidField);
            availableRoles.Add(PlayerRole.LeftDefense);
            availableRoles.Add(PlayerRole.RightDefense);
            availableRoles.Add(PlayerRole.CenterDefense);
            availableRoles.Add(PlayerRole.RightForward);
            availableRoles.Add(PlayerRole.LeftForward);
            // With the attacker as player 1 no extra player is excluded, so there is one more
            // candidate than roles.
            if (attacker == 1)
            {
                availableRoles.Add(PlayerRole.Faltoo);
            }

            List<int> unassignedPlayers = new List<int>();
            // Candidates are players 2 to 11 minus the attacker: 9 players, or 10 when the
            // attacker is 1.
            for (int i = 1; i <= NO_OF_PLAYERS; i++)
            {
                if (i == 1 || i == attacker) // Goalie    
                    continue;
                unassignedPlayers.Add(i);
            }
            List<PlayerRole> unassignedRoles = new List<PlayerRole>();
            Vector3 ball = player.ballpos.Value;
            // Order matters because earlier roles take the nearest free player first. Both lists
            // start with defenses and supports. With ball X below -5, midfields come before
            // forwards; otherwise forwards come before midfields.
            if (ball.X < -5)
            {
                unassignedRoles = new List<PlayerRole>{
                    PlayerRole.LeftDefense,                    
                    PlayerRole.RightDefense,
                    PlayerRole.CenterDefense,                   
                    PlayerRole.LeftSupport,
                    PlayerRole.RightSupport,                    
                    PlayerRole.LeftMidfield,
                    PlayerRole.RightMidField,
                    PlayerRole.LeftForward,
                    PlayerRole.RightForward
            };

            }
            else
            {
                unassignedRoles = new List<PlayerRole>{
                    PlayerRole.LeftDefense,                    
                    PlayerRole.RightDefense,
                    PlayerRole.CenterDefense,      
                    PlayerRole.RightSupport,
                    PlayerRole.LeftSupport,                    
                    PlayerRole.RightForward,
                    PlayerRole.LeftForward,
                    
                    PlayerRole.LeftMidfield,
                    PlayerRole.RightMidField,
                    
            };

            }
            RoleAssignments ra = new RoleAssignments();
            ra.assigns.Add(new Assignment(attacker, PlayerRole.Attacker));
            for (int j = 0; j < unassignedRoles.Count(); j++)
            {
                PlayerRole pr = unassignedRoles[j];
                Vector3 point = targetPoints[(int)pr];
                // Joins teammates to the still-free numbers and sorts them by distance to the
                // role's target. For example, player 4 at 1.2 and player 7 at 3.0 give [4, 7], so
                // 4 takes the role.
                var temp = (from p in player.teammates
                            join u in unassignedPlayers
                                    on p.playerNo equals u
                            orderby Utility.getEuclideanDistance(p.pos, point) ascending
                            select new { p, u }).Select(a => a.p.playerNo).ToArray();
                // A role with no free matching teammate is left out of the result.
                if (temp.Count() > 0)
                {
                    int selectedPlayerNo = temp[0];                    
                    ra.assigns.Add(new Assignment(selectedPlayerNo,pr));
                    unassignedPlayers.Remove(selectedPlayerNo);
                }               
            }
            // The lowest-numbered remaining player gets Faltoo. The list stays in ascending order
            // because Remove does not reorder it.
            if (attacker == 1 && unassignedPlayers.Count() > 0)
            {
                ra.assigns.Add(new Assignment(unassignedPlayers[0], PlayerRole.Faltoo));
            }
            
            return ra;            
        }
        
        /// <summary>
        /// Returns the availableRoles entries that no assignment uses, in availableRoles order. A
        /// role listed twice there is returned twice if unassigned.
        /// </summary>
        static List<PlayerRole> GetUnAssignedRoles(RoleAssignments bestAssignedSofar, List<PlayerRole> availableRoles)
        {
            List<PlayerRole> result = new List<PlayerRole>();
            for (int i = 0; i < availableRoles.Count(); i++)
            {
                bool flag = false;
                for (int j = 0; j < bestAssignedSofar.assigns.Count(); j++)
                {
                    if (bestAssignedSofar.assigns[j].role == availableRoles[i])
                    {
                        flag = true;
                    }
                }
                if (!flag)
                    result.Add(availableRoles[i]);
            }

            return result;
        }        
    }
}
