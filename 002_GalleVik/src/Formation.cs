/*
 * Decides each player's role in the team formation from ball and teammate positions, then settles
 * one shared line-up by vote. getAssignedRole drives a cycle: AssignRoles elects the main attacker
 * from attackerList votes, places goalie, attacker and the two defenders, and switches to the
 * DynamicRoleAssignment result when it is clearly cheaper against the points from
 * GetFormationPoints. That proposal is written into this player's row of broadcastedRoles, and
 * ElectFormation tallies every row to give each role to one player. A separate genetic search,
 * EABestAssignment, permutes player numbers over the formation points, starting from the seedChild
 * that AssignDefensePositions and AssignAttackPositions fill, and minimises the largest
 * player-to-point distance. Its population, selection table and random generator are static, so
 * every Formation instance shares them.
 */
using System;
using System.Linq;
using TinMan;
using System.Collections.Generic;

namespace GalleVik
{
    class Formation
    {
        /// <summary>
        /// Roles this player proposes, indexed by player number from 1; slot 0 is outside the
        /// team's numbering, so the array is one longer than the team.
        /// </summary>
        public PlayerRole[] roles;
        /// <summary>
        /// Roles the team agreed on in ElectFormation, indexed the same way and rebuilt from
        /// Unassigned on every election.
        /// </summary>
        public PlayerRole[] electedRoles;
        /// <summary>
        /// Player number of the attacker; AssignRoles sets it from the attackerList vote and
        /// AssignAttacker from distance to the ball, and the defender searches skip this player.
        /// </summary>
        public int mainAttacker;
        public int electedMainAttacker;
        /// <summary>
        /// Attacker from the previous AssignRoles call; when it differs from mainAttacker, the
        /// dynamic assignment is adopted whatever its cost.
        /// </summary>
        public int prevAttacker;
        /// <summary>
        /// Player numbers picked as left and right defender by AssignLeftRightDefense; they stay 0
        /// when no teammate qualifies.
        /// </summary>
        public int LDid;
        public int RDid;
        public WorldModel worldmodel;
        public double [] Assignment = new double[]{9,7,8,5,6,4,3,2,10,11,0};
        public double[] LastAssignment = {9, 7, 8, 5, 6, 4, 3, 2, 10, 11, 0 };
        /// <summary>
        /// Seed individual for EABestAssignment: slot i holds the player number placed on formation
        /// point i for i from 1 to 9, and slot 10 the seed's fitness. Slot 0 is copied into every
        /// individual but never swapped.
        /// </summary>
        public double[] seedChild = new double[11];
        /// <summary>
        /// Ten target positions from GetFormationPoints, refreshed in AssignRoles; point 0 is the
        /// ball, and the fitness functions and AssignLeftRightDefense read points 1 to 9.
        /// </summary>
        public Vector3[] formationPoint = new Vector3[10];
        /// <summary>
        /// Main attacker's distance to the ball at the previous and at the current AssignRoles
        /// call.
        /// </summary>
        public double prevDistFromBall;
        public double CurrentDistFromBall;
        /// <summary>
        /// Cost of the dynamic assignment against the latest formation points.
        /// </summary>
        public double currentFormationCost;
        /// <summary>
        /// Cost of keeping the current roles, priced against the same latest formation points.
        /// </summary>
        public double oldFormationNewCost;
        /// <summary>
        /// 1 when the last AssignRoles kept the current roles, 0 when it adopted the dynamic
        /// assignment.
        /// </summary>
        public int formationRetained;

        /// <summary>
        /// Shared population: rows 0 to 14 are parents kept sorted by fitness, rows 15 to 24 the
        /// offspring of the current generation. Columns 0 to 9 are genes, column 10 the fitness
        /// (lower is better) and column 27 the rank from AssignRanks.
        /// </summary>
        static public double[,] Pop = new double[25, 28];
        /// <summary>
        /// Cumulative selection probabilities for parent rows 0 to 14, filled by AssignProp; entry
        /// 14 reaches 1.
        /// </summary>
        static public double[] Proportion = new double[15];
        /// <summary>
        /// Fixed seed, so for the same sequence of calls the swaps, selections and cut points
        /// repeat from run to run; shared by all instances.
        /// </summary>
        static public Random random1 = new Random(100);


        /// <summary>
        /// Starts each player on a default role by number and the attacker at 9. Writing roles[11]
        /// needs WorldModel.noofPlayers to be at least 11. AssignProp runs here so Proportion is
        /// ready before any selection.
        /// </summary>
        public Formation()
        {
            roles = new PlayerRole[WorldModel.noofPlayers + 1];
            electedRoles = new PlayerRole[WorldModel.noofPlayers + 1];
            roles[1] = PlayerRole.Goalie;
            roles[2] = PlayerRole.RightDefense;
            roles[3] = PlayerRole.LeftDefense;
            roles[4] = PlayerRole.CenterDefense;
            roles[5] = PlayerRole.LeftMidfield;
            roles[6] = PlayerRole.RightMidField;
            roles[7] = PlayerRole.LeftSupport;
            roles[8] = PlayerRole.RightSupport;
            roles[9] = PlayerRole.Attacker;
            roles[10] = PlayerRole.LeftForward;
            roles[11] = PlayerRole.RightForward;
            this.formationRetained = 0;
            this.prevAttacker = 9;
            this.mainAttacker = 9;
            AssignProp();
        }

        /// <summary>
        /// Runs one role cycle for this player and returns what the team elected for it. The order
        /// matters: AssignRoles must update roles before they are copied into this player's row of
        /// broadcastedRoles, and that row must be in place before ElectFormation counts all rows;
        /// the other rows hold whatever teammates last broadcast.
        /// </summary>
        public PlayerRole getAssignedRole(ExtendedPlayer player)
        {


            AssignRoles(player);
            for (int i = 1; i <= WorldModel.noofPlayers; ++i)
            {
                // broadcastedRoles is indexed from 0, so player n's proposal goes in row n-1 and
                // the role it gives player i in column i-1.
                player.broadcastedRoles[player.playerNo-1][i - 1] = (int)this.roles[i];
            }
            this.ElectFormation(player);
            

            return electedRoles[player.playerNo];
        }

        /// <summary>
        /// Builds voteCounts[j-1][r], the number of broadcast rows that give player j role r, then
        /// hands out roles one at a time. Each role goes to the still-unassigned player with most
        /// votes for it, so earlier roles take precedence: the attacker first, then the goalie on
        /// player 1, then defenders, supports, midfielders and forwards.
        /// </summary>
        public void ElectFormation(ExtendedPlayer player)
        {
            for (int i = 1; i <= WorldModel.noofPlayers; ++i)
            {
                electedRoles[i] = PlayerRole.Unassigned;
            }
            int[][] voteCounts = new int[WorldModel.noofPlayers][];
            // Each player gets 14 counters indexed by role value; only values 0 to 12 are counted,
            // so larger or negative entries in broadcastedRoles are ignored.
            for (int j = 1; j <= WorldModel.noofPlayers; ++j) voteCounts[j-1] = new int[14];

            for (int j = 1; j <= WorldModel.noofPlayers; ++j)
            {
                for (int i = 1; i <= WorldModel.noofPlayers; ++i) {
                    // Row i-1 is the proposal from player i, column j-1 the role it gives player
                    // j.
                    int vote = player.broadcastedRoles[i-1][j-1];

                    if (vote >= 0 && vote <= 12) voteCounts[j-1][vote]++;
                }
            }




            electedRoles[ElectForRole(PlayerRole.Attacker, voteCounts, electedRoles)] = PlayerRole.Attacker;
            // Goalie is not voted on: player 1 takes it after the attacker election, replacing
            // whatever that election gave it.
            if(electedRoles[1] != PlayerRole.Goalie){
                electedRoles[1] = PlayerRole.Goalie;
            }
            electedRoles[ElectForRole(PlayerRole.LeftDefense, voteCounts, electedRoles)] = PlayerRole.LeftDefense;
            electedRoles[ElectForRole(PlayerRole.RightDefense, voteCounts, electedRoles)] = PlayerRole.RightDefense;
            electedRoles[ElectForRole(PlayerRole.CenterDefense, voteCounts, electedRoles)] = PlayerRole.CenterDefense;
            electedRoles[ElectForRole(PlayerRole.LeftSupport, voteCounts, electedRoles)] = PlayerRole.LeftSupport;
            electedRoles[ElectForRole(PlayerRole.RightSupport, voteCounts, electedRoles)] = PlayerRole.RightSupport;
            electedRoles[ElectForRole(PlayerRole.LeftMidfield, voteCounts, electedRoles)] = PlayerRole.LeftMidfield;
            electedRoles[ElectForRole(PlayerRole.RightMidField, voteCounts, electedRoles)] = PlayerRole.RightMidField;
            electedRoles[ElectForRole(PlayerRole.LeftForward, voteCounts, electedRoles)] = PlayerRole.LeftForward;
            electedRoles[ElectForRole(PlayerRole.RightForward, voteCounts, electedRoles)] = PlayerRole.RightForward;

            // The Faltoo role is handed out last, and only while some player is still unassigned.
            if(electedRoles.Skip(1).Contains(PlayerRole.Unassigned))
            {
                electedRoles[ElectForRole(PlayerRole.Faltoo, voteCounts, electedRoles)] = PlayerRole.Faltoo;
            }
        }


        /// <summary>
        /// Returns the 1-based number of the unassigned player with most votes for role. Players
        /// already holding a role are scored -1, so any unassigned player beats them even with zero
        /// votes; ties go to the lowest number because IndexOf finds the first maximum. Example:
        /// votes 0, 4, 4, 1 with player 2 assigned become 0, -1, 4, 1, and player 3 wins.
        /// </summary>
        private int ElectForRole(PlayerRole role, int[][] voteCounts, PlayerRole[] assignedRoles)
        {
            // Takes the counter for this role from each player's array, giving one total per
            // player in player order.
            int[] roleVotes = voteCounts.Select(r => r[(int)role]).ToArray();
            for(int i=1; i<=WorldModel.noofPlayers; ++i)
            {
                roleVotes[i-1] = assignedRoles[i] != PlayerRole.Unassigned ? -1 : roleVotes[i-1];
            }

            List<int> list = roleVotes.ToList();

            return list.IndexOf(list.Max()) + 1;

        }

        /// <summary>
        /// Refreshes roles for this cycle. It re-elects the main attacker, fixes goalie and
        /// attacker, picks left and right defenders nearest their points, then prices two options
        /// against fresh formation points: the current roles of the other players and the result of
        /// DynamicRoleAssignment.Assign. The dynamic result replaces the roles only when it clearly
        /// wins or the attacker changed.
        /// </summary>
        public void AssignRoles(ExtendedPlayer player)
        {
            // prevAttacker must be saved before mainAttacker is overwritten, since comparing the
            // two below decides whether the roles are replaced.
            this.prevAttacker = this.mainAttacker;
            this.mainAttacker = ElectedAttacker(player);
            this.prevDistFromBall = this.CurrentDistFromBall;
            // teammates is indexed by player number, the same numbering as roles.
            this.CurrentDistFromBall = player.teammates[this.mainAttacker].distFromBall;
            double distFromBallDiff = CurrentDistFromBall - prevDistFromBall;
            if (player.globalCounter % 1 ==0 || prevAttacker != mainAttacker || player.globalCounter < 200)
            {


                roles[1] = PlayerRole.Goalie;
                roles[mainAttacker] = PlayerRole.Attacker;

                // Runs before formationPoint is refreshed below, so it reads the points stored on
                // player.formation at this moment, not the ones computed next.
                AssignLeftRightDefense(player, out LDid, out RDid);

                roles[LDid] = PlayerRole.LeftDefense;
                roles[RDid] = PlayerRole.RightDefense;

                formationPoint = GetFormationPoints(player);
                RoleAssignments rol = new RoleAssignments();
                // Starts at 2 to leave the goalie out; unassigned players and the two defenders
                // just chosen are also left out of this cost.
                for (int i = 2; i <= WorldModel.noofPlayers; i++)
                {
                    if (this.roles[i] != PlayerRole.Unassigned && roles[i] != PlayerRole.LeftDefense && roles[i] != PlayerRole.RightDefense)
                        rol.assigns.Add(new Assignment(i, roles[i]));
                    
                }
                rol.ComputeCost(player, formationPoint);
                oldFormationNewCost = rol.cost;
                RoleAssignments dyn = DynamicRoleAssignment.Assign(player, mainAttacker); 
                dyn.ComputeCost(player, formationPoint);
                this.currentFormationCost = dyn.cost;
                // The dynamic result must cost under 80 % of the current one: with a current cost
                // of 10, a dynamic cost of 7.9 is adopted but 8.5 is not. An attacker change
                // adopts it regardless of cost.
                if (((dyn.cost < (0.8 * rol.cost)) || (this.prevAttacker != mainAttacker))) {
                    this.formationRetained = 0;
                    this.roles[mainAttacker] = PlayerRole.Attacker;
                    foreach (Assignment a in dyn.assigns)
                    {
                        roles[a.playerID] = a.role;
                    }
                } else {
                    this.formationRetained = 1;
                }
            }
        }

        /// <summary>
        /// Chooses the left defender as the teammate nearest formation point 6 and the right
        /// defender as the one nearest point 7, skipping player 1 and the main attacker, and for
        /// the right side also the left defender just chosen. Distances start at 1000, so a
        /// teammate counts only when nearer than that; if none does, the number stays 0.
        /// </summary>
        private static void AssignLeftRightDefense(ExtendedPlayer player, out int LDid, out int RDid)
        {
            double dist=1000;
            LDid = 0;
            RDid = 0;
            for (int i = 1; i <= WorldModel.noofPlayers; i++)
            {
                PlayerSeen teammate = player.teammates[i];
                if (i != player.formation.mainAttacker && i != 1)
                {
                    // Index 6 is the left defender's target; AssignDefensePositions also stores
                    // the left defender in seedChild slot 6.
                    double _dist = Utility.getEuclideanDistance(teammate.pos, player.formation.formationPoint[7 - 1]);
                    if (_dist < dist)
                    {
                        dist = _dist;
                        LDid = i;
                    }
                }
            }

            dist = 1000;
            for (int i = 1; i <= WorldModel.noofPlayers; i++)
            {
                PlayerSeen teammate = player.teammates[i];
                if (i != player.formation.mainAttacker && i != 1 && i != LDid)
                {
                    double _dist = Utility.getEuclideanDistance(teammate.pos, player.formation.formationPoint[8 - 1]);
                    if (_dist < dist)
                    {
                        dist = _dist;
                        RDid = i;
                    }
                }
            }






        }

        // assign attacker
        public void AssignAttacker(ExtendedPlayer player)
        {


            List<SortablePlayer> attList = new List<SortablePlayer>();
            for (int i = 1; i <= WorldModel.noofPlayers; i++)
            {
                double dist = 1000;
                if (player.teammates[i].lastSeen > 0)
                    dist = Utility.getEuclideanDistance(player.teammates[i].pos, (Vector3)player.ballpos);
                attList.Add(new SortablePlayer(i, dist));
            }
            // After sorting, the first three entries are the candidates; the list needs at least
            // three players.
            attList.Sort(SortablePlayer.CompareIndividualsByDistanceAsc);
            List<SortablePlayer> finalList = new List<SortablePlayer>();
            // adding some penalty for attacking to the non-closest players.
            for (int i = 0; i < 3; i++)
            {
                PlayerSeen p = player.teammates[attList[i].playerID];
                // The distance is recomputed from the stored position rather than taken from the
                // list, so an unseen candidate is scored here by its stored position.
                double dist = Utility.getEuclideanDistance((Vector3)player.ballpos, p.pos);
                if (p.state == (int)PlayerState.Failure)
                {
                    // A player in state Failure (getting up) gets +10 if it is too far from the ball, or if it stands
                    // in the area near its own goal.
                    if (dist > 0.65 || (p.pos.X < -8.7 && Math.Abs(p.pos.Y) < 2))
                        dist += 10;
                }
                // +5 for a candidate whose X exceeds the ball's by more than 0.1 while it is more
                // than 0.75 from the ball.
                if ((p.pos.X - ((Vector3)player.ballpos).X) > 0.1 && Utility.getEuclideanDistance(p.pos, (Vector3)player.ballpos) > 0.75)
                    dist += 5;
                // The current attacker gets 5 off, so it keeps the role against closer candidates:
                // at 1.2 it scores -3.8 and still beats a teammate at 0.5.
                if(p.playerNo == this.mainAttacker){
                    dist -= 5;
                }
                finalList.Add(new SortablePlayer(p.playerNo, dist));
            }
            finalList.Sort(SortablePlayer.CompareIndividualsByDistanceAsc);
            this.mainAttacker = finalList[0].playerID;
            roles[finalList[0].playerID] = PlayerRole.Attacker;
        }

        // assign defense
        public void AssignDefensePositions(ExtendedPlayer player)
        {
            int defender1 = -1;
            int defender2 = -1;
            int defender3 = -1;
            List<SortablePlayer> defList = new List<SortablePlayer>();
            for (int i = 1; i <= WorldModel.noofPlayers; i++)
            {
                double dist = 1000;
                if (roles[i] == PlayerRole.Unassigned && player.teammates[i].lastSeen > 0)
                    dist = Utility.getEuclideanDistance(player.teammates[i].pos, WorldModel.goal);
                else if (roles[i] != PlayerRole.Unassigned)
                    dist = 5000;
                defList.Add(new SortablePlayer(i, dist));
            }
            defList.Sort(SortablePlayer.CompareIndividualsByDistanceAsc);
            defender1 = defList[0].playerID;
            defender2 = defList[1].playerID;
            defender3 = defList[2].playerID;
            //Inequality sign can be changed
            if (player.teammates[defender1].pos.Y < player.teammates[defender2].pos.Y)
            {
                roles[defender1] = PlayerRole.RightDefense;
                roles[defender2] = PlayerRole.LeftDefense;
                // seedChild slot 6 is the left defender and slot 7 the right, matching formation
                // points 6 and 7.
                this.seedChild[6] = defender2;
                this.seedChild[7] = defender1;
            }
            else
            {
                roles[defender1] = PlayerRole.LeftDefense;
                roles[defender2] = PlayerRole.RightDefense;
                this.seedChild[6] = defender1;
                this.seedChild[7] = defender2;
            }
            roles[defender3] = PlayerRole.CenterDefense;
            this.seedChild[5] = defender3;
        }

        //assign midfielders and forwards
        public void AssignAttackPositions(ExtendedPlayer player)
        {
            List<SortablePlayer> attList = new List<SortablePlayer>();
            for (int i = 1; i <= WorldModel.noofPlayers; i++)
            {
                double dist = 1000;
                if (roles[i] == PlayerRole.Unassigned && player.teammates[i].lastSeen > 0)
                    dist = Utility.getEuclideanDistance(player.teammates[i].pos, WorldModel.goal);
                else if (roles[i] != PlayerRole.Unassigned)
                    dist = 5000;
                attList.Add(new SortablePlayer(i, dist));
            }
            attList.Sort(SortablePlayer.CompareIndividualsByDistanceAsc);
            int attacker1 = attList[0].playerID;
            int attacker2 = attList[1].playerID;
            int attacker3 = attList[2].playerID;
            int attacker4 = attList[3].playerID;
            int attacker5 = attList[4].playerID;
            int attacker6 = attList[5].playerID;
            //Inequality sign can be changed
            if (player.teammates[attacker1].pos.Y > player.teammates[attacker2].pos.Y)
            {
                roles[attacker1] = PlayerRole.LeftMidfield;
                roles[attacker2] = PlayerRole.RightMidField;
                // seedChild slot 3 is left midfield and 4 right midfield; slots 1 and 2 hold the
                // supports, 8 and 9 the forwards.
                this.seedChild[3] = attacker1;
                this.seedChild[4] = attacker2;
            }
            else
            {
                roles[attacker2] = PlayerRole.LeftMidfield;
                roles[attacker1] = PlayerRole.RightMidField;
                this.seedChild[3] = attacker2;
                this.seedChild[4] = attacker1;
            }
            if (player.teammates[attacker3].pos.Y > player.teammates[attacker4].pos.Y)
            {
                roles[attacker3] = PlayerRole.LeftSupport;
                roles[attacker4] = PlayerRole.RightSupport;
                this.seedChild[1] = attacker3;
                this.seedChild[2] = attacker4;
            }
            else
            {
                roles[attacker4] = PlayerRole.LeftSupport;
                roles[attacker3] = PlayerRole.RightSupport;
                this.seedChild[1] = attacker4;
                this.seedChild[2] = attacker3;
            }
            if (player.teammates[attacker5].pos.Y > player.teammates[attacker6].pos.Y)
            {
                roles[attacker5] = PlayerRole.LeftForward;
                roles[attacker6] = PlayerRole.RightForward;
                this.seedChild[8] = attacker5;
                this.seedChild[9] = attacker6;
            }
            else
            {
                roles[attacker6] = PlayerRole.LeftForward;
                roles[attacker5] = PlayerRole.RightForward;
                this.seedChild[8] = attacker6;
                this.seedChild[9] = attacker5;
            }
        }
        // this function will return attacker elected by teammates in the current cycle
        public int ElectedAttacker(ExtendedPlayer player)
        {
            int[] voteCount = new int[WorldModel.noofPlayers + 1];
            for (int i = 1; i < WorldModel.noofPlayers + 1; i++)
            {
                voteCount[i] = 0;
                for (int j = 1; j < WorldModel.noofPlayers + 1; j++)
                {
                    if (player.attackerList[j] == i)
                        voteCount[i] += 1;
                }
            }
            int attId = -1;
            int max = -1;
            for (int i = 1; i < WorldModel.noofPlayers + 1; i++)
            {
                if (voteCount[i] > max)
                {
                    max = voteCount[i];
                    // maxVote ends as the winning count, since it is rewritten each time a new
                    // leader is found.
                    player.maxVote = voteCount[i];
                    attId = i;
                }
            }
            return attId;
        }
        /// <summary>
        /// Searches for a better mapping of players onto formation points 1 to 9 with a genetic
        /// algorithm and returns the best row of Pop: ten genes followed by its fitness. Fitness is
        /// the largest distance any mapped player has to its point, so the search minimises the
        /// worst single distance rather than the total. It needs seedChild and formationPoint
        /// filled, and it overwrites the shared Pop.
        /// </summary>
        public double [] EABestAssignment( ExtendedPlayer player){
            double[] optAssgnmt = new double[11];
            Pop[0, 0] = this.seedChild[0];
            Pop[0, 1] = this.seedChild[1];
            Pop[0, 2] = this.seedChild[2];
            Pop[0, 3] = this.seedChild[3];
            Pop[0, 4] = this.seedChild[4];
            Pop[0, 5] = this.seedChild[5];
            Pop[0, 6] = this.seedChild[6];
            Pop[0, 7] = this.seedChild[7];
            Pop[0, 8] = this.seedChild[8];
            Pop[0, 9] = this.seedChild[9];
            // Row 0 is the seed itself; later sorts only ever move lower fitness into row 0, so
            // the returned fitness is never above the seed's.
            Pop[0, 10] = ComputeFitnessOfIndivisual(player, Pop[0, 0], Pop[0, 1], Pop[0, 2], Pop[0, 3], Pop[0, 4], Pop[0, 5], Pop[0, 6], Pop[0, 7], Pop[0, 8], Pop[0, 9]);
            seedChild[10] = Pop[0, 10];
            


            
            // Rows 1 to 14 are the seed with one random swap each; Next(1, 10) yields 1 to 9, so
            // gene 0 never moves, and when both picks match the row is an exact copy of the seed.
            for(int i=1;i<15;++i)
            {
                Pop[i, 0] = this.seedChild[0];
                Pop[i, 1] = this.seedChild[1];
                Pop[i, 2] = this.seedChild[2];
                Pop[i, 3] = this.seedChild[3];
                Pop[i, 4] = this.seedChild[4];
                Pop[i, 5] = this.seedChild[5];
                Pop[i, 6] = this.seedChild[6];
                Pop[i, 7] = this.seedChild[7];
                Pop[i, 8] = this.seedChild[8];
                Pop[i, 9] = this.seedChild[9];
                int gene1, gene2, temp;
                gene1 = random1.Next(1, 10);
                gene2 = random1.Next(1, 10);
                temp = (int)Pop[i, gene1];
                Pop[i, gene1] = Pop[i, gene2];
                Pop[i, gene2] = temp;



                
                Pop[i, 10] = ComputeFitnessOfIndivisual(player, Pop[i, 0], Pop[i, 1], Pop[i, 2], Pop[i, 3], Pop[i, 4], Pop[i, 5], Pop[i, 6], Pop[i, 7], Pop[i, 8], Pop[i, 9]);
            }


            // Parents must be sorted best-first because Proportion gives row 0 the largest share
            // of selection.
            ParentAscendingOrder();

            // Twenty generations: each fills rows 15 to 24 with five pairs of offspring, scores
            // them, then sorts all 25 rows so the best 15 become the next parents and the worst
            // ten rows are overwritten in the next round.
            for (int z = 0; z < 20; z++){
                double[,] GenOffspring = new double[2, 10];
                for (int j = 15; j < 25; j += 2){
                    GenOffspring = GenOffspringFPS();
                    for (int k = 0; k < 10; k++){
                        Pop[j, k] = GenOffspring[0, k];
                    }
                    for (int k = 0; k < 10; k++){
                        Pop[j + 1, k] = GenOffspring[1, k];
                    }
                }
                ComputeFitnessOfChilds(player);
                truncate();
            }



            // Copies genes and fitness of row 0, the best row after the last sort.
            for (int i = 0; i < 11; i++)
            {
                optAssgnmt[i] = Pop[0, i];
            }

            
            // Prints the 15 parent rows to the console, values separated by spaces and rows run
            // together.
            for (int i = 0; i < 15; i++)
            {
                for (int j = 0; j < 11; j++)
                {
                    Console.Write(Pop[i, j] + " ");


                }


            }
            return optAssgnmt;
        }
        /// <summary>
        /// Reports whether gene b of row a repeats any gene before it in the same row, columns 0 to
        /// b-1; with b of 0 nothing is checked and the result is false.
        /// </summary>
        public static bool NumExists(int a, int b)
        {
            for (int i = 0; i < b; i++)
            {
                if (Pop[a, b] == Pop[a, i])
                {
                    return true;
                }

            }
            return false;
        }
        /// <summary>
        /// Linear search for num in arr using exact double equality; an empty array gives false.
        /// </summary>
        public static bool NumExistsIn(double num, double[] arr)
        {
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i] == num)
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Scores parent rows 0 to 14 the same way as ComputeFitnessOfIndivisual. A failure in one
        /// row, such as a gene that is not a valid teammate index, is logged and leaves that row's
        /// previous fitness in column 10, and the loop goes on with the next row.
        /// </summary>
        public void ComputeFitnessOfParents(ExtendedPlayer player)
        {
            double var = 0;
            for (int i = 0; i < 15; i++)
            {
                try
                {
                    double[] tempFitnessAr = new double[9];


                    tempFitnessAr[0] = Utility.getEuclideanDistance(this.formationPoint[1], player.teammates[(int)Pop[i, 1]].pos);
                    tempFitnessAr[1] = Utility.getEuclideanDistance(this.formationPoint[2], player.teammates[(int)Pop[i, 2]].pos);
                    tempFitnessAr[2] = Utility.getEuclideanDistance(this.formationPoint[3], player.teammates[(int)Pop[i, 3]].pos);
                    tempFitnessAr[3] = Utility.getEuclideanDistance(this.formationPoint[4], player.teammates[(int)Pop[i, 4]].pos);
                    tempFitnessAr[4] = Utility.getEuclideanDistance(this.formationPoint[5], player.teammates[(int)Pop[i, 5]].pos);
                    tempFitnessAr[5] = Utility.getEuclideanDistance(this.formationPoint[6], player.teammates[(int)Pop[i, 6]].pos);
                    tempFitnessAr[6] = Utility.getEuclideanDistance(this.formationPoint[7], player.teammates[(int)Pop[i, 7]].pos);
                    tempFitnessAr[7] = Utility.getEuclideanDistance(this.formationPoint[8], player.teammates[(int)Pop[i, 8]].pos);
                    tempFitnessAr[8] = Utility.getEuclideanDistance(this.formationPoint[9], player.teammates[(int)Pop[i, 9]].pos);

                    double max = 0;
                    for (int j = 0; j <= 8; j++)
                    {
                        if (max < tempFitnessAr[j])
                        {
                            max = tempFitnessAr[j];

                        }
                    }
                    Pop[i, 10] = max;
                    var = 0;
                }
                catch (Exception e)
                {
                    Console.WriteLine(" In Extended Player Error:" + e.Message + " Source :" + e.Source + " All is because: " + e.ToString());
                }







            }
        }
        /// <summary>
        /// Returns the largest distance between a formation point and the teammate numbered by the
        /// matching gene, over points 1 to 9; gene1 stands for point 0, the ball, and is not read.
        /// Genes are player numbers stored as doubles and truncated to int for the lookup. Example:
        /// distances 1.2, 3.5 and 0.8 with the rest smaller give 3.5. Since max starts at 0, the
        /// result is never negative.
        /// </summary>
        public double ComputeFitnessOfIndivisual(ExtendedPlayer player, double gene1, double gene2, double gene3, double gene4, double gene5, double gene6, double gene7, double gene8, double gene9, double gene10)
        {
            double var = 0;

            double[] tempFitnessAr = new double[9];


            tempFitnessAr[0] = Utility.getEuclideanDistance(this.formationPoint[1], player.teammates[(int)gene2].pos);
            tempFitnessAr[1] = Utility.getEuclideanDistance(this.formationPoint[2], player.teammates[(int)gene3].pos);
            tempFitnessAr[2] = Utility.getEuclideanDistance(this.formationPoint[3], player.teammates[(int)gene4].pos);
            tempFitnessAr[3] = Utility.getEuclideanDistance(this.formationPoint[4], player.teammates[(int)gene5].pos);
            tempFitnessAr[4] = Utility.getEuclideanDistance(this.formationPoint[5], player.teammates[(int)gene6].pos);
            tempFitnessAr[5] = Utility.getEuclideanDistance(this.formationPoint[6], player.teammates[(int)gene7].pos);
            tempFitnessAr[6] = Utility.getEuclideanDistance(this.formationPoint[7], player.teammates[(int)gene8].pos);
            tempFitnessAr[7] = Utility.getEuclideanDistance(this.formationPoint[8], player.teammates[(int)gene9].pos);
            tempFitnessAr[8] = Utility.getEuclideanDistance(this.formationPoint[9], player.teammates[(int)gene10].pos);




            double max = 0;
            for (int i = 0; i <= 8; i++)
            {
                if (max < tempFitnessAr[i])
                {
                    max = tempFitnessAr[i];

                }
            }
            var = 0;
            return max;
        }
        /// <summary>
        /// Same scoring for offspring rows 15 to 24, writing column 10 of each; it has no try
        /// block, so an exception from a lookup leaves the method.
        /// </summary>
        public void ComputeFitnessOfChilds(ExtendedPlayer player)
        {
            double var = 0;
            double[] tempFitnessAr = new double[9];
            for (int i = 15; i < 25; i++)
            {
                tempFitnessAr[0] = Utility.getEuclideanDistance(this.formationPoint[1], player.teammates[(int)Pop[i, 1]].pos);
                tempFitnessAr[1] = Utility.getEuclideanDistance(this.formationPoint[2], player.teammates[(int)Pop[i, 2]].pos);
                tempFitnessAr[2] = Utility.getEuclideanDistance(this.formationPoint[3], player.teammates[(int)Pop[i, 3]].pos);
                tempFitnessAr[3] = Utility.getEuclideanDistance(this.formationPoint[4], player.teammates[(int)Pop[i, 4]].pos);
                tempFitnessAr[4] = Utility.getEuclideanDistance(this.formationPoint[5], player.teammates[(int)Pop[i, 5]].pos);
                tempFitnessAr[5] = Utility.getEuclideanDistance(this.formationPoint[6], player.teammates[(int)Pop[i, 6]].pos);
                tempFitnessAr[6] = Utility.getEuclideanDistance(this.formationPoint[7], player.teammates[(int)Pop[i, 7]].pos);
                tempFitnessAr[7] = Utility.getEuclideanDistance(this.formationPoint[8], player.teammates[(int)Pop[i, 8]].pos);
                tempFitnessAr[8] = Utility.getEuclideanDistance(this.formationPoint[9], player.teammates[(int)Pop[i, 9]].pos);




                double max = 0;
                for (int j = 0; j <= 8; j++)
                {
                    if (max < tempFitnessAr[j])
                    {
                        max = tempFitnessAr[j];

                    }
                }
                Pop[i, 10] = max;
                var = 0;
            }

        }

        /// <summary>
        /// Returns the point displacement away from goal_post along the angle Utility.getAngle2
        /// gives for goal_post and the ball, with Z set to 0. ballpos must have a value, since
        /// .Value on an empty nullable throws InvalidOperationException.
        /// </summary>
        public Vector3 GetPointofBlockPath(Vector3 goal_post, double displacement, ExtendedPlayer player)
        {
            double angle = Utility.getAngle2(goal_post, player.ballpos.Value);
            var newx = goal_post.X + displacement * Math.Cos(angle);
            var newy = goal_post.Y + displacement * Math.Sin(angle);
            Vector3 blockPos = new Vector3(newx, newy, 0);

            return blockPos;


        }
        /// <summary>
        /// Exchange sort of parent rows 0 to 14 by fitness, lowest first, swapping whole rows over
        /// columns 0 to 10. Column 27, the rank, stays with the row position.
        /// </summary>
        public void ParentAscendingOrder()
        {
            double[] tempSorter = new double[11];
            for (int k = 0; k < 14; k++)
            {
                for (int j = k + 1; j < 15; j++)
                {
                    if (Pop[j, 10] < Pop[k, 10])
                    {
                        for (int i = 0; i < 11; i++)
                        {
                            tempSorter[i] = Pop[k, i];
                        }
                        for (int i = 0; i < 11; i++)
                        {
                            Pop[k, i] = Pop[j, i];
                        }
                        for (int i = 0; i < 11; i++)
                        {
                            Pop[j, i] = tempSorter[i];

                        }
                    }

                }
            }
        }

        /// <summary>
        /// Writes ranks 15 down to 1 into column 27 of rows 0 to 14, so row 0 gets the highest
        /// rank; the ranks follow row position, not fitness.
        /// </summary>
        static public void AssignRanks()
        {

            int var = 0;
            for (int j = 15; j > 0; j--)
            {



                Pop[var, 27] = j;
                var++;



            }
        }
        /// <summary>
        /// Makes two children from two parents picked by roulette wheel over Proportion, then
        /// applies order crossover and a swap mutation. Because Proportion follows row position,
        /// selection depends on rank: the best row is chosen with chance 15/120 and the worst with
        /// 1/120. The same parent may be drawn twice, and the returned rows hold genes only, no
        /// fitness.
        /// </summary>
        static public double[,] GenOffspringFPS()
        {


            double[,] offspring = new double[2, 10];
            double[,] parent = new double[2, 10];


            double randValue;
            double currentProportion;
            double prevProportion;
            int j;
            int var;
            int pick;
            int pos;

            for (var = 0; var < 2; var++)
            {

                // The draw r selects the row j whose slice holds it, Proportion[j-1] < r <=
                // Proportion[j]. For r = 0.2, row 0 ends at 0.125 and row 1 at 29/120, about
                // 0.242, so row 1 is chosen.
                randValue = random1.NextDouble();

                for (j = 0; j < 15; j++)
                {
                    currentProportion = Proportion[j];

                    if (j == 0)
                    {
                        prevProportion = 0.0;
                    }
                    else
                    {
                        prevProportion = Proportion[j - 1];
                    }
                    if (randValue > prevProportion && randValue <= currentProportion)
                    {
                        for (pos = 0; pos < 10; pos++)
                        {
                            parent[var, pos] = Pop[j, pos]; //for formation calculation


                        }
                    }


                }
            }

            //CrossOver

            pick = random1.Next(2, 9);
            // pick is 2 to 8; each child keeps the first pick genes of its own parent, then takes
            // the other parent's genes in that parent's order, skipping any it already has, until
            // ten are filled. With pick 3, child 0 is parent 0's first three genes followed by
            // parent 1's genes not among them.
            int cnt = 0 ; int picked = 0;

            for (var = 0; var < pick; var++)
            {
                offspring[0, var] = parent[0, var];
                offspring[1, var] = parent[1, var];
            }

            // picked and cnt are the next free slot in child 0 and child 1. The duplicate check
            // compares against all ten slots, including ones not yet filled, which hold 0.
            picked = pick;  cnt = pick;
            for(var =0; var<10; var++){
                if(picked<10 && parent[1, var]!= offspring[0, 0] && parent[1, var]!= offspring[0, 1] && parent[1, var]!=offspring[0, 2] && parent[1,var]!=offspring[0,3] && parent[1,var]!=offspring[0,4] && parent[1, var]!=offspring[0,5] && parent[1,var]!=offspring[0,6] && parent[1,var]!=offspring[0,7] && parent[1,var]!= offspring[0, 8] && parent[1, var]!= offspring[0, 9])
                    {
                        offspring[0, picked] = parent[1, var];
                        picked++; 
                    }
                if(cnt<10 && parent[0, var]!= offspring[1, 0] && parent[0, var]!= offspring[1, 1] && parent[0, var]!=offspring[1, 2] && parent[0, var]!=offspring[1, 3] && parent[0, var]!=offspring[1, 4] && parent[0, var]!=offspring[1, 5] && parent[0, var]!=offspring[1, 6] && parent[0, var]!=offspring[1, 7] && parent[0, var]!= offspring[1, 8] && parent[0, var]!= offspring[1, 9])
                    {
                        offspring[1, cnt] = parent[0, var];
                        cnt++;
                    }
            }

           





            //Mutation

            int genepick1 = random1.Next(1, 10);
            // Each child swaps two genes at random positions 1 to 9, as in the parent seeding;
            // nothing changes when both positions match, and gene 0 is left alone.
            int genepick2 = random1.Next(1, 10);
            double temp = offspring[0, genepick1];
            offspring[0, genepick1] = offspring[0, genepick2];
            offspring[0, genepick2] = temp;

            genepick1 = random1.Next(1, 10);
            genepick2 = random1.Next(1, 10);
            temp = offspring[1, genepick1];
            offspring[1, genepick1] = offspring[1, genepick2];
            offspring[1, genepick2] = temp;


            return offspring;



        }
        /// <summary>
        /// Sorts all 25 rows by fitness, lowest first, so rows 0 to 14 hold the best of parents and
        /// offspring; it is the exchange sort of ParentAscendingOrder extended to the offspring
        /// rows.
        /// </summary>
        static public void truncate()
        {
            double[] tempSorter = new double[11];
            for (int i = 0; i < 24; i++)
            {
                for (int j = i + 1; j < 25; j++)
                {
                    if (Pop[j, 10] < Pop[i, 10])
                    {
                        for (int z = 0; z < 11; z++)
                        {
                            tempSorter[z] = Pop[i, z];
                        }
                        for (int z = 0; z < 11; z++)
                        {
                            Pop[i, z] = Pop[j, z];
                        }
                        for (int z = 0; z < 11; z++)
                        {
                            Pop[j, z] = tempSorter[z];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fills Proportion with running sums of 15/120, 14/120 and so on down to 1/120; since 1 +
        /// 2 + ... + 15 = 120 the last entry is 1. The first entries are 0.125, then 29/120 (about
        /// 0.242), then 42/120 = 0.35.
        /// </summary>
        static public void AssignProp()
        {
            double prdt = 0;
            int cnt = 0;
            for (int j = 15; j > 0; j--)
            {

                prdt = prdt + ((double)j / 120);
                Proportion[cnt] = prdt;
                cnt++;

            }
        }

        /// <summary>
        /// Builds five positions from cdpoint: entries 0 and 1 sit 0.5 ahead of it in X and 1.5 to
        /// either side in Y, entries 2 and 3 are fixed at X -12 with Y 3.5 and -3.5, and entry 4
        /// stays at the origin because its lane values are never set. Example: cdpoint (-12.5, 0.8)
        /// gives (-12, 2.3) and (-12, -0.7).
        /// </summary>
        public Vector3[] formation_midndef2(double X, double Y, Vector3? ballpos, int globalCounter, Polar? ballPolar, Vector3 cdpoint)
        {
            Vector3[] positions = new Vector3[5];
            double x = X,
                    y = 20,
                distX = 0,
                distY = 0,
                angle = 0;
            double[] laneX = new double[5];
            double[] laneY = new double[5];
            x = Math.Abs(15 + x);
         
            double or = cdpoint.Y;
            double ch = cdpoint.X;

            laneX[0] = ch + 0.5;
            laneX[1] = ch + 0.5;
            laneY[0] = or + 1.5;
            laneY[1] = or - 1.5;

            //mid field defenders
            laneX[2] = -12;
            laneX[3] = -12;
            laneY[2] = 3.5;
            laneY[3] = -3.5;
            for (int i = 0; i < 5; i++)
            {
                positions[i] = new Vector3(laneX[i], laneY[i], 0);
            }
            return positions;
        }

        
        /// <summary>
        /// Returns ten target points with the ball as point 0. When the ball has X below -7.5 and Y
        /// between -10.5 and 10.5, the points gather around block paths from X -15; elsewhere they
        /// follow the ball with fixed back positions. Points 6 and 7 serve as the left and right
        /// defender targets in AssignLeftRightDefense.
        /// </summary>
        public Vector3[] GetFormationPoints(ExtendedPlayer player)
        {

            Vector3[] points = new Vector3[10];
            


            Vector3 temp;
            Vector3 temp1;
            if (player.ballpos.Value.X < -7.5 && player.ballpos.Value.Y > -10.5 && player.ballpos.Value.Y < 10.5)
            {
                
                points[0] = player.ballpos.Value;
                // temp lies 2 from (-15, 0) along the ball angle, with X raised to at least -12.5;
                // it becomes point 5 and the base for points 1 and 2.
                temp = GetPointofBlockPath(new Vector3(-15, 0, 0), 2, player);
                temp = new Vector3(Math.Max(temp.X, -12.5), temp.Y, 0);
                // Points 1 and 2 sit 0.5 ahead of temp and 1.5 to either side; points 3 and 4 are
                // the fixed positions (-12, 3.5) and (-12, -3.5).
                points[1] = this.formation_midndef2(player.ballpos.Value.X, player.ballpos.Value.Y, (Vector3)player.ballpos, player.globalCounter, player.ballPolar, temp)[0];
                points[2] = this.formation_midndef2(player.ballpos.Value.X, player.ballpos.Value.Y, (Vector3)player.ballpos, player.globalCounter, player.ballPolar, temp)[1];
                points[3] = this.formation_midndef2(player.ballpos.Value.X,player.ballpos.Value.Y, (Vector3)player.ballpos, player.globalCounter, player.ballPolar, temp)[2];
                points[4] = this.formation_midndef2(player.ballpos.Value.X, player.ballpos.Value.Y, (Vector3)player.ballpos, player.globalCounter, player.ballPolar, temp)[3];
                points[5] = temp;
                temp1 = GetPointofBlockPath(new Vector3(-15, 1.01, 0), 1.5, player);
                // Points 6 and 7 lie 1.5 out from (-15, 1.01) and (-15, -1.01) along their angles
                // to the ball.
                points[6] = GetPointofBlockPath(new Vector3(-15, 1.01, 0), 1.5, player);
                points[7] = GetPointofBlockPath(new Vector3(-15, -1.01, 0), 1.5, player);
                // Points 8 and 9 are 2 ahead of the ball, X capped at 15, and 3 to either side, Y
                // capped at 10 and -10.
                points[8] = new Vector3(Math.Min(player.ballpos.Value.X + 2, 15), Math.Min(player.ballpos.Value.Y + 3,10), 0);
                points[9] = new Vector3(Math.Min(player.ballpos.Value.X + 2,15), Math.Max(player.ballpos.Value.Y - 3,-10), 0);
            }
            else
            {
                points[0] = player.ballpos.Value;
                // Points 1 and 2 are 1.5 behind the ball and 1.5 to either side, Y held within 10
                // and -10.
                points[1] = new Vector3(player.ballpos.Value.X - 1.5, Math.Min(player.ballpos.Value.Y + 1.5, 10), 0);
                points[2] = new Vector3(player.ballpos.Value.X - 1.5, Math.Max(player.ballpos.Value.Y - 1.5,-10), 0);
                // Points 3 and 4 have X of at most -7.5 and span 3 in Y from the ball's Y toward
                // 0: ball at (2, 4) gives (-7.5, 4) and (-7.5, 1); ball at (2, -4) gives (-7.5,
                // -1) and (-7.5, -4).
                if (player.ballpos.Value.Y > 0)
                {
                    points[3] = new Vector3(Math.Min(player.ballpos.Value.X - 5, -7.5), player.ballpos.Value.Y, 0);
                    points[4] = new Vector3(Math.Min(player.ballpos.Value.X - 5, -7.5), player.ballpos.Value.Y - 3, 0);
                }
                else
                {
                    points[3] = new Vector3(Math.Min(player.ballpos.Value.X - 5, -7.5), player.ballpos.Value.Y + 3, 0);
                    points[4] = new Vector3(Math.Min(player.ballpos.Value.X - 5, -7.5), player.ballpos.Value.Y, 0);
                }
                // Points 5 to 7 are fixed positions near X -15 whatever the ball does.
                points[5] = new Vector3(-11, 0, 0);
                points[6] = new Vector3(-13.5, 1, 0);
                points[7] = new Vector3(-13.2, -1, 0);
                // Point 8 trails the ball by 4 in X at the ball's Y.
                points[8] = new Vector3(player.ballpos.Value.X - 4, player.ballpos.Value.Y, 0);
                // With the ball's Y below -6, point 9 is 2 ahead and 1 lower; otherwise it is 4
                // lower in Y with X capped at 13.
                if (player.ballpos.Value.Y < -6)
                    points[9] = new Vector3(player.ballpos.Value.X + 2, player.ballpos.Value.Y - 1, 0);
                else
                    points[9] = new Vector3(Math.Min(player.ballpos.Value.X,13), player.ballpos.Value.Y - 4, 0);
        
                
            }
            return points;

        }

        /// <summary>
        /// Alternative layout in which the three block points scale with the ball's distance from
        /// (-15, 0): points 3 and 4 at 7/15 of it from (-15, 2.5) and (-15, -2.5), point 5 at 4/15
        /// of it from (-15, 0). A ball at (0, 0) is 15 away, so they lie 7 and 4 out. Unlike
        /// GetFormationPoints, Y is not clamped for points 1, 2, 8 and 9.
        /// </summary>
        public Vector3[] GetFormationPoints2(ExtendedPlayer player)
        {
            Vector3[] points = new Vector3[10];

            double distFromGoalie = Utility.getEuclideanDistance(new Vector3(-15, 0, 0), player.ballpos.Value);

            // Ball carrier
            points[0] = player.ballpos.Value;

            // Two players around ball carrier
            points[1] = new Vector3(player.ballpos.Value.X - 1.5, player.ballpos.Value.Y + 1.5, 0);
            points[2] = new Vector3(player.ballpos.Value.X - 1.5, player.ballpos.Value.Y - 1.5, 0);

            // block paths
            points[3] = GetPointofBlockPath(new Vector3(-15, 2.5, 0), distFromGoalie * 7.0 / 15.0, player);
            points[4] = GetPointofBlockPath(new Vector3(-15, -2.5, 0), distFromGoalie * 7.0 / 15.0, player);
            points[5] = GetPointofBlockPath(new Vector3(-15, 0, 0), distFromGoalie * 4.0 / 15.0, player); ;

            // Two players in front area
            points[6] = new Vector3(-13.5, 1, 0);
            points[7] = new Vector3(-13.2, -1, 0);

            // NUmber 8
            points[8] = new Vector3(Math.Min(player.ballpos.Value.X + 2.0,15), player.ballpos.Value.Y + 3.0, 0);
            points[9] = new Vector3(Math.Min(player.ballpos.Value.X + 2.0,15), player.ballpos.Value.Y - 3.0, 0);


            return points;


        }



    }
}
