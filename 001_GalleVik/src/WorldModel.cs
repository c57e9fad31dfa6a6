/*
 * Answers geometric questions for a soccer-playing agent by combining the localizer's Position and
 * Orientation2 with the player's ball estimate, ball polar reading, teammate and opponent tables,
 * and current action or behavior. Most predicates build a rectangle from a start point, a heading,
 * a half-width and a length, then ask object_insquare whether a ball, a player or a sampled goal
 * point falls inside it. The kick planners instead project lines from the ball to x = fieldXmax
 * and sort the lateral offsets. Only bestPointX/bestPointY, rewritten by isGoalAlignedinFront2,
 * and y_arrTemp, filled by executableKick, carry state between calls. Callers must update the
 * localizer and player first, and every method that reads player.ballpos.Value throws
 * InvalidOperationException while no ball position is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using TinMan;

namespace GalleVik
{
    /// <summary>
    /// Holds no sensor data of its own. Every query reads the localizer and player passed to the
    /// constructor at the moment it runs, so two calls in one cycle can disagree if either object
    /// is updated in between. Coordinates follow the static field constants: the own goal is at
    /// negative x and the opponent goal at positive x.
    /// </summary>
    class WorldModel
    {
        /// <summary>
        /// Supplies Position and Orientation2. Only x and y of Position take part in the rectangle
        /// tests. Orientation2 is compared throughout against bounds between 0 and 2π.
        /// </summary>
        Localizer localizer;
        /// <summary>
        /// Shared with the rest of the agent. It is read for ballpos, ballPolar, the teammates and
        /// opponents tables, playerNo, Role, currentAction, currentBehavior and the drawing dots.
        /// isGoalAlignedinFront2 casts it to ExtendedPlayer.
        /// </summary>
        Player player;
        /// <summary>
        /// Upper index for the team loops that run from 1 to noofPlayers inclusive, so teammates
        /// and opponents must hold entries at indices 1 through 11. Several loops use their own
        /// fixed bounds (11, 9 or 4) and would not follow a change to this value.
        /// </summary>
        public static int noofPlayers = 11;

        /// <summary>
        /// Target point remembered across calls. The constructor sets (15, 0).
        /// isGoalAlignedinFront2 replaces it with the result of findGap or with (10.5, 0), and then
        /// samples a short vertical strip around it.
        /// </summary>
        public double bestPointX;
        public double bestPointY;

        /// <summary>
        /// Centres of the two goal lines on the x axis, matching fieldXmin and fieldXmax.
        /// </summary>
        public static Vector3 goal = new Vector3(-15, 0, 0);
        public static Vector3 opponentGoal = new Vector3(15, 0, 0);
        /// <summary>
        /// Field bounds used for out-of-bounds checks and as the goal-line x where kick lines are
        /// intersected. fieldXmax / 1.5 = 10 marks where executableKick starts consulting the goal
        /// mouth. fieldXmin + 4 = -11 is the first band in the goal-alignment tolerance tables.
        /// </summary>
        public static double fieldXmax = 15.0;
        public static double fieldXmin = -15.0;
        public static double fieldYmax = 10;
        public static double fieldYmin = -10;
        /// <summary>
        /// Post y values of ±1.05. The same half-width appears as a literal in the AllPointsOnLine
        /// checks and in isGoalAlignedinFront2.
        /// </summary>
        public static double myGoalPostLeft = 1.05;
        public static double myGoalPostRight = -1.05;
        /// <summary>
        /// OppDX - 1 = 12.2 is the ball x beyond which the goal-alignment methods sample along the
        /// x axis instead of the goal line when the ball is more than 1.5 off centre.
        /// </summary>
        public static double ownDX = -13.2;
        public static double ownDY = 2.0;
        public static double OppDX = 13.2;
        public static double OppDY = 2.0;
        public static double D_X = -13.2;

        /// <summary>
        /// Signed y-intercepts at x = fieldXmax for the six candidate kick directions, written by
        /// executableKick before it takes absolute values. A slot is written only when its
        /// direction points toward +x, so the other slots keep whatever an earlier call left there.
        /// </summary>
        public double[] y_arrTemp; //used

        public WorldModel(Localizer lo, Player p)
        {
            localizer = lo;
            player = p;

            // Six slots, one per candidate direction in executableKick; a shorter array would
            // throw when a later slot is written.
            y_arrTemp = new double[6];

            // Starting target for isGoalAlignedinFront2 until that method computes its own.
            bestPointX = 15.0;
            bestPointY = 0;
        }

        /// <summary>
        /// Splits the field at x = 0: negative x is the own half, and a ball exactly on the centre
        /// line counts as the opponent's. Reading Value throws when ballpos has no value.
        /// </summary>
        public bool IsBallInMyHalf(Vector3? ballpos)
        {
            if (ballpos.Value.X >= 0)
                return false;
            return true;
        }

        /// <summary>
        /// Takes the bearing from the agent to the ball and accepts it when its absolute value is
        /// at most 1.31 rad, about 75°. A bearing of -1.0 passes and 1.4 fails. Only the bearing is
        /// examined, not the agent's own orientation.
        /// </summary>
        public bool BehindTheBall()
        {
            double angletemp;
            angletemp = Utility.getAngle2(localizer.Position, player.ballpos.Value);
            if (Math.Abs(angletemp) <= 1.31)
            {
                return true;
            }
            return false;
        }

        //self model based.
        public int GetPlayerClosesttoBall(PerceptorState state, Vector3 agentPos, Vector3 ball, double headAngle, bool isHomePlayer,
           out Vector3? oNearestPlayerPos, out double oNearestDistance)
        {
            // Rebuilds field positions from this agent's own view. Each seen player's first
            // body-part reading becomes x, y by adding its polar angle to Orientation2 and
            // headAngle and stepping its distance from agentPos, with z set to 0. For a distance
            // of 2 and a summed angle of 1.5 rad, the player lands at agentPos + (0.141, 1.995).
            // The player closest to ball wins and its PlayerId is returned. The result is -1 when
            // the chosen list is null, nobody is closer than 100, or anything throws.
            int pno = -1;
            // 100 exceeds the field diagonal of about 36.1, so any seen player beats the starting
            // distance.
            oNearestDistance = 100;
            oNearestPlayerPos = null;
            try
            {
                PlayerPosition[] playersarray;
                // isHomePlayer picks the teammate list, otherwise the opposition list. A null list
                // ends the search with -1 before any out value changes.
                if (isHomePlayer)
                {
                    if (state.TeamMatePositions == null)
                        return -1;
                    // ToArray takes a snapshot, so the loop works on a fixed copy of the sequence.
                    playersarray = state.TeamMatePositions.ToArray();
                }
                else
                {
                    if (state.OppositionPositions == null)
                        return -1;
                    playersarray = state.OppositionPositions.ToArray();
                }
                foreach (PlayerPosition mp in playersarray)
                {
                    // Players reported without body parts carry no position and are skipped.
                    if (mp.PartPositions.Count() > 0)
                    {
                        double theta;
                        // Only the first part reading stands for the player's location; later
                        // parts are ignored.
                        BodyPartPosition bpPos = mp.PartPositions.ElementAt(0);
                        // Polar angle, body heading and head angle add up to the absolute
                        // direction in radians in which the player was seen.
                        theta = bpPos.PolarPosition.Theta.Radians + localizer.Orientation2 + headAngle;
                        Vector3 pos = new Vector3((agentPos.X + mp.PartPositions.ElementAt(0).PolarPosition.Distance *
                            Angle.FromRadians(theta).Cos)
                            , (agentPos.Y + mp.PartPositions.ElementAt(0).PolarPosition.Distance *
                            Angle.FromRadians(theta).Sin), 0);
                        double nd = Utility.getEuclideanDistance(pos, ball);
                        // Strict comparison: on equal distances the player met earlier keeps the
                        // slot.
                        if (nd < oNearestDistance)
                        {
                            oNearestDistance = nd;
                            oNearestPlayerPos = pos;
                            pno = mp.PlayerId;
                        }
                    }
                }
                return pno;
            }
            catch (Exception ex)
            {
                return -1;
            }
        }

        //team info based
        public int GetPlayerClosesttoBall(Vector3 ball, out Vector3? oNearestPlayerPos, out double oNearestDistance)
        {
            // Uses the shared teammate table rather than fresh sensor readings. The agent itself
            // is the first candidate with its own distance, so a teammate replaces it only when
            // strictly closer, and the own playerNo comes back when nobody is. An exception, such
            // as a table too short for index noofPlayers, returns -1 with the out values as last
            // set.
            int pno = player.playerNo;
            oNearestDistance = Utility.getEuclideanDistance(localizer.Position, ball);
            oNearestPlayerPos = localizer.Position;
            double mind = oNearestDistance;
            try
            {
                for (int i = 1; i <= noofPlayers ; i++ )
                {
                    PlayerSeen pp = player.teammates[i];
                    // Only entries with a positive lastSeen take part in the minimum.
                    if(pp.lastSeen > 0)
                    {
                        double nd = Utility.getEuclideanDistance(pp.pos, ball);
                        if (nd < oNearestDistance)
                        {
                            oNearestDistance = nd;
                            oNearestPlayerPos = pp.pos;
                            pno = pp.playerNo;
                        }
                    }
                }
                return pno;
            }
            catch (Exception ex)
            {
                return -1;
            }
        }

        //based on opponent info.
        public int GetOpponentClosesttoBall(Vector3 ball, out Vector3? oNearestPlayerPos, out double oNearestDistance)
        {
            // Same scan as the teammate version, over the opponents table. The starting candidate
            // is Opp1 with its distance measured to player.ballpos; a table entry replaces it only
            // when strictly closer to ball. The agent is not a candidate here. These first lines
            // run before the try, so a missing ball position throws to the caller, while failures
            // inside the loop return -1.
            int pno = player.Opp1.playerNo;
            oNearestDistance = Utility.getEuclideanDistance(player.ballpos.Value, player.Opp1.pos);
            oNearestPlayerPos = player.Opp1.pos;
            double mind = oNearestDistance;
            try
            {
                for (int i = 1; i <= noofPlayers; i++)
                {
                    PlayerSeen pp = player.opponents[i];
                    if (pp.lastSeen > 0)
                    {
                        double nd = Utility.getEuclideanDistance(pp.pos, ball);
                        if (nd < oNearestDistance)
                        {
                            oNearestDistance = nd;
                            oNearestPlayerPos = pp.pos;
                            pno = pp.playerNo;
                        }
                    }
                }
                return pno;
            }
            catch (Exception ex)
            {
                return -1;
            }
        } 

        /// <summary>
        /// Right-foot window: ball closer than 0.44 and bearing strictly between -5° and 5°. A null
        /// reading is rejected before any Value access.
        /// </summary>
        public bool isRightKickable(Polar? bp)
        {
            if (!bp.HasValue) return false;
            if (bp.Value.Distance < 0.44 & bp.Value.Theta.Degrees < 5 & bp.Value.Theta.Degrees > -5)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Left-foot window: closer than 0.44 and bearing strictly between 5° and 10°. A bearing of
        /// exactly 5° fits neither this window nor isRightKickable. Neither method accepts bearings
        /// at or below -5°.
        /// </summary>
        public bool isLeftKickable(Polar? bp)
        {
            if (!bp.HasValue) return false;

            if (bp.Value.Distance < 0.44 & bp.Value.Theta.Degrees > 5 & bp.Value.Theta.Degrees < 10)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reports whether the target moved enough to matter. No target before or after gives
        /// false, and a target appearing or disappearing gives true. Otherwise the bearings from
        /// curPos to the two targets must differ by at least 0.5 rad: bearings 0.2 and 0.8 count as
        /// a change, 0.2 and 0.6 do not.
        /// </summary>
        public bool IsTargetChanged(Vector3? p1, Vector3? p2, Vector3 curPos)      
        {
            if (!p1.HasValue & !p2.HasValue)
                return false;
            // & binds tighter than ||, so this reads as (p1 missing and p2 present) or (p2 missing
            // and p1 present). The both-missing case was handled just above.
            if (!p1.HasValue & p2.HasValue || !p2.HasValue & p1.HasValue)
                return true;
            double a1 = Utility.getAngle2(curPos, p1.Value); //curPos is actually the current position of the point of rotation.
            double a2 = Utility.getAngle2(curPos, p2.Value);
            if (Math.Abs(a1 - a2) >= 0.5)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts the force readings and calls the agent stable only when more than one is present.
        /// A null collection counts as zero and gives false.
        /// </summary>
        public bool isStable(PerceptorState state)
        {
            double contCount = 0;
            if (state.ForceStates != null)
            {
                foreach (ForceState fs in state.ForceStates)
                    contCount++;
            }
            if(contCount > 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Decides whether the current heading lies inside the wedge spanned by two reference
        /// points at x = ±8.5, y = ±1. It first rejects headings pointing away from the chosen
        /// goal. It then folds the two bearings into range3 and range4 on a 0..2π scale so they can
        /// be compared with Orientation2. Which comparison applies depends on the signs of the raw
        /// bearings.
        /// </summary>
        public bool isAlignedwithGoal(bool isHomeGoal)
        {
            double rangetop, rangebot, range3, range4;

            if (isHomeGoal)
            {
                // For the home goal the heading must lie within [π/2, 3π/2], the half facing -x;
                // anything else is rejected before bearings are computed.
                if (localizer.Orientation2 < Math.PI / 2 || localizer.Orientation2 > 3 * Math.PI / 2)
                    return false;
                rangetop = Utility.getAngle2(localizer.Position, new Vector3(-8.5, 1.0, 0)); //top one is positive
                range3 = rangetop;
                // Folds a negative bearing into 0..2π: -0.3 becomes 5.983.
                if (rangetop < 0)
                    range3 = 2 * Math.PI + rangetop;
                rangebot = Utility.getAngle2(localizer.Position, new Vector3(-8.5, -1.0, 0)); //bottom one is negative
                range4 = rangebot;
                if (rangebot < 0)
                    range4 = 2 * Math.PI + rangebot;
            }
            else
            {
                // For the opponent goal, headings strictly between π/2 and 3π/2 are rejected, so
                // exactly π/2 or 3π/2 still reach the wedge test.
                if (localizer.Orientation2 > Math.PI / 2 && localizer.Orientation2 < 3 * Math.PI / 2) //facing away from this goal
                    return false;
                rangetop = Utility.getAngle2(localizer.Position, new Vector3(8.5, 1.0, 0)); //top one is positive
                range3 = rangetop;
                if (rangetop < 0)
                    range3 = 2 * Math.PI + rangetop;
                rangebot = Utility.getAngle2(localizer.Position, new Vector3(8.5, -1.0, 0)); //bottom one is negative
                range4 = rangebot;
                if (rangebot < 0)
                    range4 = 2 * Math.PI + rangebot;
            }

            // Top bearing non-negative and bottom negative. For bearings 3.024 and -3.024 the gap
            // exceeds π, range3 = 3.024 and range4 = 3.259, and a heading of π falls between them.
            if (rangetop >= 0 & rangebot < 0)
            {
                // Posts straddling the -x axis: the window lies between the shifted bearings.
                if (rangetop - rangebot > Math.PI)
                    return localizer.Orientation2 >= range3 & localizer.Orientation2 <= range4;
                // Gap of π or less: the wedge crosses heading 0 and the window wraps. For bearings
                // 0.12 and -0.12, range4 = 6.163, so headings in [0, 0.12) or [6.163, 2π) pass and
                // 0.2 does not.
                if (localizer.Orientation2 >= 0 & localizer.Orientation2 < range3 || localizer.Orientation2 >= range4 & localizer.Orientation2 < 2 * Math.PI)
                    return true;
            }
            // Both bearings on the same side of 0 need no wrap: the heading must lie strictly
            // between range4 and range3, so with 0.3 and 0.5 a heading of 0.4 passes. A top
            // bearing below 0 with a bottom bearing at or above 0, or a bottom bearing of exactly
            // 0, matches no case and returns false.
            if (rangetop < 0 & rangebot < 0 || rangetop > 0 & rangebot > 0)
            {
                if (localizer.Orientation2 < range3 & localizer.Orientation2 > range4)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Decides whether a shot from the current spot lines up with the goal, for either playing
        /// side. Once counter exceeds 300 it returns true without checking anything. With landmark
        /// readings it judges only the seen post bearings. Without them it falls back to the
        /// localized line from agent through ball. mySide selects which pair of landmarks and which
        /// angle windows apply.
        /// </summary>
        public bool AllPointsOnLine_BothSides(List<LandmarkPosition> lmarkPolar, Vector3 ball, Polar? ballPolar, double HJ1Degrees, int counter , FieldSide mySide)
        {
            if (counter > 300)
            {
                return true;
            }
            bool isInWay = false;
            bool isWayClear = false;
            bool pointsAtGoal = false;

            // X and Y come from the localizer; in landmark mode they only decide whether the agent
            // counts as in front of the goal.
            double X = localizer.Position.X;
            double Y = localizer.Position.Y;
            double ballX = ball.X;
            double ballY = ball.Y;

            // 150 marks a post as not seen. A post missing from the list keeps distance and angle
            // 150, which lies outside every angle window below.
            double range = 150;
            double distPost1, distPost2, anglePost1, anglePost2;
            distPost1 = distPost2 = anglePost1 = anglePost2 = range;

            if (lmarkPolar != null)
            {
                //the nearer goal post decides which angle range is checked.
                foreach (LandmarkPosition lm in lmarkPolar)
                {
                    // The left side reads G2L/G2R, the right side G1L/G1R. Each angle adds
                    // HJ1Degrees to the landmark bearing, and a later reading of the same landmark
                    // overwrites an earlier one.
                    if (mySide == FieldSide.Left)
                    {
                        if (lm.Landmark == Landmark.G2L)
                        {
                            distPost1 = lm.PolarPosition.Distance;
                            anglePost1 = lm.PolarPosition.Theta.Degrees + HJ1Degrees;
                        }
                        if (lm.Landmark == Landmark.G2R)
                        {
                            distPost2 = lm.PolarPosition.Distance;
                            anglePost2 = lm.PolarPosition.Theta.Degrees + HJ1Degrees;
                        }
                    }
                    else
                    {
                        if (lm.Landmark == Landmark.G1L)
                        {
                            distPost1 = lm.PolarPosition.Distance;
                            anglePost1 = lm.PolarPosition.Theta.Degrees + HJ1Degrees;
                        }
                        if (lm.Landmark == Landmark.G1R)
                        {
                            distPost2 = lm.PolarPosition.Distance;
                            anglePost2 = lm.PolarPosition.Theta.Degrees + HJ1Degrees;
                        }
                    }
                }

                // The nearer post by absolute distance picks the window. If neither post was seen,
                // both distances are 150, the comparison is false, post 2's angle of 150 fails
                // every window, and the result is false. If only post 1 was seen, its distance
                // beats 150 and its window applies.
                if (mySide == FieldSide.Left)
                {
                    if (Math.Abs(distPost1) < Math.Abs(distPost2))
                    {
                        // In front means |Y| < 1.05 and X > 4. The in-front windows for this side
                        // are (-10°, 100°) for post 1 and (-110°, 10°) for post 2. The side
                        // windows are (-60°, 75°) and (-75°, 60°).
                        if (Math.Abs(Y) < 1.05 && X > 4) //goal in front
                        {
                            if (anglePost1 > -10 && anglePost1 < 100)
                            {
                                pointsAtGoal = true;
                            }
                        }
                        else //goal on sides
                        {
                            if (anglePost1 > -60 && anglePost1 < 75)
                            {
                                pointsAtGoal = true;
                            }
                        }
                    }
                    else
                    {
                        if (Math.Abs(Y) < 1.05 && X > 4) //goal in front
                        {
                            if (anglePost2 > -110 && anglePost2 < 10)
                            {
                                pointsAtGoal = true;
                            }
                        }
                        else //goal on sides
                        {
                            if (anglePost2 > -75 && anglePost2 < 60)
                            {
                                pointsAtGoal = true;
                            }
                        }
                    }
                }
                // The right side uses its own windows. Post 1 in front is (-110°, 10°) and at the
                // sides (-75°, 30°). Post 2 in front is (-10°, 110°) and at the sides (-30°, 75°).
                if (mySide == FieldSide.Right)
                {
                    if (Math.Abs(distPost1) < Math.Abs(distPost2))
                    {
                        if (Math.Abs(Y) < 1.05 && X > 4) //goal in front
                        {
                            if (anglePost1 > -110 && anglePost1 < 10)
                            {
                                pointsAtGoal = true;
                            }
                        }
                        else //goal on sides
                        {
                            if (anglePost1 > -75 && anglePost1 < 30)
                            {
                                pointsAtGoal = true;
                            }
                        }
                    }
                    else
                    {
                        if (Math.Abs(Y) < 1.05 && X > 4) //goal in front
                        {
                            if (anglePost2 > -10 && anglePost2 < 110)
                            {
                                pointsAtGoal = true;
                            }
                        }
                        else //goal on sides
                        {
                            if (anglePost2 > -30 && anglePost2 < 75)
                            {
                                pointsAtGoal = true;
                            }
                        }
                    }
                }

                // In landmark mode a visible ball is all that way clear means; no obstacle is
                // looked for.
                if (ballPolar.HasValue)
                {
                    isWayClear = true;
                }
                // The heading test is applied first; a heading outside its window returns false
                // even when the ball is visible.
                if (!pointsAtGoal) return false;
                if (!isWayClear) return false;
                else
                    return true;
            }
            else
            {
                // Fallback mode from here. The first condition holds when the agent's x is below
                // the ball's x plus 0.03, so being up to 0.03 ahead of the ball is tolerated.
                if (X < ballX + 0.03)
                    isInWay = true;
                // range becomes the y where the agent-to-ball line meets x = 10.5. For agent (5,
                // 1) and ball (6, 1.5): m = 0.5, cq = -1.5, range = 3.75, which passes the ±12.5
                // band used at X ≤ 6. The 0.04 guard avoids dividing by a tiny x difference.
                if (Math.Abs(ballX - X) > 0.04)
                {
                    double m = (ballY - Y) / (ballX - X);
                    double cq = Y - (m * X);
                    double y_ = m * 10.5 + cq;
                    range = y_;
                }
                else if (Math.Abs(ballY - Y) < 0.25)
                {
                    // Ball almost level in x and within 0.25 in y: range is the sine of the
                    // heading times the x distance to 10.5, so the body heading decides instead of
                    // the line.
                    range = Math.Abs(10.5 - X) * Math.Sin(localizer.Orientation2);
                }
                else//For shots on equator
                {
                    // Ball nearly level in x but more than 0.25 away in y: range is forced to 10,
                    // which passes only the ±12.5 band for X ≤ 6.
                    range = 10;
                }
                // The bands tighten toward the goal. X > 8 needs |range| < 1.05 near the centre
                // (|Y| < 2.5) or < 2.5 wider out; X in (6, 8] needs < 7; X ≤ 6 needs < 12.5. Near
                // the goal the heading must point into the +x half, while farther back anything
                // outside (3π/4, 5π/4) passes.
                if (localizer.Position.X > 8)
                {
                    if (Math.Abs(localizer.Position.Y) < 2.5)
                    {
                        if (range < 1.05 && range > -1.05)
                            isWayClear = true;
                        if (localizer.Orientation2 < Math.PI / 2 || localizer.Orientation2 > 3 * Math.PI / 2)
                            pointsAtGoal = true;
                    }
                    else
                    {
                        if (range < 2.5 && range > -2.5)
                            isWayClear = true;
                        if (localizer.Orientation2 < Math.PI / 2 || localizer.Orientation2 > 3 * Math.PI / 2)
                            pointsAtGoal = true;
                    }
                }
                else if (localizer.Position.X > 6)
                {
                    if (range < 7 && range > -7)
                        isWayClear = true;
                    if (localizer.Orientation2 < Math.PI / 2 || localizer.Orientation2 > 3 * Math.PI / 2)
                        pointsAtGoal = true;
                }
                else
                {
                    if (range < 12.5 && range > -12.5)
                        isWayClear = true;
                    if (!(localizer.Orientation2 < 5 * Math.PI / 4 && localizer.Orientation2 > 3 * Math.PI / 4))
                        pointsAtGoal = true;
                }
                // All three fallback conditions must hold; the order of the checks does not change
                // the result.
                if (!isInWay) return false;
                if (!isWayClear) return false;
                if (!pointsAtGoal) return false;

                return true;
                
            }
        }

        /// <summary>
        /// Single-side version of AllPointsOnLine_BothSides. It always reads G2L/G2R with the
        /// left-side windows, except that post 1 in front reaches 110° here instead of 100°. The
        /// counter escape, the 150 not-seen defaults and the fallback line test behave the same.
        /// </summary>
        public bool AllPointsOnLine(List<LandmarkPosition> lmarkPolar, Vector3 ball, Polar? ballPolar, double HJ1Degrees , int counter)
        {
            if (counter > 300) {
                return true;
            }
            bool isInWay = false;
            bool isWayClear = false;
            bool pointsAtGoal = false;
            double X = localizer.Position.X;
            double Y = localizer.Position.Y;
            double ballX = ball.X;
            double ballY = ball.Y;

            double range = 150;
            double distPost1, distPost2, anglePost1, anglePost2;
            // Distances and angles start at 150 so that an unseen post can never land in an angle
            // window.
            distPost1 = distPost2 = anglePost1 = anglePost2 = range;

            if (lmarkPolar != null)
            {
                //the nearer goal post decides which angle range is checked.
                foreach (LandmarkPosition lm in lmarkPolar)
                {
                    if (lm.Landmark == Landmark.G2L)
                    {
                        distPost1 = lm.PolarPosition.Distance;
                        anglePost1 = lm.PolarPosition.Theta.Degrees + HJ1Degrees;
                    }
                    if (lm.Landmark == Landmark.G2R)
                    {
                        distPost2 = lm.PolarPosition.Distance;
                        anglePost2 = lm.PolarPosition.Theta.Degrees + HJ1Degrees;
                    }
                }

                // Nearer post by absolute distance picks the window. With neither post seen, post
                // 2's default angle of 150 fails and the result is false.
                if (Math.Abs(distPost1) < Math.Abs(distPost2))
                {
                    if (Math.Abs(Y) < 1.05 && X > 4) //goal in front
                    {
                        if (anglePost1 > -10 && anglePost1 < 110)
                        {
                            pointsAtGoal = true;
                        }
                    }
                    else //goal on sides
                    {
                        if (anglePost1 > -60 && anglePost1 < 75)
                        {
                            pointsAtGoal = true;
                        }
                    }
                }
                else
                {
                    if (Math.Abs(Y) < 1.05 && X > 4) //goal in front
                    {
                        if (anglePost2 > -110 && anglePost2 < 10)
                        {
                            pointsAtGoal = true;
                        }
                    }
                    else //goal on sides
                    {
                        if (anglePost2 > -75 && anglePost2 < 60)
                        {
                            pointsAtGoal = true;
                        }
                    }
                }
                // A visible ball stands in for a clear path here as well.
                if (ballPolar.HasValue)
                {
                    isWayClear = true;
                }
                if (!pointsAtGoal) return false;
                if (!isWayClear) return false;
                else 
                    return true;
            }
            else
            {
                // Fallback rules match the two-sided version: agent x below ball x + 0.03, the
                // line's y at x = 10.5, and the same bands.
                if (X < ballX + 0.03)
                    isInWay = true;
                if (Math.Abs(ballX - X) > 0.04)
                {
                    double m = (ballY - Y) / (ballX - X);
                    double cq = Y - (m * X);
                    double y_ = m * 10.5 + cq;
                    range = y_;
                }
                else if (Math.Abs(ballY - Y) < 0.25)
                {
                    range = Math.Abs(10.5 - X) * Math.Sin(localizer.Orientation2);
                }
                else//For shots on equator
                {
                    range = 10;
                }
                
                
                // Past x = 8 the goal mouth must be hit within ±1.05 near the centre, or ±2.5 when
                // |Y| ≥ 2.5; the heading must face the +x half.
                if (localizer.Position.X > 8)
                {
                    if (Math.Abs(localizer.Position.Y) < 2.5)
                    {
                        if (range < 1.05 && range > -1.05)
                            isWayClear = true;
                        if (localizer.Orientation2 < Math.PI / 2 || localizer.Orientation2 > 3 * Math.PI / 2)
                            pointsAtGoal = true;
                    }
                    else
                    {
                        if (range < 2.5 && range > -2.5)
                            isWayClear = true;
                        if (localizer.Orientation2 < Math.PI / 2 || localizer.Orientation2 > 3 * Math.PI / 2)
                            pointsAtGoal = true;
                    }
                }
                else if (localizer.Position.X > 6)
                {
                    if (range < 7 && range > -7)
                        isWayClear = true;
                    if (localizer.Orientation2 < Math.PI / 2 || localizer.Orientation2 > 3 * Math.PI / 2)
                        pointsAtGoal = true;
                }
                else
                {
                    // Farther back a wide band of ±12.5 is accepted, and only headings strictly
                    // inside (3π/4, 5π/4) are rejected.
                    if (range < 12.5 && range > -12.5)
                        isWayClear = true;
                    if (!(localizer.Orientation2 < 5 * Math.PI / 4 && localizer.Orientation2 > 3 * Math.PI / 4))
                        pointsAtGoal = true;
                }
                if (!isInWay) return false;
                if (!isWayClear) return false;
                if (!pointsAtGoal) return false;
                    
                return true;
                
            }
        }

        /// <summary>
        /// Extends the heading into a line through the agent and asks two things. Does it pass
        /// within 0.2 of the ball in y at the ball's x, and does it cross x = 10.5 within ±0.9? For
        /// agent (0, 0), heading 0.05 and ball (2, 0.1): m ≈ 0.05, y at the ball ≈ 0.100 and range
        /// ≈ 0.525, so both tests pass.
        /// </summary>
        public bool isGoalable(Vector3 ball, int counter)
        {
            bool pointsAtGoalInX = false, pointsAtGoalInY = false, pointsBothSidesorLeft = false, pointsBothSidesorRight = false;
            double X = localizer.Position.X;
            double Y = localizer.Position.Y;


            // A point 15 along the heading fixes the line's direction; its distance does not
            // affect the slope.
            double alongX = X + 15 * Math.Cos(localizer.Orientation2);
            double alongY = Y + 15 * Math.Sin(localizer.Orientation2);
            // The 0.0001 keeps a heading of exactly ±π/2 from dividing by zero. Such a line gets a
            // slope near 150000 and fails unless the ball shares the agent's x.
            double m = (alongY - Y) / (alongX - X + 0.0001);
            double c = Y - m * X;
            double y_atBallX = m * ball.X + c;

            if (Math.Abs(ball.Y - y_atBallX) < 0.2)
                pointsAtGoalInX = true;

            // y where the heading line meets x = 10.5, which must lie within ±0.9.
            double range = m * 10.5 + c;
            if (range < 0.9 && range > -0.9)
                pointsAtGoalInY = true;

            //orientation check
            if (localizer.Orientation2 < Math.PI / 2 || localizer.Orientation2 > 3 * Math.PI / 2)
                pointsBothSidesorRight = true;

            if (!(localizer.Orientation2 < 5 * Math.PI / 4 && localizer.Orientation2 > 3 * Math.PI / 4))
                pointsBothSidesorLeft = true;

            // Below 100 the check is strict: ball on the line, goal mouth hit and heading into the
            // +x half. From 100 on, the goal-mouth test is dropped and any heading outside (3π/4,
            // 5π/4) passes.
            if (counter < 100)
            {
                if (!pointsAtGoalInX) return false;
                if (!pointsAtGoalInY) return false;
                if (!pointsBothSidesorRight) return false;
                else
                    return true;
            }
            else
            {
                if (!pointsAtGoalInX) return false;
                if (!pointsBothSidesorLeft) return false;
                return true;
            }
        }

        /// <summary>
        /// Relaxed check matching isGoalable's late-counter rule. The heading line must pass within
        /// 0.2 of the ball in y at the ball's x. The heading must lie outside (3π/4, 5π/4).
        /// </summary>
        public bool isGoalable2(Vector3 ball)
        {
            bool pointsAtGoalInX = false, pointsBothSidesorLeft = false;
            double X = localizer.Position.X;
            double Y = localizer.Position.Y;


            double alongX = X + 15 * Math.Cos(localizer.Orientation2);
            double alongY = Y + 15 * Math.Sin(localizer.Orientation2);
            double m = (alongY - Y) / (alongX - X + 0.0001);
            double c = Y - m * X;
            double y_atBallX = m * ball.X + c;

            if (Math.Abs(ball.Y - y_atBallX) < 0.2)
                pointsAtGoalInX = true;

            double range = -m * 10.5 + c;

            //orientation check
            if (!(localizer.Orientation2 < 5 * Math.PI / 4 && localizer.Orientation2 > 3 * Math.PI / 4))
                pointsBothSidesorLeft = true;

            if (!pointsAtGoalInX) return false;
            if (!pointsBothSidesorLeft) return false;
            return true;
        }

        /// <summary>
        /// Steps the ball distance along the heading from the agent's Y and asks whether that
        /// lateral position stays in a band that narrows as the agent advances. The band is ±6.5
        /// below x = 0, ±3.5 below 3, ±2 below 6 and ±1 beyond. For Y = 1, ball 2 away and heading
        /// 0.3, range ≈ 1.591, accepted at X = 4 but not at X = 7.
        /// </summary>
        public bool isGoalable3(Vector3 ball)
        {
            bool pointsAtGoalInX = false; 
            double Y = localizer.Position.Y;

            double ballDist = Utility.getEuclideanDistance(localizer.Position, ball);
            double range = Y + ballDist * Math.Sin(localizer.Orientation2);
            if (localizer.Position.X < 0)
            {
                if (range < 6.5 && range > -6.5)
                    pointsAtGoalInX = true;
            }
            else if (localizer.Position.X < 3)
            {
                if (range < 3.5 && range > -3.5)
                    pointsAtGoalInX = true;
            }
            else if (localizer.Position.X < 6)
            {
                if (range < 2 && range > -2)
                    pointsAtGoalInX = true;
            }
            else
            {
                if (range < 1 && range > -1)
                    pointsAtGoalInX = true;
            }
          
            return pointsAtGoalInX;
        }

        /// <summary>
        /// Looks 3 units past the ball along the agent-to-ball bearing. It returns true only when
        /// that point's |y| stays under fieldYmax (10) and the bearing check on orient also holds.
        /// For a ball at y = 8.5 and a bearing with sine 0.6, tempY = 10.3 and the result is false.
        /// </summary>
        public bool dribbleSafe()
        {
            bool isSafeinX = false, isSafeinY = false;
            double orient = Utility.getAngle2(localizer.Position, player.ballpos.Value);

            double tempX = player.ballpos.Value.X + 3 * Math.Cos(orient);
            double tempY = player.ballpos.Value.Y + 3 * Math.Sin(orient);

            if (Math.Abs(orient) < 50)
                isSafeinX = true;
            if (Math.Abs(tempY) < fieldYmax)
                isSafeinY = true;
            if (isSafeinX)
            {
                if (isSafeinY)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Predicts whether pushing the ball along the agent-to-ball bearing sends it toward the
        /// own goal line. The bearing and the bearings to the corners (-15, 10) and (-15, -10) are
        /// folded into 0..2π, and the ball is projected 1.5 further along the bearing. With corner
        /// bearings 2.55 and 3.73 after folding, a bearing of 3.14 falls inside the corner wedge.
        /// </summary>
        public bool EnteringOwnGoal()
        {
            bool crossesGoalLine = false, withinGoalAngle = false;
            double dir = Utility.getAngle2(localizer.Position, player.ballpos.Value);
            double ownGoalTopAngle = Utility.getAngle2(localizer.Position, new Vector3(fieldXmin, fieldYmax, 0));
            double ownGoalBottomAngle = Utility.getAngle2(localizer.Position, new Vector3(fieldXmin, fieldYmin, 0));
            if (dir < 0)
                dir = 2 * Math.PI + dir;
            if (ownGoalTopAngle < 0)
                ownGoalTopAngle += 2 * Math.PI;
            if (ownGoalBottomAngle < 0)
                ownGoalBottomAngle += 2 * Math.PI; //becomes positive.
            // Projected ball position 1.5 beyond its current spot along the folded bearing.
            double ballX = player.ballpos.Value.X + 1.5 * Math.Cos(dir);
            double ballY = player.ballpos.Value.Y + 1.5 * Math.Sin(dir);
            // Crossing needs the projected x at or beyond fieldXmin. Both crossing and the strict
            // corner wedge must hold for the final true.
            if (ballX <= fieldXmin)
                crossesGoalLine = true;
            if (dir > ownGoalTopAngle && dir < ownGoalBottomAngle)
                withinGoalAngle = true;
            // Earlier exit: deep in the own half (ball x < -8) and outside |y| 1.01, the method
            // returns true when the projected |y| is smaller than the agent's Y.
            if (player.ballpos.Value.X < -8)
                if (Math.Abs(player.ballpos.Value.Y) > 1.01 )
                    if(Math.Abs(ballY) < localizer.Position.Y)
                        return true;
            if(crossesGoalLine)
                if (withinGoalAngle)
                    return true;
            return false;
        }

        /// <summary>
        /// Builds a corridor 0.5 to each side from p toward p1, as long as their distance, and
        /// reports whether any teammate other than this player stands inside it. Every index from 1
        /// to noofPlayers is tested whatever its lastSeen, so stale entries still count. Corners go
        /// left-near, left-far, right-far, right-near, the order object_insquare expects.
        /// </summary>
        public bool IsCollidingWithTeammate(Vector3 p, Vector3 p1)
        {
            double a = Utility.getAngle2(p, p1);
            double d = Utility.getEuclideanDistance(p, p1);
            // Folding a negative bearing does not change the cos and sin results below; it only
            // keeps the value positive.
            if (a < 0)
                a = a + 2 * Math.PI;
            double aa = p.X + (0.5) * Math.Cos(a + Math.PI / 2);
            double bb = p.Y + (0.5) * Math.Sin(a + Math.PI / 2);
            double cc = aa + (d) * Math.Cos(a);
            double ee = bb + (d) * Math.Sin(a);

            double e = p.X + (0.5) * Math.Cos(a - Math.PI / 2);
            double f = p.Y + (0.5) * Math.Sin(a - Math.PI / 2);
            double g = e + (d) * Math.Cos(a);
            double h = f + (d) * Math.Sin(a);
            bool t = false;
            for (int i = 1; i <= noofPlayers; i++)
            {
                if (i != player.playerNo)
                {
                    PlayerSeen temp = player.teammates[i];
                    t = object_insquare(temp.pos, new Vector3(aa, bb, 0), new Vector3(cc, ee, 0), new Vector3(g, h, 0), new Vector3(e, f, 0));
                    if (t)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Two-stage alignment. First, a corridor 0.12 to each side of the heading and 10 long must
        /// contain the ball. If it does not, the four-argument overload judges the ball's bearing
        /// instead, and either succeeding is enough.
        /// </summary>
        public bool isAlignedWithBall(double threshold)
        {
            double X = localizer.Position.X;
            double Y = localizer.Position.Y;

            // (a1, b1) and (a2, b2) sit 0.12 left and right of the agent; cc/d and cc1/d1 are the
            // same points moved 10 along the heading.
            double a1 = X + 0.12 * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            double b1 = Y + 0.12 * Math.Sin(localizer.Orientation2 + Math.PI / 2);
            double cc = a1 + 10 * Math.Cos(localizer.Orientation2);
            double d = b1 + 10 * Math.Sin(localizer.Orientation2);

            double a2 = X + 0.12 * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            double b2 = Y + 0.12 * Math.Sin(localizer.Orientation2 - Math.PI / 2);
            double cc1 = a2 + 10 * Math.Cos(localizer.Orientation2);
            double d1 = b2 + 10 * Math.Sin(localizer.Orientation2);
            if (object_insquare(player.ballpos.Value, new Vector3(a1, b1, 0), new Vector3(cc, d, 0), new Vector3(cc1, d1, 0), new Vector3(a2, b2, 0)) ||
                isAlignedWithBall(player.ballpos.Value, player.ballPolar, player.Body.HJ1.Angle.Degrees, threshold))
                return true;
            return false;
            
        }

        /// <summary>
        /// With a polar reading the measured bearing decides: beyond 3 it must be within 20°,
        /// closer than 3 within 15°, and a distance of exactly 3 gives false. Without one, the
        /// localized bearing to ball is compared with Orientation2. The distance comes from
        /// player.ballpos, and the thresholds depend on Role: attackers use 20°/15° split at 3,
        /// others 40°/20° split at 2.
        /// </summary>
        public bool isAlignedWithBall(Vector3 ball, Polar? ballPolar, double HJ1Degrees, double threshold)
        {
            if (ballPolar.HasValue)
            {
                if (ballPolar.Value.Distance > 3)
                {
                    if (Math.Abs(ballPolar.Value.Theta.Degrees) < 20)
                    {
                        return true;
                    }
                }
                else
                {
                    if (ballPolar.Value.Distance < 3)
                    {
                        if (Math.Abs(ballPolar.Value.Theta.Degrees) < 15)
                        {
                            return true;
                        }
                    }
                }
            }
            else
            {
                double ballOrientationGlobal = Utility.getAngle2(localizer.Position, ball);
                double agentOrientation = localizer.Orientation2;

                double offsetInOrientationRadians = ballOrientationGlobal - agentOrientation;
                double distToBall = Utility.getEuclideanDistance(player.ballpos.Value, localizer.Position);
                // Only differences below -π are wrapped. Bearing -3.0 with heading 0.5 gives -3.5,
                // which wraps to 2.783 and fails every threshold. Differences above π stay as they
                // are.
                if (offsetInOrientationRadians < -Math.PI)
                {
                    offsetInOrientationRadians = 2 * Math.PI + offsetInOrientationRadians;
                }

                // For both roles a distance exactly at the split value (3 or 2) matches neither
                // test and ends in false.
                if (player.Role == PlayerRole.Attacker)
                {
                    if (distToBall > 3 && Math.Abs(offsetInOrientationRadians) <= Angle.FromDegrees(20).Radians)
                    {
                        return true;
                    }
                    if (distToBall < 3 && Math.Abs(offsetInOrientationRadians) <= Angle.FromDegrees(15).Radians)
                    {
                        return true;
                    }
                }
                else
                {
                    if (distToBall > 2 && Math.Abs(offsetInOrientationRadians) <= Angle.FromDegrees(40).Radians)
                    {
                        return true;
                    }
                    if (distToBall < 2 && Math.Abs(offsetInOrientationRadians) <= Angle.FromDegrees(20).Radians)
                    {
                        return true;
                    }
                }
            }
            return false;
            
        }

        /// <summary>
        /// Looser sibling of the four-argument isAlignedWithBall with no Role split: 30° beyond
        /// distance 3 and 45° inside it. The wrap rule is the same, and distance exactly 3 again
        /// gives false.
        /// </summary>
        public bool isAlignedWithBall3(Vector3 ball, Polar? ballPolar)
        {
            if (ballPolar.HasValue)
            {
                if (ballPolar.Value.Distance > 3)
                {
                    if (Math.Abs(ballPolar.Value.Theta.Degrees) < 30)
                    {
                        return true;
                    }
                }
                else
                {
                    if (ballPolar.Value.Distance < 3)
                    {
                        if (Math.Abs(ballPolar.Value.Theta.Degrees) < 45)
                        {
                            return true;
                        }
                    }
                }
            }
            else
            {
                double ballOrientationGlobal = Utility.getAngle2(localizer.Position, ball);
                double agentOrientation = localizer.Orientation2;

                double offsetInOrientationRadians = ballOrientationGlobal - agentOrientation;
                double distToBall = Utility.getEuclideanDistance(player.ballpos.Value, localizer.Position);
                if (offsetInOrientationRadians < -Math.PI)
                {
                    offsetInOrientationRadians = 2 * Math.PI + offsetInOrientationRadians;
                }
                if (distToBall > 3 && Math.Abs(offsetInOrientationRadians) <= Angle.FromDegrees(30).Radians)
                {
                    return true;
                }
                 if (distToBall < 3 && Math.Abs(offsetInOrientationRadians) <= Angle.FromDegrees(45).Radians)
                {
                    return true;
                }
            }
            return false;

        }


        /// <summary>
        /// Ball inside a corridor threshold to each side of the heading and 10 long. There is no
        /// fallback to the polar bearing, so threshold alone sets the tolerance: with 0.1, a ball
        /// 0.15 to the side fails.
        /// </summary>
        public bool isBallAlignedinFront(double threshold)
        {
            double X = localizer.Position.X;
            double Y = localizer.Position.Y;

            double a1 = X + threshold * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            double b1 = Y + threshold * Math.Sin(localizer.Orientation2 + Math.PI / 2);
            double cc = a1 + 10 * Math.Cos(localizer.Orientation2);
            double d = b1 + 10 * Math.Sin(localizer.Orientation2);

            double a2 = X + threshold * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            double b2 = Y + threshold * Math.Sin(localizer.Orientation2 - Math.PI / 2);
            double cc1 = a2 + 10 * Math.Cos(localizer.Orientation2);
            double d1 = b2 + 10 * Math.Sin(localizer.Orientation2);
            if (object_insquare(player.ballpos.Value, new Vector3(a1, b1, 0), new Vector3(cc, d, 0), new Vector3(cc1, d1, 0), new Vector3(a2, b2, 0)))
                       return true;
            return false;
        }

        /// <summary>
        /// Picks a kick by projecting the ball along six headings relative to Orientation2 to the
        /// line x = fieldXmax, keeping the absolute y there. The headings are +90°, +45°, 0°, -45°,
        /// -90° and 180°, indices 0 to 5. Only headings with positive cosine, pointing toward +x,
        /// get a value; the rest keep -100. After sorting, the first value in [0, 10) decides the
        /// action, and Idle comes back when none qualifies. Both ballPolar and ballpos must have
        /// values.
        /// </summary>
        public PlayerAction executableKick_Feb2013()
        {
            // Column 0 carries the heading index through the sort; column 1 holds the offset, with
            // -100 marking headings not evaluated.
            double[,] arr = new double[6, 2] { { 0, -100 }, { 1, -100 }, { 2, -100 }, { 3, -100 }, { 4, -100 }, { 5, -100 } };
            double temp1, temp2;
            double x1 = (player.ballPolar.Value.Distance * Math.Cos(player.ballPolar.Value.Theta.Degrees));
            double y1 = (player.ballPolar.Value.Distance * Math.Sin(player.ballPolar.Value.Theta.Degrees));
            // Each 5·cos value is used only for its sign: positive means the heading has a +x
            // component and can reach x = 15.
            double add = 5 * Math.Cos(player.localizer.Orientation2 + Math.PI / 2);
            double add45 = 5 * Math.Cos(player.localizer.Orientation2 + Math.PI / 4);
            double addactual = 5 * Math.Cos(player.localizer.Orientation2);
            double aminus45 = 5 * Math.Cos(player.localizer.Orientation2 - Math.PI / 4);
            double aminus90 = 5 * Math.Cos(player.localizer.Orientation2 - Math.PI / 2);
            double avalback = 5 * Math.Cos(player.localizer.Orientation2 + Math.PI);

            if (add > 0)
            {
                // Line through the ball with slope tan(heading), evaluated at x = 15. Ball (10, 2)
                // on heading 0.1: tan ≈ 0.1003, y = 0.1003 * 15 + (2 - 1.003) ≈ 2.50. A cosine
                // just above zero gives a huge tangent and a |y| that fails the < 10 cut.
                double val = Math.Tan(player.localizer.Orientation2 + Math.PI / 2);
                arr[0, 1] = (val * fieldXmax) + (player.ballpos.Value.Y - (val * (player.ballpos.Value.X)));
                temp1 = Math.Abs(arr[0, 1]);
                arr[0, 1] = temp1;
            }
            if (add45 > 0)
            {
                double val45 = Math.Tan(player.localizer.Orientation2 + (Math.PI / 4));
                arr[1, 1] = (val45 * fieldXmax) + (player.ballpos.Value.Y - (val45 * (player.ballpos.Value.X)));
                temp1 = Math.Abs(arr[1, 1]);
                arr[1, 1] = temp1;
            }
            if (addactual > 0)
            {
                double valna = Math.Tan(player.localizer.Orientation2);
                arr[2, 1] = (valna * fieldXmax) + (player.ballpos.Value.Y - (valna * (player.ballpos.Value.X)));
                temp1 = Math.Abs(arr[2, 1]);
                arr[2, 1] = temp1;
            }
            if (aminus45 > 0)
            {
                double valminus45 = Math.Tan(player.localizer.Orientation2 - (Math.PI / 4));
                arr[3, 1] = (valminus45 * fieldXmax) + (player.ballpos.Value.Y - (valminus45 * (player.ballpos.Value.X)));
                temp1 = Math.Abs(arr[3, 1]);
                arr[3, 1] = temp1;

            }
            if (aminus90 > 0)
            {
                double valminus90 = Math.Tan(player.localizer.Orientation2 - (Math.PI / 2));
                arr[4, 1] = (valminus90 * fieldXmax) + (player.ballpos.Value.Y - (valminus90 * (player.ballpos.Value.X)));
                temp1 = Math.Abs(arr[4, 1]);
                arr[4, 1] = temp1;
            }
            if (avalback > 0)
            {
                double valback = Math.Tan(player.localizer.Orientation2 + (Math.PI));
                arr[5, 1] = (valback * fieldXmax) + (player.ballpos.Value.Y - (valback * (player.ballpos.Value.X)));
                temp1 = Math.Abs(arr[5, 1]);
                arr[5, 1] = temp1;
            }


            // Exchange sort on column 1 that pushes negatives, the not-evaluated marks, to the end
            // and orders the rest ascending, carrying each index in column 0. For values [-100, 3,
            // 7, -100, 1, -100], the front becomes indices 4, 1, 2 with values 1, 3, 7, followed
            // by the unevaluated entries.
            for (int i = 0; i < 5; i++)
            {
                for (int j = i + 1; j < 6; j++)
                {
                    if (arr[j, 1] >= 0)
                    {
                        if (arr[i, 1] >= 0)
                        {
                            if (arr[j, 1] < arr[i, 1])
                            {
                                // arr swap
                                temp1 = arr[j, 0];
                                temp2 = arr[j, 1];
                                arr[j, 0] = arr[i, 0];
                                arr[j, 1] = arr[i, 1];
                                arr[i, 0] = temp1;
                                arr[i, 1] = temp2;
                            }
                        }
                        else
                        {
                            // arr swap
                            temp1 = arr[j, 0];
                            temp2 = arr[j, 1];
                            arr[j, 0] = arr[i, 0];
                            arr[j, 1] = arr[i, 1];
                            arr[i, 0] = temp1;
                            arr[i, 1] = temp2;
                        }
                    }
                }
            }


            // Walks the sorted list and returns on the first entry with 0 ≤ |y| < 10, the smallest
            // offset among the evaluated headings.
            for (int k = 0; k < 6; k++)
            {
                if (arr[k, 1] >= 0 && arr[k, 1] < 10)
                {
                    int ii = (int)arr[k, 0];
                    switch (ii)
                    {
                        case 0://smallest offset is the kick to the left side
                            return PlayerAction.KickRightSideLeft;
                        case 1:
                            return PlayerAction.KickRightDiagonalLeft;
                        case 2:
                            // Straight and backward kicks choose the foot by the ball's polar
                            // bearing: negative uses the right foot, zero or positive the left.
                            if (player.ballPolar.Value.Theta.Degrees < 0)
                                return PlayerAction.KickRightForward;
                            else 
                                return PlayerAction.KickLeftForward;
                        case 3:
                            return PlayerAction.KickLeftDiagonalRight;
                        case 4:
                            return PlayerAction.KickLeftSideRight;
                        case 5:
                            if (player.ballPolar.Value.Theta.Degrees < 0)
                                return PlayerAction.KickRightBack;
                            else
                                return PlayerAction.KickLeftBack;
                    }
                }
            }

            return PlayerAction.Idle;
        }

        /// <summary>
        /// Kick planner whose six headings are taken relative to the bearing from agent to ball,
        /// folded to 0..2π, rather than the body heading. The signed intercepts are saved in
        /// y_arrTemp, and the cut-off is |y| &lt; 50. Candidates are then examined in sorted order
        /// for an opponent in the lane, the goal mouth when near the goal, and an end point on the
        /// field.
        /// </summary>
        public PlayerAction executableKick()
        {
            double[,] arr = new double[6, 2] { { 0, -100 }, { 1, -100 }, { 2, -100 }, { 3, -100 }, { 4, -100 }, { 5, -100 } };
            double temp1, temp2;

            // Folding to 0..2π keeps every derived heading on one scale; the trigonometry would
            // give the same values either way.
            double orientation = Utility.getAngle2(localizer.Position , player.ballpos.Value);
            if (orientation < 0)
                orientation += 2 * Math.PI;

            double x1 = (player.ballPolar.Value.Distance * Math.Cos(player.ballPolar.Value.Theta.Degrees));
            double y1 = (player.ballPolar.Value.Distance * Math.Sin(player.ballPolar.Value.Theta.Degrees));
            double add = 5 * Math.Cos(orientation + Math.PI / 2);
            double add45 = 5 * Math.Cos(orientation + Math.PI / 4);
            double addactual = 5 * Math.Cos(orientation);
            double aminus45 = 5 * Math.Cos(orientation - Math.PI / 4);
            double aminus90 = 5 * Math.Cos(orientation - Math.PI / 2);
            double avalback = 5 * Math.Cos(orientation + Math.PI);
            if (add > 0)
            {
                double val = Math.Tan(orientation + Math.PI / 2);
                arr[0, 1] = (val * fieldXmax) + (player.ballpos.Value.Y - (val * (player.ballpos.Value.X)));
                // The signed value is kept for callers before the absolute value replaces it. Slot
                // i always belongs to heading i because the sort below only rearranges arr.
                y_arrTemp[0] = arr[0, 1];
                arr[0, 1] = Math.Abs(arr[0, 1]);
            }
            if (add45 > 0)
            {
                double val45 = Math.Tan(orientation + (Math.PI / 4));
                arr[1, 1] = (val45 * fieldXmax) + (player.ballpos.Value.Y - (val45 * (player.ballpos.Value.X)));
                y_arrTemp[1] = arr[1, 1];
                arr[1, 1] = Math.Abs(arr[1, 1]);
            }
            if (addactual > 0)
            {
                double valna = Math.Tan(orientation);
                arr[2, 1] = (valna * fieldXmax) + (player.ballpos.Value.Y - (valna * (player.ballpos.Value.X)));
                y_arrTemp[2] = arr[2, 1];
                arr[2, 1] = Math.Abs(arr[2, 1]);
            }
            if (aminus45 > 0)
            {
                double valminus45 = Math.Tan(orientation - (Math.PI / 4));
                arr[3, 1] = (valminus45 * fieldXmax) + (player.ballpos.Value.Y - (valminus45 * (player.ballpos.Value.X)));
                y_arrTemp[3] = arr[3, 1];
                arr[3, 1] = Math.Abs(arr[3, 1]);

            }
            if (aminus90 > 0)
            {
                double valminus90 = Math.Tan(orientation - (Math.PI / 2));
                arr[4, 1] = (valminus90 * fieldXmax) + (player.ballpos.Value.Y - (valminus90 * (player.ballpos.Value.X)));
                y_arrTemp[4] = arr[4, 1];
                arr[4, 1] = Math.Abs(arr[4, 1]);
            }
            if (avalback > 0)
            {
                double valback = Math.Tan(orientation + (Math.PI));
                arr[5, 1] = (valback * fieldXmax) + (player.ballpos.Value.Y - (valback * (player.ballpos.Value.X)));
                y_arrTemp[5] = arr[5, 1];
                arr[5, 1] = Math.Abs(arr[5, 1]);
            }


            // Same exchange sort as executableKick_Feb2013: evaluated offsets ascending, -100
            // marks at the end.
            for (int i = 0; i < 5; i++)
            {
                for (int j = i + 1; j < 6; j++)
                {
                    if (arr[j, 1] >= 0)
                    {
                        if (arr[i, 1] >= 0)
                        {
                            if (arr[j, 1] < arr[i, 1])
                            {
                                // arr swap
                                temp1 = arr[j, 0];
                                temp2 = arr[j, 1];
                                arr[j, 0] = arr[i, 0];
                                arr[j, 1] = arr[i, 1];
                                arr[i, 0] = temp1;
                                arr[i, 1] = temp2;
                            }
                        }
                        else
                        {
                            // arr swap
                            temp1 = arr[j, 0];
                            temp2 = arr[j, 1];
                            arr[j, 0] = arr[i, 0];
                            arr[j, 1] = arr[i, 1];
                            arr[i, 0] = temp1;
                            arr[i, 1] = temp2;
                        }
                    }
                }
            }


            bool isOppInPath = false, isHittingGoal = false, isOutOfBounds = false;

            for (int k = 0; k < 6; k++)
            {
                // Flags are reset for each candidate so that a blocked lane on one heading does
                // not carry over to the next.
                isOppInPath = isHittingGoal = isOutOfBounds = false;
                // Only candidates 1 and 3 can return a kick; the other indices compute their flags
                // and break, and the scan moves on. Idle comes back when no diagonal passes.
                if (arr[k, 1] >= 0 && arr[k, 1] < 50)
                {
                    int ii = (int)arr[k, 0];
                    switch (ii)
                    {
                        case 0://smallest offset is the kick to the left side
                            double angleToCheck, xc, yc, xc1, yc1, x_temp, y_temp, x_1temp, y_1temp, x_end, y_end;
                            // Lane check used by every candidate: a rectangle starting at the
                            // ball, 0.4 to each side and 3 long along the heading. With the ball
                            // at (0, 0) and heading 0, the lane spans x 0..3, y -0.4..0.4, and an
                            // opponent at (2, 0.3) blocks it. All 11 opponent entries are tested
                            // regardless of lastSeen.
                            angleToCheck = orientation + Math.PI / 2;
                            xc = player.ballpos.Value.X + (0.4 * Math.Cos(angleToCheck + Math.PI / 2));
                            yc = player.ballpos.Value.Y + (0.4 * Math.Sin(angleToCheck + Math.PI / 2));
                            x_temp = xc + (3 * Math.Cos(angleToCheck));
                            y_temp = yc + (3 * Math.Sin(angleToCheck));
                            xc1 = player.ballpos.Value.X + (0.4 * Math.Cos(angleToCheck - Math.PI / 2));
                            yc1 = player.ballpos.Value.Y + (0.4 * Math.Sin(angleToCheck - Math.PI / 2));
                            x_1temp = xc1 + (3 * Math.Cos(angleToCheck));
                            y_1temp = yc1 + (3 * Math.Sin(angleToCheck));
                            for (int i = 1; i <= 11; i++)
                            {
                                PlayerSeen opp = player.opponents[i];
                                bool t = object_insquare(opp.pos, new Vector3(xc, yc, 0), new Vector3(x_temp, y_temp, 0),
                                    new Vector3(x_1temp, y_1temp, 0), new Vector3(xc1, yc1, 0));
                                if (t)
                                {
                                    isOppInPath = true;
                                }
                            }
                            // fieldXmax / 1.5 = 10. Only past x = 10 is the goal mouth consulted,
                            // and isHittingGoal is then true when the line misses |y| < 1 at x =
                            // 15. Below 10 the flag stays false.
                            if (player.ballpos.Value.X > fieldXmax / 1.5)
                            {
                                isHittingGoal = !willItHitGoal(angleToCheck);
                            }
                            break;
                        case 1:
                            angleToCheck = orientation + Math.PI / 4;
                            // End point 6 along the diagonal, used only for the bounds test below.
                            x_end = player.ballpos.Value.X + (6 * Math.Cos(angleToCheck));
                            y_end = player.ballpos.Value.Y + (6 * Math.Sin(angleToCheck));
                            xc = player.ballpos.Value.X + (0.4 * Math.Cos(angleToCheck + Math.PI / 2));
                            yc = player.ballpos.Value.Y + (0.4 * Math.Sin(angleToCheck + Math.PI / 2));
                            x_temp = xc + (3 * Math.Cos(angleToCheck));
                            y_temp = yc + (3 * Math.Sin(angleToCheck));
                            xc1 = player.ballpos.Value.X + (0.4 * Math.Cos(angleToCheck - Math.PI / 2));
                            yc1 = player.ballpos.Value.Y + (0.4 * Math.Sin(angleToCheck - Math.PI / 2));
                            x_1temp = xc1 + (3 * Math.Cos(angleToCheck));
                            y_1temp = yc1 + (3 * Math.Sin(angleToCheck));
                            for (int i = 1; i <= 11; i++)
                            {
                                PlayerSeen opp = player.opponents[i];
                                if (object_insquare(opp.pos, new Vector3(xc, yc, 0), new Vector3(x_temp, y_temp, 0),
                                    new Vector3(x_1temp, y_1temp, 0), new Vector3(xc1, yc1, 0)))
                                {
                                    isOppInPath = true;
                                }
                            }
                            if (player.ballpos.Value.X > fieldXmax / 1.5)
                            {
                                isHittingGoal = !willItHitGoal(angleToCheck);
                            }
                            // Out of bounds when the end point passes |y| 9 (fieldYmax - 1) or |x|
                            // 15, or gains less than 3 in x. The last part means the diagonal must
                            // run within 60° of +x, since 6·cos ≥ 3 needs cos ≥ 0.5.
                            if (Math.Abs(y_end) > fieldYmax - 1 || Math.Abs(x_end) > fieldXmax || x_end < player.ballpos.Value.X + 3)
                            {
                                isOutOfBounds = true;
                            }

                            // A diagonal is returned only with a free lane, a goal-mouth line when
                            // past x = 10, and an end point on the field.
                            if (!isOppInPath && !isHittingGoal && !isOutOfBounds)
                            {
                                return PlayerAction.KickRightDiagonalLeft;
                            }
                            break;
                        case 2:
                            angleToCheck = orientation;
                            // The straight kick's end point is taken 5 ahead instead of 6.
                            x_end = player.ballpos.Value.X + (5 * Math.Cos(angleToCheck));
                            y_end = player.ballpos.Value.Y + (5 * Math.Sin(angleToCheck));
                            xc = player.ballpos.Value.X + (0.4 * Math.Cos(angleToCheck + Math.PI / 2));
                            yc = player.ballpos.Value.Y + (0.4 * Math.Sin(angleToCheck + Math.PI / 2));
                            x_temp = xc + (3 * Math.Cos(angleToCheck));
                            y_temp = yc + (3 * Math.Sin(angleToCheck));
                            xc1 = player.ballpos.Value.X + (0.4 * Math.Cos(angleToCheck - Math.PI / 2));
                            yc1 = player.ballpos.Value.Y + (0.4 * Math.Sin(angleToCheck - Math.PI / 2));
                            x_1temp = xc1 + (3 * Math.Cos(angleToCheck));
                            y_1temp = yc1 + (3 * Math.Sin(angleToCheck));
                            for (int i = 1; i <= 11; i++)
                            {
                                PlayerSeen opp = player.opponents[i];
                                bool t = object_insquare(opp.pos, new Vector3(xc, yc, 0), new Vector3(x_temp, y_temp, 0),
                                    new Vector3(x_1temp, y_1temp, 0), new Vector3(xc1, yc1, 0));
                                if (t)
                                {
                                    isOppInPath = true;
                                }
                            }

                            if (player.ballpos.Value.X > fieldXmax / 1.5)
                            {
                                isHittingGoal = !willItHitGoal(angleToCheck);
                            }

                            // The straight kick's bounds test has the |y| 9 and |x| 15 limits but
                            // no minimum gain in x.
                            if (Math.Abs(y_end) > fieldYmax - 1 || Math.Abs(x_end) > fieldXmax)
                            {
                                isOutOfBounds = true;
                            }
                            break;
                        case 3:
                            angleToCheck = orientation - Math.PI / 4;
                            x_end = player.ballpos.Value.X + (6 * Math.Cos(angleToCheck));
                            y_end = player.ballpos.Value.Y + (6 * Math.Sin(angleToCheck));
                            xc = player.ballpos.Value.X + (0.4 * Math.Cos(angleToCheck + Math.PI / 2));
                            yc = player.ballpos.Value.Y + (0.4 * Math.Sin(angleToCheck + Math.PI / 2));
                            x_temp = xc + (3 * Math.Cos(angleToCheck));
                            y_temp = yc + (3 * Math.Sin(angleToCheck));
                            xc1 = player.ballpos.Value.X + (0.4 * Math.Cos(angleToCheck - Math.PI / 2));
                            yc1 = player.ballpos.Value.Y + (0.4 * Math.Sin(angleToCheck - Math.PI / 2));
                            x_1temp = xc1 + (3 * Math.Cos(angleToCheck));
                            y_1temp = yc1 + (3 * Math.Sin(angleToCheck));
                            for (int i = 1; i <= 11; i++)
                            {
                                PlayerSeen opp = player.opponents[i];
                                if (object_insquare(opp.pos, new Vector3(xc, yc, 0), new Vector3(x_temp, y_temp, 0),
                                    new Vector3(x_1temp, y_1temp, 0), new Vector3(xc1, yc1, 0)))
                                {
                                    isOppInPath = true;
                                }
                            }
                            if (player.ballpos.Value.X > fieldXmax / 1.5)
                            {
                                isHittingGoal = !willItHitGoal(angleToCheck);
                            }
                            // Same bounds rule as the straight kick, applied to the end point 6
                            // along the -45° diagonal.
                            if (Math.Abs(y_end) > fieldYmax - 1 || Math.Abs(x_end) > fieldXmax)
                            {
                                isOutOfBounds = true;
                            }

                            if (!isOppInPath && !isHittingGoal && !isOutOfBounds)
                            {
                                // Mirror of the +45° diagonal: returned only when lane, goal mouth
                                // and bounds all pass.
                                return PlayerAction.KickLeftDiagonalRight;
                            }
                            break;
                        case 4:
                            // The side and back headings get the lane and goal-mouth flags but no
                            // end-point bounds test.
                            angleToCheck = orientation - Math.PI / 2;
                            xc = player.ballpos.Value.X + (0.4 * Math.Cos(angleToCheck + Math.PI / 2));
                            yc = player.ballpos.Value.Y + (0.4 * Math.Sin(angleToCheck + Math.PI / 2));
                            x_temp = xc + (3 * Math.Cos(angleToCheck));
                            y_temp = yc + (3 * Math.Sin(angleToCheck));
                            xc1 = player.ballpos.Value.X + (0.4 * Math.Cos(angleToCheck - Math.PI / 2));
                            yc1 = player.ballpos.Value.Y + (0.4 * Math.Sin(angleToCheck - Math.PI / 2));
                            x_1temp = xc1 + (3 * Math.Cos(angleToCheck));
                            y_1temp = yc1 + (3 * Math.Sin(angleToCheck));
                            for (int i = 1; i <= 11; i++)
                            {
                                PlayerSeen opp = player.opponents[i];
                                bool t = object_insquare(opp.pos, new Vector3(xc, yc, 0), new Vector3(x_temp, y_temp, 0),
                                    new Vector3(x_1temp, y_1temp, 0), new Vector3(xc1, yc1, 0));
                                if (t)
                                {
                                    isOppInPath = true;
                                }
                            }
                            if (player.ballpos.Value.X > fieldXmax / 1.5)
                            {
                                isHittingGoal = !willItHitGoal(angleToCheck);
                            }
                            break;
                        case 5:
                            angleToCheck = orientation + Math.PI;
                            xc = player.ballpos.Value.X + (0.4 * Math.Cos(angleToCheck + Math.PI / 2));
                            yc = player.ballpos.Value.Y + (0.4 * Math.Sin(angleToCheck + Math.PI / 2));
                            x_temp = xc + (3 * Math.Cos(angleToCheck));
                            y_temp = yc + (3 * Math.Sin(angleToCheck));
                            xc1 = player.ballpos.Value.X + (0.4 * Math.Cos(angleToCheck - Math.PI / 2));
                            yc1 = player.ballpos.Value.Y + (0.4 * Math.Sin(angleToCheck - Math.PI / 2));
                            x_1temp = xc1 + (3 * Math.Cos(angleToCheck));
                            y_1temp = yc1 + (3 * Math.Sin(angleToCheck));
                            for (int i = 1; i <= 11; i++)
                            {
                                PlayerSeen opp = player.opponents[i];
                                bool t = object_insquare(opp.pos, new Vector3(xc, yc, 0), new Vector3(x_temp, y_temp, 0),
                                    new Vector3(x_1temp, y_1temp, 0), new Vector3(xc1, yc1, 0));
                                if (t)
                                {
                                    isOppInPath = true;
                                }
                            }
                            if (player.ballpos.Value.X > fieldXmax / 1.5)
                            {
                                isHittingGoal = !willItHitGoal(angleToCheck);
                            }
                            break;
                    }
                }
            }
            return PlayerAction.Idle;
        }

        /// <summary>
        /// True when the line from the ball at desiredOrientaion crosses x = fieldXmax with |y|
        /// &lt; 1. A direction with cos ≤ 0 never reaches that line and gives false.
        /// </summary>
        public bool willItHitGoal(double desiredOrientaion)
        {
            if (Math.Cos(desiredOrientaion) <= 0)
                return false;
            double eqY;
            // Ball (12, 0.5) on heading 0.1: tan ≈ 0.1003, y = 1.5045 + (0.5 - 1.2036) ≈ 0.80,
            // inside the mouth, so the result is true.
            eqY = Math.Tan(desiredOrientaion) * fieldXmax + (player.ballpos.Value.Y - (Math.Tan(desiredOrientaion) * (player.ballpos.Value.X)));
            eqY = Math.Abs(eqY);
            if (eqY < 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Goal alignment through the agent-to-ball corridor, with half-width threshold and length
        /// 30. A tolerance range is chosen first from the agent's x and whether the action is
        /// TurnTowardsBall. A landmark shortcut follows, then sampling of goal points against the
        /// corridor.
        /// </summary>
        public bool isGoalAlignedinFront_old(double threshold, double headAngle)
        {
            // y one unit ahead along the heading. Inside the field it selects the band tables;
            // otherwise range is 6.
            double alongY = localizer.Position.Y + Math.Sin(localizer.Orientation2);

            double range = 1;

            if (Math.Abs(alongY) < fieldYmax)
            {
                if (player.currentAction == PlayerAction.TurnTowardsBall)
                {
                    // While turning toward the ball, the tolerance is 10 below x -11, 5 below 0,
                    // and 1 from there on. Other actions start at 20 and 10, fall to 5 below 7.5,
                    // and reach 1 beyond.
                    if (localizer.Position.X < fieldXmin + 4)
                    {
                        range = 10;
                    }
                    else if (localizer.Position.X < 0)
                    {
                        range = 5.0;
                    }
                    else if (localizer.Position.X < fieldXmax / 2.0)
                    {
                        range = 1;
                    }
                    else
                    {
                        range = 1;
                    }
                }
                else
                {
                    if (localizer.Position.X < fieldXmin + 4)
                    {
                        range = 20;
                    }
                    else if (localizer.Position.X < 0)
                    {
                        range = 10;
                    }
                    else if (localizer.Position.X < fieldXmax / 2.0)
                    {
                        range = 5.0;
                    }
                    else if (localizer.Position.X < fieldXmax / 5.0)
                    {
                        range = 3.0;
                    }
                    else
                    {
                        range = 1;
                    }
                }
            }
            else
            {
                range = 6;
            }

            // Shortcut: the G2L and G2R bearings plus headAngle lie on opposite sides of 0, so
            // their product is negative, while the ball is within 12° of straight ahead. Unseen
            // landmarks leave 0 and a product of 0, so both must be seen. Comparing a Polar? with
            // null checks HasValue.
            if (player.landmarkPolar != null)
            {
                double left = 0, right = 0.0;
                foreach (LandmarkPosition t in player.landmarkPolar)
                {
                    if (t.Landmark == Landmark.G2L)
                    {
                        left = t.PolarPosition.Theta.Degrees + headAngle;
                    }
                    if (t.Landmark == Landmark.G2R)
                    {
                        right = t.PolarPosition.Theta.Degrees + headAngle;
                    }
                }
                if (player.ballPolar != null && Math.Abs(player.ballPolar.Value.Theta.Degrees) < 12 && left * right < 0)
                {
                    return true;
                }
            }
            
            // Corridor corners: (a1, b1) left near, (c1, d1) left far, (p, q) right far, (e1, f1)
            // right near.
            double angle = Utility.getAngle2(localizer.Position, player.ballpos.Value);
            double a1, b1, c1, d1, e1, f1;
            a1 = localizer.Position.X + threshold * Math.Cos(angle + Math.PI / 2);
            b1 = localizer.Position.Y + threshold * Math.Sin(angle + Math.PI / 2);
            c1 = a1 + 30 * Math.Cos(angle);
            d1 = b1 + 30 * Math.Sin(angle);
            e1 = localizer.Position.X + threshold * Math.Cos(angle - Math.PI / 2);
            f1 = localizer.Position.Y + threshold * Math.Sin(angle - Math.PI / 2);
            double p = e1 + 30 * Math.Cos(angle);
            double q = f1 + 30 * Math.Sin(angle);

            // Ball past x = 12.2 and more than 1.5 off centre: the x axis is sampled from 12.2
            // toward 15 in steps of 0.1, and those samples alone decide; the goal line below is
            // skipped.
            if (player.ballpos.Value.X > (OppDX - 1))
            {
                if (Math.Abs(player.ballpos.Value.Y) > 1.5)
                {
                    for (double i = OppDX - 1; i < fieldXmax; i += 0.1)
                    {
                        if (object_insquare(new Vector3(i, 0, 0), new Vector3(a1, b1, 0), new Vector3(c1, d1, 0),
                            new Vector3(p, q, 0), new Vector3(e1, f1, 0)))
                            return true;
                    }
                    return false;
                }
            }

            // Samples the goal line x = 15 at y from -range up to just below range in steps of
            // 0.1. Range 1 gives 20 points from -1.0 to 0.9, and any one inside the corridor is
            // enough.
            for (double i = -1 * range; i < range; i += 0.1)
            {
                if (object_insquare(new Vector3(fieldXmax, i, 0), new Vector3(a1, b1, 0),
                    new Vector3(c1, d1, 0), new Vector3(p, q, 0), new Vector3(e1, f1, 0)))
                    return true;

            }

            return false;
        }

        /// <summary>
        /// Kick variant of isGoalAlignedinFront_old with different tolerances. TurnTowardsBall uses
        /// 20 below -11 instead of 10 and 0.5 from 7.5 on instead of 1. The other branch ends in
        /// 0.5 instead of 1. The landmark shortcut and sampling steps are the same.
        /// </summary>
        public bool isGoalAlignedinFrontForKick(double threshold, double headAngle)
        {
            double alongY = localizer.Position.Y + Math.Sin(localizer.Orientation2);

            double range = 1;

            if (Math.Abs(alongY) < fieldYmax)
            {
                if (player.currentAction == PlayerAction.TurnTowardsBall)
                {
                    if (localizer.Position.X < fieldXmin + 4)
                    {
                        range = 20;
                    }
                    else if (localizer.Position.X < 0)
                    {
                        range = 5.0;
                    }
                    else if (localizer.Position.X < fieldXmax / 2.0)
                    {
                        range = 1;
                    }
                    else
                    {
                        range = 0.5;
                    }
                }
                else
                {
                    if (localizer.Position.X < fieldXmin + 4)
                    {
                        range = 20;
                    }
                    else if (localizer.Position.X < 0)
                    {
                        range = 10;
                    }
                    else if (localizer.Position.X < fieldXmax / 2.0)
                    {
                        range = 5.0;
                    }
                    else if (localizer.Position.X < fieldXmax / 5.0)
                    {
                        range = 3.0;
                    }
                    else
                    {
                        range = 0.5;
                    }
                }
            }
            else
            {
                range = 6;
            }

            // Same landmark shortcut: opposite-signed post bearings with the ball within 12°
            // return true at once.
            if (player.landmarkPolar != null)
            {
                double left = 0, right = 0.0;
                foreach (LandmarkPosition t in player.landmarkPolar)
                {
                    if (t.Landmark == Landmark.G2L)
                    {
                        left = t.PolarPosition.Theta.Degrees + headAngle;
                    }
                    if (t.Landmark == Landmark.G2R)
                    {
                        right = t.PolarPosition.Theta.Degrees + headAngle;
                    }
                }
                if (player.ballPolar != null && Math.Abs(player.ballPolar.Value.Theta.Degrees) < 12 && left * right < 0)
                {
                    return true;
                }
            }

            double angle = Utility.getAngle2(localizer.Position, player.ballpos.Value);
            double a1, b1, c1, d1, e1, f1;
            a1 = localizer.Position.X + threshold * Math.Cos(angle + Math.PI / 2);
            b1 = localizer.Position.Y + threshold * Math.Sin(angle + Math.PI / 2);
            c1 = a1 + 30 * Math.Cos(angle);
            d1 = b1 + 30 * Math.Sin(angle);
            e1 = localizer.Position.X + threshold * Math.Cos(angle - Math.PI / 2);
            f1 = localizer.Position.Y + threshold * Math.Sin(angle - Math.PI / 2);
            double p = e1 + 30 * Math.Cos(angle);
            double q = f1 + 30 * Math.Sin(angle);

            // Ball past 12.2 and off centre by more than 1.5: only the x-axis samples decide.
            if (player.ballpos.Value.X > (OppDX - 1))
            {
                if (Math.Abs(player.ballpos.Value.Y) > 1.5)
                {
                    for (double i = OppDX - 1; i < fieldXmax; i += 0.1)
                    {
                        if (object_insquare(new Vector3(i, 0, 0), new Vector3(a1, b1, 0), new Vector3(c1, d1, 0),
                            new Vector3(p, q, 0), new Vector3(e1, f1, 0)))
                            return true;
                    }
                    return false;
                }
            }

            // Goal-line sampling with the chosen range; 0.5 gives 10 points from -0.5 to 0.4.
            for (double i = -1 * range; i < range; i += 0.1)
            {
                if (object_insquare(new Vector3(fieldXmax, i, 0), new Vector3(a1, b1, 0),
                    new Vector3(c1, d1, 0), new Vector3(p, q, 0), new Vector3(e1, f1, 0)))
                    return true;

            }

            return false;
        }

       
        /// <summary>
        /// Alignment with a tolerance that shrinks as the ball gets closer. Distances above 3 use
        /// 1.5, above 2 use 1, above 1 use 0.3, and otherwise 0.18. The value serves as the
        /// corridor half-width along the heading (30 long) and is passed on to the polar fallback.
        /// At distance 2.5 the corridor extends 1 to each side.
        /// </summary>
        public bool isAlignedwithBallEP()
        {
            double range = 0.2;
            double X = localizer.Position.X;
            double Y = localizer.Position.Y;
            double dis = Utility.getEuclideanDistance(localizer.Position, player.ballpos.Value);
            if (dis > 4.0)
                range = 2;
            if (dis > 3.0)
                range = 1.5;
            else if (dis > 2.0)
                range = 1;
            else if (dis > 1)
                range = 0.3;
            else
                range = 0.18;
            // Corridor follows the body heading here, not the bearing to the ball as in the
            // goal-alignment methods.
            double a1 = X + range * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            double b1 = Y + range * Math.Sin(localizer.Orientation2 + Math.PI / 2);
            double cc = a1 + 30 * Math.Cos(localizer.Orientation2);
            double d = b1 + 30 * Math.Sin(localizer.Orientation2);

            double a2 = X + range * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            double b2 = Y + range * Math.Sin(localizer.Orientation2 - Math.PI / 2);
            double cc1 = a2 + 30 * Math.Cos(localizer.Orientation2);
            double d1 = b2 + 30 * Math.Sin(localizer.Orientation2);
            if (object_insquare(player.ballpos.Value, new Vector3(a1, b1, 0), new Vector3(cc, d, 0), new Vector3(cc1, d1, 0), new Vector3(a2, b2, 0)) ||
                isAlignedWithBall(player.ballpos.Value, player.ballPolar, player.Body.HJ1.Angle.Degrees, range))
                return true;
            return false;
        }

        /// <summary>
        /// Fixed check: a corridor 0.2 to each side of the agent-to-ball bearing and 30 long must
        /// contain a point of the goal line x = 15, with y sampled every 0.1 from -1 up to about
        /// 0.9.
        /// </summary>
        public bool isGoalAlignedinFrontDone()
        {
            double angle9 = Utility.getAngle2(localizer.Position, player.ballpos.Value);
            double a1, b1, c1, d1, e1, f1;
            a1 = localizer.Position.X + 0.2 * Math.Cos(angle9 + Math.PI / 2);
            b1 = localizer.Position.Y + 0.2 * Math.Sin(angle9 + Math.PI / 2);
            c1 = a1 + 30 * Math.Cos(angle9);
            d1 = b1 + 30 * Math.Sin(angle9);
            e1 = localizer.Position.X + 0.2 * Math.Cos(angle9 - Math.PI / 2);
            f1 = localizer.Position.Y + 0.2 * Math.Sin(angle9 - Math.PI / 2);
            double p = e1 + 30 * Math.Cos(angle9);
            double q = f1 + 30 * Math.Sin(angle9);
            for (double i = -1; i < 1; i += 0.1)
            {
                if (object_insquare(new Vector3(fieldXmax, i, 0), new Vector3(a1, b1, 0), new Vector3(c1, d1, 0), new Vector3(p, q, 0), new Vector3(e1, f1, 0)))
                    return true;

            }
            
            return false;
              
        }

        /// <summary>
        /// Chooses a tolerance from the ball's x, then the agent's x. Ball below 0 gives 10 while
        /// preparing a kick and 20 otherwise; ball below 5 gives 10; otherwise agent below 9 gives
        /// 7, below 11 gives 3, and 0.8 beyond. The corridor runs 30 along the agent-to-ball
        /// bearing with half-width threshold.
        /// </summary>
        public bool isGoalAlignedinFront(double threshold, double headAngle)
        {
            double range = 1;

            double alongY = localizer.Position.Y + Math.Sin(localizer.Orientation2);

            if (player.ballpos.Value.X < 0)
            {
                if (player.currentBehavior == PlayerBehavior.PrepareForKick)
                    range = 10;
                else
                    range = 20;
                
            }
            else if (player.ballpos.Value.X < fieldXmax / 3)
            {
                range = 10.0;
            }
            else if (localizer.Position.X < 9)
            {
                range = 7;
            }
            else if (localizer.Position.X < 11)
            {
                range = 3;
            }
            else
            {
                range = 0.8;
            }

            // Preparing a kick with the agent past x 9 forces the narrow 0.8 whatever the band
            // above chose.
            if (player.currentBehavior == PlayerBehavior.PrepareForKick)
                if (localizer.Position.X > 9)
                    range = 0.8;

            double angle = Utility.getAngle2(localizer.Position, player.ballpos.Value);
            double a1, b1, c1, d1, e1, f1;
            a1 = localizer.Position.X + threshold * Math.Cos(angle + Math.PI / 2);
            b1 = localizer.Position.Y + threshold * Math.Sin(angle + Math.PI / 2);
            c1 = a1 + 30 * Math.Cos(angle);
            d1 = b1 + 30 * Math.Sin(angle);
            e1 = localizer.Position.X + threshold * Math.Cos(angle - Math.PI / 2);
            f1 = localizer.Position.Y + threshold * Math.Sin(angle - Math.PI / 2);
            double p = e1 + 30 * Math.Cos(angle);
            double q = f1 + 30 * Math.Sin(angle);

            // Ball past 12.2 and off centre by more than 1.5: the x axis from 12.2 is tried first,
            // then the goal line with the chosen range, and false comes back if neither hits.
            if (player.ballpos.Value.X > (OppDX - 1))
            {
                if (Math.Abs(player.ballpos.Value.Y) > 1.5)
                {
                    for (double i = OppDX - 1; i < fieldXmax; i += 0.1)
                    {
                        if (object_insquare(new Vector3(i, 0, 0), new Vector3(a1, b1, 0), new Vector3(c1, d1, 0),
                            new Vector3(p, q, 0), new Vector3(e1, f1, 0)))
                            return true;

                    }
                    for (double i = -1 * range; i < range; i += 0.1)
                    {
                        if (object_insquare(new Vector3(fieldXmax, i, 0), new Vector3(a1, b1, 0),
                            new Vector3(c1, d1, 0), new Vector3(p, q, 0), new Vector3(e1, f1, 0)))
                            return true;
                    }
                    return false;
                }
            }
            // Ball beyond x = -7.5 samples the goal line. Deeper in the own half, a bearing whose
            // 1-unit step gains x and stays inside |y| 10 passes, which means any bearing with
            // positive cosine when the agent is not near a side line.
            if (player.ballpos.Value.X > -7.5)
            {
                for (double i = -1 * range; i < range; i += 0.1)
                {
                    if (object_insquare(new Vector3(fieldXmax, i, 0), new Vector3(a1, b1, 0),
                        new Vector3(c1, d1, 0), new Vector3(p, q, 0), new Vector3(e1, f1, 0)))
                        return true;

                }
            }
            else
            {
                double aheadX = localizer.Position.X + 1 * Math.Cos(angle);
                double aheadY = localizer.Position.Y + 1 * Math.Sin(angle);
                if (aheadX > localizer.Position.X && Math.Abs(aheadY) < 10)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Aligned when the turn from getRadianstoMove is close to 0 from either side: within 0.3
        /// rad during SmallTurn and 0.5 otherwise. A turn of 6.1 is 0.183 short of 2π and counts as
        /// aligned in both cases.
        /// </summary>
        public bool isPointAligned(double threshold, Vector3 point)
        {
            double rad = getRadianstoMove(localizer.Position, point, localizer.Orientation2);
            if (player.currentAction == PlayerAction.SmallTurn)
            {
                if (rad < 0.3 || rad > 2 * Math.PI - 0.3)
                    return true;
            }
            if (player.currentAction != PlayerAction.SmallTurn)
            {
                if (rad < 0.5 || rad > 2 * Math.PI - 0.5)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Goal alignment toward a chosen point, using a corridor 15 long along the agent-to-ball
        /// bearing. With the ball below x = 8, the target is bestPointX/bestPointY, refreshed from
        /// findGap only while the action is TurnTowardsBall and otherwise kept from earlier calls.
        /// Farther up, it aims at (10.5, 0).
        /// </summary>
        public bool isGoalAlignedinFront2(double threshold)
        {
            double angle = Utility.getAngle2(localizer.Position, player.ballpos.Value);
            double a1, b1, c1, d1, e1, f1;
            a1 = localizer.Position.X + threshold * Math.Cos(angle + Math.PI / 2);
            b1 = localizer.Position.Y + threshold * Math.Sin(angle + Math.PI / 2);
            c1 = a1 + 15 * Math.Cos(angle);
            d1 = b1 + 15 * Math.Sin(angle);
            e1 = localizer.Position.X + threshold * Math.Cos(angle - Math.PI / 2);
            f1 = localizer.Position.Y + threshold * Math.Sin(angle - Math.PI / 2);
            double p = e1 + 15 * Math.Cos(angle);
            double q = f1 + 15 * Math.Sin(angle);

            if (player.ballpos.Value.X < 8)
            {
                if (player.currentAction == PlayerAction.TurnTowardsBall)
                {
                    // The cast throws InvalidCastException unless player is an ExtendedPlayer.
                    Vector3 gap = ((ExtendedPlayer)player).findGap();
                    bestPointY = gap.Y;
                    bestPointX = gap.X;
                }

                //draw the best point
                if (player.robovizON)
                {
                    // Marks the target with drawing dot 9 in red when drawing is on.
                    player.collisionDot[9].CenterX = bestPointX;
                    player.collisionDot[9].CenterY = bestPointY;
                    player.collisionDot[9].IsVisible = true;
                    player.collisionDot[9].Color = Color.Red;
                }

                // Samples about 10 points from bestPointY - 0.5 upward at x = bestPointX.
                for (double i = bestPointY - 0.5; i < bestPointY + 0.5; i += 0.1)
                {
                    if (object_insquare(new Vector3(bestPointX, i, 0), new Vector3(a1, b1, 0), new Vector3(c1, d1, 0),
                        new Vector3(p, q, 0), new Vector3(e1, f1, 0)))
                        return true;
                }
                return false;
            }

            // Bearing from the ball to (10.5, 0) steeper than 70° in absolute value: the x axis
            // from 5 to 10.5 is sampled instead of the goal mouth, and the best point is reset.
            if (Math.Abs(Utility.getAngle2(player.ballpos.Value, new Vector3(10.5, 0, 0))) > 70 * Math.PI / 180)
            {
                bestPointX = 10.5;
                bestPointY = 0;
                for (double h = 5; h < 10.5; h += 0.1)
                {
                    if (object_insquare(new Vector3(h, 0, 0), new Vector3(a1, b1, 0), new Vector3(c1, d1, 0),
                        new Vector3(p, q, 0), new Vector3(e1, f1, 0)))
                        return true;
                }
                return false;
            }

            // Otherwise the mouth at x = 10.5 is sampled for y from -1.05 to about 1.05, and the
            // best point is reset to its centre.
            for (double h = -1.05; h < 1.05; h += 0.1)
            {
                bestPointX = 10.5;
                bestPointY = 0;
                if (object_insquare(new Vector3(10.5, h, 0), new Vector3(a1, b1, 0), new Vector3(c1, d1, 0),
                    new Vector3(p, q, 0), new Vector3(e1, f1, 0)))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Counts opponents strictly within 2 of p1. The loop starts at 1, stops before Count, and
        /// skips entries whose lastSeen is -1.
        /// </summary>
        public int countNearbyOpponent(Vector3 p1)
        {
            int count = 0;
            for (int i = 1; i < player.opponents.Count; i++)
                if (player.opponents[i].lastSeen != -1)
                    if (Utility.getEuclideanDistance(p1, player.opponents[i].pos) < 2)
                        count++;
            return count;
        }

       /// <summary>
       /// Tests whether gap lies in the corridor threshold to each side of the agent-to-ball
       /// bearing, 15 long.
       /// </summary>
       public bool isGapAlignedinFront(Vector3 gap, double threshold)
        {
            double orient = Utility.getAngle2(localizer.Position, player.ballpos.Value);
            double X = localizer.Position.X;
            double Y = localizer.Position.Y;
            double a = X + threshold * Math.Cos(orient + Math.PI / 2);
            double b = Y + threshold * Math.Sin(orient + Math.PI / 2);
            double cc = a + 15 * Math.Cos(orient);
            double d = b + 15 * Math.Sin(orient);

            double a2 = X + threshold * Math.Cos(orient - Math.PI / 2);
            double b2 = Y + threshold * Math.Sin(orient - Math.PI / 2);
            double cc1 = a2 + 15 * Math.Cos(orient);
            double d1 = b2 + 15 * Math.Sin(orient);

            if (object_insquare(gap, new Vector3(a, b, 0), new Vector3(cc, d, 0), new Vector3(cc1, d1, 0), new Vector3(a2, b2, 0)))
                return true;
            return false;
        }

        /// <summary>
        /// Rectangle whose centre line is the segment p1→p2 with Threshold to each side. For p1 (0,
        /// 0), p2 (4, 0) and Threshold 0.5, (3, 0.4) is inside and (4.1, 0) is not; points on the
        /// edges count as inside.
        /// </summary>
        public bool object_inBoxOfTwoPoints(Vector3 _object, Vector3 p1, Vector3 p2, double Threshold)
        {
            double orient = Utility.getAngle2(p1, p2);
            double Range = Utility.getEuclideanDistance(p1, p2);
            double a = p1.X + Threshold * Math.Cos(orient + Math.PI / 2);
            double b = p1.Y + Threshold * Math.Sin(orient + Math.PI / 2);
            double cc = a + Range * Math.Cos(orient);
            double d = b + Range * Math.Sin(orient);


            double a2 = p1.X + Threshold * Math.Cos(orient - Math.PI / 2);
            double b2 = p1.Y + Threshold * Math.Sin(orient - Math.PI / 2);
            double cc1 = a2 + Range * Math.Cos(orient);
            double d1 = b2 + Range * Math.Sin(orient);
            if (object_insquare(_object, new Vector3(a, b, 0), new Vector3(cc, d, 0), new Vector3(cc1, d1, 0), new Vector3(a2, b2, 0)))
                return true;
            return false;
        }

        /// <summary>
        /// Point-in-rectangle by projection: obj must project onto edge p1→p2 between its ends and
        /// onto edge p1→p4 between its ends, both inclusive. Only p1, p2 and p4 take part, so the
        /// corners must be given in order with a right angle at p1. p3 and z play no role. For p1
        /// (0, 0), p2 (2, 0), p4 (0, 1), the point (1, 0.5) passes all four tests and (2.1, 0.5)
        /// fails the second.
        /// </summary>
        public bool object_insquare(Vector3 obj, Vector3 p1, Vector3 p2, Vector3 p3, Vector3 p4)
        {
            double fax = p1.X;
            double fay = p1.Y;
            double fbx, fby, fcx, fcy;
            double fdx = p4.X;
            double fdy = p4.Y;
            fbx = p2.X;
            fby = p2.Y;
            fcx = p3.X;
            fcy = p3.Y;
            double abX = fbx - fax;
            double abY = fby - fay;
            double adX = fdx - fax;
            double adY = fdy - fay;
            // The four tests in turn reject a point before p1 along ab, past p2 along ab, before
            // p1 along ad, and past p4 along ad.
            if ((obj.X - fax) * abX + (obj.Y - fay) * abY < 0.0)
            { return false; }
            else if ((obj.X - fbx) * abX + (obj.Y - fby) * abY > 0.0)
            { return false; }
            else if ((obj.X - fax) * adX + (obj.Y - fay) * adY < 0.0)
            { return false; }
            else if ((obj.X - fdx) * adX + (obj.Y - fdy) * adY > 0.0)
            { return false; }
            return true;
        }

        /// <summary>
        /// Compares the bearing to ball with Orientation2 in radians against threshold, wrapping
        /// only differences below -π.
        /// </summary>
        public bool isAlignedWithBall2(Vector3 ball, double threshold)
        {
            double locOrientX = Utility.getAngle2(localizer.Position, ball);
            double myOri = localizer.Orientation2;

            double offset = (locOrientX - myOri);

            if (offset < -Math.PI)
            {
                offset = 2 * Math.PI + offset;
            }

            if (Math.Abs(offset) <= threshold)
            {
                return true;
            }
            return false;
        }
        
        #region Kicks Safe Conditions
        /// <summary>
        /// Compares distances to (10.5, 0) from the agent and from two points 1.5 away: straight
        /// ahead and 60° counterclockwise. Between x -6 and 7 both must be nearer. Past 7 both
        /// points must stay short of x 10.5 and one must be nearer. Below -6 both points need only
        /// be more than 2 off centre in y. For agent (0, 0) facing 0, the distances are 9 and about
        /// 9.84 against 10.5, so the result is true.
        /// </summary>
        public bool isForward_RightFootKick_Safe()
        {
            //Distance between the ball and the goal should decrease after the forward right kick, otherwise don't perform the action.
            double xsrc, ysrc;
            xsrc = localizer.Position.X;
            ysrc = localizer.Position.Y;
            double girdx, girdy, righFootx, rightFooty;
            girdx = xsrc + 1.5 * Math.Cos(localizer.Orientation2);
            girdy = ysrc + 1.5 * Math.Sin(localizer.Orientation2);
            righFootx = xsrc + 1.5 * Math.Cos(localizer.Orientation2 + Math.PI / 3);
            rightFooty = ysrc + 1.5 * Math.Sin(localizer.Orientation2 + Math.PI / 3);
            double d1, d2, d3, xrg, yrg;
            xrg = 10.5; yrg = 0; // (right goal).
            d1 = Utility.getEuclideanDistance(localizer.Position, new Vector3(xrg, yrg, 0));
            d2 = Utility.getEuclideanDistance(new Vector3(girdx, girdy, 0), new Vector3(xrg, yrg, 0));
            d3 = Utility.getEuclideanDistance(new Vector3(righFootx, rightFooty, 0), new Vector3(xrg, yrg, 0));
            // An agent exactly at x -6 or 7 falls in the middle band.
            if (localizer.Position.X >= -6 && localizer.Position.X <= 7)
            {
                if (d2 < d1 && d3 < d1)
                {
                    return true;
                }
            }
            else if (localizer.Position.X > 7)
            {
                if (girdx < 10.5 && righFootx < 10.5) //right axis doesn't cross the opponent farther goal post.
                {                     
                    if (d2 < d1 || d3 < d1)
                    {
                        return true;
                    }
                }
            }
            else if(localizer.Position.X < -6 && Math.Abs(girdy) > 2 && Math.Abs(rightFooty) > 2)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mirror of the right-foot test, with the second point 60° clockwise.
        /// </summary>
        public bool isForward_LeftFootKick_Safe()
        {
             //Distance between the ball and the goal should decrease after the forward left kick, otherwise don't perform the action.
             double xsrc, ysrc;
             xsrc = localizer.Position.X;
             ysrc = localizer.Position.Y;
             double girdx, girdy, leftFootx, leftFooty;
             girdx = xsrc + 1.5 * Math.Cos(localizer.Orientation2);
             girdy = ysrc + 1.5 * Math.Sin(localizer.Orientation2);
             leftFootx = xsrc + 1.5 * Math.Cos(localizer.Orientation2 - Math.PI / 3);
             leftFooty = ysrc + 1.5 * Math.Sin(localizer.Orientation2 - Math.PI / 3);
             double d1, d2, d3, xrg, yrg;
             xrg = 10.5; yrg = 0; // (right goal).
             d1 = Utility.getEuclideanDistance(localizer.Position, new Vector3(xrg, yrg, 0));
             d2 = Utility.getEuclideanDistance(new Vector3(girdx, girdy, 0), new Vector3(xrg, yrg, 0));
             d3 = Utility.getEuclideanDistance(new Vector3(leftFootx, leftFooty, 0), new Vector3(xrg, yrg, 0));
             if (localizer.Position.X >= -6 && localizer.Position.X <= 7)
             {
                 if (d2 < d1 && d3 < d1)
                 {
                     return true;
                 }
             }
             else if (localizer.Position.X > 7)
             {
                 if (girdx < 10.5 && leftFootx < 10.5) //left axis doesn't cross the opponent farther goal post.
                 {
                     if (d2 < d1 || d3 < d1)
                     {
                         return true;
                     }
                 }
             }
             else if (localizer.Position.X < -6 && Math.Abs(girdy) > 2 && Math.Abs(leftFooty) > 2)
             {
                 return true;
             }

             return false;
        }
        
        /// <summary>
        /// Uses a single point 3.5 ahead. Up to x 4 it must be nearer (10.5, 0) than the agent;
        /// beyond 4 its |y| must be under 2. An agent at (6, 1.5) facing 0.2 reaches y ≈ 2.20 and
        /// fails.
        /// </summary>
        public bool isForward_RightDeltaKick_Safe()
        {
            double xsrc, ysrc;
            xsrc = localizer.Position.X;
            ysrc = localizer.Position.Y;
            double girdx, girdy;
            girdx = xsrc + 3.5 * Math.Cos(localizer.Orientation2);
            girdy = ysrc + 3.5 * Math.Sin(localizer.Orientation2);
            double d1, d2, xrg, yrg;
            xrg = 10.5; yrg = 0; // (right goal).
            d1 = Utility.getEuclideanDistance(localizer.Position, new Vector3(xrg, yrg, 0));
            d2 = Utility.getEuclideanDistance(new Vector3(girdx, girdy, 0), new Vector3(xrg, yrg, 0));


            if (localizer.Position.X <= 4)
            {
                if (d2 < d1)
                {
                    return true;
                }
            }
            else if (localizer.Position.X > 4)
            {
                if (girdy < 2 && girdy > -2)
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Same test as the right delta kick.
        /// </summary>
        public bool isForward_LeftDeltaKick_Safe()
        {
            double xsrc, ysrc;
            xsrc = localizer.Position.X;
            ysrc = localizer.Position.Y;
            double girdx, girdy;
            girdx = xsrc + 3.5 * Math.Cos(localizer.Orientation2);
            girdy = ysrc + 3.5 * Math.Sin(localizer.Orientation2);
            double d1, d2, xrg, yrg;
            xrg = 10.5; yrg = 0; // (right goal).
            d1 = Utility.getEuclideanDistance(localizer.Position, new Vector3(xrg, yrg, 0));
            d2 = Utility.getEuclideanDistance(new Vector3(girdx, girdy, 0), new Vector3(xrg, yrg, 0));
            if (localizer.Position.X <= 4)
            {
                if (d2 < d1)
                {
                    return true;
                }
            }
            else if (localizer.Position.X > 4)
            {
                if (girdy < 2 && girdy > -2)
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// True when a point 1 to the right (heading -90°) is nearer (10.5, 0) than the agent. For
        /// agent (0, 2) facing 0, the distances are 10.548 against 10.689, so the result is true.
        /// </summary>
        public bool isSide_RightFootKick_Safe()
        {
            double xsrc, ysrc;
            xsrc = localizer.Position.X;
            ysrc = localizer.Position.Y;
            double girdx, girdy;
            girdx = xsrc + 1 * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            girdy = ysrc + 1 * Math.Sin(localizer.Orientation2 - Math.PI / 2);
            double d1, d2, xrg, yrg;
            xrg = 10.5; yrg = 0; // (right goal).
            d1 = Utility.getEuclideanDistance(localizer.Position, new Vector3(xrg, yrg, 0));
            d2 = Utility.getEuclideanDistance(new Vector3(girdx, girdy, 0), new Vector3(xrg, yrg, 0));

            if (d2 < d1)
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Same comparison with the point 1 to the left.
        /// </summary>
        public bool isSide_LeftFootKick_Safe()
        {
            double xsrc, ysrc;
            xsrc = localizer.Position.X;
            ysrc = localizer.Position.Y;
            double girdx, girdy;
            girdx = xsrc + 1 * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            girdy = ysrc + 1 * Math.Sin(localizer.Orientation2 + Math.PI / 2);
            double d1, d2, xrg, yrg;
            xrg = 10.5; yrg = 0; // (right goal).
            d1 = Utility.getEuclideanDistance(localizer.Position, new Vector3(xrg, yrg, 0));
            d2 = Utility.getEuclideanDistance(new Vector3(girdx, girdy, 0), new Vector3(xrg, yrg, 0));


            if (d2 < d1)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region insquareKick

        /// <summary>
        /// Ball inside a box with corners at the agent, 0.15 to its right and 0.26 ahead, tested by
        /// the same projections as object_insquare using a, b and d. For agent (0, 0) facing 0, b =
        /// (0, -0.15) and d = (0.26, 0), and a ball at (0.1, -0.05) passes all four tests.
        /// </summary>
        public bool inSquare_Forward_RightFootKick(Vector3 ball)
        {
            double xsrc, ysrc;
            xsrc = localizer.Position.X;
            ysrc = localizer.Position.Y;
            double angle = localizer.Orientation2;
            double ax, ay, bx, by, cx, cy, dx, dy;
            ax = xsrc;
            ay = ysrc;
            bx = xsrc + 0.15 * Math.Cos(angle - Math.PI / 2);
            by = ysrc + 0.15 * Math.Sin(angle - Math.PI / 2);
            cx = bx + 0.26 * Math.Cos(angle);
            cy = by + 0.26 * Math.Cos(angle);
            dx = ax + 0.26 * Math.Cos(angle);
            dy = ay + 0.26 * Math.Sin(angle);

            // ab and ad are the two edges from the agent; the ball must project inside both.
            Vector3 ab = new Vector3(bx - ax, by - ay, 0);
            Vector3 ad = new Vector3(dx - ax, dy - ay, 0);

            if ((ball.X - ax) * ab.X + (ball.Y - ay) * ab.Y < 0)
            {
                return false;
            }
            else if ((ball.X - bx) * ab.X + (ball.Y - by) * ab.Y > 0)
            {
                return false;
            }
            else if ((ball.X - ax) * ad.X + (ball.Y - ay) * ad.Y < 0)
            {
                return false;
            }
            else if ((ball.X - dx) * ad.X + (ball.Y - dy) * ad.Y > 0)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Same box 0.15 to the left and 0.26 ahead.
        /// </summary>
        public bool inSquare_Forward_LeftFootKick(Vector3 ball)
        {
            double xsrc, ysrc;
            xsrc = localizer.Position.X;
            ysrc = localizer.Position.Y;
            double angle = localizer.Orientation2;
            double ax, ay, bx, by, cx, cy, dx, dy;
            ax = xsrc;
            ay = ysrc;
            bx = xsrc + 0.15 * Math.Cos(angle + Math.PI / 2);
            by = ysrc + 0.15 * Math.Sin(angle + Math.PI / 2);
            cx = bx + 0.26 * Math.Cos(angle);
            cy = by + 0.26 * Math.Cos(angle);
            dx = ax + 0.26 * Math.Cos(angle);
            dy = ay + 0.26 * Math.Sin(angle);

            Vector3 ab = new Vector3(bx - ax, by - ay, 0);
            Vector3 ad = new Vector3(dx - ax, dy - ay, 0);

            if ((ball.X - ax) * ab.X + (ball.Y - ay) * ab.Y < 0)
            {
                return false;
            }
            else if ((ball.X - bx) * ab.X + (ball.Y - by) * ab.Y > 0)
            {
                return false;
            }
            else if ((ball.X - ax) * ad.X + (ball.Y - ay) * ad.Y < 0)
            {
                return false;
            }
            else if ((ball.X - dx) * ad.X + (ball.Y - dy) * ad.Y > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Smaller box: 0.06 to the right and 0.18 ahead.
        /// </summary>
        public bool inSquare_Forward_RightDeltaKick(Vector3 ball)
        {
            double xsrc, ysrc;
            xsrc = localizer.Position.X;
            ysrc = localizer.Position.Y;
            double angle = localizer.Orientation2;
            double ax, ay, bx, by, cx, cy, dx, dy;
            ax = xsrc;
            ay = ysrc;
            bx = xsrc + 0.06 * Math.Cos(angle - Math.PI / 2);
            by = ysrc + 0.06 * Math.Sin(angle - Math.PI / 2);
            cx = bx + 0.18 * Math.Cos(angle);
            cy = by + 0.18 * Math.Sin(angle);
            dx = ax + 0.18 * Math.Cos(angle);
            dy = ay + 0.18 * Math.Sin(angle);

            Vector3 ab = new Vector3(bx - ax, by - ay, 0);
            Vector3 ad = new Vector3(dx - ax, dy - ay, 0);

            if ((ball.X - ax) * ab.X + (ball.Y - ay) * ab.Y < 0)
            {
                return false;
            }
            else if ((ball.X - bx) * ab.X + (ball.Y - by) * ab.Y > 0)
            {
                return false;
            }
            else if ((ball.X - ax) * ad.X + (ball.Y - ay) * ad.Y < 0)
            {
                return false;
            }
            else if ((ball.X - dx) * ad.X + (ball.Y - dy) * ad.Y > 0)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Box 0.06 to the left and 0.18 ahead.
        /// </summary>
        public bool inSquare_Forward_LeftDeltaKick(Vector3 ball)
        {
            double xsrc, ysrc;
            xsrc = localizer.Position.X;
            ysrc = localizer.Position.Y;
            double angle = localizer.Orientation2;
            double ax, ay, bx, by, cx, cy, dx, dy;
            ax = xsrc;
            ay = ysrc;
            bx = xsrc + 0.06 * Math.Cos(angle + Math.PI / 2);
            by = ysrc + 0.06 * Math.Sin(angle + Math.PI / 2);
            cx = bx + 0.18 * Math.Cos(angle);
            cy = by + 0.18 * Math.Sin(angle);
            dx = ax + 0.18 * Math.Cos(angle);
            dy = ay + 0.18 * Math.Sin(angle);

            Vector3 ab = new Vector3(bx - ax, by - ay, 0);
            Vector3 ad = new Vector3(dx - ax, dy - ay, 0);

            if ((ball.X - ax) * ab.X + (ball.Y - ay) * ab.Y < 0)
            {
                return false;
            }
            else if ((ball.X - bx) * ab.X + (ball.Y - by) * ab.Y > 0)
            {
                return false;
            }
            else if ((ball.X - ax) * ad.X + (ball.Y - ay) * ad.Y < 0)
            {
                return false;
            }
            else if ((ball.X - dx) * ad.X + (ball.Y - dy) * ad.Y > 0)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Wider, shallower box: 0.16 to the right and 0.1 ahead.
        /// </summary>
        public bool inSquare_Side_RightFootKick(Vector3 ball)
        {
            double xsrc, ysrc;
            xsrc = localizer.Position.X;
            ysrc = localizer.Position.Y;
            double angle = localizer.Orientation2;
            double ax, ay, bx, by, cx, cy, dx, dy;
            ax = xsrc;
            ay = ysrc;
            bx = xsrc + 0.16 * Math.Cos(angle - Math.PI / 2);
            by = ysrc + 0.16 * Math.Sin(angle - Math.PI / 2);
            cx = bx + 0.1 * Math.Cos(angle);
            cy = by + 0.1 * Math.Cos(angle);
            dx = ax + 0.1 * Math.Cos(angle);
            dy = ay + 0.1 * Math.Sin(angle);

            Vector3 ab = new Vector3(bx - ax, by - ay, 0);
            Vector3 ad = new Vector3(dx - ax, dy - ay, 0);

            if ((ball.X - ax) * ab.X + (ball.Y - ay) * ab.Y < 0)
            {
                return false;
            }
            else if ((ball.X - bx) * ab.X + (ball.Y - by) * ab.Y > 0)
            {
                return false;
            }
            else if ((ball.X - ax) * ad.X + (ball.Y - ay) * ad.Y < 0)
            {
                return false;
            }
            else if ((ball.X - dx) * ad.X + (ball.Y - dy) * ad.Y > 0)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Box 0.16 to the left and 0.1 ahead.
        /// </summary>
        public bool inSquare_Side_LeftFootKick(Vector3 ball)
        {
            double xsrc, ysrc;
            xsrc = localizer.Position.X;
            ysrc = localizer.Position.Y;
            double angle = localizer.Orientation2;
            double ax, ay, bx, by, cx, cy, dx, dy;
            ax = xsrc;
            ay = ysrc;
            bx = xsrc + 0.16 * Math.Cos(angle + Math.PI / 2);
            by = ysrc + 0.16 * Math.Sin(angle + Math.PI / 2);
            cx = bx + 0.1 * Math.Cos(angle);
            cy = by + 0.1 * Math.Cos(angle);
            dx = ax + 0.1 * Math.Cos(angle);
            dy = ay + 0.1 * Math.Sin(angle);

            Vector3 ab = new Vector3(bx - ax, by - ay, 0);
            Vector3 ad = new Vector3(dx - ax, dy - ay, 0);

            if ((ball.X - ax) * ab.X + (ball.Y - ay) * ab.Y < 0)
            {
                return false;
            }
            else if ((ball.X - bx) * ab.X + (ball.Y - by) * ab.Y > 0)
            {
                return false;
            }
            else if ((ball.X - ax) * ad.X + (ball.Y - ay) * ad.Y < 0)
            {
                return false;
            }
            else if ((ball.X - dx) * ad.X + (ball.Y - dy) * ad.Y > 0)
            {
                return false;
            }
            return true;
        }

        #endregion 

        /**
         * @brief Checks whether the ball lies within a circle just in front of the agent.
         * @return true if contained.
         */
        public bool inCircle(Vector3 ball, Vector3 agent, double theta)
        {
            // The circle's centre lies 0.40 along theta from agent (0.05 then 0.35), held in by
            // and cx, and its radius of 0.35 is compared strictly. For agent (0, 0) and theta 0, a
            // ball at (0.1, 0) is 0.30 away and inside; one at (0.02, 0) is 0.38 away and outside.
            double ax, ay, bx, by, cx, cy, rx, ry;
            ax = agent.X + 0.05 * Math.Cos(theta);
            ay = agent.Y + 0.05 * Math.Sin(theta);
            bx = 0.35;
            by = ax + bx * Math.Cos(theta);
            cx = ay + bx * Math.Sin(theta);
            rx = ball.X;
            ry = ball.Y;
            bool flag1, flag2;
            flag1 = flag2 = false;
            flag1 = (Math.Pow(by - rx, 2) + Math.Pow(cx - ry, 2)) < Math.Pow(bx, 2);
            return flag1;
        }

        /// <summary>
        /// Fixed box x in [14.4, 15], y in [-1.15, -0.9], edges included, built from edges along -x
        /// and -y.
        /// </summary>
        public bool insquare_GRB(Vector3 ball, Vector3 agent, double my_orientation)
        {
            double a = Utility.getEuclideanDistance(ball, agent);
            double ax = fieldXmax, ay = -0.9;
            double dx = fieldXmax, dy = -1.15;
            double bx, by;
            bx = fieldXmax - 0.6;
            by = -0.9;

            double ux, uy, vx, vy;
            ux = bx - ax;
            uy = by - ay;
            vx = dx - ax;
            vy = dy - ay;
            if ((ball.X - ax) * ux + (ball.Y - ay) * uy < 0.0)
            { return false; }
            else if ((ball.X - bx) * ux + (ball.Y - by) * uy > 0.0)
            { return false; }
            else if ((ball.X - ax) * vx + (ball.Y - ay) * vy < 0.0)
            { return false; }
            else if ((ball.X - dx) * vx + (ball.Y - dy) * vy > 0.0)
            { return false; }
            return true;

        }

        /// <summary>
        /// Fixed box x in [-15, -14.4], y in [-1.15, -0.9], edges included.
        /// </summary>
        public bool insquare_GLB(Vector3 ball, Vector3 agent, double my_orientation)
        {
            double a = Utility.getEuclideanDistance(ball, agent);
            double ax = fieldXmin, ay = -1.15;
            double dx = fieldXmin, dy = -0.9;
            double bx, by;
            bx = fieldXmin + 0.6;
            by = -1.15;

            double ux, uy, vx, vy;
            ux = bx - ax;
            uy = by - ay;
            vx = dx - ax;
            vy = dy - ay;
            if ((ball.X - ax) * ux + (ball.Y - ay) * uy < 0.0)
            { return false; }
            else if ((ball.X - bx) * ux + (ball.Y - by) * uy > 0.0)
            { return false; }
            else if ((ball.X - ax) * vx + (ball.Y - ay) * vy < 0.0)
            { return false; }
            else if ((ball.X - dx) * vx + (ball.Y - dy) * vy > 0.0)
            { return false; }
            return true;

        }

        /// <summary>
        /// Fixed box x in [14.4, 15], y in [0.9, 1.15], edges included.
        /// </summary>
        public bool insquare_GRT(Vector3 ball, Vector3 agent, double my_orientation)
        {
            double a = Utility.getEuclideanDistance(ball, agent);
            double ax = fieldXmax, ay = 1.15;
            double dx = fieldXmax, dy = 0.9;
            double bx, by;
            bx = fieldXmax - 0.6;
            by = 1.15;

            double ux, uy, vx, vy;
            ux = bx - ax;
            uy = by - ay;
            vx = dx - ax;
            vy = dy - ay;
            if ((ball.X - ax) * ux + (ball.Y - ay) * uy < 0.0)
            { return false; }
            else if ((ball.X - bx) * ux + (ball.Y - by) * uy > 0.0)
            { return false; }
            else if ((ball.X - ax) * vx + (ball.Y - ay) * vy < 0.0)
            { return false; }
            else if ((ball.X - dx) * vx + (ball.Y - dy) * vy > 0.0)
            { return false; }
            return true;

        }

        /// <summary>
        /// Fixed box x in [-15, -14.4], y in [0.9, 1.15], edges included.
        /// </summary>
        public bool insquare_GLT(Vector3 ball, Vector3 agent, double my_orientation)
        {
            double a = Utility.getEuclideanDistance(ball, agent);
            double ax = fieldXmin, ay = 0.9;
            double dx = fieldXmin, dy = 1.15;
            double bx, by;
            bx = fieldXmin + 0.6;
            by = 0.9;

            double ux, uy, vx, vy;
            ux = bx - ax;
            uy = by - ay;
            vx = dx - ax;
            vy = dy - ay;
            if ((ball.X - ax) * ux + (ball.Y - ay) * uy < 0.0)
            { return false; }
            else if ((ball.X - bx) * ux + (ball.Y - by) * uy > 0.0)
            { return false; }
            else if ((ball.X - ax) * vx + (ball.Y - ay) * vy < 0.0)
            { return false; }
            else if ((ball.X - dx) * vx + (ball.Y - dy) * vy > 0.0)
            { return false; }
            return true;
        }


        
        /// <summary>
        /// Returns the turn from orient toward p2 as an angle. Results at or above zero come from
        /// the wrap step. Negative results are replaced by 2π plus the difference, which keeps
        /// the result in [0, 2π). Callers such as isPointAligned treat values near 0 or
        /// near 2π as aligned.
        /// </summary>
        public double getRadianstoMove(Vector3 p1, Vector3 p2, double orient)
        {
            double theta1 = Utility.getAngle2(p1, p2);
            double my_orient = orient;
            double rad = theta1 - my_orient;
            
            // Bearing -3.0 with orient 0.5 gives -3.5, which wraps to 2.783. Bearing 0.2 with
            // orient 0.5 gives -0.3, which becomes 5.983 at the next step.
            if (rad  < - Math.PI)
                rad = 2 * Math.PI + rad;
            if (rad < 0) // negative
                rad = Math.PI + (Math.PI + rad);
            return rad;
        }

 
        /// <summary>
        /// Extends the facing direction to x = −10.5 and requires |y| &lt; 2 there, while facing
        /// toward −x.
        /// </summary>
        public bool isAlignedwithHomeGoal()
        {
            Vector3 head = localizer.Position;
            double aa = head.X + 15 * Math.Cos(localizer.Orientation2);
            double bb = head.Y + 15 * Math.Sin(localizer.Orientation2);
            // For agent (-5, 1) facing π - 0.1: slope ≈ -0.1003, intercept ≈ 0.4985 and line at x
            // = -10.5 ≈ 1.55. That is inside ±2 and the heading lies in (π/2, 3π/2), so the result
            // is true.
            double slope = (bb - head.Y) / (aa - head.X);
            double intercept = head.Y - slope * head.X;
            double regLine = slope * -10.5 + intercept;
            bool angleOK = false;
            if (regLine > -2 && regLine < 2)
            {
                angleOK = true;
            }
            bool recent = false;
            if (localizer.Orientation2 > Math.PI / 2 && localizer.Orientation2 < (3 * Math.PI / 2))
                recent = true;
            return angleOK && recent;
        }

        /// <summary>
        /// Generalised line test: the agent-to-ball line must cross targetPoint.X within
        /// targetPoint.Y ± range, and the heading must point into the +x half. The slope branches
        /// match AllPointsOnLine. For agent (2, 0), ball (3, 0.2), target (10.5, 0) and range 1, y
        /// = 1.7 lies outside the band, so the result is false.
        /// </summary>
        public bool AllPointsOnLine2(Vector3 ball, Polar? ballPolar, int counter, Vector3 targetPoint, double range)
        {
            bool isWayClear = false;
            bool pointsAtGoal = false;
            double X = localizer.Position.X;
            double Y = localizer.Position.Y;
            double ballX = ball.X;
            double ballY = ball.Y;
            double y_;
            if (Math.Abs(ballX - X) > 0.04)
            {
                double m = (ballY - Y) / (ballX - X);
                double cq = Y - (m * X);
                y_ = m * targetPoint.X + cq;
            }
            else if (Math.Abs(ballY - Y) < 0.25)
            {
                y_ = Math.Abs(targetPoint.X - X) * Math.Sin(localizer.Orientation2);
            }
            else//For shots on equator
            {
                y_ = 10;
            }
            if (y_ < (targetPoint.Y + range) && y_ > (targetPoint.Y - range))
                isWayClear = true;
            if (localizer.Orientation2 < Math.PI / 2 || localizer.Orientation2 > 3 * Math.PI / 2)
                pointsAtGoal = true;
            if (!isWayClear) return false;
            if (!pointsAtGoal) return false;

            return true;
        }

        /// <summary>
        /// Box behind the agent, 0.3 to each side and 1.5 back, tested against teammates 1 to 4
        /// other than this player, whatever their lastSeen.
        /// </summary>
        public bool PlayerInWayToBackWalk()
        {
            bool obstacle = false;
            double a1, b1, cc, d, cc2, d2, aa, bb;
            double X = localizer.Position.X;
            double Y = localizer.Position.Y;
            Vector3 ball = player.ballpos.Value;
            double threshold = 0.3;
            a1 = X + threshold * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            b1 = Y + threshold * Math.Sin(localizer.Orientation2 - Math.PI / 2);
            aa = X + threshold * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            bb = Y + threshold * Math.Sin(localizer.Orientation2 + Math.PI / 2);


            cc = a1 + 1.5 * Math.Cos(localizer.Orientation2 + Math.PI);
            d = b1 + 1.5 * Math.Sin(localizer.Orientation2 + Math.PI);

            cc2 = aa + 1.5 * Math.Cos(localizer.Orientation2 + Math.PI);
            d2 = bb + 1.5 * Math.Sin(localizer.Orientation2 + Math.PI);
            for (int k = 0; k <= 3; k++)
            {
                if (player.playerNo != (k + 1))
                {
                    PlayerSeen o = player.teammates[k + 1];

                    if (object_insquare(o.pos, new Vector3(a1, b1, 0), new Vector3(cc, d, 0), new Vector3(cc2, d2, 0), new Vector3(aa, bb, 0)))
                    {
                        obstacle = true;
                    }
                }
            }
            if (obstacle)
                return true;
            return false;
        }
        /// <summary>
        /// Ball inside a box 0.18 to each side of the agent and 2 behind it.
        /// </summary>
        public bool IsinWayToBackwalk()
        {
            double ballDistance = Utility.getEuclideanDistance(player.ballpos.Value, localizer.Position);
            double a1, b1, cc, d, cc2, d2, aa, bb;
            double X = localizer.Position.X;
            double Y = localizer.Position.Y;
            Vector3 ball = player.ballpos.Value;
            double threshold = 0.18;
            a1 = X + threshold * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            b1 = Y + threshold * Math.Sin(localizer.Orientation2 - Math.PI / 2);
            aa = X + threshold * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            bb = Y + threshold * Math.Sin(localizer.Orientation2 + Math.PI / 2);


            cc = a1 + 2 * Math.Cos(localizer.Orientation2 + Math.PI);
            d = b1 + 2 * Math.Sin(localizer.Orientation2 + Math.PI);

            cc2 = aa + 2 * Math.Cos(localizer.Orientation2 + Math.PI);
            d2 = bb + 2 * Math.Sin(localizer.Orientation2 + Math.PI);
            if (object_insquare(player.ballpos.Value, new Vector3(a1, b1, 0), new Vector3(cc, d, 0), new Vector3(cc2, d2, 0), new Vector3(aa, bb, 0)))
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// Counts teammates other than this player inside x -15..-13, y -3.2..3.2, and reports true
        /// at three or more.
        /// </summary>
        public bool DOccupied()
        {
            int countTMInD = 0;

            Vector3 p1 = new Vector3(-15, -3.2, 0);
            Vector3 p2 = new Vector3(-13, -3.2, 0);
            Vector3 p3 = new Vector3(-13, 3.2, 0);
            Vector3 p4 = new Vector3(-15, 3.2, 0);

            for (int i = 1; i <= noofPlayers; i++)
            {
                PlayerSeen temp = player.teammates[i];
                if (i != player.playerNo && object_insquare(temp.pos, p1, p2, p3, p4))
                {
                    countTMInD++;
                }
            }
            if (countTMInD >= 3)
            { return true; }
            return false;
        }
        /// <summary>
        /// Point in x -15..-12.4, y -3.8..3.8, edges included: (-13, 2) is inside, (-12, 0) is not.
        /// </summary>
        public bool isPointInD(Vector3 point)
        {
            Vector3 A, B, C, D;
            A = new Vector3(-15, -3.8, 0);
            B = new Vector3(-12.4, -3.8, 0);
            C = new Vector3(-12.4, 3.8, 0);
            D = new Vector3(-15, 3.8, 0);

            if (object_insquare(
                point,
                A,
                B,
                C,
                D))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the lowest teammate index within radius of the agent, inclusive, skipping this
        /// player's own number and ignoring lastSeen; 0 means none.
        /// </summary>
        public int PlayerinMyRadius(double radius)
        {
            for (int i = 1; i <= noofPlayers; i++)
            {
                if (i != player.playerNo)
                {
                    PlayerSeen t = player.teammates[i];
                    if (Utility.getEuclideanDistance(localizer.Position, t.pos) <= radius)
                        return i;

                }
            }
            return 0;
        }
        #region FindbestwalktoP1awayfromP2based on distance

        /// <summary>
        /// Four candidate spots 2 away: 1 behind, 2 left, 3 right, 4 ahead, held in the pairs (x1,
        /// y1), (x2, y2), (add45, addactual) and (aminus45, aminus90). Of the two nearest p1, the
        /// one farther from p2 wins, the second on a tie. For agent (0, 0) facing 0, p1 (2, 2) and
        /// p2 (0, 3), candidates 2 and 4 are nearest at 2; they lie 1 and about 3.61 from p2, so 4
        /// is returned.
        /// </summary>
        public int BestWalktoP1AwayFromP2(Vector3 p1, Vector3 p2)
        {
            double[,] arr = new double[4, 2] { { 1, 0 }, { 2, 0 }, { 3, 0 }, { 4, 0 } };
            double temp1 = 0, temp2 = 0;

            double x1 = player.localizer.Position.X - 2 * Math.Cos(player.localizer.Orientation2);
            double y1 = player.localizer.Position.Y - 2 * Math.Sin(player.localizer.Orientation2);
            double x2 = player.localizer.Position.X + 2 * Math.Cos(player.localizer.Orientation2 + Math.PI / 2);
            double y2 = player.localizer.Position.Y + 2 * Math.Sin(player.localizer.Orientation2 + Math.PI / 2);
            double add45 = player.localizer.Position.X + 2 * Math.Cos(player.localizer.Orientation2 - Math.PI / 2);
            double addactual = player.localizer.Position.Y + 2 * Math.Sin(player.localizer.Orientation2 - Math.PI / 2);
            double aminus45 = player.localizer.Position.X + 2 * Math.Cos(player.localizer.Orientation2);
            double aminus90 = player.localizer.Position.Y + 2 * Math.Sin(player.localizer.Orientation2);

            arr[0, 1] = Utility.getEuclideanDistance(new Vector3(x1, y1, 0), p1);
            arr[1, 1] = Utility.getEuclideanDistance(new Vector3(x2, y2, 0), p1);
            arr[2, 1] = Utility.getEuclideanDistance(new Vector3(add45, addactual, 0), p1);
            arr[3, 1] = Utility.getEuclideanDistance(new Vector3(aminus45, aminus90, 0), p1);

            // Strict < swaps, so equal distances keep their earlier order.
            for (int i = 0; i < 3; i++)
            {
                for (int j = i + 1; j < 4; j++)
                {
                    if (arr[j, 1] < arr[i, 1])
                    {
                        // arr swap
                        temp1 = arr[j, 0];
                        temp2 = arr[j, 1];
                        arr[j, 0] = arr[i, 0];
                        arr[j, 1] = arr[i, 1];
                        arr[i, 0] = temp1;
                        arr[i, 1] = temp2;
                    }
                }
            }

            double d = 0;
            double e = 0;
            switch ((int)arr[0, 0])
            {
                case 1:
                    d = Utility.getEuclideanDistance(new Vector3(x1, y1, 0), p2);
                    break;
                case 2:
                    d = Utility.getEuclideanDistance(new Vector3(x2, y2, 0), p2);
                    break;
                case 3:
                    d = Utility.getEuclideanDistance(new Vector3(add45, addactual, 0), p2);
                    break;
                case 4:
                    d = Utility.getEuclideanDistance(new Vector3(aminus45, aminus90, 0), p2);
                    break;
            }
            switch ((int)arr[1, 0])
            {
                case 1:
                    e = Utility.getEuclideanDistance(new Vector3(x1, y1, 0), p2);
                    break;
                case 2:
                    e = Utility.getEuclideanDistance(new Vector3(x2, y2, 0), p2);
                    break;
                case 3:
                    e = Utility.getEuclideanDistance(new Vector3(add45, addactual, 0), p2);
                    break;
                case 4:
                    e = Utility.getEuclideanDistance(new Vector3(aminus45, aminus90, 0), p2);
                    break;
            }
            // d belongs to the nearest candidate and e to the second; on equal values the second
            // is returned.
            if (d > e)
            {
                return (int)arr[0, 0];
            }
            else return (int)arr[1, 0];
        }
        /// <summary>
        /// Scores the same four spots by distance to attacker plus distance to ball and returns the
        /// code with a strictly largest score; without a strict maximum, 4 comes back. For agent
        /// (0, 0) facing 0, attacker (1, 0) and ball (3, 0), the scores are 8, about 5.84, 5.84 and
        /// 2, so the result is 1.
        /// </summary>
        public int BestWalkToAvoidAttPath(Vector3 attacker, Vector3 ball)
        {
            double x1 = player.localizer.Position.X - 2 * Math.Cos(player.localizer.Orientation2);
            double y1 = player.localizer.Position.Y - 2 * Math.Sin(player.localizer.Orientation2);
            double x2 = player.localizer.Position.X + 2 * Math.Cos(player.localizer.Orientation2 + Math.PI / 2);
            double y2 = player.localizer.Position.Y + 2 * Math.Sin(player.localizer.Orientation2 + Math.PI / 2);
            double add45 = player.localizer.Position.X + 2 * Math.Cos(player.localizer.Orientation2 - Math.PI / 2);
            double addactual = player.localizer.Position.Y + 2 * Math.Sin(player.localizer.Orientation2 - Math.PI / 2);
            double aminus45 = player.localizer.Position.X + 2 * Math.Cos(player.localizer.Orientation2);
            double aminus90 = player.localizer.Position.Y + 2 * Math.Sin(player.localizer.Orientation2);


            double s1, s2, s3, s4;

          
            s1 = Utility.getEuclideanDistance(new Vector3(x1, y1, 0), attacker) + Utility.getEuclideanDistance(new Vector3(x1, y1, 0), ball);
            s2 = Utility.getEuclideanDistance(new Vector3(x2, y2, 0), attacker) + Utility.getEuclideanDistance(new Vector3(x2, y2, 0), ball);
            s3 = Utility.getEuclideanDistance(new Vector3(add45, addactual, 0), attacker) + Utility.getEuclideanDistance(new Vector3(add45, addactual, 0), ball);
            s4 = Utility.getEuclideanDistance(new Vector3(aminus45, aminus90, 0), attacker) + Utility.getEuclideanDistance(new Vector3(aminus45, aminus90, 0), ball);

            if (s1 > s2 && s1 > s3 && s1 > s4)
            {
                return 1;
            }
            if (s2 > s1 && s2 > s3 && s2 > s4)
            {
                return 2;
            }
            if (s3 > s1 && s3 > s2 && s3 > s4)
            {
                return 3;
            }
            return 4;
        }

        #endregion 

        /// <summary>
        /// Looks 2 units along the current walking direction: back, left, right, or ahead for any
        /// other action. It then asks colliding3 whether a teammate stands in that path.
        /// </summary>
        public bool collidingWithTeammate()
        {
            double x, y;
            if (player.currentAction == PlayerAction.BackWalk)
            {
                x = player.localizer.Position.X - 2 * Math.Cos(player.localizer.Orientation2);
                y = player.localizer.Position.Y - 2 * Math.Sin(player.localizer.Orientation2);
            }
            else if (player.currentAction == PlayerAction.SideWalkLeft)
            {
                x = player.localizer.Position.X + 2 * Math.Cos(player.localizer.Orientation2 + Math.PI / 2);
                y = player.localizer.Position.Y + 2 * Math.Sin(player.localizer.Orientation2 + Math.PI / 2);
            }
            else if (player.currentAction == PlayerAction.SideWalkRight)
            {
                x = player.localizer.Position.X + 2 * Math.Cos(player.localizer.Orientation2 - Math.PI / 2);
                y = player.localizer.Position.Y + 2 * Math.Sin(player.localizer.Orientation2 - Math.PI / 2);
            }
            else
            {
                x = player.localizer.Position.X + 2 * Math.Cos(player.localizer.Orientation2);
                y = player.localizer.Position.Y + 2 * Math.Sin(player.localizer.Orientation2);
            }

            bool collise_result = this.colliding3(player.localizer.Position, new Vector3(x, y, 0));
            return (collise_result);

        }

        /// <summary>
        /// Same projection with 2.5 units, checking whether the point lands in the x -15..-12.4, y
        /// -3.8..3.8 box also used by isPointInD.
        /// </summary>
        public bool enteringinD()
        {
            double x, y, th1;
            th1 = 2.5;
            if (player.currentAction == PlayerAction.BackWalk)
            {
                x = player.localizer.Position.X - th1 * Math.Cos(player.localizer.Orientation2);
                y = player.localizer.Position.Y - th1 * Math.Sin(player.localizer.Orientation2);
            }
            else if (player.currentAction == PlayerAction.SideWalkLeft)
            {
                x = player.localizer.Position.X + th1 * Math.Cos(player.localizer.Orientation2 + Math.PI / 2);
                y = player.localizer.Position.Y + th1 * Math.Sin(player.localizer.Orientation2 + Math.PI / 2);
            }
            else if (player.currentAction == PlayerAction.SideWalkRight)
            {
                x = player.localizer.Position.X + th1 * Math.Cos(player.localizer.Orientation2 - Math.PI / 2);
                y = player.localizer.Position.Y + th1 * Math.Sin(player.localizer.Orientation2 - Math.PI / 2);
            }
            else
            {
                x = player.localizer.Position.X + th1 * Math.Cos(player.localizer.Orientation2);
                y = player.localizer.Position.Y + th1 * Math.Sin(player.localizer.Orientation2);
            }
            Vector3 A = new Vector3(-15, -3.8, 0);
            Vector3 B = new Vector3(-12.4, -3.8, 0);
            Vector3 C = new Vector3(-12.4, 3.8, 0);
            Vector3 D = new Vector3(-15, 3.8, 0);

            bool flag = object_insquare(new Vector3(x, y, 0), A, B, C, D);
            if (object_insquare(new Vector3(x, y, 0), A, B, C, D))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Corridor 0.3 to each side and 1.5 long, starting at localizer.Position; p1 and p2 only
        /// set its direction. Teammates 1 to 9 other than this player are tested, whatever their
        /// lastSeen.
        /// </summary>
        public bool colliding3(Vector3 p1, Vector3 p2)
        {
            double angle = Utility.getAngle2(p1, p2);
            if (angle < 0)
                angle += 2 * Math.PI;
            double a1, b1, c1, d1, e1, f1;
            a1 = localizer.Position.X + 0.3 * Math.Cos(angle + Math.PI / 2);
            b1 = localizer.Position.Y + 0.3 * Math.Sin(angle + Math.PI / 2);
            c1 = a1 + 1.5 * Math.Cos(angle);
            d1 = b1 + 1.5 * Math.Sin(angle);
            e1 = localizer.Position.X + 0.3 * Math.Cos(angle - Math.PI / 2);
            f1 = localizer.Position.Y + 0.3 * Math.Sin(angle - Math.PI / 2);
            double p = e1 + 1.5 * Math.Cos(angle);
            double q = f1 + 1.5 * Math.Sin(angle);
            bool flag = false;

            for (int i = 1; i <= 9; i++)
            {
                PlayerSeen temp = player.teammates[i];
                if (i != player.playerNo)
                {
                    flag = object_insquare(temp.pos, new Vector3(a1, b1, 0), new Vector3(c1, d1, 0), new Vector3(p, q, 0), new Vector3(e1, f1, 0));
                    if (flag)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Line-based check on the segment p1→p2. A player collides when within 2 of p1, within 1
        /// in y of the line at its own x, and strictly between p1 and p2 in both x and y. Teammates
        /// are matched by playerNo; opponents must have lastSeen other than -1. For p1 (0, 0), p2
        /// (3, 1.5) and a teammate at (1, 0.8), the line y is 0.5, the gap 0.3 and the distance
        /// 1.28, so the result is true.
        /// </summary>
        public bool colliding(Vector3 p1, Vector3 p2, bool draw)
        {
            // A segment with equal y at both ends returns false before any slope is formed.
            if (p2.Y - p1.Y == 0)
                return false;
            double slope = (p2.Y - p1.Y) / (p2.X - p1.X);
            double cConstant = p1.Y - slope * p1.X;
            double liney, tliney;
            liney = tliney = -1;
            int res = 0;
            for (int i = 1; i < player.teammates.Count; i++)
                if (player.playerNo != player.teammates[i].playerNo)
                {
                    liney = slope * player.teammates[i].pos.X + cConstant;
                    tliney = player.teammates[i].pos.Y;
                    if (Utility.getEuclideanDistance(p1, player.teammates[i].pos) < 2
                        && Math.Abs(liney - tliney) < 1
                        && ((player.teammates[i].pos.X < p1.X && player.teammates[i].pos.X > p2.X)
                        || (player.teammates[i].pos.X > p1.X && player.teammates[i].pos.X < p2.X))
                        && ((player.teammates[i].pos.Y < p1.Y && player.teammates[i].pos.Y > p2.Y)
                        || (player.teammates[i].pos.Y > p1.Y && player.teammates[i].pos.Y < p2.Y)))
                    {
                        res++;
                    }
                }
            // Any teammate hit returns true before opponents are examined.
            if (res > 0)
                return true;
            for (int i = 1; i < player.opponents.Count; i++)
            {
                if (player.opponents[i].lastSeen != -1)
                {
                    liney = slope * player.opponents[i].pos.X + cConstant;
                    tliney = player.opponents[i].pos.Y;
                    if (Utility.getEuclideanDistance(p1, this.player.opponents[i].pos) < 2
                        && Math.Abs(liney - tliney) < 1
                        && ((this.player.opponents[i].pos.X < p1.X & this.player.opponents[i].pos.X > p2.X)
                        || (this.player.opponents[i].pos.X > p1.X & this.player.opponents[i].pos.X < p2.X))
                        && ((this.player.opponents[i].pos.Y < p1.Y & this.player.opponents[i].pos.Y > p2.Y)
                        || (this.player.opponents[i].pos.Y > p1.Y & this.player.opponents[i].pos.Y < p2.Y)))
                    {
                        // When draw is set and drawing is on, each colliding opponent's dot,
                        // indexed like the opponent table, is moved to it and coloured yellow.
                        if (draw)
                        {
                            if (player.robovizON)
                            {
                                player.collisionDot[i].CenterX = this.player.opponents[i].pos.X;
                                player.collisionDot[i].CenterY = this.player.opponents[i].pos.Y;
                                player.collisionDot[i].IsVisible = true;
                                player.collisionDot[i].Color = Color.Yellow;
                            }
                        }
                        res++;
                    }
                }
            }
            if (res > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Opponent check along the agent-to-ball segment.
        /// </summary>
        public bool collidingWithOpponent()
        {
            bool res = this.colliding2(player.localizer.Position, player.ballpos.Value, true);
            return res;
        }

        /// <summary>
        /// Opponent-only form of colliding that also returns false when the x values differ by less
        /// than 0.05.
        /// </summary>
        public bool colliding2(Vector3 p1, Vector3 p2, bool draw)
        {
            if (p2.Y - p1.Y == 0)
                return false;
            if (Math.Abs(p1.X - p2.X) < 0.05)
                return false;
            double slope = (p2.Y - p1.Y) / (p2.X - p1.X);
            double cConstant = p1.Y - slope * p1.X;
            double liney, tliney;
            liney = tliney = -1;
            int res = 0;
            for (int i = 1; i < player.opponents.Count; i++)
            {
                if (player.opponents[i].lastSeen != -1)
                {
                    liney = slope * player.opponents[i].pos.X + cConstant;
                    tliney = player.opponents[i].pos.Y;
                    if (Utility.getEuclideanDistance(p1, player.opponents[i].pos) < 2
                        && Math.Abs(liney - tliney) < 1
                        && ((player.opponents[i].pos.X < p1.X && player.opponents[i].pos.X > p2.X)
                        || (player.opponents[i].pos.X > p1.X && player.opponents[i].pos.X < p2.X))
                        && ((player.opponents[i].pos.Y < p1.Y && player.opponents[i].pos.Y > p2.Y)
                        || (player.opponents[i].pos.Y > p1.Y && player.opponents[i].pos.Y < p2.Y)))
                    {
                        res++;
                    }
                }
            }
            if (res > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Ball inside a box behind the agent, 0.3 to each side and 1 deep.
        /// </summary>
        public bool IsBallonBackAttacker()
        {
            double a3, b3, cc, d, aa, bb;
            double X = localizer.Position.X;
            double Y = localizer.Position.Y;
            double threshold = 0.3;
            a3 = X + threshold * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            b3 = Y + threshold * Math.Sin(localizer.Orientation2 + Math.PI / 2);
            cc = a3 - 1 * Math.Cos(localizer.Orientation2);
            d = b3 - 1 * Math.Sin(localizer.Orientation2);
            double a25 = X + threshold * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            double b25 = Y + threshold * Math.Sin(localizer.Orientation2 - Math.PI / 2);
            aa = a25 - 1 * Math.Cos(localizer.Orientation2);
            bb = b25 - 1 * Math.Sin(localizer.Orientation2);

            if (object_insquare(player.ballpos.Value, new Vector3(a3, b3, 0), new Vector3(cc, d, 0), new Vector3(aa, bb, 0), new Vector3(a25, b25, 0)))
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Inverse box test: a square from playerPos reaching 15 to each side and 30 ahead, and a
        /// ball outside it gives true. A player at (0, 0) facing 0 makes the square x 0..30, y
        /// -15..15, so a ball at (-0.1, 0) gives true.
        /// </summary>
        public bool IsBallonBack(Vector3 playerPos, double playerOrient)
        {
            double balldistance = Utility.getEuclideanDistance(player.ballpos.Value, playerPos);
            double ball_threshold = 15;
            double a1, b1, cc, d, cc2, d2, aa, bb;
            double X = playerPos.X;
            double Y = playerPos.Y;
            Vector3 ball = player.ballpos.Value;
            a1 = X + ball_threshold * Math.Cos(playerOrient - Math.PI / 2);
            b1 = Y + ball_threshold * Math.Sin(playerOrient - Math.PI / 2);
            aa = X + ball_threshold * Math.Cos(playerOrient + Math.PI / 2);
            bb = Y + ball_threshold * Math.Sin(playerOrient + Math.PI / 2);
            cc = a1 + 2 * ball_threshold * Math.Cos(playerOrient);
            d = b1 + 2 * ball_threshold * Math.Sin(playerOrient);
            cc2 = aa + 2 * ball_threshold * Math.Cos(playerOrient);
            d2 = bb + 2 * ball_threshold * Math.Sin(playerOrient);

            double vax = cc - a1;
            double vay = d - b1;
            double vbx = aa - a1;
            double vby = bb - b1;
            if ((ball.X - a1) * vax + (ball.Y - b1) * vay < 0.0)
            { return true; }
            else if ((ball.X - cc) * vax + (ball.Y - d) * vay > 0.0)
            { return true; }
            else if ((ball.X - a1) * vbx + (ball.Y - b1) * vby < 0.0)
            { return true; }
            else if ((ball.X - aa) * vbx + (ball.Y - bb) * vby > 0.0)
            { return true; }
            return false;
        }

        /// <summary>
        /// Same outside-the-square test around the agent, using localizer data. A ball inside the
        /// square is also checked against two small regions built from points 0.15 and 0.5 to each
        /// side, reaching 0.15 ahead; lying in either also returns true.
        /// </summary>
        public bool NeedBackWalk()
        {
            Vector3 object_ = player.ballpos.Value;

            double a = Utility.getEuclideanDistance(player.ballpos.Value, localizer.Position);

            double cc, d, aa, bb, aa2, bb2, cc2, d2;
            double X = localizer.Position.X;
            double Y = localizer.Position.Y;
            double ball_threshold = 15;
            aa = X + ball_threshold * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            bb = Y + ball_threshold * Math.Sin(localizer.Orientation2 - Math.PI / 2);
            aa2 = X + ball_threshold * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            bb2 = Y + ball_threshold * Math.Sin(localizer.Orientation2 + Math.PI / 2);

            cc = aa + 2 * ball_threshold * Math.Cos(localizer.Orientation2);
            d = bb + 2 * ball_threshold * Math.Sin(localizer.Orientation2);

            cc2 = aa2 + 2 * ball_threshold * Math.Cos(localizer.Orientation2);
            d2 = bb2 + 2 * ball_threshold * Math.Sin(localizer.Orientation2);
            double vax = cc - aa;
            double vay = d - bb;
            double vbx = aa2 - aa;
            double vby = bb2 - bb;
            if ((object_.X - aa) * vax + (object_.Y - bb) * vay < 0.0)
            { return true; }
            else if ((object_.X - cc) * vax + (object_.Y - d) * vay > 0.0)
            { return true; }
            else if ((object_.X - aa) * vbx + (object_.Y - bb) * vby < 0.0)
            { return true; }
            else if ((object_.X - aa2) * vbx + (object_.Y - bb2) * vby > 0.0)
            { return true; }
            else
            {
                Vector3 po1 = new Vector3(X + (0.15) * Math.Cos(localizer.Orientation2 - Math.PI / 2), Y + (0.15) * Math.Sin(localizer.Orientation2 - Math.PI / 2), 0);
                Vector3 ako1 = new Vector3((po1.X + (0.15) * Math.Cos(localizer.Orientation2)), (po1.Y + (0.15) * Math.Sin(localizer.Orientation2)), 0);
                Vector3 aa_1 = new Vector3((X + (0.5) * Math.Cos(localizer.Orientation2 - Math.PI / 2)), (Y + (0.5) * Math.Sin(localizer.Orientation2 - Math.PI / 2)), 0);
                Vector3 abc = new Vector3((aa_1.X + (0.15) * Math.Cos(localizer.Orientation2)), (aa_1.Y + (0.15) * Math.Sin(localizer.Orientation2)), 0);
                Vector3 del1 = new Vector3((X + (0.15) * Math.Cos(localizer.Orientation2 + Math.PI / 2)), (Y + (0.15) * Math.Sin(localizer.Orientation2 + Math.PI / 2)), 0);
                Vector3 ane = new Vector3((del1.X + (0.15) * Math.Cos(localizer.Orientation2)), (del1.Y + (0.15) * Math.Sin(localizer.Orientation2)), 0);
                Vector3 ineye = new Vector3((X + (0.5) * Math.Cos(localizer.Orientation2 + Math.PI / 2)), (Y + (0.5) * Math.Sin(localizer.Orientation2 + Math.PI / 2)), 0);
                Vector3 isa = new Vector3((ineye.X + (0.15) * Math.Cos(localizer.Orientation2)), (ineye.Y + (0.15) * Math.Sin(localizer.Orientation2)), 0);
                if (object_insquare(object_, po1, ako1, aa_1, abc))
                {
                    return true;
                }
                if (object_insquare(object_, del1, ane, ineye, isa))
                {
                    return true;
                }
            }


            return false;
        }

        /// <summary>
        /// Returns true when none of opponents 1 to 11 stands in a box from start, width to each
        /// side and distance long along angle; lastSeen is not consulted. For start (0, 0),
        /// distance 3, width 0.5 and angle 0, an opponent at (2, 0.4) makes the result false.
        /// </summary>
        public bool isPathClear(Vector3 start, double distance, double width, double angle)
        {
            double d1 = start.X + width * Math.Cos(angle + Math.PI / 2);
            double e1 = start.Y + width * Math.Sin(angle + Math.PI / 2);
            double f1 = d1 + distance * Math.Cos(angle);
            double g1 = e1 + distance * Math.Sin(angle);
            double h1 = start.X + width * Math.Cos(angle - Math.PI / 2);
            double k21 = start.Y + width * Math.Sin(angle - Math.PI / 2);
            double p = h1 + distance * Math.Cos(angle);
            double q = k21 + distance * Math.Sin(angle);
            bool opp = true;
            for (int i = 1; i <= 11; i++)
            {
                PlayerSeen temp = player.opponents[i];
                if (object_insquare(temp.pos, new Vector3(d1, e1, 0), new Vector3(f1, g1, 0), new Vector3(p, q, 0), new Vector3(h1, k21, 0)))
                {
                    opp = false;
                }
            }
            return opp;
        }
    }
}
