/*
 * Decides which teammate takes which role and where each role should stand, from one player's view
 * of the field. GetFormationPoints turns ball position, ball motion and play mode into ten target
 * points. AssignRoles recomputes the player-to-role map in roles only when those points, the
 * elected attacker or teammate positions have moved enough. getAssignedRole then writes that map
 * into the player's broadcast row and runs a per-role vote over every row to fill electedRoles,
 * and GetRoleTarget maps a role back to its point. EABestAssignment refines a greedy assignment
 * held in seedChild by permuting player numbers across points, using the static Pop, Proportion
 * and random1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TinMan;

namespace GalleVik
{
    /// <summary>
    /// Per-instance state covers the roles, targets and elected results computed for one player.
    /// Pop, Proportion and random1 are static, so EABestAssignment calls on different instances
    /// work on the same population and the same random sequence.
    /// </summary>
    class Formation
    {
        /// <summary>
        /// Roles of all the other players
        /// </summary>
        public PlayerRole[] roles;
        /// <summary>
        /// Filled by ElectFormation and indexed by player number 1..noofPlayers, with index 0 not
        /// used. Unlike roles, it reflects the ballots of every teammate and not only this player's
        /// own computation.
        /// </summary>
        public PlayerRole[] electedRoles;
        public double[] Assignment = new double[] { 9, 7, 8, 5, 6, 4, 3, 2, 10, 11, 0 };
        public double[] LastAssignment = new double[]{ 9,7,8,5,6,4,3,2,10,11,0 };
        /// <summary>
        /// Greedy assignment written by AssignDefensePositions (slots 5..7) and
        /// AssignAttackPositions (slots 1..4, 8 and 9). Slot k holds the player number for
        /// formation point k. EABestAssignment copies slots 0..9 into every starting individual and
        /// stores the seed's fitness in slot 10.
        /// </summary>
        public double[] seedChild = new double[11];

        /// <summary>
        /// Each row is one individual: columns 0..9 hold player numbers, one per formation point,
        /// column 10 holds its fitness (largest distance from a player to his point, lower is
        /// better) and column 27 its rank (AssignRanks). Rows 0..14 are parents, rows 15..24 are
        /// the children of one generation.
        /// </summary>
        public static double[,] Pop = new double[25, 28];
        /// <summary>
        /// Cumulative selection thresholds filled by AssignProp. Entry j is the upper edge of row
        /// j's slice of [0, 1] in GenOffspringFPS, so row j is chosen when a uniform draw lands
        /// between entry j-1 and entry j.
        /// </summary>
        public static double[] Proportion = new double[15];
        /// <summary>
        /// The fixed seed 100 makes the mutation and selection sequence repeat from run to run.
        /// Being static, this one generator is shared by every Formation instance, so draws made by
        /// different instances interleave in the same sequence.
        /// </summary>
        public static Random random1 = new Random(100);


        /// <summary>
        /// player no. of main attacker
        /// </summary>
        public int mainAttacker;
        public int electedMainAttacker;
        public int LDid;
        public int RDid;
        public int prevAttacker;

        /// <summary>
        /// Current target points, indexed as in GetRoleTarget. AssignRoles replaces the whole array
        /// rather than editing it in place. The fitness functions compare points 1..9 with teammate
        /// positions.
        /// </summary>
        public Vector3[] formationPoint=new Vector3[10];
        /// <summary>
        /// Reference to the array formationPoint held at the last recomputation. StateChanged
        /// compares new points against it with a tolerance of 1 unit.
        /// </summary>
        public Vector3[] prevFormationPoints;
        /// <summary>
        /// Teammate positions copied at the last recomputation. StateChanged compares against them
        /// with a tolerance of 6 units, which is looser than the one used for points.
        /// </summary>
        public Vector3[] prevTeammates;
        public WorldModel worldmodel;
        public double prevDistFromBall;
        public double CurrentDistFromBall;
        public double currentFormationCost;
        public double oldFormationNewCost;
        public int formationRetained;
        /// <summary>
        /// Written as a side effect by the GetFormationPoints variants. One call can overwrite it
        /// several times, so afterwards it holds the last prediction that call made.
        /// </summary>
        public double predictedballY;


        /// <summary>
        /// Starts every player in a fixed default role chosen by shirt number and fills the shared
        /// Proportion table. The arrays are sized noofPlayers + 1 so they can be indexed directly
        /// by player number. The writes up to index 11 below need noofPlayers to be at least 11.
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
            formationRetained = 0;
            predictedballY = 0;
            // Both attacker fields start at player 9, which matches roles[9] = Attacker. The first
            // comparison against the elected attacker therefore starts from a consistent value.
            prevAttacker = 9;
            mainAttacker = 9;

            // Rewrites the static Proportion table. Its values do not depend on the instance, so
            // every construction produces the same table.
            AssignProp();
        }
        /// <summary>
        /// Gets the assigned role to the player 'player'.
        /// </summary>
        /// <param name="player">The player for which we return the role</param>
        /// <returns></returns>
        public PlayerRole getAssignedRole(ExtendedPlayer player)
        {
            // Order matters here. AssignRoles must update roles before they are copied into this
            // player's own ballot row. ElectFormation then reads every row, including the one just
            // written.
            this.AssignRoles(player);

            for (int i = 1; i <= WorldModel.noofPlayers; i++)
            {
                // Row playerNo-1 is this player's ballot. Column i-1 holds, as the enum's integer
                // value, the role this player wants for player i.
                player.broadcastedRoles[(player.playerNo) - 1][i - 1] = (int)roles[i];
            }
            this.ElectFormation(player);
            // The elected role is returned. It can differ from roles[player.playerNo] when the
            // other ballots disagree.
            return electedRoles[player.playerNo];
        }
        /// <summary>
        /// Reports whether the role map must be recomputed. That happens on a different elected
        /// attacker, on any formation point that moved more than 1 unit, or on any teammate that
        /// moved more than 6 units since the last recomputation. The loops run over the previous
        /// arrays' lengths, so the new arrays must be at least that long. Example: all points
        /// unchanged, attacker unchanged and one teammate moved 5 units gives false, so the old
        /// mapping is kept.
        /// </summary>
        public bool StateChanged(Vector3[] newFormation, Vector3[] newTeammates, int newAttacker)
        {
            if(mainAttacker != newAttacker)
            {
                return true;
            }
            for (int i = 0; i < prevFormationPoints.Count(); i++)
            {
                if (Utility.getEuclideanDistance(prevFormationPoints[i], newFormation[i]) > 1)
                {
                    return true;
                }
            }
            for (int i = 0; i < prevTeammates.Count(); i++)
            {
                if (Utility.getEuclideanDistance(prevTeammates[i], newTeammates[i]) > 6)
                {
                    return true;
                }
            }
            return false;
        }

        #region to help on voting the formation
        /// <summary>
        /// Builds a tally of how many ballots give each player each role. It then fills roles one
        /// at a time in a fixed priority order, each going to the free player with the most votes
        /// for it. A player leaves the pool once elected, so earlier roles win conflicts: a player
        /// voted both Attacker and LeftDefense by most ballots becomes the attacker.
        /// </summary>
        public void ElectFormation(ExtendedPlayer player)
        {

            int i;
            // Reset first, so that ElectForRole sees every player as free at the start of this
            // election.
            for (i = 1; i <= WorldModel.noofPlayers; ++i)
            {
                electedRoles[i] = PlayerRole.Unassigned;
                // role playerno1 ... role playerno 11
            }

            // voteCounts[pn-1][r] counts the ballots that give player pn role r. Fourteen columns
            // leave room for role values up to 13. Only values 0..12 are tallied, so any other
            // integer in a ballot, such as a negative value, adds no vote.
            int[][] voteCounts = new int[WorldModel.noofPlayers][];
            for (int pn = 1; pn <= WorldModel.noofPlayers; ++pn)
            {
                voteCounts[pn - 1] = new int[14];
                for (int p = 1; p <= WorldModel.noofPlayers; ++p)
                {
                    int role = player.broadcastedRoles[p - 1][pn - 1];
                    if (role >= 0 && role <= 12)
                    {
                        voteCounts[pn - 1][role]++;
                    }
                }
            }

            // The attacker is elected before the goalie is fixed. The next line forces slot 1 to
            // Goalie, so slot 1 always ends as Goalie, and player 1 is excluded from every later
            // role.
            electedRoles[ElectForRole(PlayerRole.Attacker, voteCounts, electedRoles)] = PlayerRole.Attacker;
            if (electedRoles[1] != PlayerRole.Goalie) electedRoles[1] = PlayerRole.Goalie;
            // The remaining roles follow this priority order: defenders first, then supports,
            // midfielders and forwards.
            electedRoles[ElectForRole(PlayerRole.LeftDefense, voteCounts, electedRoles)] = PlayerRole.LeftDefense;
            electedRoles[ElectForRole(PlayerRole.RightDefense, voteCounts, electedRoles)] = PlayerRole.RightDefense;
            electedRoles[ElectForRole(PlayerRole.CenterDefense, voteCounts, electedRoles)] = PlayerRole.CenterDefense;
            electedRoles[ElectForRole(PlayerRole.LeftSupport, voteCounts, electedRoles)] = PlayerRole.LeftSupport;
            electedRoles[ElectForRole(PlayerRole.RightSupport, voteCounts, electedRoles)] = PlayerRole.RightSupport;
            electedRoles[ElectForRole(PlayerRole.LeftMidfield, voteCounts, electedRoles)] = PlayerRole.LeftMidfield;
            electedRoles[ElectForRole(PlayerRole.RightMidField, voteCounts, electedRoles)] = PlayerRole.RightMidField;
            electedRoles[ElectForRole(PlayerRole.LeftForward, voteCounts, electedRoles)] = PlayerRole.LeftForward;
            electedRoles[ElectForRole(PlayerRole.RightForward, voteCounts, electedRoles)] = PlayerRole.RightForward;

            // Faltoo is only handed out when slot 1 still holds the goalie and some player is
            // still unassigned, and it goes to the player left over.
            if (electedRoles[1] == PlayerRole.Goalie && electedRoles.Skip(1).Contains(PlayerRole.Unassigned)) 
                electedRoles[ElectForRole(PlayerRole.Faltoo, voteCounts, electedRoles)] = PlayerRole.Faltoo;

        }

        /// <summary>
        /// Returns the free player with the most votes for role. Players who already have a role
        /// are masked to -1, so they lose to any free player, even one with zero votes. Ties go to
        /// the lowest player number because IndexOf returns the first maximum. Example: counts
        /// {0,3,3,1} with player 2 taken become {0,-1,3,1}, so player 3 is returned. If every
        /// player is taken, all entries are -1 and player 1 is returned.
        /// </summary>
        private int ElectForRole(PlayerRole role, int[][] voteCounts, PlayerRole[] assignedRoles)
        {
            // Takes the role column from each player's tally in player order, so index pn-1
            // belongs to player pn.
            int[] counts = (from r in voteCounts select r[(int)role]).ToArray();

            for (int pn = 1; pn <= WorldModel.noofPlayers; ++pn)
            {
                counts[pn - 1] = assignedRoles[pn] == PlayerRole.Unassigned ? counts[pn - 1] : -1;
            }

            return counts.ToList().IndexOf(counts.Max()) + 1;
        }
        #endregion

        /// <summary>
        /// The main aim of this function is thatf of asiigning positions for agents in formation. We have written the code for an example formation and can be improved a lot
        /// </summary>
        /// <param name="player">The player using this function. All the formation calculations are done based upon the atttributes of this player</param>
        public void AssignRoles(ExtendedPlayer player)
        {
         
              // All three inputs are computed on every call. Roles change only when StateChanged
              // reports a change or while globalCounter is below 200. Movements under the
              // tolerances therefore leave the previous roles in place.
              Vector3[] newFormation = GetFormationPoints(player);
              Vector3[] newTeammates = player.teammates.Select(tm => tm.pos).ToArray();
              int newAttacker = ElectedAttacker(player);
              if (StateChanged(newFormation, newTeammates, newAttacker) || player.globalCounter<200)
                {
                    // Snapshots are taken before the new values overwrite them, so the next
                    // StateChanged compares against this recomputation.
                    prevAttacker = mainAttacker;
                    // Keeping the old array reference is enough, because formationPoint is then
                    // replaced with a fresh array rather than edited.
                    prevFormationPoints = formationPoint;
                    prevTeammates = player.teammates.Select(t => t.pos).ToArray();
                    this.mainAttacker = newAttacker;
                    formationPoint = newFormation;
                    // Goalie and attacker are fixed before the greedy assignment runs. Each entry
                    // it returns then overwrites roles by player ID, so any player it lists takes
                    // the role it gives.
                    this.roles[1] = PlayerRole.Goalie;
                    this.roles[mainAttacker] = PlayerRole.Attacker;

                    RoleAssignments assignment = DynamicRoleAssignment.AssignGreedy(player, mainAttacker);
                    foreach (Assignment a in assignment.assigns)
                    {
                        roles[a.playerID] = a.role;
                    }
                }               
        }
         //Function to the Goal position of the all the players in the formation based in their roles.
        public Vector3 GetRoleTarget(ExtendedPlayer p, PlayerRole r)
        {
            // This index map is shared with seedChild, the Pop columns and the fitness functions:
            // 0 goalie, 1 and 2 left and right support, 3 and 4 left and right midfield, 5 centre
            // defence, 6 and 7 left and right defence, 8 and 9 left and right forward. Point 0 is
            // set to the ball position by the GetFormationPoints variants.
            if (r == PlayerRole.Goalie)
                return formationPoint[0];
            if (r == PlayerRole.LeftDefense)
                return formationPoint[6];
            if (r == PlayerRole.RightDefense)
                return formationPoint[7];
            if (r == PlayerRole.CenterDefense)
                return formationPoint[5];
            if (r == PlayerRole.LeftMidfield)
                return formationPoint[3];
            if (r == PlayerRole.RightMidField)
                return formationPoint[4];
            if (r == PlayerRole.LeftSupport)
                return formationPoint[1];
            if (r == PlayerRole.RightSupport)
                return formationPoint[2];
            if (r == PlayerRole.LeftForward)
                return formationPoint[8];
            if (r == PlayerRole.RightForward)
                return formationPoint[9];
            // Faltoo, and any role not listed above including Attacker, returns the player's
            // current localized position as its target.
            if (r == PlayerRole.Faltoo)
                return p.localizer.Position;
            return p.localizer.Position;
        }

        #region Assign 
        
        /// <summary>
        /// Makes two nearest-neighbour passes. The first finds the teammate closest to the
        /// left-defence point (index 6), the second the closest of the rest to the right-defence
        /// point (index 7). Player 1 and the main attacker are skipped in both, and the first pick
        /// is skipped in the second, so the two IDs differ when both are found. 1000 acts as
        /// infinity, so an ID stays 0 if no candidate qualifies. Results go only to the out
        /// parameters.
        /// </summary>
        private static void AssignLeftRightDefense(ExtendedPlayer player, out int LDid, out int RDid)
        {
            double mindist = 1000;
            LDid = 0; RDid = 0;
            double dist;
            for (int i = 1; i <= WorldModel.noofPlayers; i++)
            {
                // teammates is indexed by player number, matching the 1..noofPlayers loop.
                PlayerSeen tm = player.teammates[i];
                if (i != player.formation.mainAttacker && i != 1)
                {
                    dist = Utility.getEuclideanDistance(tm.pos, player.formation.formationPoint[6]);
                    if (dist < mindist)
                    {
                        mindist = dist;
                        LDid = i;
                    }
                }
            }
            mindist = 1000;
            for (int i = 1; i <= WorldModel.noofPlayers; i++)
            {
                PlayerSeen tm = player.teammates[i];
                if (i != player.formation.mainAttacker && i != 1 && i != LDid)
                {
                    dist = Utility.getEuclideanDistance(tm.pos, player.formation.formationPoint[7]);
                    if (dist < mindist)
                    {
                        mindist = dist;
                        RDid = i;
                    }
                }
            }
        }
        
        /// <summary>
        /// Picks the attacker in two stages. It first takes the three teammates closest to the
        /// ball, then scores them by distance with penalties and a bonus for the current attacker.
        /// The lowest score wins and is written to both mainAttacker and roles.
        /// </summary>
        public void AssignAttacker(ExtendedPlayer player)
        {
            List<SortablePlayer> listp = new List<SortablePlayer>();
            int plNo;
            double dist;
            for (plNo = 1; plNo <= WorldModel.noofPlayers; plNo++)
            {
                // A teammate never seen (lastSeen not positive) gets 1000, so it sorts after every
                // seen teammate.
                dist = 1000; // arbitrary number, larger than 820 would also do
                if (player.teammates[plNo].lastSeen > 0)
                {
                    dist = Utility.getEuclideanDistance(player.teammates[plNo].pos, player.ballpos.Value) ;
                }
                listp.Add(new SortablePlayer(plNo, dist));
            }
            listp.Sort(SortablePlayer.CompareIndividualsByDistanceAsc);
            List<SortablePlayer> list = new List<SortablePlayer>();
            
            // Only the three nearest are scored, so at least three players must exist.
            for (int i = 0; i < 3; i++)
            {
                PlayerSeen tm = player.teammates[listp[i].playerID];
                // The score restarts from the true ball distance, even for a teammate ranked with
                // the 1000 placeholder.
                double wt = Utility.getEuclideanDistance(player.ballpos.Value, tm.pos); //find dist between ball and attackers

                // For a teammate in state 1, adding 10 pushes it behind the others when it is more
                // than 0.65 from the ball, or when it stands inside the box x < -8.7, |y| < 2.
                if (tm.state == 1)
                {
                    if ((wt > 0.65 || (tm.pos.X<-8.7 && Math.Abs(tm.pos.Y)<2)))
                    {
                        wt += 10; //we dont want some agent to be too far from ball or too much cluttered in an area when the agent is dribbling the ball
                    }
                }
                // Adds 5 when the teammate is more than 0.1 ahead of the ball in X and also more
                // than 0.75 away from it.
                if ((tm.pos.X - player.ballpos.Value.X > 0.1) && (Utility.getEuclideanDistance(tm.pos, player.ballpos.Value) > 0.75))
                {
                    //if attacker is ahead of ball by sufficient amount
                    wt += 5;
                }
                // Subtracting 5 favours whoever already attacks. Example: the current attacker 1.2
                // from the ball scores -3.8, and a challenger 0.8 away with no penalties scores
                // 0.8, so the current one keeps the role.
                if (tm.playerNo == mainAttacker)
                {
                    wt -= 5;
                }
                list.Add(new SortablePlayer(tm.playerNo, wt));

            }
            list.Sort(SortablePlayer.CompareIndividualsByDistanceAsc); //sort 3 chosen players according to weigthed distance
            mainAttacker = list[0].playerID;
            roles[list[0].playerID] = PlayerRole.Attacker; //send the nearest agent for attack.
        }

        /// <summary>
        /// Gives the three defence roles to the three free, seen teammates nearest WorldModel.goal
        /// and records them in seedChild slots 5..7. Distances fall into three tiers: the real
        /// distance for free seen teammates, 1000 for free unseen ones, and 5000 for teammates that
        /// already have a role. Players with a role are therefore reached only when fewer than
        /// three free players exist.
        /// </summary>
        public void AssignDefensePositions(ExtendedPlayer player)
        {
            int defNo1 = -1;
            int defNo2 = -1;
            int defNo3 = -1;

            List<SortablePlayer> list = new List<SortablePlayer>();
            for (int plNo = 1; plNo <= WorldModel.noofPlayers; plNo++)
            {
                const double infinireDist = 1000; // arbitrary number, larger than 820 would also do
                double dist = infinireDist;
                if (roles[plNo] == PlayerRole.Unassigned && player.teammates[plNo].lastSeen > 0)
                {
                    dist = Utility.getEuclideanDistance(player.teammates[plNo].pos, WorldModel.goal);
                }
                else if (roles[plNo] != PlayerRole.Unassigned)
                {
                    dist = 5000;
                }

                list.Add(new SortablePlayer(plNo, dist));
            }
            list.Sort(SortablePlayer.CompareIndividualsByDistanceAsc);
            defNo1 = list[0].playerID;
            defNo2 = list[1].playerID;
            defNo3 = list[2].playerID;
            // Of the two nearest, the one with smaller Y becomes RightDefense and the other
            // LeftDefense. With equal Y, defNo1 takes the left. The third nearest becomes the
            // centre defender.
            if (player.teammates[defNo1].pos.Y < player.teammates[defNo2].pos.Y)
            {
                roles[defNo1] = PlayerRole.RightDefense;
                roles[defNo2] = PlayerRole.LeftDefense;
               
                seedChild[6] = defNo2;
                seedChild[7] = defNo1;

            }
            else
            {
                roles[defNo1] = PlayerRole.LeftDefense;
                roles[defNo2] = PlayerRole.RightDefense;

                seedChild[6] = defNo1;
                seedChild[7] = defNo2;

            }
            roles[defNo3] = PlayerRole.CenterDefense;
            seedChild[5] = defNo3;

        }

        /// <summary>
        /// Uses the same three-tier distance ordering as AssignDefensePositions and takes the six
        /// nearest in pairs: ranks 1-2 midfield, 3-4 support, 5-6 forward. Only players whose role
        /// is Unassigned are ranked by real distance. If eleven players exist and goalie, attacker
        /// and three defenders are already set, exactly six free players remain for these slots.
        /// </summary>
        public void AssignAttackPositions(ExtendedPlayer player)
        {
            /* Assigns agents to Midfield, Support, Forward positions based on their distance to the goal. */

            List<SortablePlayer> list = new List<SortablePlayer>();

            for (int plNo = 1; plNo <= WorldModel.noofPlayers; plNo++)
            {
                const int infinireDist = 1000; // arbitrary number, larger than 820 would also do
                double dist = infinireDist;
                if (roles[plNo] == PlayerRole.Unassigned && player.teammates[plNo].lastSeen > 0)
                {
                    dist = Utility.getEuclideanDistance(player.teammates[plNo].pos, WorldModel.goal);
                }
                else if (roles[plNo] != PlayerRole.Unassigned)
                {
                    dist = 5000;
                }
                list.Add(new SortablePlayer(plNo, dist));
            }
            list.Sort(SortablePlayer.CompareIndividualsByDistanceAsc);

            int mf1No = list[0].playerID;
            int mf2No = list[1].playerID;
            int s1 = list[2].playerID;
            int s2 = list[3].playerID;
            int f1 = list[4].playerID;
            int f2 = list[5].playerID;

            #region Formation
            
            // Larger Y is treated as left here, as it is in the defence split. With equal Y, the
            // second-ranked player of the pair takes the left role.
            if (player.teammates[mf1No].pos.Y > player.teammates[mf2No].pos.Y)
            {
                roles[mf1No] = PlayerRole.LeftMidfield;
                roles[mf2No] = PlayerRole.RightMidField;
              
                seedChild[3] = mf1No;
                seedChild[4] = mf2No;
            }
            else
            {
                roles[mf2No] = PlayerRole.LeftMidfield;
                roles[mf1No] = PlayerRole.RightMidField;
              
                seedChild[3] = mf2No;
                seedChild[4] = mf1No;
            }

            // Support pair, split by Y the same way and recorded in seedChild slots 1 and 2.
            if (player.teammates[s1].pos.Y > player.teammates[s2].pos.Y)
            {
                roles[s1] = PlayerRole.LeftSupport;
                roles[s2] = PlayerRole.RightSupport;
              
                seedChild[1] = s1;
                seedChild[2] = s2;
            }
            else
            {
                roles[s2] = PlayerRole.LeftSupport;
                roles[s1] = PlayerRole.RightSupport;
              
                seedChild[1] = s2;
                seedChild[2] = s1;
            }

            // Forward pair, split by Y the same way and recorded in seedChild slots 8 and 9.
            if (player.teammates[f1].pos.Y > player.teammates[f2].pos.Y)
            {
                roles[f1] = PlayerRole.LeftForward;
                roles[f2] = PlayerRole.RightForward;
               
                seedChild[8] = f1;
                seedChild[9] = f2;
            }
            else
            {
                roles[f2] = PlayerRole.LeftForward;
                roles[f1] = PlayerRole.RightForward;

                seedChild[8] = f2;
                seedChild[9] = f1;
            }

            #endregion Formation
        }

        #endregion

        #region Elect Attacker
        /// <summary>
        /// Majority vote over player.attackerList[1..noofPlayers], where each entry names the
        /// attacker one teammate proposes. Strict &gt; keeps the first maximum, so ties go to the
        /// lowest player number. With no votes at all every count is 0, which still beats the
        /// starting -1, so player 1 is returned. The winning count is also stored in
        /// player.maxVote.
        /// </summary>
        public int ElectedAttacker(ExtendedPlayer player)
        {
            int[] count = new int[WorldModel.noofPlayers + 1];
            for (int i = 1; i < WorldModel.noofPlayers + 1; i++)
            {
                count[i] = 0;
                for (int j = 1; j < WorldModel.noofPlayers + 1; j++)
                {
                    // Entries outside 1..noofPlayers match no candidate and add no vote.
                    if (player.attackerList[j] == i)
                        count[i]++;
                }
            }
            int max_index = -1;
            int temp = -1;
            for (int i = 1; i < WorldModel.noofPlayers + 1; i++)
            {
                if (count[i] > temp)
                {
                    temp = count[i];
                    player.maxVote = count[i];
                    max_index = i;
                }
            }
            return max_index;
        }

        #endregion

        #region Formation Calculation
        /// <summary>
        /// Evolutionary search over permutations of player numbers across formation points,
        /// minimising the largest distance any player must cover. It expects seedChild to hold the
        /// greedy assignment and formationPoint to be current. Rows 0..14 start as the seed plus 14
        /// single-swap mutants. Each of 20 generations breeds ten children into rows 15..24 and
        /// sorts all 25 rows, so the best 15 survive and the best fitness never gets worse. Returns
        /// row 0.
        /// </summary>
        public double[] EABestAssignment(ExtendedPlayer player)
        {
            //Formation Calculations 
            // Creating new generation of child 

            double[] Formation=new double[11];

            // Row 0 is the unmutated seed, so the returned assignment never scores worse than the
            // greedy one.
            Pop[0, 0] = seedChild[0];
            Pop[0, 1] = seedChild[1];
            Pop[0, 2] = seedChild[2];
            Pop[0, 3] = seedChild[3];
            Pop[0, 4] = seedChild[4];
            Pop[0, 5] = seedChild[5];
            Pop[0, 6] = seedChild[6];
            Pop[0, 7] = seedChild[7];
            Pop[0, 8] = seedChild[8];
            Pop[0, 9] = seedChild[9];
            Pop[0, 10] = ComputeFitnessOfIndivisual(player, Pop[0, 0], Pop[0, 1], Pop[0, 2], Pop[0, 3], Pop[0, 4], Pop[0, 5], Pop[0, 6], Pop[0, 7], Pop[0, 8], Pop[0, 9]);


            // The seed's own score is kept in slot 10 so callers can compare it with the evolved
            // result.
            seedChild[10] = Pop[0, 10];

            int j, k, tempornew;

            for (int i = 1; i < 15; i++)
            {
                Pop[i, 0] = seedChild[0];
                Pop[i, 1] = seedChild[1];
                Pop[i, 2] = seedChild[2];
                Pop[i, 3] = seedChild[3];
                Pop[i, 4] = seedChild[4];
                Pop[i, 5] = seedChild[5];
                Pop[i, 6] = seedChild[6];
                Pop[i, 7] = seedChild[7];
                Pop[i, 8] = seedChild[8];
                Pop[i, 9] = seedChild[9];


                // Next(1, 10) yields 1..9, so column 0 is never swapped. When both draws are
                // equal, the row stays an exact copy of the seed.
                tempornew = random1.Next(1, 10);
                j = random1.Next(1, 10);
                // Swaps through k. The values are whole player numbers, so the int cast keeps them
                // intact.
                k = (int)(Pop[i, tempornew]);
                Pop[i, tempornew] = Pop[i, j];
                Pop[i, j] = k;
                Pop[i, 10] = ComputeFitnessOfIndivisual(player, Pop[i, 0], Pop[i, 1], Pop[i, 2], Pop[i, 3], Pop[i, 4], Pop[i, 5], Pop[i, 6], Pop[i, 7], Pop[i, 8], Pop[i, 9]);
            }

            // Sorting before breeding is needed because GenOffspringFPS gives row 0 the largest
            // selection slice and so assumes it is the fittest.
            ParentAscendingOrder();


            for (int g = 0; g < 20; g++)
            {
                double[,] offspring = new double[2, 10];

                // Five pairs fill rows 15..24. Parent rows 0..14 are left untouched, so selection
                // within this generation always draws from the same parents.
                for (int i1 = 15; i1 < 25; i1 += 2)
                {
                    offspring = GenOffspringFPS();

                    for (int i = 0; i < 10; i++)
                    {
                        Pop[i1, i] = offspring[0, i];
                    }
                    for (int i = 0; i < 10; i++)
                    {
                        Pop[i1 + 1, i] = offspring[1, i];
                    }
                }

                // Children are scored only after all ten rows are filled. truncate then sorts rows
                // 0..24, so the next generation selects from the best 15.
                ComputeFitnessOfChilds(player);
                truncate();

            }
            // Copies columns 0..10, so the result carries the fitness too.
            for (int i = 0; i < 11; i++)
            {
                Formation[i] = Pop[0,i];
            }
            // Prints the surviving population to the console, eleven values per row with the
            // fitness last.
            for (int i = 0; i < 15; i++)
            {
                for (int j1 = 0; j1 < 11; j1++)
                {
                    Console.Write(Pop[i, j1] + " ");
                }
            }

            return Formation;
        }

        /// <summary>
        /// Returns true if the value in column b of row a repeats any earlier column 0..b-1 of the
        /// same row. With b = 0 nothing is checked and the result is false. The comparison is
        /// exact, since the stored values are whole numbers.
        /// </summary>
        public static bool NumExists(int a, int b)
        {
            for (int k = 0; k < b; k++)
            {
                if (Pop[a, b] == Pop[a, k])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Linear scan with exact equality. An empty array returns false.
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
        /// Applies the same max-distance score as ComputeFitnessOfIndivisual to rows 0..14 and
        /// writes it to column 10. A row that throws is logged and keeps its old score, for example
        /// when a player number falls outside teammates. The loop then continues with the next row.
        /// </summary>
        public void ComputeFitnessOfParents(ExtendedPlayer player)
        {
            double diff=0;
            for (int i =0 ; i<15;i++)
            {
                try
                {
                    double[] store=new double[9];
                        store[0] = Utility.getEuclideanDistance(formationPoint[1], player.teammates[(int)Pop[i, 1]].pos);
                        store[1] = Utility.getEuclideanDistance(formationPoint[2], player.teammates[(int)Pop[i, 2]].pos);
                        store[2] = Utility.getEuclideanDistance(formationPoint[3], player.teammates[(int)Pop[i, 3]].pos);
                        store[3] = Utility.getEuclideanDistance(formationPoint[4], player.teammates[(int)Pop[i, 4]].pos);
                        store[4] = Utility.getEuclideanDistance(formationPoint[5], player.teammates[(int)Pop[i, 5]].pos);
                        store[5] = Utility.getEuclideanDistance(formationPoint[6], player.teammates[(int)Pop[i, 6]].pos);
                        store[6] = Utility.getEuclideanDistance(formationPoint[7], player.teammates[(int)Pop[i, 7]].pos);
                        store[7] = Utility.getEuclideanDistance(formationPoint[8], player.teammates[(int)Pop[i, 8]].pos);
                        store[8] = Utility.getEuclideanDistance(formationPoint[9], player.teammates[(int)Pop[i, 9]].pos);

                        // Starting from 0 is enough because every distance is non-negative.
                        double max = 0;
                        for (int l = 0; l<=8; l++)
                        {
                            if(max<store[l])
                            {
                                max = store[l];
                            }
                        }
                        Pop[i, 10] = max;
                        diff=0;
                    
                }
                catch (Exception E)
                {
                    Console.WriteLine(" In Extended Player Error:" + E.Message + " Source :" + E.Source + " All is because: " + E.ToString());
                }
            }
        }

        /// <summary>
        /// The score covers genes 2..10, the players for formation points 1..9. It is the largest
        /// of the nine player-to-point distances, so lower is better. Example: distances 2, 3 and 7
        /// with the rest below 2 give 7. Any swap that brings that player closer lowers the score,
        /// as long as no other distance rises above the new maximum.
        /// </summary>
        public double ComputeFitnessOfIndivisual(ExtendedPlayer player, double gene1, double gene2, double gene3, double gene4, double gene5, double gene6, double gene7, double gene8, double gene9, double gene10)
        {
            double diff = 0;
            double[] store = new double[9];
            store[0] = Utility.getEuclideanDistance(formationPoint[1], player.teammates[(int)gene2].pos);
            store[1] = Utility.getEuclideanDistance(formationPoint[2], player.teammates[(int)gene3].pos);
            store[2] = Utility.getEuclideanDistance(formationPoint[3], player.teammates[(int)gene4].pos);
            store[3] = Utility.getEuclideanDistance(formationPoint[4], player.teammates[(int)gene5].pos);
            store[4] = Utility.getEuclideanDistance(formationPoint[5], player.teammates[(int)gene6].pos);
            store[5] = Utility.getEuclideanDistance(formationPoint[6], player.teammates[(int)gene7].pos);
            store[6] = Utility.getEuclideanDistance(formationPoint[7], player.teammates[(int)gene8].pos);
            store[7] = Utility.getEuclideanDistance(formationPoint[8], player.teammates[(int)gene9].pos);
            store[8] = Utility.getEuclideanDistance(formationPoint[9], player.teammates[(int)gene10].pos);

            double max = 0;
            for (int l = 0; l <= 8; l++)
            {
                if (max < store[l])
                {
                    max = store[l];
                }
            }
            return max;
        }

        /// <summary>
        /// Applies the same max-distance score to child rows 15..24. One store buffer is reused
        /// because each row overwrites all nine entries.
        /// </summary>
        public void ComputeFitnessOfChilds(ExtendedPlayer player)
        {
            double diff = 0;
            double[] store = new double[9];

            for (int i = 15; i < 25; i++)
            {
                store[0] = Utility.getEuclideanDistance(this.formationPoint[1], player.teammates[(int)Pop[i, 1]].pos);
                store[1] = Utility.getEuclideanDistance(this.formationPoint[2], player.teammates[(int)Pop[i, 2]].pos);
                store[2] = Utility.getEuclideanDistance(this.formationPoint[3], player.teammates[(int)Pop[i, 3]].pos);
                store[3] = Utility.getEuclideanDistance(this.formationPoint[4], player.teammates[(int)Pop[i, 4]].pos);
                store[4] = Utility.getEuclideanDistance(this.formationPoint[5], player.teammates[(int)Pop[i, 5]].pos);
                store[5] = Utility.getEuclideanDistance(this.formationPoint[6], player.teammates[(int)Pop[i, 6]].pos);
                store[6] = Utility.getEuclideanDistance(this.formationPoint[7], player.teammates[(int)Pop[i, 7]].pos);
                store[7] = Utility.getEuclideanDistance(this.formationPoint[8], player.teammates[(int)Pop[i, 8]].pos);
                store[8] = Utility.getEuclideanDistance(this.formationPoint[9], player.teammates[(int)Pop[i, 9]].pos);

                double max = 0;
                for (int l = 0; l<=8 ; l++)
                {
                    if (max < store[l])
                    {
                        max = store[l];
                    }
                }
                Pop[i, 10] = max;
                diff = 0;
            }
        }

        /// <summary>
        /// Returns the point displacement units from goal_post, along the direction
        /// Utility.getAngle2 gives for goal_post and the ball, with Z set to 0. The formation
        /// variants use it to place points at chosen distances from goal points toward the ball.
        /// </summary>
        public Vector3 GetPointofBlockPath(Vector3 goal_post, double displacement, ExtendedPlayer player)
        {
            double ballangle = Utility.getAngle2(goal_post, player.ballpos.Value);
            Vector3 defpoint = new Vector3(goal_post.X + displacement * (Math.Cos(ballangle)), goal_post.Y + displacement * (Math.Sin(ballangle)), 0);
            return defpoint;

        }
        /// <summary>
        /// Selection sort of rows 0..14 by column 10, ascending; columns 0..10 move together.
        /// </summary>
        public void ParentAscendingOrder()
        {
            // Only the first 11 columns move during a swap, so the rank in column 27 stays with
            // the row position.
            double[] store2=new double[11];
            for (int i = 0; i < 14; i++)  //sorting
            {
                for (int j = i + 1; j < 15; j++)
                {
                    if (Pop[j, 10] < Pop[i, 10])
                    {
                        for (int k = 0; k < 11; k++)
                        {
                            store2[k] = Pop[i, k];
                        }
                        
                        for (int k = 0; k < 11; k++)
                        {
                            Pop[i, k] = Pop[j, k];
                        }
                      
                        for (int k = 0; k < 11; k++)
                        {
                            Pop[j, k] = store2[k];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes the ranks 15 down to 1 of rows 0..14 to column 27.
        /// </summary>
        public static void AssignRanks()
        {
            int counter = 0;
            // Row 0 gets rank 15 and row 14 rank 1, so after sorting the best row holds the
            // highest rank.
            for (int i = 15; i > 0; i--)// assigning 15-0 ranks
            {
                Pop[counter, 27] = i;
                counter++;
            }
        }

        /// <summary>
        /// Makes two children from two parents picked by roulette over Proportion. Each child keeps
        /// its own parent's genes before the cut. It fills the rest in the other parent's order,
        /// skipping numbers it already holds, so children stay permutations when their parents are.
        /// Each child then gets one random swap among columns 1..9.
        /// </summary>
        public static double[,] GenOffspringFPS()
        {
            double[,] OffspringA = new double[2, 10];
            double[,] parents = new double[2, 10];

            double rnd, scan, lastscan;
            int i, j, k;

            for (i = 0; i < 2; i++)  // select two parents with chance according to fitness
            {
                // rnd falls into at most one slice (Proportion[j-1], Proportion[j]], which selects
                // one parent row. The same row can be chosen for both parents.
                rnd = random1.NextDouble();
                for (j = 0; j < 15; j++)
                {
                    scan = Proportion[j];
                    if (j == 0)
                        lastscan = 0;
                    else
                        lastscan = Proportion[j - 1];
                    if (rnd > lastscan && rnd <= scan)
                    {
                        for (k = 0; k < 10; k++)
                        {
                            parents[i, k] = Pop[j, k];// put the chosen parent in the parent array
                        }
                    }
                }
            }
            // Next(2, 9) gives a cut of 2..8, so column 0 always comes from the child's own
            // parent.
            int randpos = random1.Next(2, 9);
            int p1index = 0;
            int p2index = 0;

            //put the parents in the offspring temporarily
            for (k = 0; k < randpos; k++)
            {
                OffspringA[0, k] = parents[0, k];
                OffspringA[1, k] = parents[1, k];
            }
            p2index = randpos;
            p1index = randpos;

            //determine the rest of the new offspring 
            for (j = 0; j < 10; j++)
            {
                // p2index is the next free slot in child 0, and p1index is the next free slot in
                // child 1. Example with cut 3: parent 0 starts 4 7 2 and parent 1 starts 9 2 5 4
                // 8. Child 0 keeps 4 7 2, then takes 9, skips 2, takes 5, skips 4 and takes 8,
                // giving 4 7 2 9 5 8 and so on.
                if (p2index < 10)
                {
                    if (parents[1, j] != OffspringA[0, 0] && parents[1, j] != OffspringA[0, 1] && parents[1, j] != OffspringA[0, 2] 
                        && parents[1, j] != OffspringA[0, 3] && parents[1, j] != OffspringA[0, 4] && parents[1, j] != OffspringA[0, 5] 
                        && parents[1, j] != OffspringA[0, 6] && parents[1, j] != OffspringA[0, 7]
                        && parents[1, j] != OffspringA[0, 8] && parents[1, j] != OffspringA[0, 9])
                    {
                        OffspringA[0, p2index] = parents[1, j];
                        p2index++;
                    }
                }

                if (p1index < 10)
                {
                    if (parents[0, j] != OffspringA[1, 0] && parents[0, j] != OffspringA[1, 1] && parents[0, j] != OffspringA[1, 2]
                        && parents[0, j] != OffspringA[1, 3] && parents[0, j] != OffspringA[1, 4] && parents[0, j] != OffspringA[1, 5] 
                        && parents[0, j] != OffspringA[1, 6] && parents[0, j] != OffspringA[1, 7]
                        && parents[0, j] != OffspringA[1, 8] && parents[0, j] != OffspringA[1, 9])
                    {
                        OffspringA[1, p1index] = parents[0, j];
                        p1index++;
                    }
                }
            }
            int temporary;

            //mutate both offsprings
            int temporaryornew = random1.Next(1, 10);
            int j1 = random1.Next(1, 10);
            temporary = (int)(OffspringA[0, temporaryornew]);
            OffspringA[0, temporaryornew] = OffspringA[0, j1];
            OffspringA[0, j1] = temporary;

            temporaryornew = random1.Next(1, 10);
            j1 = random1.Next(1, 10);
            temporary = (int)(OffspringA[1, temporaryornew]);
            OffspringA[1, temporaryornew] = OffspringA[1, j1];
            OffspringA[1, j1] = temporary;

            return OffspringA;
        }

        /// <summary>
        /// Exchange sort of all 25 rows by column 10 in ascending order, moving columns 0..10
        /// together. Afterwards rows 0..14 hold the 15 best individuals. Rows 15..24 hold the rest,
        /// which the next generation overwrites.
        /// </summary>
        public static void truncate() //sort the 25 genes by fitness
        {
            double[] store3 = new double[11];
            for (int i = 0; i < 24; i++)  //sorting
            {
                for (int j = i + 1; j < 25; j++)
                {
                    if (Pop[j, 10] < Pop[i, 10])
                    {
                        for (int k = 0; k < 11; k++)
                        {
                            store3[k] = Pop[i, k];
                        }

                        for (int k = 0; k < 11; k++)
                        {
                            Pop[i, k] = Pop[j, k];
                        }

                        for (int k = 0; k < 11; k++)
                        {
                            Pop[j, k] = store3[k];
                        }
                    }

                }
            }
            //get first 15 genes were sorted
        }

        /// <summary>
        /// Builds cumulative rank weights in which row j (row 0 is the best) gets weight (15 -
        /// j)/120. Since 1 + 2 + ... + 15 = 120, the table rises from 15/120 = 0.125 to 1.0 up to
        /// rounding. Row 0 is therefore 15 times as likely to be picked as row 14.
        /// </summary>
        public static void AssignProp()
        {
            double propTemp = 0;
            int counter = 0;
            for (int j = 15; j > 0; j--)
            {
                propTemp = propTemp + j / 120d;
                Proportion[counter] = propTemp;
                counter++;
            }
        }

        #endregion
        /// <summary>
        /// Builds five points from cdpoint alone. Two sit 0.5 ahead of it in X and 1.5 to either
        /// side in Y. Two are fixed at (-13.8, ±5). The fifth keeps its default offsets of 0 and so
        /// lies at the origin.
        /// </summary>
        public Vector3[] formation_midndef2(double X, double Y, Vector3? ballpos, int globalCounter, Polar? ballPolar, Vector3 cdpoint)
        {

            Vector3[] playerformation = new Vector3[5];
            double xIncrementOfMidfields = X;
            double yIncrementOfMidfields = 20;
            double flag = 0;

            double offset_x = 0;
            double offset_y = 0;

            double[] xoffset = new double[5];
            double[] yoffset = new double[5];

            xIncrementOfMidfields = Math.Abs(15 + xIncrementOfMidfields);

            #region to calc offset
            offset_y = cdpoint.Y;
            offset_x = cdpoint.X;


            xoffset[0] = offset_x + 0.5;
            xoffset[1] = offset_x + 0.5;

            yoffset[0] = offset_y + 1.5;
            yoffset[1] = offset_y - 1.5;

            xoffset[2] = -13.8; ;//def line
            xoffset[3] = -13.8; ;
            yoffset[2] = 5;
            yoffset[3] = -5;
            #endregion

            for (int i = 0; i < 5; i++)
            {
                playerformation[i] = new Vector3(xoffset[i], yoffset[i], 0);
            }

            return playerformation;
        }

        // dynamic formations changed 15-04
        public Vector3[] GetFormationPoints(ExtendedPlayer player)
        {
            // Switches between a defensive layout when the ball's X is below -5 and an open-play
            // layout otherwise. Index k of the result is the target for the role GetRoleTarget
            // maps to k. player.ballpos must hold a value, because the cast and .Value read it
            // directly. As side effects, the method updates player.underAttack and predictedballY.
            Vector3[] createformation = new Vector3[10];

            Vector3 ekp = (Vector3)player.ballpos;

            if (ekp.X < -5.00)//if ball near left corner
            {
                createformation[0] = (Vector3)player.ballpos;  //li
                // The centre-defence point lies 2 units from the goal centre (-15, 0) toward the
                // ball's direction, with its X raised to at least -12.5.
                Vector3 btw = GetPointofBlockPath(new Vector3(-15, 0, 0), 2, player);
                btw = new Vector3(Math.Max(btw.X, -12.5), btw.Y, 0);

                // Supports stand at three quarters of the goal-to-ball distance, and any result of
                // 7 or less is replaced by 6. Example: ball at (-6, 6) is about 10.82 from (-15,
                // 0), and 0.75 of that is 8.11 > 7, so the support stands 8.11 out. Ball at (-9,
                // 0) gives 4.5, so 6 is used.
                double supportDist = 0.75 * Utility.getEuclideanDistance(new Vector3(-15, 0, 0), player.ballpos.Value);
                if (supportDist > 7)
                {
                    createformation[1] = GetPointofBlockPath(new Vector3(-15, 0, 0), supportDist, player);
                }
                else
                {
                    createformation[1] = GetPointofBlockPath(new Vector3(-15, 0, 0), 6, player);
                }
                // The second support is the first one moved 1.5 toward positive X.
                createformation[2] = new Vector3(createformation[1].X + 1.5, createformation[1].Y, 0);

                // Midfield points lie 4 units from (-15, ±1). If isPointInD reports one inside,
                // its X is moved to -12 and its Y is kept.
                double newdist = 4;
                Vector3 mp2 = GetPointofBlockPath(new Vector3(-15, 1, 0), newdist, player);
                if (player.worldModel.isPointInD(mp2))
                {
                    mp2 = new Vector3(-12, mp2.Y, 0);
                }
                createformation[3] = mp2;

               
                newdist = 4;
                Vector3 dp2 = GetPointofBlockPath(new Vector3(-15, -1, 0), newdist, player);
                if (player.worldModel.isPointInD(dp2))
                {
                    dp2 = new Vector3(-12, dp2.Y, 0);
                }
                createformation[4] = dp2;


                createformation[5] = btw;  // C
                Vector3 att = GetPointofBlockPath(new Vector3(-15, 1.01, 0), 1.5, player);
                // Left and right defence sit 1.5 units out from points just off the goal centre,
                // at Y ±1.01.
                createformation[6] = GetPointofBlockPath(new Vector3(-15, 1.01, 0), 1.5, player);  // ld
                createformation[7] = GetPointofBlockPath(new Vector3(-15, -1.01, 0), 1.5, player); // rd
                
                // Forwards stay up the field: one at X -5 just beside the ball's Y, the other 2
                // ahead of the ball but at X -8 or more.
                createformation[8] = new Vector3(-5, player.ballpos.Value.Y + 1, 0); // CF

                createformation[9] = new Vector3(Math.Max(-8, player.ballpos.Value.X + 2), player.ballpos.Value.Y - 1, 0);  // F;
                    
                //if ball stuck in corner, change role assignments
                {

                    // Corner override for ball X below -10.5 and Y below -3. The centre defence
                    // moves to 3.5 from (-14, 0), the left defence takes (-14, 0) itself, and both
                    // midfield points are rebuilt 4.5 from (-13, 0) and (-15, 0).
                    if (player.ballpos.Value.X < -10.5 && player.ballpos.Value.Y < -3.0)
                    {
                        //attackers cross back
                        btw = GetPointofBlockPath(new Vector3(-14, 0, 0), 3.5, player);
                        createformation[5] = btw;  // C
                        att = GetPointofBlockPath(new Vector3(-15, 1.01, 0), 1.5, player);
                        createformation[6] = new Vector3(-14, 0, 0);  // ld

                        createformation[3] = GetPointofBlockPath(new Vector3(-13, 0, 0), 4.5, player);// r mid
                        createformation[4] = GetPointofBlockPath(new Vector3(-15, 0, 0), 4.5, player);  // l mid
                    }
     
                    // Mirror case for Y above 3. The right defence takes (-14, 0) and the two
                    // midfield sources swap.
                    if (player.ballpos.Value.X < -10.5 && player.ballpos.Value.Y > 3.0)
                    {
                        //attackers cross back
                        btw = GetPointofBlockPath(new Vector3(-14, 0, 0), 3.5, player);
                        createformation[5] = btw;  // C
                        Vector3 bbb = GetPointofBlockPath(new Vector3(-15, -0.9, 0), 1.5, player); //r.df was at (-15,-1.01)
                        createformation[7] = new Vector3(-14, 0, 0);  // rd

                        createformation[3] = GetPointofBlockPath(new Vector3(-15, 0, 0), 4.5, player);  // l mid
                        createformation[4] = GetPointofBlockPath(new Vector3(-13, 0, 0), 4.5, player);// r mi

                    }
                }

            }
            else
            {
                double theta = Utility.getAngle2(player.teammates[mainAttacker].pos, player.ballpos.Value);
                double v = 3;
                double xInter = player.ballpos.Value.X + (v * Math.Cos(theta));
                double yInter = player.ballpos.Value.Y + (v * Math.Sin(theta));

                double mind = 1000;
                double d1;
                int mn = 0;
                for (int i = 1; i <= WorldModel.noofPlayers; i++)
                {
                    PlayerSeen ot = player.opponents[i];

                    d1 = Utility.getEuclideanDistance(ot.pos, player.ballpos.Value);
                    if (d1 < mind)
                    {
                        mind = d1;
                        mn = i;
                    }
                }
                double theta_opp = Utility.getAngle2(player.opponents[mn].pos, player.ballpos.Value);
                double xInter_opp = player.ballpos.Value.X + (v * Math.Cos(theta_opp));
                double yInter_opp = player.ballpos.Value.Y + (v * Math.Sin(theta_opp));

                // underAttack follows the ball's X change since prevballPos. A drop of more than
                // 0.5 sets it, a rise of more than 0.5 clears it, and smaller moves keep the
                // previous value.
                if (player.prevballPos.X - player.ballpos.Value.X > 0.5)
                {
                    player.underAttack = true;
                }
                else if (player.ballpos.Value.X - player.prevballPos.X > 0.5) player.underAttack = false;
               
                // The predicted Y adds 4.5 times the sine of player.ballVelocity to the ball's Y.
                // With ballVelocity 0 it equals the ball's Y.
                predictedballY = player.ballpos.Value.Y + 4.5 * Math.Sin(player.ballVelocity);
                createformation[0] = player.ballpos.Value; 
                // Supports trail the ball by 4.5 and 2 in X. Their Y is capped at 8 and 9 toward
                // the side the ball is on. Example: ball at (3, 10) with ballVelocity 0 gives
                // (-1.5, 8) and (1, 9).
                if (player.ballpos.Value.Y > 0)
                {
                    createformation[1] = new Vector3(player.ballpos.Value.X-4.5 , Math.Min(predictedballY,8) , 0);
                }
                else
                {
                    createformation[1] = new Vector3(player.ballpos.Value.X - 4.5, Math.Max(predictedballY, -8), 0);
                }
                if (player.ballpos.Value.Y > 0)
                {
                    createformation[2] = new Vector3(player.ballpos.Value.X-2,  Math.Min(player.ballpos.Value.Y, 9), 0);
                }
                else
                {
                    createformation[2] = new Vector3(player.ballpos.Value.X - 2, Math.Max(player.ballpos.Value.Y, -9), 0);
                }
                // The left midfield point uses a factor of 6, the right one 4.5. Their X is held
                // at 0 or less and -2 or less, and Y stays within ±6.5. Each branch is chosen by
                // the sign of the predicted Y, but point 4 clamps the ball's actual Y.
                predictedballY = player.ballpos.Value.Y + 6 * Math.Sin(player.ballVelocity);
                if (predictedballY > 0)
                {
                    createformation[3] = new Vector3(Math.Min(player.ballpos.Value.X - 6, 0), Math.Min(predictedballY,6.5), 0);
                }
                else
                {
                    createformation[3] = new Vector3(Math.Min(player.ballpos.Value.X - 6, 0), Math.Max(predictedballY, -6.5), 0);
                }
                predictedballY = player.ballpos.Value.Y + 4.5 * Math.Sin(player.ballVelocity);
                if (predictedballY > 0)
                {
                    createformation[4] = new Vector3(Math.Min(player.ballpos.Value.X - 8,-2)  , Math.Min(player.ballpos.Value.Y, 6.5), 0);
                }
                else
                {
                    createformation[4] = new Vector3(Math.Min(player.ballpos.Value.X - 8, -2), Math.Max(player.ballpos.Value.Y, -6.5), 0);
                }
               

                // Centre and side defenders take fixed points in open play.
                createformation[5] = new Vector3(-11, 0, 0);
                createformation[6] = new Vector3( -13.5, 1, 0);
                createformation[7] = new Vector3(-13.2, -1, 0);

                // Near the opponent goal (ball X above 12) both forwards move to X 13. One stands
                // 1.5 beyond the ball on its side, the other at Y -1 or 1 on the opposite side.
                if (player.ballpos.Value.X > 12)
                {
                    if (player.ballpos.Value.Y > 0)
                    {
                        createformation[8] = new Vector3(13, player.ballpos.Value.Y +1.5, 0);
                        createformation[9] = new Vector3(13, -1, 0);
                    }
                    else
                    {
                        createformation[8] = new Vector3(13, player.ballpos.Value.Y-1.5, 0);
                        createformation[9] = new Vector3(13, 1, 0);
                    }
                }
                else
                {
                    //if squad is never underattack
                    bool cutoff = true;
                    if (cutoff) player.underAttack = true;

                    if (!player.underAttack)
                    {
                        if (player.ballpos.Value.Y > 0)
                        {

                            createformation[8] = new Vector3(player.ballpos.Value.X, player.ballpos.Value.Y + 1.5, 0);
                            createformation[9] = new Vector3(player.ballpos.Value.X + 1, player.ballpos.Value.Y - 1.5, 0);
                        }
                        else
                        {
                            createformation[8] = new Vector3(player.ballpos.Value.X, player.ballpos.Value.Y - 1.5, 0);
                            createformation[9] = new Vector3(player.ballpos.Value.X + 1, player.ballpos.Value.Y + 1.5, 0);

                        }

                    }
                    else
                    {
                        // Forward points while under attack. A KickIn_Left play mode with the ball
                        // at Y > 0 puts them at Y 4, one 3 ahead of the ball and one level with
                        // it. For Y ≤ 0, the kick-in case also requires the kick-in side to match
                        // player.TeamSide.
                        if (player.ballpos.Value.Y > 0)
                        {
                            if (player.perceptorState.PlayMode == PlayMode.KickIn_Left)
                            {
                                createformation[8] = new Vector3(player.ballpos.Value.X + 3, 4, 0);
                                createformation[9] = new Vector3(player.ballpos.Value.X, 4, 0);
                            }
                            else
                            {
                                // Otherwise one forward stays level with the ball, 1.5 to its
                                // outside, and the other stands 2.5 behind. Y is capped at 9 here
                                // and at -6.5 or -9 on the negative side.
                                createformation[8] = new Vector3(player.ballpos.Value.X, Math.Min(player.ballpos.Value.Y + 1.5, 9), 0);
                                createformation[9] = new Vector3(player.ballpos.Value.X - 2.5, Math.Min(player.ballpos.Value.Y - 1.5, 9), 0);
                            }
                        }
                        else if ((player.TeamSide == FieldSide.Left && player.perceptorState.PlayMode == PlayMode.KickIn_Left)
                            || (player.TeamSide == FieldSide.Right && player.perceptorState.PlayMode == PlayMode.KickIn_Right))
                        {
                            createformation[8] = new Vector3(player.ballpos.Value.X + 3, -4, 0);
                            createformation[9] = new Vector3(player.ballpos.Value.X, -4, 0);
                        }
                        else
                        {
                            createformation[8] = new Vector3(player.ballpos.Value.X - 2.5, Math.Max(player.ballpos.Value.Y + 1.5, -6.5), 0);
                            createformation[9] = new Vector3(player.ballpos.Value.X, Math.Max(player.ballpos.Value.Y - 1.5, -9), 0);
                        }
                        // A goal kick for the side not matching TeamSide replaces both forward
                        // points with (12.5, ±4), after the cases above.
                        if ((player.TeamSide == FieldSide.Left && player.perceptorState.PlayMode == PlayMode.GoalKick_Right)
                            || (player.TeamSide == FieldSide.Right && player.perceptorState.PlayMode == PlayMode.GoalKick_Left))
                        {

                            createformation[8] = new Vector3(12.5, 4, 0);
                            createformation[9] = new Vector3(12.5, -4, 0);
                        }
                    }
                    
                }
            }

            return createformation;
        }

        // dynamic formations changed 28-04
        public Vector3[] GetFormationPoints18May(ExtendedPlayer player)
        {
            // Variant layout that switches to defence when the ball's X is below -7.5. Indices
            // mean the same as in GetFormationPoints, and it also writes player.underAttack and
            // predictedballY.
            Vector3[] createformation = new Vector3[10];

            Vector3 ekp = (Vector3)player.ballpos;

            if (ekp.X < -7.50)//if ball near left corner
            {
                createformation[0] = (Vector3)player.ballpos;  //li
                Vector3 btw = GetPointofBlockPath(new Vector3(-15, 0, 0), 2, player);
                btw = new Vector3(Math.Max(btw.X, -12.5), btw.Y, 0);


                // Supports sit 1.5 behind and 1.5 to either side of the ball, with X kept at -11
                // or more.
                createformation[1] = new Vector3(Math.Max(-11, player.ballpos.Value.X - 1.5), player.ballpos.Value.Y + 1.5, 0);
                createformation[2] = new Vector3(Math.Max(-11, player.ballpos.Value.X - 1.5), player.ballpos.Value.Y - 1.5, 0);



                // Midfield points lie at half the distance from (-15, ±1) to the ball. Example:
                // ball at (-9, 1) is 6 from (-15, 1), so the left point is 3 out. Points inside
                // the D are moved to X -12.
                double newdist = Utility.getEuclideanDistance(new Vector3(-15, 1, 0), player.ballpos.Value) / 2;
                Vector3 mp2 = GetPointofBlockPath(new Vector3(-15, 1, 0), newdist, player);
                if (player.worldModel.isPointInD(mp2))
                {
                    mp2 = new Vector3(-12, mp2.Y, 0);
                }
                createformation[3] = mp2;


                newdist = Utility.getEuclideanDistance(new Vector3(-15, -1, 0), player.ballpos.Value) / 2;
                Vector3 dp2 = GetPointofBlockPath(new Vector3(-15, -1, 0), newdist, player);
                if (player.worldModel.isPointInD(dp2))
                {
                    dp2 = new Vector3(-12, dp2.Y, 0);
                }
                createformation[4] = dp2;


                createformation[5] = btw;  // C
                createformation[6] = GetPointofBlockPath(new Vector3(-15, 1.01, 0), 1.5, player);  // ld
                createformation[7] = GetPointofBlockPath(new Vector3(-15, -1.01, 0), 1.5, player); // rd

                createformation[8] = new Vector3(-5, 0, 0); // CF

                createformation[9] = new Vector3(player.ballpos.Value.X + 2, player.ballpos.Value.Y, 0);  // F;

                //if ball stuck in corner, change role assignments
                {

                    // Same corner overrides as in GetFormationPoints, for the ball below X -10.5
                    // with Y under -3 or over 3.
                    if (player.ballpos.Value.X < -10.5 && player.ballpos.Value.Y < -3.0)
                    {
                        //attackers cross back
                        btw = GetPointofBlockPath(new Vector3(-14, 0, 0), 3.5, player);
                        createformation[5] = btw;  // C
                        Vector3 att = GetPointofBlockPath(new Vector3(-15, 1.01, 0), 1.5, player);
                        createformation[6] = new Vector3(-14, 0, 0);  // ld

                        createformation[3] = GetPointofBlockPath(new Vector3(-13, 0, 0), 4.5, player);// r mid
                        createformation[4] = GetPointofBlockPath(new Vector3(-15, 0, 0), 4.5, player);  // l mid
                    }

                    if (player.ballpos.Value.X < -10.5 && player.ballpos.Value.Y > 3.0)
                    {
                        //attackers cross back
                        btw = GetPointofBlockPath(new Vector3(-14, 0, 0), 3.5, player);
                        createformation[5] = btw;  // C
                        Vector3 bbb = GetPointofBlockPath(new Vector3(-15, -0.9, 0), 1.5, player); //r.df was at (-15,-1.01)
                        createformation[7] = new Vector3(-14, 0, 0);  // rd

                        createformation[3] = GetPointofBlockPath(new Vector3(-15, 0, 0), 4.5, player);  // l mid
                        createformation[4] = GetPointofBlockPath(new Vector3(-13, 0, 0), 4.5, player);// r mi

                    }
                }

            }
            else
            {


                double theta = Utility.getAngle2(player.teammates[mainAttacker].pos, player.ballpos.Value);
                double v = 3;
                double xInter = player.ballpos.Value.X + (v * Math.Cos(theta));
                double yInter = player.ballpos.Value.Y + (v * Math.Sin(theta));

                double mind = 1000;
                double d1;
                int mn = 0;
                for (int i = 1; i <= WorldModel.noofPlayers; i++)
                {
                    PlayerSeen ot = player.opponents[i];

                    d1 = Utility.getEuclideanDistance(ot.pos, player.ballpos.Value);
                    if (d1 < mind)
                    {
                        mind = d1;
                        mn = i;
                    }
                }
                double theta_opp = Utility.getAngle2(player.opponents[mn].pos, player.ballpos.Value);
                double xInter_opp = player.ballpos.Value.X + (v * Math.Cos(theta_opp));
                double yInter_opp = player.ballpos.Value.Y + (v * Math.Sin(theta_opp));

                // Same underAttack update as GetFormationPoints, driven by an X change of more
                // than 0.5.
                if (player.prevballPos.X - player.ballpos.Value.X > 0.5)
                {
                    player.underAttack = true;
                }
                else if (player.ballpos.Value.X - player.prevballPos.X > 0.5) player.underAttack = false;

                createformation[0] = player.ballpos.Value; 
                predictedballY = player.ballpos.Value.Y + 4.5 * Math.Sin(player.ballVelocity);
                // Supports as in GetFormationPoints, but with Y capped at ±10.
                if (player.ballpos.Value.Y > 0)
                {
                    createformation[1] = new Vector3(player.ballpos.Value.X - 4.5, Math.Min(predictedballY, 10), 0);
                }
                else
                {
                    createformation[1] = new Vector3(player.ballpos.Value.X - 4.5, Math.Max(predictedballY, -10), 0);
                }
                if (player.ballpos.Value.Y > 0)
                {
                    createformation[2] = new Vector3(player.ballpos.Value.X - 2, Math.Min(player.ballpos.Value.Y, 10), 0);
                }
                else
                {
                    createformation[2] = new Vector3(player.ballpos.Value.X - 2, Math.Max(player.ballpos.Value.Y, -10), 0);
                }
               
                // In open play the midfield points lie at half the distance from (-15, ±2) to the
                // ball.
                double newdist = Utility.getEuclideanDistance(new Vector3(-15, 2, 0), player.ballpos.Value) / 2;
                createformation[3] = GetPointofBlockPath(new Vector3(-15, 2, 0), newdist, player);

                newdist = Utility.getEuclideanDistance(new Vector3(-15, -2, 0), player.ballpos.Value) / 2;
                createformation[4] = GetPointofBlockPath(new Vector3(-15, -2, 0), newdist, player);


                createformation[5] = new Vector3(-11, 0, 0);
                createformation[6] = new Vector3(-13.5, 1, 0);
                createformation[7] = new Vector3(-13.2, -1, 0);

                // Near the opponent goal the forwards stand at X 13, one 1 beyond the ball's Y and
                // the other at Y ∓1.
                if (player.ballpos.Value.X > 12)
                {
                    if (player.ballpos.Value.Y > 0)
                    {
                        createformation[8] = new Vector3(13, player.ballpos.Value.Y + 1, 0);
                        createformation[9] = new Vector3(13, -1, 0);
                    }
                    else
                    {
                        createformation[8] = new Vector3(13, player.ballpos.Value.Y - 1, 0);
                        createformation[9] = new Vector3(13, 1, 0);
                    }
                }
                else
                {
                    // underAttack is read as updated above. When not under attack, the forwards
                    // flank the ball at ±1.5 with one 1 ahead. Under attack, both stand 2 behind
                    // it at ±1.5.
                    if (!player.underAttack)
                    {
                        if (player.ballpos.Value.Y > 0)
                        {

                            createformation[8] = new Vector3(player.ballpos.Value.X, player.ballpos.Value.Y + 1.5, 0);
                            createformation[9] = new Vector3(player.ballpos.Value.X + 1, player.ballpos.Value.Y - 1.5, 0);
                        }
                        else
                        {
                            createformation[8] = new Vector3(player.ballpos.Value.X, player.ballpos.Value.Y - 1.5, 0);
                            createformation[9] = new Vector3(player.ballpos.Value.X + 1, player.ballpos.Value.Y + 1.5, 0);

                        }

                    }
                    else
                    {
                        if (player.ballpos.Value.Y > 0)
                        {
                            createformation[8] = new Vector3(player.ballpos.Value.X - 2, player.ballpos.Value.Y + 1.5, 0);
                            createformation[9] = new Vector3(player.ballpos.Value.X - 2, player.ballpos.Value.Y - 1.5, 0);
                        }
                        else
                        {
                            createformation[8] = new Vector3(player.ballpos.Value.X - 2, player.ballpos.Value.Y - 1.5, 0);
                            createformation[9] = new Vector3(player.ballpos.Value.X - 2, player.ballpos.Value.Y + 1.5, 0);
                        }
                    }
                }

            }

            return createformation;
        }
        // dynamic formations changed 04-05
        public Vector3[] GetFormationPointsTill19April(ExtendedPlayer player)
        {
            // Layout that switches on ball X below -6.5 with |Y| below 10.5. In that region
            // supports and midfield come from formation_midndef2 around the centre-defence point
            // btw. Forwards stand 2 ahead of the ball, within X 15 and Y ±10.
            Vector3[] createformation = new Vector3[10];

            Vector3 ekp = (Vector3)player.ballpos;

            if (ekp.X < -6.5 && ekp.Y > -10.5 && ekp.Y < 10.5)//if ball near left corner
            {
                createformation[0] = (Vector3)player.ballpos;  //li
                Vector3 btw = GetPointofBlockPath(new Vector3(-15, 0, 0), 2, player);
                btw = new Vector3(Math.Max(btw.X, -12.5), btw.Y, 0);


                // formation_midndef2 depends only on btw, so all four calls build the same array
                // and each takes a different entry.
                createformation[1] =this.formation_midndef2(player.ballpos.Value.X, player.ballpos.Value.Y, player.ballpos, player.globalCounter, player.ballPolar,btw)[0];
                createformation[2] = this.formation_midndef2(player.ballpos.Value.X, player.ballpos.Value.Y, player.ballpos, player.globalCounter, player.ballPolar, btw)[1];

                createformation[3] = this.formation_midndef2(player.ballpos.Value.X, player.ballpos.Value.Y, player.ballpos, player.globalCounter, player.ballPolar, btw)[2];
                createformation[4] = this.formation_midndef2(player.ballpos.Value.X, player.ballpos.Value.Y, player.ballpos, player.globalCounter, player.ballPolar, btw)[3];


                createformation[5] = btw;  // C
                    Vector3 att = GetPointofBlockPath(new Vector3(-15, 1.01, 0), 1.5, player);
                createformation[6] = GetPointofBlockPath(new Vector3(-15, 1.01, 0), 1.5, player);  // ld
                createformation[7] = GetPointofBlockPath(new Vector3(-15, -1.01, 0), 1.5, player); // rd

                createformation[8] = new Vector3(Math.Min(player.ballpos.Value.X+2,15), Math.Min(player.ballpos.Value.Y + 3,10), 0);  // F;
                createformation[9] = new Vector3(Math.Min(player.ballpos.Value.X + 2,15), Math.Max(player.ballpos.Value.Y - 3,-10), 0);  // F;

            }
            else
            {
                createformation[0] = (Vector3)player.ballpos;  //li CF
              
                // When the ball's Y is below 0, the left support stands 0.5 behind and 1.8 higher;
                // otherwise it stands 1.5 behind and 1 higher, with Y capped at 10. The right
                // support below mirrors this.
                if (player.ballpos.Value.Y < 0)   //looking at left of the field
                {
                    createformation[1] = new Vector3(player.ballpos.Value.X - 0.5, Math.Min(player.ballpos.Value.Y + 1.8, 10), 0);  //
                }
                else
                {
                    createformation[1] = new Vector3(player.ballpos.Value.X - 1.5, Math.Min(player.ballpos.Value.Y + 1, 10), 0);  //
                }

                if (player.ballpos.Value.Y > 0)  //lookying at right 
                {
                    createformation[2] = new Vector3(player.ballpos.Value.X - 0.5, Math.Max(player.ballpos.Value.Y - 1.8, -10), 0);  //
                }
                else
                {
                    createformation[2] = new Vector3(player.ballpos.Value.X - 1.5, Math.Max(player.ballpos.Value.Y - 1, -10), 0);  //
                }
                // Midfield points stand 3.5 behind the ball at its Y, with X capped at -7.5 and
                // -3.5. Example: ball X 2 gives -7.5 and -3.5, while ball X -6 gives -9.5 for
                // both.
                createformation[3] = new Vector3(Math.Min(player.ballpos.Value.X - 3.5, -7.5), player.ballpos.Value.Y, 0);
                createformation[4] = new Vector3(Math.Min(player.ballpos.Value.X - 3.5, -3.5), player.ballpos.Value.Y, 0);
                createformation[5] = new Vector3(-11, 0, 0);
                createformation[6] = new Vector3(-13.5, 1, 0);
                createformation[7] = new Vector3(-13.2, -1, 0);
                // Forwards drop behind the ball. One stands 4 behind at the ball's Y. The other
                // stands 3 behind and 2.5 toward Y 0, or toward negative Y when the ball's Y is
                // exactly 0.
                createformation[8] = new Vector3(player.ballpos.Value.X - 4, player.ballpos.Value.Y, 0);
                if (player.ballpos.Value.Y < 0) createformation[9] = new Vector3(player.ballpos.Value.X - 3, player.ballpos.Value.Y + 2.5, 0);
                else createformation[9] = new Vector3(player.ballpos.Value.X - 3, player.ballpos.Value.Y - 2.5, 0);                
            }

            return createformation;
        }

        // Basic Formation
        public Vector3[] GetFormationPoints2(ExtendedPlayer player)
        {
            // Ball-relative layout with no branching. Supports stand 1.5 behind and 1.5 to either
            // side of the ball. Midfield and centre defence lie toward the ball from goal points
            // at fixed fractions of the goal-to-ball distance v1. Side defenders are fixed, and
            // forwards stand 2 ahead (X up to 15) and 3 to either side.
            Vector3[] createformation = new Vector3[10];
            double v1 = Utility.getEuclideanDistance(new Vector3(-15, 0, 0), player.ballpos.Value);

            createformation[0] = player.ballpos.Value;
           

            createformation[1] = new Vector3(player.ballpos.Value.X - 1.5, player.ballpos.Value.Y + 1.5, 0);
            createformation[2] = new Vector3(player.ballpos.Value.X - 1.5, player.ballpos.Value.Y - 1.5, 0);

            // Example: ball at (0, 0) gives v1 = 15, so the midfield points sit 7 from (-15, ±2.5)
            // and the centre defender sits 4 from (-15, 0).
            createformation[3] = GetPointofBlockPath(new Vector3(-15, 2.5, 0), v1 * (7d / 15d), player);
            createformation[4] = GetPointofBlockPath(new Vector3(-15, -2.5, 0), v1 * (7d / 15d), player);

            createformation[5] = GetPointofBlockPath(new Vector3(-15, 0, 0), v1 * (4d / 15d), player);  
            createformation[6] = new Vector3(-13.5, 1, 0);
            createformation[7] = new Vector3(-13.2, -1, 0);

            createformation[8] = new Vector3(Math.Min(player.ballpos.Value.X + 2,15), player.ballpos.Value.Y + 3, 0);
            createformation[9] = new Vector3(Math.Min(player.ballpos.Value.X + 2,15), player.ballpos.Value.Y - 3, 0);

            return createformation;
        }
    }

}
