/*
 * Builds a role plan for the field players one player at a time. Assign refreshes the shared
 * formationPoint array and availableRoles list. It then seeds the plan with the lowest-numbered
 * eligible player's cheapest role. For each further player it tries every free role, given
 * directly or traded into the current plan. After each player it keeps the cheapest candidate,
 * scored by RoleAssignments.ComputeCost, and GetUnAssignedRoles supplies the free roles at each
 * step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TinMan;

namespace GalleVik
{
    static class DynamicRoleAssignment
    {
        
        /// <summary>
        /// Overwritten on every Assign call; ComputeCost reads its entries 0 to 9.
        /// </summary>
        public static Vector3[] formationPoint = new Vector3[10];
        

        private const int NO_OF_PLAYERS = 11;
        private const int NO_OF_ROLES = 11;

        public static List<PlayerRole> availableRoles;
        
        public static RoleAssignments Assign(ExtendedPlayer player, int attacker)
        {
            List<RoleAssignments> possibleAssignments = new List<RoleAssignments>();
            RoleAssignments bestAssignments = new RoleAssignments();

            formationPoint = player.formation.GetFormationPoints(player);

            availableRoles = new List<PlayerRole>();
            availableRoles.Add(PlayerRole.LeftSupport);
            availableRoles.Add(PlayerRole.RightSupport);
            availableRoles.Add(PlayerRole.LeftMidfield);
            availableRoles.Add(PlayerRole.RightMidField);
            availableRoles.Add(PlayerRole.CenterDefense);
            availableRoles.Add(PlayerRole.RightForward);
            availableRoles.Add(PlayerRole.LeftForward);            

            // Faltoo is offered only when player 1 is the attacker; otherwise seven roles are
            // available.
            if (attacker == 1)
            {
                availableRoles.Add(PlayerRole.Faltoo);
            }

            List<int> playerNumbers = new List<int>();
            for (int i = 1; i <= NO_OF_PLAYERS; i++)
            {
                // Player 1, the attacker and the formation's LDid and RDid players are left out,
                // so playerNumbers[0] is the lowest remaining number.
                if (i != 1 && i != attacker && i != player.formation.LDid && i != player.formation.RDid)
                {
                    playerNumbers.Add(i);
                }
            }


            // Seeds the plan by costing the first player alone against each available role.
            for (int j = 0; j < availableRoles.Count(); j++)
            {
                RoleAssignments tempRoleAssignment = new RoleAssignments();
                tempRoleAssignment.assigns.Add(new Assignment(playerNumbers[0], availableRoles[j]));
                tempRoleAssignment.ComputeCost(player, formationPoint);

                possibleAssignments.Add(tempRoleAssignment);
            }


            // CompareAllocationsByCost sorts ascending, so index 0 is the cheapest plan; clearing
            // readies the list for the next player.
            possibleAssignments.Sort(RoleAssignments.CompareAllocationsByCost);
            bestAssignments = possibleAssignments[0];
            possibleAssignments.Clear();




            // Each pass adds one player; earlier players may swap roles but are never dropped.
            for (int i = 1; i < playerNumbers.Count(); i++)
            {
                List<PlayerRole> unAssignedRoles = GetUnAssignedRoles(bestAssignments, availableRoles);

                for (int j = 0; j < unAssignedRoles.Count(); j++)
                {
                    // Candidate one: the new player takes a free role and nobody moves. The copy
                    // holds new Assignment objects, so editing it leaves bestAssignments
                    // untouched.
                    RoleAssignments tempRoleAssign = new RoleAssignments(bestAssignments);
                    tempRoleAssign.assigns.Add(new Assignment(playerNumbers[i], unAssignedRoles[j]));
                    tempRoleAssign.ComputeCost(player, formationPoint);

                    possibleAssignments.Add(tempRoleAssign);




                    // Candidate two: player k takes the free role and the new player gets k's old
                    // role, e.g. LeftSupport holder moves to a free RightForward, newcomer takes
                    // LeftSupport.
                    for (int k = 0; k < bestAssignments.assigns.Count(); k++)
                    {
                        RoleAssignments tempRoleAssignSwapping = new RoleAssignments(bestAssignments);
                        PlayerRole role = tempRoleAssignSwapping.assigns[k].role;
                        tempRoleAssignSwapping.assigns[k].role = unAssignedRoles[j];
                        tempRoleAssignSwapping.assigns.Add(new Assignment(playerNumbers[i], role));
                        tempRoleAssignSwapping.ComputeCost(player, formationPoint);

                        possibleAssignments.Add(tempRoleAssignSwapping);

                        // Candidate three: another player n, skipping k and the appended newcomer,
                        // takes k's old role while the newcomer takes n's, a three-way rotation.
                        for (int n = 0; n < tempRoleAssignSwapping.assigns.Count() - 1; n++)
                        {
                            if (n != k)
                            {
                                RoleAssignments tempRoleAssignSwappingInSwapping = new RoleAssignments(tempRoleAssignSwapping);
                                PlayerRole temporary = tempRoleAssignSwappingInSwapping.assigns[n].role;
                                tempRoleAssignSwappingInSwapping.assigns[n].role = role;
                                tempRoleAssignSwappingInSwapping.assigns[tempRoleAssignSwappingInSwapping.assigns.Count() - 1].role = temporary;
                                tempRoleAssignSwappingInSwapping.ComputeCost(player, formationPoint);

                                possibleAssignments.Add(tempRoleAssignSwappingInSwapping);
                            }
                        }
                        
                    }

                    
                }

                // With k players already placed, each free role yields 1 + k squared candidates,
                // e.g. 10 when k is 3; the cheapest becomes the new best.
                possibleAssignments.Sort(RoleAssignments.CompareAllocationsByCost);
                bestAssignments = possibleAssignments[0];
                possibleAssignments.Clear();

            }
            return bestAssignments;
        }

        /// <summary>
        /// Returns, in availableRoles order, each role that no assignment in the plan holds yet.
        /// </summary>
        private static List<PlayerRole> GetUnAssignedRoles(RoleAssignments bestAssignedSofar, List<PlayerRole> availableRoles)
        {
            List<PlayerRole> unAssignedRoles = new List<PlayerRole>();

            for (int i = 0; i < availableRoles.Count(); i++)
            {
                bool roleFound = false;
                for (int j = 0; j < bestAssignedSofar.assigns.Count(); j++)
                {
                    if (bestAssignedSofar.assigns[j].role == availableRoles[i])
                    {
                        roleFound = true;
                    }
                }

                if (!roleFound)
                {
                    unAssignedRoles.Add(availableRoles[i]);
                }
            }

            return unAssignedRoles;
        }


    }
}
