/*
 * Answers geometric questions for one soccer agent, using the agent's pose from a Localizer and
 * the ball, teammate and opponent estimates held by a Player, both passed in at construction. Most
 * methods project a direction from the agent or the ball, build a corridor or box around it and
 * test a point with object_insquare, or extend a line to a goal line and compare where it crosses
 * against a window. The static fields describe a field with x in [-15, 15] and y in [-10, 10],
 * with the opponent goal at +x, though several methods use their own literals such as 10.5 or 8.5.
 * Two pieces of state outlive a call: bestPointX/bestPointY, which isGoalAlignedinFront2 refreshes
 * and reads, and y_arrTemp, which executableKick writes. Methods that read player.ballpos.Value
 * need the ball position set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TinMan;

namespace GalleVik
{
    /// <summary>
    /// Holds no per-frame data of its own: the queries read localizer.Position,
    /// localizer.Orientation2 and the player's estimates at call time, so results change as soon as
    /// those objects are updated. Angle windows compare Orientation2 against bounds between 0 and
    /// 2π. Several methods add 2π to a negative bearing from Utility.getAngle2 before comparing it
    /// with the heading.
    /// </summary>
    class WorldModel
    {
        /// <summary>
        /// These goal points and every static below are public and not readonly, so assigning one
        /// changes the geometry seen by every WorldModel instance at once.
        /// </summary>
        public static Vector3 goal = new Vector3(-15, 0, 0);
        public static Vector3 opponentGoal = new Vector3(15, 0, 0);
        /// <summary>
        /// fieldXmax is the x of the line that executableKick, executableKick_Feb2013,
        /// willItHitGoal and isGoalAlignedinFront extend directions to. The min/max pairs also give
        /// the corner points in EnteringOwnGoal and the |y| limit in dribbleSafe and
        /// isGoalAlignedinFront.
        /// </summary>
        public static double fieldXmax = 15;
        public static double fieldXmin = -15;
        public static double fieldYmax = 10;
        public static double fieldYmin = -10;
        public static double myGoalPostLeft = 1.05;
        public static double myGoalPostRight = -1.05;
        public static double goalPostRadius = 0.05;
        public static double ownDX = -13.2;
        public static double ownDY = 2;
        /// <summary>
        /// isGoalAlignedinFront reads OppDX: OppDX - 1 = 12.2 is the ball x beyond which it samples
        /// along the x axis instead of across the goal line.
        /// </summary>
        public static double OppDX = 13.2;
        public static double OppDY = 2;
        public static double D_X = -13.2;
        /// <summary>
        /// Upper bound for the 1-based teammate and opponent loops, which index those collections
        /// from 1 up to this value inclusive.
        /// </summary>
        public static int noofPlayers = 11;
        /// <summary>
        /// Source of the agent's pose; almost every method reads its Position and Orientation2
        /// fresh on each call.
        /// </summary>
        Localizer localizer;
        /// <summary>
        /// Supplies ballpos, ballPolar, teammates, opponents, currentAction and the drawing
        /// handles. Many methods call player.ballpos.Value without a check, and reading Value of an
        /// empty nullable throws InvalidOperationException, so the ball estimate must be set before
        /// those calls.
        /// </summary>
        Player player;
        /// <summary>
        /// Target point kept between calls. isGoalAlignedinFront2 overwrites it from findGap while
        /// turning towards the ball, resets it to (10.5, 0) in its other branches, and otherwise
        /// reuses the last value.
        /// </summary>
        public double bestPointX;
        public double bestPointY;

        /// <summary>
        /// Signed goal-line crossings written by executableKick, one slot per candidate direction,
        /// in the same order as its distArr rows. A slot is written only when that direction is
        /// evaluated, so a skipped slot keeps its value from an earlier call.
        /// </summary>
        public double[] y_arrTemp;

        /// <summary>
        /// Keeps references to the shared localizer and player, so later pose and ball updates are
        /// visible to every query; the best point starts at (15, 0).
        /// </summary>
        public WorldModel(Localizer lo, Player p)
        {
            localizer = lo;
            player = p;
            y_arrTemp = new double[6];
            bestPointX = 15;
            bestPointY = 0;
        }
        /// <summary>
        /// Splits the field at x = 0, so a ball exactly on the centre line counts as outside the
        /// agent's half. Passing null throws when .Value is read.
        /// </summary>
        public bool IsBallInMyHalf(Vector3? ballpos)
        {
            if (ballpos.Value.X >= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// True when the bearing from the agent to the ball is at most 1.31 rad either side of the
        /// +x direction, so the ball lies towards the opponent goal. A bearing of 1.25 passes and
        /// one of 1.9 fails.
        /// </summary>
        public bool BehindTheBall()
        {
            double angle = Utility.getAngle2(localizer.Position, player.ballpos.Value);
            if (Math.Abs(angle) <= 1.31)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Turns each seen player's first body part from head-relative polar form into field
        /// coordinates and returns the id of the one nearest the ball, with its position and
        /// distance as out values. Returns -1 when the chosen list is null, when no player is
        /// within 100 of the ball, or when any exception is thrown.
        /// </summary>
        public int GetPlayerClosesttoBall(PerceptorState state, TinMan.Vector3 agentPos, TinMan.Vector3 ball, double headAngle, bool isHomePlayer, out Vector3? oNearestPlayerPos, out double oNearestDistance)
        {
            double minDistance = 100;
            int playerNumber = -1;
            // The starting value 100 acts as a cut-off: a player 100 or more from the ball is
            // never chosen, and the out values then stay at 100 and null.
            oNearestDistance = 100;
            oNearestPlayerPos = null;

            try
            {
                PlayerPosition[] playerPositions;
                // isHomePlayer picks the teammate list, otherwise the opponent list. A null list
                // ends the search before any position is computed.
                if (isHomePlayer)
                {
                    if (state.TeamMatePositions == null)
                    {
                        return playerNumber;
                    }
                    playerPositions = state.TeamMatePositions.ToArray();
                }
                else
                {
                    if (state.OppositionPositions == null)
                    {
                        return playerNumber;
                    }
                    playerPositions = state.OppositionPositions.ToArray();
                }

                foreach (PlayerPosition ppos in playerPositions)
                {
                    // Players reported without body parts are skipped; only the first part's polar
                    // position stands for the whole player.
                    if (ppos.PartPositions.Count() > 0)
                    {
                        // deltaAngle = c'= c + (a + b)
                        double deltaAngle = ppos.PartPositions.ElementAt(0).PolarPosition.Theta.Radians +
                                                                        localizer.Orientation2 + headAngle;
                        // X = X + (Cos(angle)*r)
                        double teammatePosX = agentPos.X + ppos.PartPositions.ElementAt(0).PolarPosition.Distance * Angle.FromRadians(deltaAngle).Cos;
                        // Example: agent at (1, 2) and a part at distance 2 with deltaAngle π/2
                        // give a position of about (1, 4).
                        double teammatePosY = agentPos.Y + ppos.PartPositions.ElementAt(0).PolarPosition.Distance * Angle.FromRadians(deltaAngle).Sin;

                        Vector3 teammatePos = new Vector3(teammatePosX, teammatePosY, 0);
                        double tempDistance = Utility.getEuclideanDistance(teammatePos, ball);
                        // The strict comparison keeps the earlier player when two are the same
                        // distance from the ball.
                        if (tempDistance < oNearestDistance)
                        {
                            oNearestDistance = tempDistance;
                            oNearestPlayerPos = teammatePos;
                            playerNumber = ppos.PlayerId;
                        }
                    }
                }
                return playerNumber;
            }
            catch (Exception e) 
            { 
                // Any exception inside the loop returns -1, but the out values keep whatever
                // nearest player had been recorded before it.
                return -1;
            }
        }

        /// <summary>
        /// Starts with the agent itself as nearest, then checks teammates 1..noofPlayers using the
        /// positions stored in player.teammates. Returns the agent's own playerNo when no teammate
        /// is strictly closer to the ball.
        /// </summary>
        public int GetPlayerClosesttoBall(TinMan.Vector3 ball, out Vector3? oNearestPlayerPos, out double oNearestDistance)
        {
            int playerNumber = player.playerNo;
            oNearestDistance = Utility.getEuclideanDistance(localizer.Position, ball);
            oNearestPlayerPos = localizer.Position;
            double minDistance = oNearestDistance;
            try
            {
                for (int i = 1; i <= noofPlayers; i++)
                {
                    PlayerSeen nearestPlayer = player.teammates[i];

                    // Entries with lastSeen of 0 or below are ignored.
                    if (nearestPlayer.lastSeen > 0)
                    {
                        double tempDistance = Utility.getEuclideanDistance(nearestPlayer.pos, ball);
                        if (tempDistance < oNearestDistance)
                        {
                            oNearestDistance = tempDistance;
                            oNearestPlayerPos = nearestPlayer.pos;
                            playerNumber = nearestPlayer.playerNo;
                        }
                    }
                }

                return playerNumber;
            }
            catch (Exception ex)
            {
                // Any exception returns -1, and the out values then hold the last nearest player
                // found.
                return -1;
            }
        }
        /// <summary>
        /// Searches opponents 1..noofPlayers that have a positive lastSeen, seeded with Opp1. The
        /// seed distance is Opp1's distance to player.ballpos, while the loop measures each
        /// opponent to the ball argument.
        /// </summary>
        public int GetOpponentClosesttoBall(TinMan.Vector3 ball, out Vector3? oNearestPlayerPos, out double oNearestDistance)
        {
            int playerNumber = player.Opp1.playerNo;
            oNearestDistance = Utility.getEuclideanDistance(player.ballpos.Value, player.Opp1.pos);
            oNearestPlayerPos = player.Opp1.pos;
            double minDistance = oNearestDistance;
            try
            {
                for (int i = 1; i <= noofPlayers; i++)
                {
                    PlayerSeen nearestPlayer = player.opponents[i];

                    if (nearestPlayer.lastSeen > 0)
                    {
                        double tempDistance = Utility.getEuclideanDistance(nearestPlayer.pos, ball);
                        if (tempDistance < oNearestDistance)
                        {
                            oNearestDistance = tempDistance;
                            oNearestPlayerPos = nearestPlayer.pos;
                            playerNumber = nearestPlayer.playerNo;
                        }
                    }
                }

                return playerNumber;
            }
            catch (Exception ex)
            {
                return -1;
            }
        }

        /// <summary>
        /// Right-foot zone: the ball is nearer than 0.44 and its bearing is strictly between -5 and
        /// 5 degrees. A null polar, meaning no ball reading, is never kickable.
        /// </summary>
        public bool isRightKickable(Polar? bp)
        {
            if (bp == null)
                return false;

            // Example: distance 0.3 at 3 degrees passes. At exactly 5 degrees the ball is in
            // neither this zone nor the left-foot zone, whose lower bound is also exclusive.
            if (bp.Value.Distance < 0.44 & bp.Value.Theta.Degrees < 5 & bp.Value.Theta.Degrees > -5)
                return true;

            return false;
        }

        /// <summary>
        /// Left-foot zone: the same 0.44 reach, but only bearings strictly between 5 and 10
        /// degrees.
        /// </summary>
        public bool isLeftKickable(Polar? bp)
        {
            if (bp == null)
                return false;

            if (bp.Value.Distance < 0.44 & bp.Value.Theta.Degrees > 5 & bp.Value.Theta.Degrees < 10)
                return true;

            return false;
        }
        /// <summary>
        /// Reports whether a target moved enough to matter. A change between null and non-null
        /// always counts and two nulls never do; otherwise the bearings from curPos to the two
        /// targets must differ by at least 0.5 rad.
        /// </summary>
        public bool IsTargetChanged(Vector3? p1, Vector3? p2, Vector3 curPos)
        {
            if(p1 == null && p2 == null)
            {
                return false;
            }
            if(p1 == null && p2 != null || p2 == null && p1 != null)
            {
                return true;
            }
            double angle1 = Utility.getAngle2(curPos, (Vector3)p1);
            double angle2 = Utility.getAngle2(curPos, (Vector3)p2);
            // Example: bearings 0.2 and 0.8 differ by 0.6, so the target counts as changed;
            // bearings 0.2 and 0.6 do not.
            if(Math.Abs( angle1-angle2) >= 0.5)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts this frame's force readings and calls the agent stable when there are at least
        /// two; a null ForceStates gives a count of zero and so false.
        /// </summary>
        public bool isStable(PerceptorState state)
        {
            double temp1 = 0;
            if (state.ForceStates != null)
            {
                foreach (ForceState fs in state.ForceStates)
                {
                    temp1 = temp1 + 1;
                }
            }


            if (temp1 > 1)
            {
                return true;
            }

            else
            {
                return false;
            }
        }

        /// <summary>
        /// Checks whether the heading points between two posts at y = 1 and y = -1, at x = -8.5 for
        /// the home goal or x = 8.5 for the other. It first rejects headings that face the wrong
        /// half, then shifts negative post bearings into 0..2π (angle11, angle22) for the window
        /// tests below.
        /// </summary>
        public bool isAlignedwithGoal(bool isHomeGoal)
        {
            double angle1, angle2, angle11, angle22;
            if (isHomeGoal)
            {
                // The home goal needs a heading from π/2 to 3π/2 inclusive; any other heading
                // returns false before a bearing is computed.
                if (localizer.Orientation2 < Math.PI / 2 | localizer.Orientation2 > (3 * Math.PI) / 2)
                {
                    return false;
                }
                angle2 = Utility.getAngle2(localizer.Position, new Vector3(-8.5, 1, 0));
                angle22 = angle2;
                if (angle2 < 0)
                {
                    angle22 = angle2 + 2 * Math.PI;
                }
                angle1 = Utility.getAngle2(localizer.Position, new Vector3(-8.5, -1, 0));
                angle11 = angle1;
                if (angle1 < 0)
                {
                    angle11 = angle1 + 2 * Math.PI;
                }
            }
            else
            {
                // The opponent goal rejects headings strictly between π/2 and 3π/2, so both
                // boundary values pass this guard.
                if (localizer.Orientation2 > Math.PI / 2 & localizer.Orientation2 < (3 * Math.PI) / 2)
                {
                    return false;
                }
                angle2 = Utility.getAngle2(localizer.Position, new Vector3(8.5, 1, 0));
                angle22 = angle2;
                if (angle2 < 0)
                {
                    angle22 = angle2 + 2 * Math.PI;
                }
                angle1 = Utility.getAngle2(localizer.Position, new Vector3(8.5, -1, 0));
                angle11 = angle1;
                if (angle1 < 0)
                {
                    angle11 = angle1 + 2 * Math.PI;
                }
            }
            // When the posts straddle the +x axis, the allowed heading window wraps through 0.
            // Example: from (0,0) the bearings are 0.117 and -0.117, which becomes 6.166. A
            // heading of 0.05 falls in [0, 0.117) and passes, as does 6.2.
            // When they straddle the -x axis instead, the window lies between the shifted bearings.
            if (angle2 >= 0 & angle1 < 0)
            {
                // A spread above π means the posts straddle the -x axis. Example: from (0, 0) the
                // home posts bear 3.024 and -3.024; the second shifts to 3.259, and the heading
                // must lie in [3.024, 3.259].
                if (angle2 - angle1 > Math.PI)
                {
                    return localizer.Orientation2 >= angle22 & localizer.Orientation2 <= angle11;
                }

                if (localizer.Orientation2 >= 0 & localizer.Orientation2 < angle22 ||
                    localizer.Orientation2 >= angle11 & localizer.Orientation2 < 2 * Math.PI)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // When both bearings are on the same side of the x axis, the heading must lie strictly
            // between the shifted lower-post and upper-post bearings, for example between 0.44 and
            // 0.615.
            if ((angle2 < 0 & angle1 < 0) || (angle2 > 0 & angle1 > 0))
            {
                if (localizer.Orientation2 < angle22 & localizer.Orientation2 > angle11)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // Any other sign pattern, such as a negative upper-post bearing with a non-negative
            // lower one, returns false.
            return false;
        }

        /// <summary>
        /// Decides in one of two ways whether the agent, the ball and the opponent goal line up for
        /// a shot. With a landmark list it uses the opponent posts chosen by mySide and whether the
        /// ball is visible. Without one it extends the agent→ball line to x = 10.5, checks the
        /// crossing and the heading, and checks that the agent is not ahead of the ball.
        /// </summary>
        public bool AllPointsOnLine_BothSides(List<LandmarkPosition> lmarkPolar, Vector3 ball, Polar? ballPolar, double HJ1Degrees, int counter, FieldSide mySide)
        {
            // Once the caller's counter exceeds 300 the answer is true regardless of geometry.
            if (counter > 300) { return true; }
            bool T1 = false, T2 = false, T3 = false;
            double myx = this.localizer.Position.X;
            double myy = this.localizer.Position.Y;
            double x1 = ball.X;
            double y1 = ball.Y;
            double minAngle = 150;
            double m, c, distT;
            // 150 stands for an unseen post in both bearing and distance. A bearing of 150 lies
            // outside every window below, and an unseen post's distance of 150 makes the other
            // post the nearer one.
            double negLeftDegree = minAngle, posLeftDegree = minAngle;
            double LeftDist = minAngle, rightDist = minAngle;

            // A non-null list, even an empty one, takes the landmark route and returns from inside
            // it; the geometric route below runs only when the list is null.
            if (lmarkPolar != null)
            {
                foreach (LandmarkPosition lp in lmarkPolar)
                {


                    // Adding the head yaw HJ1Degrees to the head-relative theta makes each post
                    // bearing body-relative. Left uses the GoalRight posts and Right uses the
                    // GoalLeft posts.
                    if (mySide == FieldSide.Left)
                    {
                        if (lp.Landmark == Landmark.GoalRightTop)
                        {
                            LeftDist = lp.PolarPosition.Distance;
                            posLeftDegree = lp.PolarPosition.Theta.Degrees + HJ1Degrees;
                        }
                        if (lp.Landmark == Landmark.GoalRightBottom)
                        {
                            rightDist = lp.PolarPosition.Distance;
                            negLeftDegree = lp.PolarPosition.Theta.Degrees + HJ1Degrees;
                        }
                    }
                    else
                    {
                        if (lp.Landmark == Landmark.GoalLeftTop)
                        {
                            LeftDist = lp.PolarPosition.Distance;
                            posLeftDegree = lp.PolarPosition.Theta.Degrees + HJ1Degrees;
                        }
                        if (lp.Landmark == Landmark.GoalLeftBottom)
                        {
                            rightDist = lp.PolarPosition.Distance;
                            negLeftDegree = lp.PolarPosition.Theta.Degrees + HJ1Degrees;
                        }
                    }

                }

                // The nearer post decides which bearing is tested. Near the goal mouth (|y| < 1.05
                // and x > 4) the windows lean further to the post's own side: for the top post
                // (-10, 100) degrees instead of (-60, 75).
                if (mySide == FieldSide.Left)
                {
                    // Example: top post 3.0 away and bottom post 3.4 away, with the top post at 40
                    // degrees: the top post is nearer, and 40 lies inside both of its windows, so
                    // T1 is set.
                    if (Math.Abs(LeftDist) < Math.Abs(rightDist))
                    {
                        if (Math.Abs(myy) < 1.05 && myx > 4)
                        {
                            if (posLeftDegree > -10 && posLeftDegree < 100)
                                T1 = true;
                        }
                        else
                        {
                            if (posLeftDegree > -60 && posLeftDegree < 75)
                                T1 = true;
                        }
                    }
                    else
                    {
                        if (Math.Abs(myy) < 1.05 && myx > 4)
                        {
                            if (negLeftDegree > -110 && negLeftDegree < 10)
                                T1 = true;
                        }
                        else
                        {
                            if (negLeftDegree > -75 && negLeftDegree < 60)
                                T1 = true;
                        }
                    }


                }
                
                // For the Right side the windows are reflected: the top post's windows lean
                // towards negative angles and the bottom post's towards positive ones.
                if (mySide == FieldSide.Right)
                {
                    if (Math.Abs(LeftDist) < Math.Abs(rightDist))
                    {
                        if (Math.Abs(myy) < 1.05 && myx > 4)
                        {
                            if (posLeftDegree > -110 && posLeftDegree < 10)
                                T1 = true;
                        }
                        else
                        {
                            if (posLeftDegree > -75 && posLeftDegree < 30)
                                T1 = true;
                        }
                    }
                    else
                    {
                        if (Math.Abs(myy) < 1.05 && myx > 4)
                        {
                            if (negLeftDegree > -10 && negLeftDegree < 110)
                                T1 = true;
                        }
                        else
                        {
                            if (negLeftDegree > -30 && negLeftDegree < 75)
                                T1 = true;
                        }
                    }


                }

                // In the landmark route T2 only needs the ball to be visible, and T3 is not
                // consulted.
                if (ballPolar != null) { T2 = true; }
               
                if (T1 && T2)
                    return true;
                else
                    return false;
            }

            // T1 holds when the agent is no more than 0.03 ahead of the ball along x, that is,
            // behind or level with the ball relative to the opponent goal.
            if (myx < x1 + .03) { T1 = true; }

            // Extends the agent→ball line to x = 10.5. Example: agent (5, 0) and ball (6, 0.2)
            // give m = 0.2, c = -1 and a crossing of 1.1. The 0.04 guard keeps the slope from
            // blowing up when the two points share almost the same x.
            if (Math.Abs(x1 - myx) > .04)
            {
                m = (y1 - myy) / (x1 - myx);
                c = myy - m * myx;
                distT = m * 10.5 + c;
            }
            else if (Math.Abs(y1 - myy) < .25)
            {
                // For a nearly vertical line with the ball almost on top of the agent, the
                // crossing is estimated from the heading instead: the x gap to 10.5 times
                // sin(Orientation2).
                distT = Math.Abs(10.5 - myx) * Math.Sin(localizer.Orientation2);
            }
            else
            {
                // Otherwise the crossing is set to 10, which fails the narrow windows for x > 6
                // but passes the ±12.5 window further back.
                distT = 10;
            }


            // The windows tighten as the agent nears the goal. Beyond x = 8 the crossing must be
            // within ±1.05 when |y| < 2.5, or within ±2.5 otherwise; between 6 and 8 it must be
            // within ±7, and elsewhere within ±12.5. For x > 6 the heading must also face the +x
            // half.
            if (localizer.Position.X > 8)
            {
                if (Math.Abs(localizer.Position.Y) < 2.5)
                {
                    if (distT < 1.05 && distT > -1.05)
                    {
                        T2 = true;
                    }
                    if (localizer.Orientation2 < (Math.PI / 2) || localizer.Orientation2 > (3 * Math.PI / 2))
                        T3 = true;
                }
                else
                {
                    if (distT < 2.5 && distT > -2.5)
                    {
                        T2 = true;
                    }
                    if (localizer.Orientation2 < (Math.PI / 2) || localizer.Orientation2 > (3 * Math.PI / 2))
                        T3 = true;
                }

            }
            else if (localizer.Position.X > 6)
            {
                if (distT < 7 && distT > -7)
                {
                    T2 = true;
                }
                if (localizer.Orientation2 < (Math.PI / 2) || localizer.Orientation2 > (3 * Math.PI / 2))
                    T3 = true;
            }
            else
            {
                if (distT < 12.5 && distT > -12.5)
                {
                    T2 = true;
                }
                // Further back the heading test is looser: any orientation passes except those
                // strictly between 3π/4 and 5π/4, the quarter-turn around -x.
                if (localizer.Orientation2 >= (5 * Math.PI / 4) || localizer.Orientation2 <= (3 * Math.PI / 4))
                    T3 = true;
            }

            // The geometric route needs all three tests: behind the ball, crossing inside the
            // window, and an accepted heading.
            if (T1 == true && T2 == true && T3 == true)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same two routes as AllPointsOnLine_BothSides, fixed to the GoalRight posts and the
        /// Left-side windows, except that the near-goal top-post window reaches 110 degrees instead
        /// of 100.
        /// </summary>
        public bool AllPointsOnLine(List<LandmarkPosition> lmarkPolar, Vector3 ball, Polar? ballPolar, double HJ1Degrees, int counter)
        {
            // A counter above 300 returns true at once, as in the side-aware version.
            if (counter > 300) { return true; }
            bool T1 = false, T2 = false, T3 = false;
            double myx = this.localizer.Position.X;
            double myy = this.localizer.Position.Y;
            double x1 = ball.X;
            double y1 = ball.Y;
            double minAngle = 150;
            double m, c, distT;
            double negLeftDegree = minAngle, posLeftDegree = minAngle;
            double LeftDist = minAngle, rightDist = minAngle;

            if (lmarkPolar != null)
            {
                foreach (LandmarkPosition lp in lmarkPolar)
                {


                    if (lp.Landmark == Landmark.GoalRightTop)
                    {
                        LeftDist = lp.PolarPosition.Distance;
                        posLeftDegree = lp.PolarPosition.Theta.Degrees + HJ1Degrees;
                    }
                    if (lp.Landmark == Landmark.GoalRightBottom)
                    {
                        rightDist = lp.PolarPosition.Distance;
                        negLeftDegree = lp.PolarPosition.Theta.Degrees + HJ1Degrees;
                    }

                }

                if (Math.Abs(LeftDist) < Math.Abs(rightDist))
                {
                    if (Math.Abs(myy) < 1.05 && myx > 4)
                    {
                        if (posLeftDegree > -10 && posLeftDegree < 110)
                            T1 = true;
                    }
                    else
                    {
                        if (posLeftDegree > -60 && posLeftDegree < 75)
                            T1 = true;
                    }
                }
                else
                {
                    if (Math.Abs(myy) < 1.05 && myx > 4)
                    {
                        if (negLeftDegree > -110 && negLeftDegree < 10)
                            T1 = true;
                    }
                    else
                    {
                        if (negLeftDegree > -75 && negLeftDegree < 60)
                            T1 = true;
                    }
                }


                if (ballPolar != null) { T2 = true; }

                if (T1 && T2)
                    return true;
                else
                    return false;
            }

            // The geometric route matches the side-aware version: the same extension to x = 10.5,
            // the same tolerances and the same heading bands.
            if (myx < x1 + .03) { T1 = true; }

            if (Math.Abs(x1 - myx) > .04)
            {
                m = (y1 - myy) / (x1 - myx);
                c = myy - m * myx;
                distT = m * 10.5 + c;
            }
            else if (Math.Abs(y1 - myy) < .25)
            {
                distT = Math.Abs(10.5 - myx) * Math.Sin(localizer.Orientation2);
            }
            else
            {
                distT = 10;
            }

            if (localizer.Position.X > 8)
            {
                if (Math.Abs(localizer.Position.Y) < 2.5)
                {
                    if (distT < 1.05 && distT > -1.05)
                    {
                        T2 = true;
                    }
                    if (localizer.Orientation2 < (Math.PI / 2) || localizer.Orientation2 > (3 * Math.PI / 2))
                        T3 = true;
                }
                else
                {
                    if (distT < 2.5 && distT > -2.5)
                    {
                        T2 = true;
                    }
                    if (localizer.Orientation2 < (Math.PI / 2) || localizer.Orientation2 > (3 * Math.PI / 2))
                        T3 = true;
                }

            }
            else if (localizer.Position.X > 6)
            {
                if (distT < 7 && distT > -7)
                {
                    T2 = true;
                }
                if (localizer.Orientation2 < (Math.PI / 2) || localizer.Orientation2 > (3 * Math.PI / 2))
                    T3 = true;
            }
            else
            {
                if (distT < 12.5 && distT > -12.5)
                {
                    T2 = true;
                }
                if (localizer.Orientation2 >= (5 * Math.PI / 4) || localizer.Orientation2 <= (3 * Math.PI / 4))
                    T3 = true;
            }

            if (T1 == true && T2 == true && T3 == true)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Tests a shot along the current heading rather than along the agent→ball line. T1 asks
        /// whether the heading line passes within 0.20 in y of the ball at the ball's x, T2 whether
        /// it crosses x = 10.5 within ±0.9, and T3 whether the heading faces the +x half.
        /// </summary>
        public bool isGoalable(Vector3 ball, int counter)
        {
            bool T1 = false, T2 = false, T3 = false, reverse = false;
            double myx = this.localizer.Position.X;
            double myy = this.localizer.Position.Y;
            // A point 15 ahead along the heading only serves to get the slope; apart from the
            // small term added below, m equals tan(Orientation2).
            double x2 = myx + 15 * Math.Cos(localizer.Orientation2);
            double y2 = myy + 15 * Math.Sin(localizer.Orientation2);

            // Adding 0.0001 to the x step keeps the division defined when the heading is exactly
            // ±π/2; the slope is then very large rather than infinite.
            double m = (y2 - myy) / (x2 - myx + .0001);
            double c = myy - m * myx;
            double distP = m * ball.X + c;
            if (Math.Abs(ball.Y - distP) < .20)
                T1 = true;
            // Example: agent (8, 0) with heading 0.1 gives m ≈ 0.1003, c ≈ -0.803 and a crossing
            // of about 0.25, which is inside ±0.9.
            double distT = m * 10.5 + c;
            if (distT < .9 && distT > -.9)
                T2 = true;

            if (localizer.Orientation2 < (Math.PI / 2) || localizer.Orientation2 > (3 * Math.PI / 2))
                T3 = true;

            // reverse accepts every heading except those strictly within π/4 of facing -x.
            if (localizer.Orientation2 >= (5 * Math.PI / 4) || localizer.Orientation2 <= (3 * Math.PI / 4))
                reverse = true;

            // For counts below 100 the strict test applies. From 100 on, only the ball-on-line
            // test and the loose heading test are needed, so a long wait relaxes the shot
            // condition.
            if (counter < 100)
            {
                if (T1 == true && T2 == true && T3 == true)
                    return true;
                else
                    return false;
            }
            else
            {
                if (T1 == true && reverse == true)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Looser variant: the heading line must pass within 0.20 of the ball, and the heading must
        /// not point within π/4 of -x. The result does not require a goal-line crossing.
        /// </summary>
        public bool isGoalable2(Vector3 ball)
        {
            bool T1 = false, T2 = false, T3 = false;
            double myx = this.localizer.Position.X;
            double myy = this.localizer.Position.Y;
            double x2 = myx + 15 * Math.Cos(localizer.Orientation2);
            double y2 = myy + 15 * Math.Sin(localizer.Orientation2);

            double m = (y2 - myy) / (x2 - myx + .0001);
            double c = myy - m * myx;
            double distP = m * ball.X + c;
            if (Math.Abs(ball.Y - distP) < .20)
                T1 = true;
            double distT = -m * 10.5 + c;

            if (localizer.Orientation2 >= (5 * Math.PI / 4) || localizer.Orientation2 <= (3 * Math.PI / 4))
                T3 = true;




            if (T1 == true && T3 == true)
                return true;
            else
                return false;

        }

        /// <summary>
        /// Projects the heading over the agent-to-ball distance and asks whether the resulting y
        /// stays inside a band that narrows as the agent advances: ±6.5 for x &lt; 0, ±3.5 for x
        /// &lt; 3, ±2 for x &lt; 6, and ±1 beyond.
        /// </summary>
        public bool isGoalable3(Vector3 ball)
        {

            bool T1 = false;
            double myy = this.localizer.Position.Y;

            double distT = Utility.getEuclideanDistance(this.localizer.Position, ball);
            // Example: agent (4, 0), heading 0.3, ball 2 away: y = 0 + 2·sin 0.3 ≈ 0.59, inside
            // ±2, so the result is true.
            double ballY = myy + distT * Math.Sin(localizer.Orientation2);
            if (localizer.Position.X < 0)
            {
                if (ballY < 6.5 && ballY > -6.5)
                    T1 = true;
            }
            else if (localizer.Position.X < 3)
            {
                if (ballY < 3.5 && ballY > -3.5)
                    T1 = true;

            }
            else if (localizer.Position.X < 6)
            {
                if (ballY < 2 && ballY > -2)
                    T1 = true;

            }
            else
            {
                if (ballY < (1) && ballY > (-1))
                    T1 = true;
            }

            return T1;

        }



        /// <summary>
        /// Looks 3 beyond the ball along the agent→ball bearing. It returns true when that point's
        /// |y| is below fieldYmax and the bearing's magnitude is under 50. isXSafe holds the |y|
        /// test and isYSafe holds the bearing test.
        /// </summary>
        public bool dribbleSafe()
        {
            bool isYSafe = false;
            bool isXSafe = false;
            double angle = Utility.getAngle2(localizer.Position, player.ballpos.Value);
            // Example: agent (0, 0), ball (1, 8), bearing ≈ 1.446: y = 8 + 3·sin 1.446 ≈ 10.98,
            // which is beyond 10, so the result is false.
            double x1 = player.ballpos.Value.X + 3 * Math.Cos(angle);
            double y1 = player.ballpos.Value.Y + 3 * Math.Sin(angle);
            if (Math.Abs(angle) < 50)
            {
                isYSafe = true;
            }
            if (Math.Abs(y1) < WorldModel.fieldYmax)
            {
                isXSafe = true;
            }
            if (isYSafe == true)
            {
                if (isXSafe == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Decides whether playing the ball on along the agent→ball bearing sends it towards the
        /// agent's own end at x = fieldXmin. The bearings to the ball and to the corners (-15, ±10)
        /// are shifted into 0..2π so they can be compared directly.
        /// </summary>
        public bool EnteringOwnGoal()
        {
            bool isXSafe = false;
            bool isYSafe = false;
            bool isOrientationSafe = false;
            double angle = Utility.getAngle2(localizer.Position, player.ballpos.Value);
            double angle1 = Utility.getAngle2(localizer.Position, new Vector3(fieldXmin, fieldYmax, 0));
            double angle2 = Utility.getAngle2(localizer.Position, new Vector3(fieldXmin, fieldYmin, 0));
            if (angle < 0)
                angle = 2 * Math.PI + angle;
            if (angle1 < 0)
                angle1 = angle1 + 2 * Math.PI;
            if (angle2 < 0)
                angle2 = angle2 + 2 * Math.PI;

            // The point 1.5 beyond the ball along the same bearing; the x flag is set only when it
            // reaches x ≤ -15.
            double xb = player.ballpos.Value.X + 1.5 * Math.Cos(angle);
            double yb = player.ballpos.Value.Y + 1.5 * Math.Sin(angle);


            if (xb <= fieldXmin)
            {
                isXSafe = true;
            }
            // For an agent inside the field, the shifted bearing to the top corner lies between
            // π/2 and π and the bearing to the bottom corner between π and 3π/2, so a ball bearing
            // strictly between them points at the own end line.
            if (angle > angle1 && angle < angle2)
            {
                isOrientationSafe = true;
            }
            // Near the own goal (ball x < -8) and wide of the posts (|y| > 1.01), a separate rule
            // applies first: true when |yb| is below the agent's signed y. Example: agent (-6, 3),
            // ball (-9, 2): bearing ≈ 3.463, yb ≈ 1.53, and 1.53 < 3 gives true.
            if (player.ballpos.Value.X < -8 && Math.Abs(player.ballpos.Value.Y) > 1.01)
            {
                if (Math.Abs(yb) < localizer.Position.Y)
                    return true;
            }
            // Otherwise the end-line test and the bearing test must both hold.
            if (isXSafe == true)
            {
                if (isOrientationSafe == true)
                {
                    return true;
                }
            }
            return false;

        }



        /// <summary>
        /// Builds a corridor 1 wide (0.5 either side) from p towards p1, as long as the distance
        /// between them. Returns true at the first teammate other than the agent whose stored
        /// position lies inside it.
        /// </summary>
        public bool IsCollidingWithTeammate(Vector3 p, Vector3 p1)
        {

            double angle = Utility.getAngle2(p, p1);
            double r1 = Utility.getEuclideanDistance(p, p1);
            if (angle < 0)
                angle = angle + 2 * Math.PI;
            // (x1, y1) and (x3, y3) are the corridor's start corners to the left and right of p,
            // and adding r1 along the bearing gives the far corners. The corners go to
            // object_insquare as left-start, left-end, right-end, right-start.
            double x1 = p.X + .5 * Math.Cos(angle + Math.PI / 2);
            double y1 = p.Y + .5 * Math.Sin(angle + Math.PI / 2);
            double x2 = x1 + r1 * Math.Cos(angle);
            double y2 = y1 + r1 * Math.Sin(angle);

            double x3 = p.X + .5 * Math.Cos(angle - Math.PI / 2);
            double y3 = p.Y + .5 * Math.Sin(angle - Math.PI / 2);
            double x4 = x3 + r1 * Math.Cos(angle);
            double y4 = y3 + r1 * Math.Sin(angle);
            bool collide = false;
            for (int i = 1; i <= noofPlayers; i++)
            {
                if (i != player.playerNo)
                {
                    PlayerSeen teammates = player.teammates[i];

                    collide = object_insquare(teammates.pos, new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0));
                    if (collide)
                        return collide;

                }
            }
            return false;

        }
        /// <summary>
        /// Two-step test. First, the ball must lie in a corridor 0.24 wide and 10 long along the
        /// heading; failing that, the angular test of the overload below is tried with the ball's
        /// polar reading and the head yaw.
        /// </summary>
        public bool isAlignedWithBall(double threshold)
        {
            double x1 = localizer.Position.X + .12 * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            double y1 = localizer.Position.Y + .12 * Math.Sin(localizer.Orientation2 + Math.PI / 2);
            double x2 = x1 + 10 * Math.Cos(localizer.Orientation2);
            double y2 = y1 + 10 * Math.Sin(localizer.Orientation2);

            double x3 = localizer.Position.X + .12 * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            double y3 = localizer.Position.Y + .12 * Math.Sin(localizer.Orientation2 - Math.PI / 2);
            double x4 = x3 + 10 * Math.Cos(localizer.Orientation2);
            double y4 = y3 + 10 * Math.Sin(localizer.Orientation2);


            if (object_insquare(player.ballpos.Value, new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0)))
            {
                return true;
            }
            else if (isAlignedWithBall(player.ballpos.Value, player.ballPolar, player.Body.HJ1.Angle.Degrees, threshold))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Angular alignment with the ball. With a polar reading it uses that reading's angle
        /// directly: under 20 degrees when the ball is beyond 3, under 15 when closer, and false at
        /// exactly 3. Without a reading it compares the field bearing with Orientation2, using
        /// limits that depend on the player's role.
        /// </summary>
        public bool isAlignedWithBall(Vector3 ball, Polar? ballPolar, double HJ1Degrees, double threshold)
        {
            if (ballPolar != null)
            {
                if (ballPolar.Value.Distance > 3)
                {
                    if (Math.Abs(ballPolar.Value.Theta.Degrees) < 20)
                    {
                        return true;
                    }
                }
                else if (ballPolar.Value.Distance < 3)
                {
                    if (Math.Abs(ballPolar.Value.Theta.Degrees) < 15)
                    {
                        return true;
                    }
                }
            }
            else
            {
                double angle = Utility.getAngle2(localizer.Position, ball);

                double oriant = localizer.Orientation2;
                double dif = (angle - oriant);
                double balldist = Utility.getEuclideanDistance(player.ballpos.Value, localizer.Position);

                // Bearings can be negative here while Orientation2 runs up to 2π, so dif can fall
                // below -π; this shifts it back. Example: bearing -0.1 with heading 6.2 gives
                // -6.3, which becomes about -0.017.
                if (dif < -Math.PI) { dif = 2 * Math.PI + dif; }

                // Attackers allow 20 degrees beyond 3 and 15 within it. Other roles allow 40
                // degrees beyond 2 and 20 within it. A distance of exactly 3 for an attacker, or
                // exactly 2 for other roles, matches neither test.
                if (player.Role == PlayerRole.Attacker)
                {
                    if (balldist > 3 & Math.Abs(dif) <= 20 * Math.PI / 180)
                    { return true; }
                    if (balldist < 3 & Math.Abs(dif) <= 15 * Math.PI / 180)
                    { return true; }
                }
                else
                {
                    if (balldist > 2 & Math.Abs(dif) <= 40 * Math.PI / 180)
                    { return true; }
                    if (balldist < 2 & Math.Abs(dif) <= 20 * Math.PI / 180)
                    { return true; }
                }
            }
            return false;
        }

        /// <summary>
        /// Wider version of the angular test with no role split: 30 degrees when the ball is beyond
        /// 3 and 45 degrees when it is closer, so a near ball is accepted over a larger angle.
        /// </summary>
        public bool isAlignedWithBall3(Vector3 ball, Polar? ballPolar)
        {
            if (ballPolar != null)
            {
                if (ballPolar.Value.Distance > 3)
                {
                    if (Math.Abs(ballPolar.Value.Theta.Degrees) < 30)
                    {
                        return true;
                    }
                }
                else if (ballPolar.Value.Distance < 3)
                {
                    if (Math.Abs(ballPolar.Value.Theta.Degrees) < 45)
                    {
                        return true;
                    }
                }
            }
            else
            {
                double angle = Utility.getAngle2(localizer.Position, ball);

                double oriant = localizer.Orientation2;
                double dif = (angle - oriant);
                double balldist = Utility.getEuclideanDistance(player.ballpos.Value, localizer.Position);

                if (dif < -Math.PI) { dif = 2 * Math.PI + dif; }


                if (balldist > 3 & Math.Abs(dif) <= 30 * Math.PI / 180)
                { return true; }
                if (balldist < 3 & Math.Abs(dif) <= 45 * Math.PI / 180)
                { return true; }

            }

            return false;
        }

        /// <summary>
        /// Corridor 2·threshold wide and 10 long along the heading; true when the ball position
        /// falls inside it, edges included.
        /// </summary>
        public bool isBallAlignedinFront(double threshold)
        {
            double x1 = localizer.Position.X + threshold * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            double y1 = localizer.Position.Y + threshold * Math.Sin(localizer.Orientation2 + Math.PI / 2);
            double x2 = x1 + 10 * Math.Cos(localizer.Orientation2);
            double y2 = y1 + 10 * Math.Sin(localizer.Orientation2);

            double x3 = localizer.Position.X + threshold * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            double y3 = localizer.Position.Y + threshold * Math.Sin(localizer.Orientation2 - Math.PI / 2);
            double x4 = x3 + 10 * Math.Cos(localizer.Orientation2);
            double y4 = y3 + 10 * Math.Sin(localizer.Orientation2);


            if (object_insquare(player.ballpos.Value, new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0)))
            { return true; }
            return false;

        }

        /// <summary>
        /// Chooses a kick among six directions relative to the body heading (+π/2, +π/4, 0, -π/4,
        /// -π/2, π). Each direction is extended from the ball to x = fieldXmax, and the smallest
        /// |y| crossing under 10 wins. Returns Idle when no direction with a +x component crosses
        /// within that limit.
        /// </summary>
        public PlayerAction executableKick_Feb2013()
        {
            // Column 0 holds the direction index, which matches the switch cases below. Column 1
            // holds |crossing y|, with -100 marking a direction that was not evaluated.
            double[,] distArr = new double[,] {
                                                    {0, -100},
                                                    {1, -100},
                                                    {2, -100},
                                                    {3, -100},
                                                    {4, -100},
                                                    {5, -100}};

            int temp1; double temp2, bodygoalX, bodygoalY, balldistClosest, balldistDiagonal, balldistForward, balldistDiagonalRight, balldistClosestRight, balldistBack;
            
            bodygoalX = player.ballPolar.Value.Distance*Math.Cos(player.ballPolar.Value.Theta.Degrees);
            bodygoalY = player.ballPolar.Value.Distance*Math.Sin(player.ballPolar.Value.Theta.Degrees);


            // Each 5·cos value is used only for its sign: a positive value means the direction has
            // a +x component and can reach the opponent goal line.
            balldistClosest = 5.0 * Math.Cos(player.localizer.Orientation2 + Math.PI / 2);
            balldistDiagonal = 5.0 * Math.Cos(player.localizer.Orientation2 + Math.PI / 4);
            balldistForward = 5.0 * Math.Cos(player.localizer.Orientation2 - 0);
            balldistDiagonalRight = 5.0 * Math.Cos(player.localizer.Orientation2 - Math.PI / 4);
            balldistClosestRight = 5.0 * Math.Cos(player.localizer.Orientation2 - Math.PI / 2);
            balldistBack = 5.0 * Math.Cos(player.localizer.Orientation2 + Math.PI);



            if (balldistClosest > 0)
            {
                double angle_1 = Math.Tan(player.localizer.Orientation2 + Math.PI / 2);
                // The line through the ball with slope tan(direction), evaluated at x = fieldXmax:
                // y = m·15 + (ball.Y - m·ball.X).
                distArr[0, 1] = angle_1 * fieldXmax + (player.ballpos.Value.Y - angle_1 * (player.ballpos.Value.X));
                distArr[0, 1] = Math.Abs(distArr[0, 1]);
            }
            if (balldistDiagonal > 0)
            {
                double angle_1 = Math.Tan(player.localizer.Orientation2 + Math.PI / 4);
                distArr[1, 1] = angle_1 * fieldXmax + (player.ballpos.Value.Y - angle_1 * (player.ballpos.Value.X));
                distArr[1, 1] = Math.Abs(distArr[1, 1]);
            }
            if (balldistForward > 0)
            {
                double angle_1 = Math.Tan(player.localizer.Orientation2);
                distArr[2, 1] = angle_1 * fieldXmax + (player.ballpos.Value.Y - angle_1 * (player.ballpos.Value.X));
                distArr[2, 1] = Math.Abs(distArr[2, 1]);
            }
            if (balldistDiagonalRight > 0)
            {
                double angle_1 = Math.Tan(player.localizer.Orientation2 - Math.PI / 4);
                distArr[3, 1] = angle_1 * fieldXmax + (player.ballpos.Value.Y - angle_1 * (player.ballpos.Value.X));
                distArr[3, 1] = Math.Abs(distArr[3, 1]);
            }
            if (balldistClosestRight > 0)
            {
                double angle_1 = Math.Tan(player.localizer.Orientation2 - Math.PI / 2);
                distArr[4, 1] = angle_1 * fieldXmax + (player.ballpos.Value.Y - angle_1 * (player.ballpos.Value.X));
                distArr[4, 1] = Math.Abs(distArr[4, 1]);
            }
            if (balldistBack > 0)
            {
                double angle_1 = Math.Tan(player.localizer.Orientation2 + Math.PI);
                distArr[5, 1] = angle_1 * fieldXmax + (player.ballpos.Value.Y - angle_1 * (player.ballpos.Value.X));
                distArr[5, 1] = Math.Abs(distArr[5, 1]);
            }

            
            // Exchange sort that brings the evaluated, non-negative entries ahead of the -100
            // sentinels and orders them ascending; a sentinel at j never moves.
            for (int i = 0; i < 5; i++)
            {
                for (int j = i + 1; j < 6; j++)
                {
                    if (distArr[j, 1] >= 0)
                    {
                        if (distArr[i, 1] >= 0)
                        {
                            if (distArr[j, 1] < distArr[i, 1])
                            {
                                temp1 = (int)distArr[j, 0];
                                temp2 = distArr[j, 1];
                                distArr[j, 0] = distArr[i, 0];
                                distArr[j, 1] = distArr[i, 1];
                                distArr[i, 0] = temp1;
                                distArr[i, 1] = temp2;
                            }
                        }
                        else
                        {
                            // A sentinel at position i is always swapped for an evaluated entry at
                            // j, so evaluated entries move to the front.
                            temp1 = (int)distArr[j, 0];
                            temp2 = distArr[j, 1];
                            distArr[j, 0] = distArr[i, 0];
                            distArr[j, 1] = distArr[i, 1];
                            distArr[i, 0] = temp1;
                            distArr[i, 1] = temp2;
                        }
                    }
                }
            }
            bool kickflag = false;

            // The first entry under 10 wins, and since the list is sorted it is the smallest
            // crossing. Example with heading 0 and ball (10, 2): forward gives 2, diagonal right 3
            // and diagonal left 7, the side directions give huge values and back is excluded, so
            // case 2 fires.
            for (int i = 0; i < 6; i++)
            {
                if ((distArr[i, 1] >= 0 && distArr[i, 1] < 10))
                {
                    switch ((int)distArr[i, 0])
                    {
                        case 0: return PlayerAction.KickRightSideLeft;
                        case 1: return PlayerAction.KickRightDiagonalLeft;
                        // Forward and back kicks pick the foot from the sign of the ball's polar
                        // angle: a negative angle uses the right foot.
                        case 2: if (player.ballPolar.Value.Theta.Degrees < 0) return PlayerAction.KickRightForward; else return PlayerAction.KickLeftForward;
                        case 3: return PlayerAction.KickLeftDiagonalRight;
                        case 4: return PlayerAction.KickLeftSideRight;
                        case 5: if (player.ballPolar.Value.Theta.Degrees < 0) return PlayerAction.KickRightBack; else return PlayerAction.KickLeftBack;
                        default: break;
                    }
                }
            }

            return PlayerAction.Idle;
        }

        /// <summary>
        /// Same six-way search as executableKick_Feb2013, but the directions are measured from the
        /// agent→ball bearing (shifted into 0..2π) instead of the heading. The crossing limit is
        /// 50, the result is a delta kick, and the signed crossings are also stored in y_arrTemp.
        /// </summary>
        public PlayerAction executableKick()
        {
            double[,] distArr = new double[,] {
                                                    {0, -100},
                                                    {1, -100},
                                                    {2, -100},
                                                    {3, -100},
                                                    {4, -100},
                                                    {5, -100}};

            int temp1; double temp2;
            // Shifting a negative bearing by 2π leaves its sine, cosine and tangent unchanged, so
            // the candidate directions below are the same either way.
            double angle = Utility.getAngle2(localizer.Position, player.ballpos.Value);
            if (angle < 0)
                angle += 2 * Math.PI;
            double bodygoalX = player.ballPolar.Value.Distance * Math.Cos(player.ballPolar.Value.Theta.Degrees);
            double bodygoalY = player.ballPolar.Value.Distance * Math.Sin(player.ballPolar.Value.Theta.Degrees);
            double balldistClosest = 5.0 * Math.Cos(angle + Math.PI / 2);
            double balldistDiagonal = 5.0 * Math.Cos(angle + Math.PI / 4);
            double balldistForward = 5 * Math.Cos(angle);
            double balldistDiagonalRight = 5 * Math.Cos(angle - Math.PI / 4);
            double balldistClosestRight = 5 * Math.Cos(angle - (Math.PI / 2));
            double balldistBack = 5 * Math.Cos(angle + (Math.PI));
            if (balldistClosest > 0)
            {
                double closestSlope = Math.Tan(angle + Math.PI / 2);
                distArr[0, 1] = closestSlope * fieldXmax + (player.ballpos.Value.Y - closestSlope * (player.ballpos.Value.X));
                // The signed crossing is saved before the absolute value replaces it, so y_arrTemp
                // records which side of the centre line each direction hits.
                y_arrTemp[0] = distArr[0, 1];
                distArr[0, 1] = Math.Abs(distArr[0, 1]);
            }
            if (balldistDiagonal > 0)
            {
                double diagonalSlope = Math.Tan(angle + Math.PI / 4);
                distArr[1, 1] = diagonalSlope * fieldXmax + (player.ballpos.Value.Y - diagonalSlope * (player.ballpos.Value.X));
                y_arrTemp[1] = distArr[1, 1];
                distArr[1, 1] = Math.Abs(distArr[1, 1]);
            }
            if (balldistForward > 0)
            {
                double ForwardSlope = Math.Tan(angle);
                distArr[2, 1] = ForwardSlope * fieldXmax + (player.ballpos.Value.Y - ForwardSlope * (player.ballpos.Value.X));
                y_arrTemp[2] = distArr[2, 1];
                distArr[2, 1] = Math.Abs(distArr[2, 1]);
            }
            if (balldistDiagonalRight > 0)
            {
                double BackwardSlope = Math.Tan(angle - Math.PI / 4);
                distArr[3, 1] = BackwardSlope * fieldXmax + (player.ballpos.Value.Y - BackwardSlope * (player.ballpos.Value.X));
                y_arrTemp[3] = distArr[3, 1];
                distArr[3, 1] = Math.Abs(distArr[3, 1]);
            }
            if (balldistClosestRight > 0)
            {
                double closestRightSlope = Math.Tan(angle - Math.PI / 2);
                distArr[4, 1] = closestRightSlope * fieldXmax + (player.ballpos.Value.Y - closestRightSlope * (player.ballpos.Value.X));
                y_arrTemp[4] = distArr[4, 1];
                distArr[4, 1] = Math.Abs(distArr[4, 1]);
            }
            if (balldistBack > 0)
            {
                double BackSlope = Math.Tan(angle + Math.PI);
                distArr[5, 1] = BackSlope * fieldXmax + (player.ballpos.Value.Y - BackSlope * (player.ballpos.Value.X));
                y_arrTemp[5] = distArr[5, 1];
                distArr[5, 1] = Math.Abs(distArr[5, 1]);
            }

            // Same sort as the heading-based version: evaluated entries ascending, sentinels last.
            for (int i = 0; i < 5; i++)
            {
                for (int j = i + 1; j < 6; j++)
                {
                    if (distArr[j, 1] >= 0)
                    {
                        if (distArr[i, 1] >= 0)
                        {
                            if (distArr[j, 1] < distArr[i, 1])
                            {
                                temp1 = (int)distArr[j, 0];
                                temp2 = distArr[j, 1];
                                distArr[j, 0] = distArr[i, 0];
                                distArr[j, 1] = distArr[i, 1];
                                distArr[i, 0] = temp1;
                                distArr[i, 1] = temp2;
                            }
                        }
                        else
                        {
                            temp1 = (int)distArr[j, 0];
                            temp2 = distArr[j, 1];
                            distArr[j, 0] = distArr[i, 0];
                            distArr[j, 1] = distArr[i, 1];
                            distArr[i, 0] = temp1;
                            distArr[i, 1] = temp2;
                        }
                    }
                }
            }
            bool kickflag = false;
            double kickAngle, leftLaneStartX, leftLaneStartY, leftLaneEndX, leftLaneEndY, rightLaneStartX, rightLaneStartY, rightLaneEndX, rightLaneEndY, targetX, targetY;
            bool leftLaneBlocked = false;
            bool rightLaneBlocked = false;
            bool targetBlocked = false;
            // For the first entry under 50, a target point 5 ahead and two lanes, each 3 long and
            // offset 0.4 to either side of the ball, are built along the agent→ball bearing.
            for (int i = 0; i < 6; i++)
            {
                leftLaneBlocked = rightLaneBlocked = false;
                if (distArr[i, 1] >= 0 && distArr[i, 1] < 50)
                {
                    kickAngle = angle;
                    targetX = player.ballpos.Value.X + 5 * Math.Cos(kickAngle);
                    targetY = player.ballpos.Value.Y + 5 * Math.Sin(kickAngle);
                    leftLaneStartX = player.ballpos.Value.X + 0.4 * Math.Cos(kickAngle + Math.PI / 2);
                    leftLaneStartY = player.ballpos.Value.Y + 0.4 * Math.Sin(kickAngle + Math.PI / 2);
                    leftLaneEndX = leftLaneStartX + 3 * Math.Cos(kickAngle);
                    leftLaneEndY = leftLaneStartY + 3 * Math.Sin(kickAngle);
                    rightLaneStartX = player.ballpos.Value.X + 0.4 * Math.Cos(kickAngle - Math.PI / 2);
                    rightLaneStartY = player.ballpos.Value.Y + 0.4 * Math.Sin(kickAngle - Math.PI / 2);
                    rightLaneEndX = rightLaneStartX + 3 * Math.Cos(kickAngle);
                    rightLaneEndY = rightLaneStartY + 3 * Math.Sin(kickAngle);
                    // When none of the three blocked flags is set, the foot follows the ball's
                    // polar angle: a negative angle gives RightDeltaKick, otherwise LeftDeltaKick.
                    if (!leftLaneBlocked && !rightLaneBlocked && !targetBlocked)
                    {
                        if (player.ballPolar.Value.Theta.Degrees < 0)
                        {
                            return PlayerAction.RightDeltaKick;
                        }
                        return PlayerAction.LeftDeltaKick;
                    }
                }
            }
            // Idle is returned only when no candidate crossing is under 50.
            return PlayerAction.Idle;
        }

        /// <summary>
        /// Predicts whether a ball kicked from its current position along desiredOrientaion crosses
        /// x = fieldXmax with |y| &lt; 1. A direction without a +x component (cos ≤ 0) cannot reach
        /// that line and returns false.
        /// </summary>
        public bool willItHitGoal(double desiredOrientaion)
        {
            if (Math.Cos(desiredOrientaion) <= 0)
            {
                return false;
            }
            double slope = Math.Tan(desiredOrientaion);
            // Example: ball (12, 0.5), direction 0.1: slope ≈ 0.1003 and y ≈ 1.505 + 0.5 - 1.204 ≈
            // 0.80, which is under 1, so the result is true.
            double constant = slope * fieldXmax + (player.ballpos.Value.Y - slope * (player.ballpos.Value.X));
            constant = Math.Abs(constant);
            // 1 gives some extra space on other side of the goal for the ball to 
            // cross and still glitch the opponents goal. If he swivels it will give him more support.
            if(constant < 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks whether a corridor from the agent along the agent→ball bearing reaches the
        /// opponent goal. extraDistance sets how far above and below the centre line points on x =
        /// 15 are sampled; a direct visual test on the goal posts can accept earlier.
        /// </summary>
        public bool isGoalAlignedinFront(double threshold, double headAngle)
        {
            double extraDistance = 1;
            // The y of the point one unit ahead along the heading. When it is off the field (|y| ≥
            // 10), a fixed half-span of 6 is used.
            double y = localizer.Position.Y + Math.Sin(localizer.Orientation2);

            if (Math.Abs(y) < fieldYmax)
            {
                // While the agent is turning towards the ball the spans are tighter, and in both
                // cases they shrink as x grows: for example 10 rather than 20 within 4 of the own
                // end, and 0.5 in both cases past x = 7.5.
                if (player.currentAction == PlayerAction.TurnTowardsBall)
                {
                    if (localizer.Position.X < fieldXmin + 4)
                    {
                        extraDistance = 10;
                    }
                    else if(localizer.Position.X < 0)
                    {
                        extraDistance = 5;
                    }
                    else if (localizer.Position.X < fieldXmax / 2)
                    {
                        extraDistance = 1;
                    }
                    else
                    {
                        extraDistance = 0.5;
                    }
                }
                else
                {
                    if (localizer.Position.X < fieldXmin + 4)
                    {
                        extraDistance = 20;
                    }
                    else if (localizer.Position.X < 0)
                    {
                        extraDistance = 10;
                    }
                    else if (localizer.Position.X < fieldXmax / 2)
                    {
                        extraDistance = 5;
                    }
                    else  if (localizer.Position.X < fieldXmax / 5)
                    {
                        extraDistance = 3;
                    }
                    else
                    {
                        extraDistance = 0.5;
                    }
                }
            }
            else
            {
                extraDistance = 6;
            }

            #region If flags lesser than 12 degrees
            // Visual shortcut: with landmarks and a ball reading, the result is true when the ball
            // is within 12 degrees of straight ahead and the two opponent posts lie on opposite
            // sides of the view, so their head-yaw-corrected bearings have opposite signs. An
            // unseen post keeps 0, which makes the product 0 and skips the shortcut.
            if (player.landmarkPolar != null)
            {
                Double flagRightDegrees = 0, flagLeftDegrees = 0;
                foreach (LandmarkPosition lp in player.landmarkPolar)
                {
                    if (lp.Landmark == Landmark.GoalRightTop)
                    {
                        flagLeftDegrees = lp.PolarPosition.Theta.Degrees + headAngle;
                    }
                    if (lp.Landmark == Landmark.GoalRightBottom)
                    {
                        flagRightDegrees = lp.PolarPosition.Theta.Degrees + headAngle;
                    }
                }
                if (player.ballPolar != null)
                {
                    if (Math.Abs(player.ballPolar.Value.Theta.Degrees) < 12 &&
                                    flagRightDegrees * flagLeftDegrees < 0)
                    {
                        return true;
                    }
                }
            }
            #endregion

            // Corridor of half-width threshold and length 30 from the agent along the agent→ball
            // bearing. The corners go to object_insquare as left-start, left-end, right-end,
            // right-start.
            double behindball = Utility.getAngle2(localizer.Position, player.ballpos.Value);

            double x1 = localizer.Position.X + threshold * Math.Cos(behindball + Math.PI / 2);
            double y1 = localizer.Position.Y + threshold * Math.Sin(behindball + Math.PI / 2);
            double x2 = x1 + 30 * Math.Cos(behindball);
            double y2 = y1 + 30 * Math.Sin(behindball);

            double x3 = localizer.Position.X + threshold * Math.Cos(behindball - Math.PI / 2);
            double y3 = localizer.Position.Y + threshold * Math.Sin(behindball - Math.PI / 2);
            double x4 = x3 + 30 * Math.Cos(behindball);
            double y4 = y3 + 30 * Math.Sin(behindball);
            // With the ball deep (x > OppDX - 1 = 12.2) and wide (|y| > 1.5), points on the x axis
            // from 12.2 towards 15 are sampled in 0.1 steps instead of the goal line, and that
            // branch's answer is final.
            if (player.ballpos.Value.X > OppDX - 1)
            {
                if (Math.Abs(player.ballpos.Value.Y) > 1.5)
                {
                    for (double i = OppDX - 1; i < fieldXmax; )
                    {
                        if (object_insquare(new Vector3(i, 0, 0), new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0)))
                        {
                            return true;
                        }
                        i = i + 0.1;
                    }
                    return false;

                }
            }
            // Samples (15, y) for y from -extraDistance up to just below extraDistance in 0.1
            // steps; any point inside the corridor counts as aligned. Example: extraDistance 5
            // gives about 100 samples.
            for (double i = -extraDistance; i < extraDistance; )
            {
                if (object_insquare(new Vector3(fieldXmax, i, 0), new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0)))
                {
                    return true;
                }
                i = i + 0.1;
            }
            return false;



        }

        /// <summary>
        /// The same corridor as isGoalAlignedinFront (half-width threshold, 30 long, along the
        /// agent→ball bearing), tested against a single point.
        /// </summary>
        public bool isPointAligned(double threshold, Vector3 point)
        {

            double behindball = Utility.getAngle2(localizer.Position, player.ballpos.Value);

            double x1 = localizer.Position.X + threshold * Math.Cos(behindball + Math.PI / 2);
            double y1 = localizer.Position.Y + threshold * Math.Sin(behindball + Math.PI / 2);
            double x2 = x1 + 30 * Math.Cos(behindball);
            double y2 = y1 + 30 * Math.Sin(behindball);

            double x3 = localizer.Position.X + threshold * Math.Cos(behindball - Math.PI / 2);
            double y3 = localizer.Position.Y + threshold * Math.Sin(behindball - Math.PI / 2);
            double x4 = x3 + 30 * Math.Cos(behindball);
            double y4 = y3 + 30 * Math.Sin(behindball);

            if (object_insquare(point, new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0)))
            {
                return true;
            }
            return false;



        }

        /// <summary>
        /// Corridor of half-width threshold and length 15 along the agent→ball bearing, tested
        /// against a short run of points whose place depends on where the ball is. It also updates
        /// bestPointX/bestPointY for the next call.
        /// </summary>
        public bool isGoalAlignedinFront2(double threshold)
        {
            double behindball = Utility.getAngle2(localizer.Position, player.ballpos.Value);

            double x1 = localizer.Position.X + threshold * Math.Cos(behindball + Math.PI / 2);
            double y1 = localizer.Position.Y + threshold * Math.Sin(behindball + Math.PI / 2);
            double x2 = x1 + 15 * Math.Cos(behindball);
            double y2 = y1 + 15 * Math.Sin(behindball);

            double x3 = localizer.Position.X + threshold * Math.Cos(behindball - Math.PI / 2);
            double y3 = localizer.Position.Y + threshold * Math.Sin(behindball - Math.PI / 2);
            double x4 = x3 + 15 * Math.Cos(behindball);
            double y4 = y3 + 15 * Math.Sin(behindball);


            // Ball short of x = 8: while the current action is TurnTowardsBall the target is
            // refreshed from findGap; in other actions the previous best point is reused.
            if (player.ballpos.Value.X < 8)
            {
                if (player.currentAction == PlayerAction.TurnTowardsBall)
                {
                    // The cast needs player to be an ExtendedPlayer at run time; any other Player
                    // throws InvalidCastException here.
                    Vector3 gap = ((ExtendedPlayer)player).findGap();
                    bestPointY = gap.Y;
                    bestPointX = gap.X;
                }
                // When drawing is on, the target is shown as collision dot 9 in red; this does not
                // affect the result.
                if (player.robovizON == true)
                {
                    player.collisionDot[9].CenterX = bestPointX;
                    player.collisionDot[9].CenterY = bestPointY;
                    player.collisionDot[9].IsVisible = true;
                    player.collisionDot[9].Color = System.Drawing.Color.Red;
                }
                // Samples (bestPointX, y) for y from bestPointY - 0.5 up to just below bestPointY
                // + 0.5 in 0.1 steps.
                for (double i = bestPointY - .5; i < bestPointY + .5; )
                {
                    if (object_insquare(new Vector3(bestPointX, i, 0), new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0)))
                    {
                        return true;
                    }
                    i = i + .1;
                }
                return false;
            }
            else if (Math.Abs(Utility.getAngle2(player.ballpos.Value, new Vector3(10.5, 0, 0))) > Math.PI * 70 / 180)
            {
                // Ball at x ≥ 8 and at a steep angle to (10.5, 0), with a ball-to-point bearing
                // above 70 degrees in magnitude: points (x, 0) for x from 5 to 10.5 are sampled
                // instead. Example: a ball at (10, 4) bears about -83 degrees and takes this
                // branch.
                bestPointX = 10.5; bestPointY = 0;
                for (double i = 5; i < 10.5; )
                {
                    if (object_insquare(new Vector3(i, 0, 0), new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0)))
                    {
                        return true;
                    }
                    i = i + .1;
                }
                return false;
            }

            // Otherwise the goal mouth at x = 10.5 is sampled for y in [-1.05, 1.05), with the
            // best point pinned to (10.5, 0).
            for (double i = -1.05; i < 1.05; )
            {
                bestPointX = 10.5; bestPointY = 0;
                if (object_insquare(new Vector3(10.5, i, 0), new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0)))
                {
                    return true;
                }
                i = i + .1;

            }
            return false;

        }

        /// <summary>
        /// Scores how crowded a candidate point is by counting opponents whose lastSeen is not -1
        /// within 1.5 of it. Points with |y| &gt; 7, or behind the agent in x, return a fixed 50
        /// instead of a count.
        /// </summary>
        public int countNearbyOpponent(Vector3 p1)
        {
            int count = 0;
            if (Math.Abs(p1.Y) > 7)
            {
                return 50;
            }
            if (p1.X < localizer.Position.X)
            {
                return 50;
            }

                // Opponent indices start at 1 and run to Count - 1.
                for (int j = 1; j < player.opponents.Count; j++)
                {
                    if (player.opponents[j].lastSeen != -1 && (Utility.getEuclideanDistance(p1, player.opponents[j].pos) < 1.5))
                    { count++; }
                }
            return count;
        }

        public bool isGapAlignedinFront(Vector3 gap, double threshold)
        {
            double behindball = Utility.getAngle2(localizer.Position, player.ballpos.Value);

            double x1 = localizer.Position.X + threshold * Math.Cos(behindball + Math.PI / 2);
            double y1 = localizer.Position.Y + threshold * Math.Sin(behindball + Math.PI / 2);
            double x2 = x1 + 15 * Math.Cos(behindball);
            double y2 = y1 + 15 * Math.Sin(behindball);

            double x3 = localizer.Position.X + threshold * Math.Cos(behindball - Math.PI / 2);
            double y3 = localizer.Position.Y + threshold * Math.Sin(behindball - Math.PI / 2);
            double x4 = x3 + 15 * Math.Cos(behindball);
            double y4 = y3 + 15 * Math.Sin(behindball);

            if (player.robovizON == true)
            {
                player.lines[1].End1 = new Vector3(x1, y1, 0);
                player.lines[1].End2 = new Vector3(x2, y2, 0);
                player.lines[2].End1 = new Vector3(x2, y2, 0);
                player.lines[2].End2 = new Vector3(x4, y4, 0);

                player.lines[3].End1 = new Vector3(x4, y4, 0);
                player.lines[3].End2 = new Vector3(x3, y3, 0);

                player.lines[4].End1 = new Vector3(x3, y3, 0);
                player.lines[4].End2 = new Vector3(x1, y1, 0);
                player.lines[1].IsVisible = true;
                player.lines[2].IsVisible = true;
                player.lines[3].IsVisible = true;
                player.lines[4].IsVisible = true;
                player.lines[1].Color = System.Drawing.Color.Red;
                player.lines[2].Color = System.Drawing.Color.Red;
                player.lines[3].Color = System.Drawing.Color.Red;
                player.lines[4].Color = System.Drawing.Color.Red;
            }

            if (object_insquare(gap, new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0)))
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Point-in-rectangle test by projection. The region is spanned by the edges p1→p2 and
        /// p1→p4, and obj must project onto each edge between its two ends, boundaries included.
        /// Example: p1 (0, 0), p2 (2, 0), p4 (0, 1): the point (1, 0.5) projects to 2 and 0.5,
        /// inside both ranges, so the result is true.
        /// </summary>
        public bool object_insquare(Vector3 obj, Vector3 p1, Vector3 p2, Vector3 p3, Vector3 p4)
        {
            double p1x, p1y, p2x, p2y, p3x, p3y, p4x, p4y;
            p1x = p1.X;
            p1y = p1.Y;
            p4x = p4.X;
            p4y = p4.Y;
            p2x = p2.X;
            p2y = p2.Y;
            p3x = p3.X;
            p3y = p3.Y;

            double ABx = p2x - p1x;
            double ABy = p2y - p1y;
            double AMx = p4x - p1x;
            double AMy = p4y - p1y;

            // Each test rejects a point beyond one side: before p1 or past p2 along the first
            // edge, or before p1 or past p4 along the second. The four tests bound a
            // parallelogram, which is a rectangle when the two edges are perpendicular.
            if (((obj.X - p1x) * (ABx) + (obj.Y - p1y) * (ABy)) < 0)
                return false;
            if (((obj.X - p2x) * (ABx) + (obj.Y - p2y) * (ABy)) > 0)
                return false;
            if (((obj.X - p1x) * (AMx) + (obj.Y - p1y) * (AMy)) < 0)
                return false;
            if (((obj.X - p4x) * (AMx) + (obj.Y - p4y) * (AMy)) > 0)
                return false;
            return true;

        }


        /// <summary>
        /// Angular alignment with a point: true when the wrapped difference between the bearing to
        /// the ball argument and Orientation2 is at most threshold radians.
        /// </summary>
        public bool isAlignedWithBall2(Vector3 ball, double threshold)
        {

            double behindball = Utility.getAngle2(localizer.Position, ball);
            double oriant = localizer.Orientation2;

            double dif = (behindball - oriant);
            if (dif < -Math.PI) { dif = 2 * Math.PI + dif; }

            if (Math.Abs(dif) <= threshold)
            {
                return true;
            }
            return false;


        }





        /// <summary>
        /// Checks a right-foot forward kick by sampling two points 1.5 away, one straight ahead and
        /// one 60 degrees to the left of the heading, and asking whether each is nearer (10.5, 0)
        /// than the agent. The first test applies to agents with x from -6 to 7.
        /// </summary>
        public bool isForward_RightFootKick_Safe()
        {
            double x = localizer.Position.X, y = localizer.Position.Y;
            double x1 = x + 1.5 * Math.Cos(localizer.Orientation2);
            double y1 = y + 1.5 * Math.Sin(localizer.Orientation2);
            // Example: agent (0, 0), heading 0: the point ahead, (1.5, 0), is 9.0 from the target
            // and (0.75, 1.30) is about 9.84, both under 10.5, so the result is true.
            double x2 = x + 1.5 * Math.Cos(localizer.Orientation2 + 2 * Math.PI / 6);
            double y2 = y + 1.5 * Math.Sin(localizer.Orientation2 + 2 * Math.PI / 6);

            double dist = Utility.getEuclideanDistance(localizer.Position, new Vector3(10.5, 0, 0));
            double dist1 = Utility.getEuclideanDistance(new Vector3(x1, y1, 0), new Vector3(10.5, 0, 0));
            double dist2 = Utility.getEuclideanDistance(new Vector3(x2, y2, 0), new Vector3(10.5, 0, 0));
            if (localizer.Position.X >= -6 && localizer.Position.X <= 7)
            {
                if (dist1 < dist && dist2 < dist)
                {
                    return true;
                }
                else
                {
                    if (localizer.Position.X > 7)
                    {
                        if (x1 < 10.5 && x2 < 10.5)
                        {
                            if (dist1 < dist || dist2 < dist)
                            {
                                return true;
                            }
                        }
                    }
                    else if (localizer.Position.X < -6)
                    {
                        if (Math.Abs(y1) > 2 && Math.Abs(y2) > 2)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Mirror of the right-foot check, with the side sample 60 degrees to the right of the
        /// heading.
        /// </summary>
        public bool isForward_LeftFootKick_Safe()
        {
            double x = localizer.Position.X, y = localizer.Position.Y;
            double x1 = x + 1.5 * Math.Cos(localizer.Orientation2);
            double y1 = y + 1.5 * Math.Sin(localizer.Orientation2);
            double x2 = x + 1.5 * Math.Cos(localizer.Orientation2 - 2 * Math.PI / 6);
            double y2 = y + 1.5 * Math.Sin(localizer.Orientation2 - 2 * Math.PI / 6);
            double dist = Utility.getEuclideanDistance(localizer.Position, new Vector3(10.5, 0, 0));
            double dist1 = Utility.getEuclideanDistance(new Vector3(x1, y1, 0), new Vector3(10.5, 0, 0));
            double dist2 = Utility.getEuclideanDistance(new Vector3(x2, y2, 0), new Vector3(10.5, 0, 0));
            if (localizer.Position.X >= -6 && localizer.Position.X <= 7)
            {
               
                if (dist1 < dist && dist2 < dist)
                {
                    return true;
                }
                else
                {
                    if (localizer.Position.X > 7)
                    {
                        if (x1 < 10.5 && x2 < 10.5)
                        {
                            if (dist1 < dist || dist2 < dist)
                            {
                                return true;
                            }
                        }
                    }
                    else if (localizer.Position.X < -6)
                    {
                        if (Math.Abs(y1) > 2 && Math.Abs(y2) > 2)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Right delta kick: one sample 3.5 ahead along the heading. For agents at x ≤ 4 the result
        /// is true when that sample is nearer (10.5, 0) than the agent.
        /// </summary>
        public bool isForward_RightDeltaKick_Safe()
        {
            double x = localizer.Position.X, y = localizer.Position.Y;
            // Example: agent (0, 5), heading 0: (3.5, 5) is about 8.6 from the target against 11.6
            // for the agent, so the result is true.
            double x1 = x + 3.5 * Math.Cos(localizer.Orientation2);
            double y1 = y + 3.5 * Math.Sin(localizer.Orientation2);
            double dist = Utility.getEuclideanDistance(localizer.Position, new Vector3(10.5, 0, 0));
            double dist1 = Utility.getEuclideanDistance(new Vector3(x1, y1, 0), new Vector3(10.5, 0, 0));
            if (localizer.Position.X <= 4)
            {
                if (dist1 < dist)
                {
                    return true;
                }
                else
                {
                    if (localizer.Position.X > 4)
                    {
                        if (y1 < 2 && y1 > -2)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same test as the right delta kick: both feet use the 3.5 reach and the same heading.
        /// </summary>
        public bool isForward_LeftDeltaKick_Safe()
        {
            double x = localizer.Position.X, y = localizer.Position.Y;
            double x1 = x + 3.5 * Math.Cos(localizer.Orientation2);
            double y1 = y + 3.5 * Math.Sin(localizer.Orientation2);
            double dist = Utility.getEuclideanDistance(localizer.Position, new Vector3(10.5, 0, 0));
            double dist1 = Utility.getEuclideanDistance(new Vector3(x1, y1, 0), new Vector3(10.5, 0, 0));
            if (localizer.Position.X <= 4)
            {
                if (dist1 < dist)
                {
                    return true;
                }
                else
                {
                    if (localizer.Position.X > 4)
                    {
                        if (y1 < 2 && y1 > -2)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Safe when the point one unit to the agent's right (heading minus π/2) is closer to
        /// (10.5, 0) than the agent is.
        /// </summary>
        public bool isSide_RightFootKick_Safe()
        {
            double x = localizer.Position.X, y = localizer.Position.Y;
            // x2 y2 is point P
            double x2 = x + 1 * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            double y2 = y + 1 * Math.Sin(localizer.Orientation2 - Math.PI / 2);

            // this is distance from current point(A) to goal
            double dist = Utility.getEuclideanDistance(localizer.Position, new Vector3(10.5, 0, 0));

            // this is distance from point P to goal
            double dist2 = Utility.getEuclideanDistance(new Vector3(x2, y2, 0), new Vector3(10.5, 0, 0));

            // Example: agent (0, 2), heading 0: the point (0, 1) is about 10.55 away against
            // 10.69, so true. With heading π the point is (0, 3) and the result is false.
            if (dist2 < dist)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Left side kick: the sample is one unit to the agent's left (heading plus π/2); otherwise
        /// the test is the same.
        /// </summary>
        public bool isSide_LeftFootKick_Safe()
        {
            double x = localizer.Position.X, y = localizer.Position.Y;
            // x2 y2 is point P
            double x2 = x + 1 * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            double y2 = y + 1 * Math.Sin(localizer.Orientation2 + Math.PI / 2);
            
            // this is distance from current point(A) to goal
            double dist = Utility.getEuclideanDistance(localizer.Position, new Vector3(10.5, 0, 0));
            
            // this is distance from point P to goal
            double dist2 = Utility.getEuclideanDistance(new Vector3(x2, y2, 0), new Vector3(10.5, 0, 0));

            if (dist2 < dist)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Kick-zone test for a forward right-foot kick: a rectangle with one corner at the agent,
        /// 0.15 deep towards heading minus π/2 and 0.26 along the heading, checked with the same
        /// projection tests as object_insquare.
        /// </summary>
        public bool inSquare_Forward_RightFootKick(Vector3 ball)
        {
            double localX = localizer.Position.X, localY = localizer.Position.Y;
            double orientation = localizer.Orientation2;

            double startRectangleX = localX;
            double startRectangleY = localY;
            // SL - side left
            // point of line (rightfoot)
            // here 0.15 is distance to left of center for width  - will vary between kicks form 0.05 to 0.15
            // this is your left once you turn when the body is facing the goal.
            double endXSL = localX + 0.15 * Math.Cos(orientation - Math.PI / 2);
            double endYSL = localY + 0.15 * Math.Sin(orientation - Math.PI / 2);
            // orientation going towards goal to calculate corners of rectangle
            double endXORX = endXSL + .26 * Math.Cos(orientation);
            double endYORY = endYSL + .26 * Math.Cos(orientation);

            // this is corner of our own rectangle
            double endXXX = startRectangleX + .26 * Math.Cos(orientation);
            double endYXX = startRectangleY + .26 * Math.Sin(orientation);

            // u_1 spans the lateral side and u_2 the forward side; each pair of dot-product tests
            // keeps the ball between the agent and the far end of one side.
            double u_1X = endXSL - startRectangleX;
            double u_1Y = endYSL - startRectangleY;
            double u_2X = endXXX - startRectangleX;
            double u_2Y = endYXX - startRectangleY;

            double startBallX = ball.X;
            double startBallY = ball.Y;

            if (((startBallX - startRectangleX) * (u_1X) + (startBallY - startRectangleY) * (u_1Y)) < 0)
            {
                return false;
            }
            if (((startBallX - endXSL) * (u_1X) + (startBallY - endYSL) * (u_1Y)) > 0)
            {
                return false;
            }
            if (((startBallX - startRectangleX) * (u_2X) + (startBallY - startRectangleY) * (u_2Y)) < 0)
            {
                return false;
            }
            if (((startBallX - endXXX) * (u_2X) + (startBallY - endYXX) * (u_2Y)) > 0)
            {
                return false;
            }
            // Example: agent (0, 0), heading 0: u_1 = (0, -0.15) and u_2 = (0.26, 0). The ball
            // (0.1, -0.05) passes all four tests, while (0.1, 0.05) fails the first.
            return true;
        }

        /// <summary>
        /// Left-foot version: the same 0.15 by 0.26 zone on the heading-plus-π/2 side.
        /// </summary>
        public bool inSquare_Forward_LeftFootKick(Vector3 ball)
        {
            double localX = localizer.Position.X, localY = localizer.Position.Y;
            double orientation = localizer.Orientation2;

            double startRectangleX = localX;
            double startRectangleY = localY;
            // SL - side left
            // point of line (rightfoot)
            // here 0.15 is distance to left of center for width  - will vary between kicks form 0.05 to 0.15
            // this is your left once you turn when the body is facing the goal.
            double endXSL = localX + 0.15 * Math.Cos(orientation + Math.PI / 2);
            double endYSL = localY + 0.15 * Math.Sin(orientation + Math.PI / 2);
            // orientation going towards goal to calculate corners of rectangle
            double endXORX = endXSL + .26 * Math.Cos(orientation);
            double endYORY = endYSL + .26 * Math.Cos(orientation);

            // this is corner of our own rectangle
            double endXXX = startRectangleX + .26 * Math.Cos(orientation);
            double endYXX = startRectangleY + .26 * Math.Sin(orientation);

            double u_1X = endXSL - startRectangleX;
            double u_1Y = endYSL - startRectangleY;
            double u_2X = endXXX - startRectangleX;
            double u_2Y = endYXX - startRectangleY;

            double startBallX = ball.X;
            double startBallY = ball.Y;

            if (((startBallX - startRectangleX) * (u_1X) + (startBallY - startRectangleY) * (u_1Y)) < 0)
            {
                return false;
            }
            if (((startBallX - endXSL) * (u_1X) + (startBallY - endYSL) * (u_1Y)) > 0)
            {
                return false;
            }
            if (((startBallX - startRectangleX) * (u_2X) + (startBallY - startRectangleY) * (u_2Y)) < 0)
            {
                return false;
            }
            if (((startBallX - endXXX) * (u_2X) + (startBallY - endYXX) * (u_2Y)) > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Smaller zone for the right delta kick: 0.06 towards the heading-minus-π/2 side and 0.18
        /// forward.
        /// </summary>
        public bool inSquare_Forward_RightDeltaKick(Vector3 ball)
        {
            double localX = localizer.Position.X, localY = localizer.Position.Y;
            double orientation = localizer.Orientation2;

            double startRectangleX = localX;
            double startRectangleY = localY;
            // SL - side left
            // point of line (rightleg)
            // here 0.06 is distance to left of center for width  - will vary between kicks form 0.05 to 0.15
            // this is your left once you turn when the body is facing the goal.
            double endXSL = localX + 0.06 * Math.Cos(orientation - Math.PI / 2);
            double endYSL = localY + 0.06 * Math.Sin(orientation - Math.PI / 2);
            // orientation going towards goal to calculate corners of rectangle
            double endXORX = endXSL + .18 * Math.Cos(orientation);
            double endYORY = endYSL + .18 * Math.Sin(orientation);

            // this is corner of our own rectangle
            double endXXX = startRectangleX + .18 * Math.Cos(orientation);
            double endYXX = startRectangleY + 0.18 * Math.Sin(orientation);

            double u_1X = endXSL - startRectangleX;
            double u_1Y = endYSL - startRectangleY;
            double u_2X = endXXX - startRectangleX;
            double u_2Y = endYXX - startRectangleY;

            double startBallX = ball.X;
            double startBallY = ball.Y;

            if (((startBallX - startRectangleX) * (u_1X) + (startBallY - startRectangleY) * (u_1Y)) < 0)
            {
                return false;
            }
            if (((startBallX - endXSL) * (u_1X) + (startBallY - endYSL) * (u_1Y)) > 0)
            {
                return false;
            }
            if (((startBallX - startRectangleX) * (u_2X) + (startBallY - startRectangleY) * (u_2Y)) < 0)
            {
                return false;
            }
            if (((startBallX - endXXX) * (u_2X) + (startBallY - endYXX) * (u_2Y)) > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Left delta kick zone: 0.06 towards the heading-plus-π/2 side and 0.18 forward.
        /// </summary>
        public bool inSquare_Forward_LeftDeltaKick(Vector3 ball)
        {
            double localX = localizer.Position.X, localY = localizer.Position.Y;
            double orientation = localizer.Orientation2;

            double startRectangleX = localX;
            double startRectangleY = localY;
            // SL - side left
            // point of line (rightleg)
            // here 0.06 is distance to left of center for width  - will vary between kicks  form 0.05 to 0.15
            // this is your left once you turn when the body is facing the goal.
            double endXSL = localX + 0.06 * Math.Cos(orientation + Math.PI / 2);
            double endYSL = localY + 0.06 * Math.Sin(orientation + Math.PI / 2);
            // orientation going towards goal to calculate corners of rectangle
            double endXORX = endXSL + .18 * Math.Cos(orientation);
            double endYORY = endYSL + .18 * Math.Sin(orientation);

            double endXXX = startRectangleX + .18 * Math.Cos(orientation);
            double endYXX = startRectangleY + .18 * Math.Sin(orientation);

            double u_1X = endXSL - startRectangleX;
            double u_1Y = endYSL - startRectangleY;
            double u_2X = endXXX - startRectangleX;
            double u_2Y = endYXX - startRectangleY;

            double startBallX = ball.X;
            double startBallY = ball.Y;

            if (((startBallX - startRectangleX) * (u_1X) + (startBallY - startRectangleY) * (u_1Y)) < 0)
            {
                return false;
            }
            if (((startBallX - endXSL) * (u_1X) + (startBallY - endYSL) * (u_1Y)) > 0)
            {
                return false;
            }
            if (((startBallX - startRectangleX) * (u_2X) + (startBallY - startRectangleY) * (u_2Y)) < 0)
            {
                return false;
            }
            if (((startBallX - endXXX) * (u_2X) + (startBallY - endYXX) * (u_2Y)) > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Side-kick zone for the right foot, wide and shallow: 0.16 towards the heading-minus-π/2
        /// side and 0.1 forward.
        /// </summary>
        public bool inSquare_Side_RightFootKick(Vector3 ball)
        {
            double localX = localizer.Position.X, localY = localizer.Position.Y;
            double orientation = localizer.Orientation2;

            double startRectangleX = localX;
            double startRectangleY = localY;
            // SL - side left
            // point of line (rightfoot)
            // here 0.16 is distance to left of center for width
            // this is your left once you turn when the body is facing the goal.
            double endXSL = localX + 0.16 * Math.Cos(orientation - Math.PI / 2);
            double endYSL = localY + 0.16 * Math.Sin(orientation - Math.PI / 2);
            // orientation going towards goal to calculate corners of rectangle
            double endXORX = endXSL + .1 * Math.Cos(orientation);
            double endYORY = endYSL + .1 * Math.Cos(orientation);

            // this is corner of our own rectangle
            double endXXX = startRectangleX + .1 * Math.Cos(orientation);
            double endYXX = startRectangleY + .1 * Math.Sin(orientation);

            double u_1X = endXSL - startRectangleX;
            double u_1Y = endYSL - startRectangleY;
            double u_2X = endXXX - startRectangleX;
            double u_2Y = endYXX - startRectangleY;

            double startBallX = ball.X;
            double startBallY = ball.Y;

            if (((startBallX - startRectangleX) * (u_1X) + (startBallY - startRectangleY) * (u_1Y)) < 0)
            {
                return false;
            }
            if (((startBallX - endXSL) * (u_1X) + (startBallY - endYSL) * (u_1Y)) > 0)
            {
                return false;
            }
            if (((startBallX - startRectangleX) * (u_2X) + (startBallY - startRectangleY) * (u_2Y)) < 0)
            {
                return false;
            }
            if (((startBallX - endXXX) * (u_2X) + (startBallY - endYXX) * (u_2Y)) > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Left side-kick zone: 0.16 towards the heading-plus-π/2 side and 0.1 forward.
        /// </summary>
        public bool inSquare_Side_LeftFootKick(Vector3 ball)
        {
            double localX = localizer.Position.X, localY = localizer.Position.Y;
            double orientation = localizer.Orientation2;

            double startRectangleX = localX;
            double startRectangleY = localY;
            // SL - side left
            // point of line (rightfoot)
            // here 0.16 is distance to left of center for width
            // this is your left once you turn when the body is facing the goal.
            double endXSL = localX + 0.16 * Math.Cos(orientation + Math.PI / 2);
            double endYSL = localY + 0.16 * Math.Sin(orientation + Math.PI / 2);
            // orientation going towards goal to calculate corners of rectangle
            double endXORX = endXSL + .1 * Math.Cos(orientation);
            double endYORY = endYSL + .1 * Math.Cos(orientation);

            // this is corner of our own rectangle
            double endXXX = startRectangleX + .1 * Math.Cos(orientation);
            double endYXX = startRectangleY + .1 * Math.Sin(orientation);

            double u_1X = endXSL - startRectangleX;
            double u_1Y = endYSL - startRectangleY;
            double u_2X = endXXX - startRectangleX;
            double u_2Y = endYXX - startRectangleY;

            double startBallX = ball.X;
            double startBallY = ball.Y;

            if (((startBallX - startRectangleX) * (u_1X) + (startBallY - startRectangleY) * (u_1Y)) < 0)
            {
                return false;
            }
            if (((startBallX - endXSL) * (u_1X) + (startBallY - endYSL) * (u_1Y)) > 0)
            {
                return false;
            }
            if (((startBallX - startRectangleX) * (u_2X) + (startBallY - startRectangleY) * (u_2Y)) < 0)
            {
                return false;
            }
            if (((startBallX - endXXX) * (u_2X) + (startBallY - endYXX) * (u_2Y)) > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True when the ball lies strictly inside a circle of radius 0.35 whose centre is 0.40
        /// from the agent along theta (0.05 plus the radius), so the circle begins 0.05 in front of
        /// the agent.
        /// </summary>
        public bool inCircle(Vector3 ball, Vector3 agent, double theta)
        {

            double x = agent.X + 0.05 * Math.Cos(theta);
            double y = agent.Y + 0.05 * Math.Sin(theta);
            double dist = 0.35;

            // Example: agent (0, 0), theta 0: centre (0.40, 0). The ball (0.1, 0) is 0.30 away,
            // and 0.09 < 0.1225, so it is inside.
            double xb = x + dist * Math.Cos(theta);
            double yb = y + dist * Math.Sin(theta);

            double xa = ball.X;
            double ya = ball.Y;
            //(x - center_x)^2 + (y - center_y)^2 = radius^2
            if (Math.Pow(xb - xa, 2) + Math.Pow(yb - ya, 2) < Math.Pow(dist, 2))
            {

                return true;
            }
            return false;
        }

        /// <summary>
        /// Fixed box by the post at the +x end on the negative-y side: x from 14.4 to 15 and y from
        /// -1.15 to -0.9, edges included. The result depends only on the ball position.
        /// </summary>
        public bool insquare_GRB(Vector3 ball, Vector3 agent, double my_orientation)
        {
            double distBallAgent = Utility.getEuclideanDistance(ball, agent);
            double startRectangleX = fieldXmax;
            double startRectangleY = -0.9;
            double endXSL = fieldXmax - 0.6;
            double endYSL = -0.9;
            double endXORX = fieldXmax - 0.6;
            double endYORY = -1.15;
            double endXXX = fieldXmax;
            double endYXX = -1.15;
            double u_1X = endXSL - startRectangleX;
            double u_1Y = endYSL - startRectangleY;
            double u_2X = endXXX - startRectangleX;
            double u_2Y = endYXX - startRectangleY;
            double startBallX = ball.X;
            double startBallY = ball.Y;
            if (((startBallX - startRectangleX) * (u_1X) + (startBallY - startRectangleY) * (u_1Y)) < 0)
            {
                return false;
            }
            if (((startBallX - endXSL) * (u_1X) + (startBallY - endYSL) * (u_1Y)) > 0)
            {
                return false;
            }
            if (((startBallX - startRectangleX) * (u_2X) + (startBallY - startRectangleY) * (u_2Y)) < 0)
            {
                return false;
            }
            if (((startBallX - endXXX) * (u_2X) + (startBallY - endYXX) * (u_2Y)) > 0)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Same-size box at the -x end: x from -15 to -14.4 and y from -1.15 to -0.9.
        /// </summary>
        public bool insquare_GLB(Vector3 ball, Vector3 agent, double my_orientation)
        {
            double distBallAgent = Utility.getEuclideanDistance(ball, agent);
            double startRectangleX = fieldXmin;
            double startRectangleY = -1.15;
            double endXSL = fieldXmin + 0.6;
            double endYSL = -1.15;
            double endXORX = fieldXmin + 0.6;
            double endYORY = -0.9;
            double endXXX = fieldXmin;
            double endYXX = -0.9;
            double u_1X = endXSL - startRectangleX;
            double u_1Y = endYSL - startRectangleY;
            double u_2X = endXXX - startRectangleX;
            double u_2Y = endYXX - startRectangleY;
            double startBallX = ball.X;
            double startBallY = ball.Y;
            if (((startBallX - startRectangleX) * (u_1X) + (startBallY - startRectangleY) * (u_1Y)) < 0)
            {
                return false;
            }
            if (((startBallX - endXSL) * (u_1X) + (startBallY - endYSL) * (u_1Y)) > 0)
            {
                return false;
            }
            if (((startBallX - startRectangleX) * (u_2X) + (startBallY - startRectangleY) * (u_2Y)) < 0)
            {
                return false;
            }
            if (((startBallX - endXXX) * (u_2X) + (startBallY - endYXX) * (u_2Y)) > 0)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// +x end, positive y: x from 14.4 to 15 and y from 0.9 to 1.15.
        /// </summary>
        public bool insquare_GRT(Vector3 ball, Vector3 agent, double my_orientation)
        {
            double distBallAgent = Utility.getEuclideanDistance(ball, agent);
            double startRectangleX = fieldXmax;
            double startRectangleY = 1.15;
            double endXSL = fieldXmax - 0.6;
            double endYSL = 1.15;
            double endXORX = fieldXmax - 0.6;
            double endYORY = 0.9;
            double endXXX = fieldXmax;
            double endYXX = 0.9;
            double u_1X = endXSL - startRectangleX;
            double u_1Y = endYSL - startRectangleY;
            double u_2X = endXXX - startRectangleX;
            double u_2Y = endYXX - startRectangleY;
            double startBallX = ball.X;
            double startBallY = ball.Y;
            if (((startBallX - startRectangleX) * (u_1X) + (startBallY - startRectangleY) * (u_1Y)) < 0)
            {
                return false;
            }
            if (((startBallX - endXSL) * (u_1X) + (startBallY - endYSL) * (u_1Y)) > 0)
            {
                return false;
            }
            if (((startBallX - startRectangleX) * (u_2X) + (startBallY - startRectangleY) * (u_2Y)) < 0)
            {
                return false;
            }
            if (((startBallX - endXXX) * (u_2X) + (startBallY - endYXX) * (u_2Y)) > 0)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// -x end, positive y: x from -15 to -14.4 and y from 0.9 to 1.15.
        /// </summary>
        public bool insquare_GLT(Vector3 ball, Vector3 agent, double my_orientation)
        {
            double distBallAgent = Utility.getEuclideanDistance(ball, agent);
            double startRectangleX = fieldXmin;
            double startRectangleY = 0.9;
            double endXSL = fieldXmin + 0.6;
            double endYSL = 0.9;
            double endXORX = fieldXmin + 0.6;
            double endYORY = 1.15;
            double endXXX = fieldXmin;
            double endYXX = 1.15;
            double u_1X = endXSL - startRectangleX;
            double u_1Y = endYSL - startRectangleY;
            double u_2X = endXXX - startRectangleX;
            double u_2Y = endYXX - startRectangleY;
            double startBallX = ball.X;
            double startBallY = ball.Y;
            if (((startBallX - startRectangleX) * (u_1X) + (startBallY - startRectangleY) * (u_1Y)) < 0)
            {
                return false;
            }
            if (((startBallX - endXSL) * (u_1X) + (startBallY - endYSL) * (u_1Y)) > 0)
            {
                return false;
            }
            if (((startBallX - startRectangleX) * (u_2X) + (startBallY - startRectangleY) * (u_2Y)) < 0)
            {
                return false;
            }
            if (((startBallX - endXXX) * (u_2X) + (startBallY - endYXX) * (u_2Y)) > 0)
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// Absolute turn in radians needed to face p2 from p1 with heading orient; the difference
        /// is wrapped upward once when it falls below -π.
        /// </summary>
        public double getRadianstoMove(Vector3 p1, Vector3 p2, double orient)
        {
            double angle = Utility.getAngle2(p1, p2);
            double orientation = orient;
            // Example: bearing -2.8 with heading 3.0 gives -5.8, wrapped to about 0.483 rad.
            double turnangle = angle - orientation;
            if (angle < 0)
            {
                angle = Math.PI + (Math.PI + angle);
            }
            if (turnangle < -Math.PI)
            {
                turnangle = 2 * Math.PI + turnangle;
            }
            turnangle = Math.Abs(turnangle);

            return turnangle;

        }

        /// <summary>
        /// Home-goal check along the heading: the heading line must cross x = -10.5 with |y| &lt;
        /// 2, and the heading must lie strictly between π/2 and 3π/2.
        /// </summary>
        public bool isAlignedwithHomeGoal()
        {
            double myx = this.localizer.Position.X;
            double myy = this.localizer.Position.Y;
            double x2 = myx + 15 * Math.Cos(localizer.Orientation2);
            double y2 = myy + 15 * Math.Sin(localizer.Orientation2);

            // Example: agent (-5, 1) facing π: the slope is effectively 0 and the crossing is
            // about 1, and π is in range, so the result is true.
            double m = (y2 - myy) / (x2 - myx);
            double c = myy - m * myx;
            double distT = m * -10.5 + c;
            bool T2 = false;
            if (distT > -2 & distT < 2)
                T2 = true;

            bool T3 = false;
            if (localizer.Orientation2 > (Math.PI / 2) && localizer.Orientation2 < (3 * Math.PI / 2))
                T3 = true;
            return (T2 & T3);
        }

        /// <summary>
        /// General line-up test: extends the agent→ball line to targetPoint.X and needs the
        /// crossing within range of targetPoint.Y, with the heading in the +x half. Example: agent
        /// (0, 0), ball (1, 0.1), target (10, 1), range 0.5: the crossing is 1.0, so T2 holds.
        /// </summary>
        public bool AllPointsOnLine2(Vector3 ball, Polar? ballPolar, int counter, Vector3 targetPoint, double range)
        {
            bool T1 = false, T2 = false, T3 = false;

            double myx = this.localizer.Position.X;
            double myy = this.localizer.Position.Y;
            double x1 = ball.X;
            double y1 = ball.Y;


            if (myx < x1 + .05) { T1 = true; }

            double m, c, distT;

            // Same near-vertical handling as AllPointsOnLine, measured against targetPoint.X
            // instead of 10.5.
            if (Math.Abs(x1 - myx) > .04)
            {
                m = (y1 - myy) / (x1 - myx);
                c = myy - m * myx;
                distT = m * targetPoint.X + c;
            }
            else
            {
                if (Math.Abs(y1 - myy) < .25)
                {
                    distT = Math.Abs(targetPoint.X - myx) * Math.Sin(localizer.Orientation2);
                }
                else
                {
                    distT = 10;
                }
            }

            if (distT < targetPoint.Y + range && distT > targetPoint.Y - range)
            {
                T2 = true;
            }

            if (localizer.Orientation2 < (Math.PI / 2) || localizer.Orientation2 > (3 * Math.PI / 2))
                T3 = true;


            // Only the crossing test and the heading test decide the result.
            if (T2 == true && T3 == true)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Checks the strip behind the agent before a back walk: 0.6 wide (0.3 either side) and 1.5
        /// deep opposite the heading, against teammates 1 to 4 other than the agent. All four are
        /// checked, and any one inside gives true.
        /// </summary>
        public bool PlayerInWayToBackWalk()
        {
            bool isInWay = false;
            // point is current position of ball

            double startRect1X = localizer.Position.X, startRect1Y = localizer.Position.Y;
            double ballPosX = player.ballpos.Value.X, ballPosY = player.ballpos.Value.Y;

            double length = 0.3;
            // has to be safe length cause orientation can change...
            double startXsl = startRect1X + length * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            double startYsl = startRect1Y + length * Math.Sin(localizer.Orientation2 - Math.PI / 2);

            double startXsr = startRect1X + length * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            double startYsr = startRect1Y + length * Math.Sin(localizer.Orientation2 + Math.PI / 2);

            double endXsl = startXsl + 1.5 * Math.Cos(localizer.Orientation2 + Math.PI);
            double endYsl = startYsl + 1.5 * Math.Sin(localizer.Orientation2 + Math.PI);

            double endXsr = startXsr + 1.5 * Math.Cos(localizer.Orientation2 + Math.PI);
            double endYsr = startYsr + 1.5 * Math.Sin(localizer.Orientation2 + Math.PI);

            

            // i + 1 maps the 0-based loop onto the 1-based teammate indices.
            for (int i = 0; i <= 3; i++)
            {
                if (player.playerNo != i + 1)
                {
                    PlayerSeen p = player.teammates[i + 1];
                    if (object_insquare(p.pos, new Vector3(startXsl, startYsl, 0), new Vector3(endXsl, endYsl, 0),
                            new Vector3(endXsr, endYsr, 0), new Vector3(startXsr, startYsr, 0)))
                    {
                        isInWay = true;
                    }
                }
            }
            return isInWay;
        }

        /// <summary>
        /// Ball version of the back-walk check: true when the ball lies in a strip 0.36 wide and 2
        /// deep directly behind the agent.
        /// </summary>
        public bool IsinWayToBackwalk()
        {
            double distFromBall = Utility.getEuclideanDistance(player.ballpos.Value, localizer.Position);

            // point is current position of ball

            double startRect1X = localizer.Position.X, startRect1Y = localizer.Position.Y;
            double ballPosX = player.ballpos.Value.X, ballPosY = player.ballpos.Value.Y;

            double length = 0.18;
            // has to be safe length cause orientation can change...
            double startXsl = startRect1X + length * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            double startYsl = startRect1Y + length * Math.Sin(localizer.Orientation2 - Math.PI / 2);

            double startXsr = startRect1X + length * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            double startYsr = startRect1Y + length * Math.Sin(localizer.Orientation2 + Math.PI / 2);

            double endXsl = startXsl + 2 * Math.Cos(localizer.Orientation2 + Math.PI);
            double endYsl = startYsl + 2 * Math.Sin(localizer.Orientation2 + Math.PI);

            double endXsr = startXsr + 2 * Math.Cos(localizer.Orientation2 + Math.PI);
            double endYsr = startYsr + 2 * Math.Sin(localizer.Orientation2 + Math.PI);

            if (object_insquare(player.ballpos.Value, new Vector3(startXsl, startYsl, 0), new Vector3(endXsl, endYsl, 0),
                new Vector3(endXsr, endYsr, 0), new Vector3(startXsr, startYsr, 0)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Counts teammates other than the agent inside the box with x from -15 to -13 and y from
        /// -3.2 to 3.2, and reports it occupied once three or more are inside.
        /// </summary>
        public bool DOccupied()
        {
            int count = 0;
            Vector3 d1 = new Vector3(-15, -3.2, 0);
            Vector3 d2 = new Vector3(-13, -3.2, 0);
            Vector3 d3 = new Vector3(-13, 3.2, 0);
            Vector3 d4 = new Vector3(-15, 3.2, 0);
            for (int i = 1; i <= noofPlayers; i++)
            {
                PlayerSeen p = player.teammates[i];
                if (i != player.playerNo)
                {
                    if (object_insquare(p.pos, d1, d2, d3, d4))
                    {
                        count++;
                    }
                }
            }
            if (count >= 3)
                return true;
            else
                return false;
        }
        /// <summary>
        /// A slightly larger box than the one in DOccupied, edges included: x from -15 to -12.4 and
        /// y from -3.8 to 3.8. enteringinD tests the same box.
        /// </summary>
        public bool isPointInD(Vector3 point)
        {
            Vector3 d1 = new Vector3(-15, -3.8, 0);
            Vector3 d2 = new Vector3(-12.4, -3.8, 0);
            Vector3 d3 = new Vector3(-12.4, 3.8, 0);
            Vector3 d4 = new Vector3(-15, 3.8, 0);


            if (object_insquare(point, d1, d2, d3, d4))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the lowest teammate index, other than the agent's, whose stored position is
        /// within radius, or 0 when there is none. 0 cannot be a real answer because indices start
        /// at 1.
        /// </summary>
        public int PlayerinMyRadius(double radius)
        {
            for (int i = 1; i <= noofPlayers; i++)
            {
                if (i != player.playerNo)
                {
                    PlayerSeen p = player.teammates[i];
                    if (Utility.getEuclideanDistance(localizer.Position, p.pos) <= radius)
                    {
                        return i;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Picks one of four 2-unit steps (1 back, 2 left, 3 right, 4 forward). Of the two steps
        /// that land nearest p1, the one landing farther from p2 wins, and the second-nearest wins
        /// a tie.
        /// </summary>
        public int BestWalktoP1AwayFromP2(Vector3 p1, Vector3 p2)
        {
            double[,] distArr = new double[,] {
                                                    {1, 0},
                                                    {2, 0},
                                                    {3, 0}, 
                                                    {4, 0}};
            double temp1 = 0, temp2 = 0;
            // Candidate landing points 2 units from the agent, numbered as in the returned code:
            // back, left (+π/2), right (-π/2), forward.
            double x1 = player.localizer.Position.X - 2 * Math.Cos(player.localizer.Orientation2);
            double y1 = player.localizer.Position.Y - 2 * Math.Sin(player.localizer.Orientation2);
            double x2 = player.localizer.Position.X + 2 * Math.Cos(player.localizer.Orientation2 + Math.PI / 2);
            double y2 = player.localizer.Position.Y + 2 * Math.Sin(player.localizer.Orientation2 + Math.PI / 2);
            double x3 = player.localizer.Position.X + 2 * Math.Cos(player.localizer.Orientation2 - Math.PI / 2);
            double y3 = player.localizer.Position.Y + 2 * Math.Sin(player.localizer.Orientation2 - Math.PI / 2);
            double x4 = player.localizer.Position.X + 2 * Math.Cos(player.localizer.Orientation2);
            double y4 = player.localizer.Position.Y + 2 * Math.Sin(player.localizer.Orientation2);
            distArr[0, 1] = Utility.getEuclideanDistance(new Vector3(x1, y1, 0), p1);
            distArr[1, 1] = Utility.getEuclideanDistance(new Vector3(x2, y2, 0), p1);
            distArr[2, 1] = Utility.getEuclideanDistance(new Vector3(x3, y3, 0), p1);
            distArr[3, 1] = Utility.getEuclideanDistance(new Vector3(x4, y4, 0), p1);
            // Exchange sort, ascending by distance to p1; only the first two rows are used
            // afterwards.
            for (int i = 0; i < 3; i++)
            {
                for (int j = i + 1; j < 4; j++)
                {
                    if (distArr[j, 1] < distArr[i, 1])
                    {
                        temp1 = (int)distArr[j, 0];
                        temp2 = distArr[j, 1];
                        distArr[j, 0] = distArr[i, 0];
                        distArr[j, 1] = distArr[i, 1];
                        distArr[i, 0] = temp1;
                        distArr[i, 1] = temp2;
                    }
                }
            }
            double tempOppDist1 = 0, tempOppDist2 = 0;
            switch ((int)distArr[0, 0])
            {
                case 1: tempOppDist1 = Utility.getEuclideanDistance(new Vector3(x1, y1, 0), p2);
                    break;
                case 2: tempOppDist1 = Utility.getEuclideanDistance(new Vector3(x2, y2, 0), p2);
                    break;
                case 3: tempOppDist1 = Utility.getEuclideanDistance(new Vector3(x3, y3, 0), p2);
                    break;
                case 4: tempOppDist1 = Utility.getEuclideanDistance(new Vector3(x4, y4, 0), p2);
                    break;
            }
            switch ((int)distArr[1, 0])
            {
                case 1: tempOppDist2 = Utility.getEuclideanDistance(new Vector3(x1, y1, 0), p2);
                    break;
                case 2: tempOppDist2 = Utility.getEuclideanDistance(new Vector3(x2, y2, 0), p2);
                    break;
                case 3: tempOppDist2 = Utility.getEuclideanDistance(new Vector3(x3, y3, 0), p2);
                    break;
                case 4: tempOppDist2 = Utility.getEuclideanDistance(new Vector3(x4, y4, 0), p2);
                    break;
            }

            // Example: agent (0, 0), heading 0, p1 (0, 5), p2 (1, 5). Left (3.0) and back (≈5.39)
            // are nearest p1. Back is ≈5.83 from p2 against ≈3.16 for left, so 1 (back) is
            // returned.
            if (tempOppDist1 > tempOppDist2)
            {
                return (int)distArr[0, 0];
            }
            else
            {
                return (int)distArr[1, 0];
            }
        }

        /// <summary>
        /// Picks the 2-unit step whose landing point has the largest summed distance to the
        /// attacker and the ball, so it ends as far as possible from both. The codes match
        /// BestWalktoP1AwayFromP2.
        /// </summary>
        public int BestWalkToAvoidAttPath(Vector3 attacker, Vector3 ball)
        {

            double x1 = player.localizer.Position.X - 2 * Math.Cos(player.localizer.Orientation2);
            double y1 = player.localizer.Position.Y - 2 * Math.Sin(player.localizer.Orientation2);
            double x2 = player.localizer.Position.X + 2 * Math.Cos(player.localizer.Orientation2 + Math.PI / 2);
            double y2 = player.localizer.Position.Y + 2 * Math.Sin(player.localizer.Orientation2 + Math.PI / 2);
            double x3 = player.localizer.Position.X + 2 * Math.Cos(player.localizer.Orientation2 - Math.PI / 2);
            double y3 = player.localizer.Position.Y + 2 * Math.Sin(player.localizer.Orientation2 - Math.PI / 2);
            double x4 = player.localizer.Position.X + 2 * Math.Cos(player.localizer.Orientation2);
            double y4 = player.localizer.Position.Y + 2 * Math.Sin(player.localizer.Orientation2);
            double L1 = Utility.getEuclideanDistance(new Vector3(x1, y1, 0), attacker) + Utility.getEuclideanDistance(new Vector3(x1, y1, 0), ball);

            double L2 = Utility.getEuclideanDistance(new Vector3(x2, y2, 0), attacker) + Utility.getEuclideanDistance(new Vector3(x2, y2, 0), ball);
            double L3 = Utility.getEuclideanDistance(new Vector3(x3, y3, 0), attacker) + Utility.getEuclideanDistance(new Vector3(x3, y3, 0), ball);
            double L4 = Utility.getEuclideanDistance(new Vector3(x4, y4, 0), attacker) + Utility.getEuclideanDistance(new Vector3(x4, y4, 0), ball);
            // Each test needs a strict maximum. On any tie at the top, and whenever 1 to 3 do not
            // win outright, 4 (forward) is returned.
            if (L1 > L4 && L1 > L2 && L1 > L3)
                return 1;
            if (L2 > L1 && L2 > L3 && L2 > L4)
                return 2;
            if (L3 > L1 && L3 > L2 && L3 > L4)
                return 3;
            else
                return 4;
        }

        /// <summary>
        /// Looks 2 units in the direction of the current walk (back, sideways, or otherwise
        /// forward) and passes the agent's position and that point to colliding3.
        /// </summary>
        public bool collidingWithTeammate()
        {
            double x2, y2;
            if (player.currentAction == PlayerAction.BackWalk)
            {
                x2 = player.localizer.Position.X - 2 * Math.Cos(player.localizer.Orientation2);
                y2 = player.localizer.Position.Y - 2 * Math.Sin(player.localizer.Orientation2);
            }
            else if (player.currentAction == PlayerAction.SideWalkLeft)
            {
                x2 = player.localizer.Position.X + 2 * Math.Cos(player.localizer.Orientation2 + Math.PI / 2);
                y2 = player.localizer.Position.Y + 2 * Math.Sin(player.localizer.Orientation2 + Math.PI / 2);
            }
            else if (player.currentAction == PlayerAction.SideWalkRight)
            {
                x2 = player.localizer.Position.X + 2 * Math.Cos(player.localizer.Orientation2 - Math.PI / 2);
                y2 = player.localizer.Position.Y + 2 * Math.Sin(player.localizer.Orientation2 - Math.PI / 2);
            }
            else
            {
                x2 = player.localizer.Position.X + 2 * Math.Cos(player.localizer.Orientation2);
                y2 = player.localizer.Position.Y + 2 * Math.Sin(player.localizer.Orientation2);
            }


            bool collide = colliding3(player.localizer.Position, new Vector3(x2, y2, 0));

            return collide;
        }

        /// <summary>
        /// Looks 2.5 units in the direction of the current walk and reports whether that point
        /// lands in the box with x from -15 to -12.4 and y from -3.8 to 3.8, the same box as
        /// isPointInD.
        /// </summary>
        public bool enteringinD()
        {
            double x2, y2;
            double dist = 2.5;
            if (player.currentAction == PlayerAction.BackWalk)
            {
                x2 = player.localizer.Position.X - dist * Math.Cos(player.localizer.Orientation2);
                y2 = player.localizer.Position.Y - dist * Math.Sin(player.localizer.Orientation2);
            }
            else if (player.currentAction == PlayerAction.SideWalkLeft)
            {
                x2 = player.localizer.Position.X + dist * Math.Cos(player.localizer.Orientation2 + Math.PI / 2);
                y2 = player.localizer.Position.Y + dist * Math.Sin(player.localizer.Orientation2 + Math.PI / 2);
            }
            else if (player.currentAction == PlayerAction.SideWalkRight)
            {
                x2 = player.localizer.Position.X + dist * Math.Cos(player.localizer.Orientation2 - Math.PI / 2);
                y2 = player.localizer.Position.Y + dist * Math.Sin(player.localizer.Orientation2 - Math.PI / 2);
            }
            else
            {
                x2 = player.localizer.Position.X + dist * Math.Cos(player.localizer.Orientation2);
                y2 = player.localizer.Position.Y + dist * Math.Sin(player.localizer.Orientation2);
            }
            Vector3 d1 = new Vector3(-15, -3.8, 0);
            Vector3 d2 = new Vector3(-12.4, -3.8, 0);
            Vector3 d3 = new Vector3(-12.4, 3.8, 0);
            Vector3 d4 = new Vector3(-15, 3.8, 0);

            bool isbin = object_insquare(new Vector3(x2, y2, 0), d1, d2, d3, d4);

            Vector3 obj = new Vector3(x2, y2, 0);
            if (object_insquare(new Vector3(x2, y2, 0), d1, d2, d3, d4))
            {
                return true;
            }
            return false;
        }

            /// <summary>
            /// Corridor 0.6 wide (0.3 either side) and 1.5 long along the bearing from p1 to p2,
            /// anchored at the agent's own position rather than at p1. Returns true at the first
            /// teammate among indices 1 to 9, other than the agent, inside it.
            /// </summary>
            public bool colliding3(Vector3 p1, Vector3 p2)
            {
                double angle = Utility.getAngle2(p1, p2);
                if (angle < 0)
                    angle = angle + 2 * Math.PI;
                double x1 = localizer.Position.X + .3 * Math.Cos(angle + Math.PI / 2);
                double y1 = localizer.Position.Y + .3 * Math.Sin(angle + Math.PI / 2);
                double x2 = x1 + 1.5 * Math.Cos(angle);
                double y2 = y1 + 1.5 * Math.Sin(angle);

                double x3 = localizer.Position.X + .3 * Math.Cos(angle - Math.PI / 2);
                double y3 = localizer.Position.Y + .3 * Math.Sin(angle - Math.PI / 2);
                double x4 = x3 + 1.5 * Math.Cos(angle);
                double y4 = y3 + 1.5 * Math.Sin(angle);
                bool collide = false;
                for (int i = 1; i <= 9; i++)
                {

                    PlayerSeen teammates = player.teammates[i];
                    if (i != player.playerNo)
                    {
                        collide = object_insquare(teammates.pos, new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0));
                        if (collide)
                            return collide;
                    }
                }
                return false;
            }
        
            /// <summary>
            /// Line-based obstacle test between p1 and p2 for teammates other than the agent and
            /// for seen opponents. A player counts when it is within 2 of p1, within 1 in y of the
            /// p1–p2 line at its x, and strictly between p1 and p2 in both x and y.
            /// </summary>
            public bool colliding(Vector3 p1, Vector3 p2, bool draw)
            {
                // A horizontal segment returns false at once, since the strict between-in-y test
                // below could never pass.
                if (p2.Y - p1.Y == 0)
                {
                    return false;
                }
                double m = (p2.Y - p1.Y) / (p2.X - p1.X);
                double c = p1.Y - m * p1.X;

                double x1, y1;
                int fl = 0;
                for (int i = 1; i < player.teammates.Count; i++)
                {
                    if (player.playerNo != player.teammates[i].playerNo)
                    {
                        // x1 is the line's y at the player's x, compared against the player's y.
                        // Example: p1 (0, 0), p2 (3, 3): an opponent at (1, 1.5) is 0.5 off the
                        // line, 1.8 from p1 and between both ends, so it counts.
                        x1 = m * player.teammates[i].pos.X + c;
                        y1 = player.teammates[i].pos.Y;
                        if ((Utility.getEuclideanDistance(p1, player.teammates[i].pos) < 2 && (Math.Abs(x1 - y1) < 1))
                        && ((player.teammates[i].pos.X < p1.X & player.teammates[i].pos.X > p2.X) || (player.teammates[i].pos.X > p1.X & player.teammates[i].pos.X < p2.X)))
                        // if position of shimmying is less than point B, and is greater than point A, then it will collide.
                        // if position of shimmying is on the left of both point A and B, then it will not clide.
                        {
                            if ((player.teammates[i].pos.Y < p1.Y & player.teammates[i].pos.Y > p2.Y) || (player.teammates[i].pos.Y > p1.Y & player.teammates[i].pos.Y < p2.Y))
                            {
                                fl++;
                            }
                        }
                    }
                }
                if (fl > 0)
                {
                    return true;
                }
                // Opponents are checked only when no teammate blocked; an opponent with lastSeen
                // of -1 is skipped.
                for (int i = 1; i < player.opponents.Count; i++)
                {
                    if (player.opponents[i].lastSeen != -1)
                    {
                        x1 = m * player.opponents[i].pos.X + c;
                        y1 = player.opponents[i].pos.Y;

                        if ((Utility.getEuclideanDistance(p1, player.opponents[i].pos) < 2 && (Math.Abs(x1 - y1) < 1))
                                    && ((player.opponents[i].pos.X < p1.X & player.opponents[i].pos.X > p2.X) || (player.opponents[i].pos.X > p1.X & player.opponents[i].pos.X < p2.X)))
                        // if position of shimmying is less than point B, and is greater than point A, then it will collide.
                        // if position of shimmying is on the left of both point A and B, then it will not clide.
                        {
                            if ((player.opponents[i].pos.Y < p1.Y & player.opponents[i].pos.Y > p2.Y) || (player.opponents[i].pos.Y > p1.Y & player.opponents[i].pos.Y < p2.Y))
                            {

                                // With draw set and drawing on, each blocking opponent is marked
                                // with a yellow dot at its own index.
                                if (draw == true && player.robovizON == true)
                                {
                                    player.collisionDot[i].CenterX = player.opponents[i].pos.X;
                                    player.collisionDot[i].CenterY = player.opponents[i].pos.Y;
                                    player.collisionDot[i].IsVisible = true;
                                    player.collisionDot[i].Color = System.Drawing.Color.Yellow;
                                }
                                fl++;
                            }
                        }
                    }
                }
                if (fl > 0)
                {
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Opponent-only obstacle test on the segment from the agent to the ball.
            /// </summary>
            public bool collidingWithOpponent()
            {
                bool fl = colliding2(player.localizer.Position, player.ballpos.Value, true);
                return fl;
            }
            /// <summary>
            /// Opponent-only form of colliding, using short-circuit tests. An extra guard returns
            /// false when the segment is nearly vertical (x gap under 0.05), which keeps the slope
            /// finite.
            /// </summary>
            public bool colliding2(Vector3 p1, Vector3 p2, bool draw)
            {
                if (p2.Y - p1.Y == 0)
                {
                    return false;
                }
                if (Math.Abs(p1.X - p2.X) < 0.05) { return false; }
                double m = (p2.Y - p1.Y) / (p2.X - p1.X);
                double c = p1.Y - m * p1.X;

                double x1, y1;
                int fl = 0;


                for (int i = 1; i < player.opponents.Count; i++)
                {
                    if (player.opponents[i].lastSeen != -1)
                    {
                        x1 = m * player.opponents[i].pos.X + c;
                        y1 = player.opponents[i].pos.Y;

                        if ((Utility.getEuclideanDistance(p1, player.opponents[i].pos) < 2 && (Math.Abs(x1 - y1) < 1))
                                    && ((player.opponents[i].pos.X < p1.X && player.opponents[i].pos.X > p2.X) || (player.opponents[i].pos.X > p1.X && player.opponents[i].pos.X < p2.X)))
                        // if position of shimmying is less than point B, and is greater than point A, then it will collide.
                        // if position of shimmying is on the left of both point A and B, then it will not clide.
                        {
                            if ((player.opponents[i].pos.Y < p1.Y && player.opponents[i].pos.Y > p2.Y) || (player.opponents[i].pos.Y > p1.Y && player.opponents[i].pos.Y < p2.Y))
                            {

                                fl++;

                            }
                        }
                    }
                }
                if (fl > 0)
                {
                    return true;
                }
                return false;
            }
        
            /// <summary>
            /// True when the ball is outside a box that reaches 15 to each side of playerPos and 30
            /// ahead along playerOrient; this includes every ball behind the player's lateral line.
            /// </summary>
            public bool IsBallonBack(Vector3 playerPos, double playerOrient)
            {
                double distFromBall = Utility.getEuclideanDistance(player.ballpos.Value, playerPos);
        
                // point is current position of ball
                double startRect1X = playerPos.X, startRect1Y = playerPos.Y;
        
                double length = 15;
                // has to be safe length cause orientation can change...
                double startXsl = startRect1X + length * Math.Cos(playerOrient - Math.PI / 2);
                double startYsl = startRect1Y + length * Math.Sin(playerOrient - Math.PI / 2);
        
                double startXsr = startRect1X + length * Math.Cos(playerOrient + Math.PI / 2);
                double startYsr = startRect1Y + length * Math.Sin(playerOrient + Math.PI / 2);
                double endXsl = startXsl + 2 * length * Math.Cos(playerOrient);
                double endYsl = startYsl + 2 * length * Math.Sin(playerOrient);
        
                double endXsr = startXsr + 2 * length * Math.Cos(playerOrient);
                double endYsr = startYsr + 2 * length * Math.Sin(playerOrient);
        
                // u_1 runs 30 along the heading from the right-hand start corner, and u_2 runs 30
                // across to the left-hand one; the tests return true as soon as the ball is past
                // any side. Example: player (0, 0) facing 0, ball (-0.5, 0): its projection on u_1
                // is negative, so the result is true.
                double u_1X = endXsl - startXsl;
                double u_1Y = endYsl - startYsl;
                double u_2X = startXsr - startXsl;
                double u_2Y = startYsr - startYsl;
                Vector3 ballPosition = player.ballpos.Value;
                if ((ballPosition.X - startXsl) * (u_1X) + (ballPosition.Y - startYsl) * (u_1Y) < 0)
                {
                    return true;
                }
                if ((ballPosition.X - endXsl) * (u_1X) + (ballPosition.Y - endYsl) * (u_1Y) > 0)
                {
                    return true;
                }
                if ((ballPosition.X - startXsl) * (u_2X) + (ballPosition.Y - startYsl) * (u_2Y) < 0)
                {
                    return true;
                }
                if ((ballPosition.X - startXsr) * (u_2X) + (ballPosition.Y - startYsr) * (u_2Y) > 0)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Decides whether the agent should step back from the ball: true when the ball is
            /// outside the 30 by 30 box ahead, as in IsBallonBack, or inside one of two small zones
            /// beside the feet.
            /// </summary>
            public bool NeedBackWalk()
            {
                Vector3 ballPosition = player.ballpos.Value;
                double distFromBall = Utility.getEuclideanDistance(ballPosition, localizer.Position);

                // point is current position of ball
                double startRect1X = localizer.Position.X, startRect1Y = localizer.Position.Y;

                double length = 15;

                // has to be safe length cause orientation can change...
                double startXsl = startRect1X + length * Math.Cos(localizer.Orientation2 - Math.PI / 2);
                double startYsl = startRect1Y + length * Math.Sin(localizer.Orientation2 - Math.PI / 2);

                double startXsr = startRect1X + length * Math.Cos(localizer.Orientation2 + Math.PI / 2);
                double startYsr = startRect1Y + length * Math.Sin(localizer.Orientation2 + Math.PI / 2);
                double endXsl = startXsl + 2 * length * Math.Cos(localizer.Orientation2);
                double endYsl = startYsl + 2 * length * Math.Sin(localizer.Orientation2);

                double endXsr = startXsr + 2 * length * Math.Cos(localizer.Orientation2);
                double endYsr = startYsr + 2 * length * Math.Sin(localizer.Orientation2);

                double u_1X = endXsl - startXsl;
                double u_1Y = endYsl - startYsl;
                double u_2X = startXsr - startXsl;
                double u_2Y = startYsr - startYsl;

                if ((ballPosition.X - startXsl) * (u_1X) + (ballPosition.Y - startYsl) * (u_1Y) < 0)
                {
                    return true;
                }
                if ((ballPosition.X - endXsl) * (u_1X) + (ballPosition.Y - endYsl) * (u_1Y) > 0)
                {
                    return true;
                }
                if ((ballPosition.X - startXsl) * (u_2X) + (ballPosition.Y - startYsl) * (u_2Y) < 0)
                {
                    return true;
                }
                if ((ballPosition.X - startXsr) * (u_2X) + (ballPosition.Y - startYsr) * (u_2Y) > 0)
                {
                    return true;
                }

                // The zones start 0.15 to each side of the agent, reach out to 0.5 and extend 0.15
                // forward. The corners go to object_insquare, which takes its edges from the first
                // corner to the second and from the first to the fourth.
                Vector3 newPosl = new Vector3(startRect1X + 0.15 * Math.Cos(localizer.Orientation2 + Math.PI / 2), startRect1Y + 0.15 * Math.Sin(localizer.Orientation2 + Math.PI / 2), 0);
                Vector3 newPosFl = new Vector3(newPosl.X + 0.15 * Math.Cos(localizer.Orientation2), newPosl.Y + 0.15 * Math.Sin(localizer.Orientation2), 0);
                Vector3 newPosl2 = new Vector3(startRect1X + 0.5 * Math.Cos(localizer.Orientation2 + Math.PI / 2), startRect1Y + 0.5 * Math.Sin(localizer.Orientation2 + Math.PI / 2), 0);
                Vector3 newPosFl2 = new Vector3(newPosl2.X + 0.15 * Math.Cos(localizer.Orientation2), newPosl2.Y + 0.15 * Math.Sin(localizer.Orientation2), 0);

                Vector3 newPosr = new Vector3(startRect1X + 0.15 * Math.Cos(localizer.Orientation2 - Math.PI / 2), startRect1Y + 0.15 * Math.Sin(localizer.Orientation2 - Math.PI / 2), 0);
                Vector3 newPosFr = new Vector3(newPosr.X + 0.15 * Math.Cos(localizer.Orientation2), newPosr.Y + 0.15 * Math.Sin(localizer.Orientation2), 0);
                Vector3 newPosr2 = new Vector3(startRect1X + 0.5 * Math.Cos(localizer.Orientation2 - Math.PI / 2), startRect1Y + 0.5 * Math.Sin(localizer.Orientation2 - Math.PI / 2), 0);
                Vector3 newPosFr2 = new Vector3(newPosr2.X + 0.15 * Math.Cos(localizer.Orientation2), newPosr2.Y + 0.15 * Math.Sin(localizer.Orientation2), 0);
                
                if (object_insquare(ballPosition, newPosr, newPosFr, newPosr2, newPosFr2))
                {
                    return true;
                }

                if (object_insquare(ballPosition, newPosl, newPosFl, newPosl2, newPosFl2))
                {
                    return true;
                }

                return false;
        }
    }
}
