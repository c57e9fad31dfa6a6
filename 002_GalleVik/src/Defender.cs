/*
 * Decides, on every perception cycle, what a defender agent does: it runs geometric tests on its
 * own pose (localizer) and the ball position, then chooses between kicks, walks, turns and holding
 * a fixed post. Think is the entry point. After base.Think it first steps the stop warm-up and
 * gain-stabilization state machines, which run on the inherited counters. Only when neither of
 * them is active does it choose a new action through ExecuteAction. The helper tests are
 * computations over the current pose and ball, but bestwalk2, bestWalk and the clearance branch
 * write fields (blocktargetx/blocktargety, newfX…, targetPoint) that later cycles reuse.
 * Orientation2 is compared as radians in [0, 2π).
 */
using System;
using System.Linq;
using TinMan;
using System.Drawing;

namespace GalleVik
{
    /// <summary>
    /// Player subclass whose role constants are keyed on playerNo 4 and 5: goal ±0.8 and posts (-7,
    /// 0.5) and (-6.2, -0.5). bestDefender and GetDefenderClosesttoBall look only at teammates[4]
    /// and teammates[5].
    /// </summary>
    class Defender : Player
	{
      
        /// <summary>
        /// Overwritten with the ball position at the end of each Think pass that reaches that
        /// point; starts at the origin.
        /// </summary>
        private Vector3 previousPos;
        /// <summary>
        /// Aim point passed as X/Y strings whenever a TurnTowardsBall action is re-issued. Think
        /// sets it in the side-clearance branch, so later cycles reuse whatever the last clearance
        /// chose.
        /// </summary>
        private Vector3 targetPoint;
        
        double desiredOrient, ortDifference,acceptableRange, turnAngleDifference;
        bool turning;
        bool backwalking;
        /// <summary>
        /// Points projected by bestWalk and bestSideWalk at the current ball distance: newfX/newfY
        /// ahead of the agent, newbX/newbY behind, newslX/newslY to the left and newsrX/newsrY to
        /// the right.
        /// </summary>
        double newfX, newfY, newbX, newbY, newslX, newslY, newsrX, newsrY;
        /// <summary>
        /// Lowest weighted score found by bestWalk. Each call resets it to 100, so the
        /// constructor's 10000 holds only until the first call.
        /// </summary>
        double bestDistance;
        /// <summary>
        /// Holds the number returned by bestDefender (4 or 5), which Think compares with playerNo
        /// to decide whether this agent goes for the ball itself.
        /// </summary>
        int closestDefenderID;
        double closestDefenderDistance;
        Vector3? closestDefenderPos;
        /// <summary>
        /// Crossing point written by bestwalk2 through its out parameters. The values persist
        /// between cycles, so the stabilizing re-issues in Think walk to the last computed point
        /// even in cycles where bestwalk2 was not called. They are (0, 0) after a call that found
        /// no crossing.
        /// </summary>
        double blocktargetx,blocktargety;
        /// <summary>
        /// Refreshed from IsBallinFront only while ballpos is known, otherwise it keeps last
        /// cycle's value; when true it clears ContinueBWK.
        /// </summary>
        Boolean Flag_IsBallInFront;
        /// <summary>
        /// Result of IsinWayToBackwalk: the ball lies within 0.3 to the side and up to 45 behind
        /// the agent.
        /// </summary>
        Boolean Flag_IsAllignedWhileBw;
        /// <summary>
        /// Result of IsBackwalkTowardsOpponent, refreshed together with the other two flags.
        /// </summary>
        Boolean Flag_IsBackWalkSafe;
        /// <summary>
        /// Cleared at the start of each Think pass in which Flag_IsBallInFront is true.
        /// </summary>
        Boolean ContinueBWK;
        Vector3? nearestOppPos;   //it holds the position of the player who is closest to ball
        double nearestOppDistance; //it holds the distance of the player who is closest to ball
        /// <summary>
        /// Index returned by worldModel.GetOpponentClosesttoBall, overwritten each time Think
        /// queries the nearest opponent.
        /// </summary>
        int closestOpponent;

		/// <summary>
		/// Starts with the ball assumed in front and ContinueBWK false; targetPoint and previousPos
		/// start at the origin.
		/// </summary>
		public Defender(int unum):base(unum)
		{
            previousPos = new Vector3(0, 0, 0);
            turning = false;
            backwalking = true;
            bestDistance=10000;
            targetPoint = new Vector3(0, 0, 0);
            Flag_IsBallInFront = true;
            Flag_IsAllignedWhileBw = false;
            Flag_IsBackWalkSafe = false;
            ContinueBWK = false;
		}

        /// <summary>
        /// Tests the ball's Y against a band chosen by playerID, with strict bounds: 2 accepts Y
        /// &gt; -2, 3 accepts Y &lt; 2, and any other ID accepts -2 &lt; Y &lt; 2. Example: Y = 1.5
        /// passes for all three; Y = -3 passes only for 3; Y = 2 exactly passes only for 2.
        /// </summary>
        public bool ballInMyRegion(int playerID, double ballY)
        {
            if (playerID == 2)
            {
                if (ballY > -2.0)
                    return (true);
                return (false);
            }
            else if (playerID == 3)
            {
                if (ballY < 2.0)
                    return (true);
                return (false);
            }
            else
            {
                if (ballY > -2.0 && ballY < 2.0)
                    return (true);
                return (false);
            }
        }

        /// <summary>
        /// True only when three checks all pass. First, the agent is no more than 0.05 past the
        /// ball in X. Second, the agent–ball line meets x = targetPoint.X within a tolerance of the
        /// target. Third, the agent faces within π/2 of +X. The targetPoint parameter hides the
        /// field of the same name, and the incoming range is replaced by a value picked from the
        /// agent's X.
        /// </summary>
        public bool AllPointsOnLine2(Vector3 ball, int counter, Vector3 targetPoint, double range)
        {
            Boolean flag1 = false,
                    flag2 = false,
                    flag3 = false;

            // Own position comes from the localizer; the ball comes from the argument.
            double x, y;
            x = localizer.Position.X;
            y = localizer.Position.Y;
            double bx, by;
            bx = ball.X;
            by = ball.Y;
//do I have ball in within my x-range
            if (x < bx + 0.05)
                flag1 = true;

   
            // pointAtTargetX is the Y where the agent–ball line reaches x = targetPoint.X.
            double m, c, pointAtTargetX;

            // Normal case: slope m and intercept c of the line through agent and ball. Example:
            // agent (-4, 0), ball (-3, 0.5), target X 0: m = 0.5 and c = 2, so the line reaches Y
            // = 2 at x = 0.
            if (Math.Abs(bx - x) > 0.04)
            {
                m = (by - y) / (bx - x);
                c = y - m * x;
                pointAtTargetX = m * targetPoint.X + c;
            }
            else if (Math.Abs(by - y) < 0.25)
            {
                // Ball within 0.04 in X and 0.25 in Y, where the slope would blow up: the value is
                // the X distance to the target times sin(Orientation2).
                pointAtTargetX = Math.Abs(targetPoint.X - x) * Math.Sin(localizer.Orientation2);
            }
            else
            {
                // Ball almost level in X but more than 0.25 away in Y. The value 10 fails the ±2.5
                // band, and it passes the ±range band only when targetPoint.Y exceeds 10 minus
                // range.
                pointAtTargetX = 10;
            }
            // Tolerance shrinks as the agent's X grows: below 2 gives 8, below 6 gives 4,
            // otherwise 1.
            if (localizer.Position.X < 2)
            {
                range = 8;
            }
            else if (localizer.Position.X < 6)
            {
                range = 4;
            }
            else
            {
                range = 1;
            }



            // Within 3.5 of Y = 0 the crossing is checked against targetPoint.Y ± range. Farther
            // out it must fall within ±2.5 of Y = 0, whatever the target.
            if (Math.Abs(localizer.Position.Y) < 3.5)
            {
                if (pointAtTargetX < targetPoint.Y + range && pointAtTargetX > targetPoint.Y - range)  //facing the ball when it is in the red line 
                {
                    flag2 = true;
                 
                }
                
                // Orientation2 below π/2 or above 3π/2 means the agent faces the +X half.
                if (localizer.Orientation2 < Math.PI / 2 || localizer.Orientation2 > 3 * Math.PI / 2) flag3 = true;


            }
            else
            {
                if (pointAtTargetX < 2.5 && pointAtTargetX > -2.5)
                {
                    flag2 = true;
                    
                }


                if (localizer.Orientation2 < Math.PI / 2 || localizer.Orientation2 > 3 * Math.PI / 2) flag3 = true;

            }

            // Any one failed check gives false.
            if (!flag1 || !flag2 || !flag3)
            {
                return false;

            }

            return true;
        }
        /// <summary>
        /// Same rectangle test as insquare. The box's near edge runs 0.03 ahead of the agent, and
        /// it extends the ball distance d to each side and d forward. Any point at distance d from
        /// the agent fits inside those bounds, so the result comes down to whether the ball's
        /// forward component along my_orientation is at least 0.03.
        /// </summary>
        public bool inSquare_BackWalk(Vector3 ball, Vector3 agent, double my_orientation)
        {
            // d, the ball distance, sizes the box so the ball always fits sideways.
            double hypotenuse_length = Utility.getEuclideanDistance(ball, agent);

            // move_Point moves the near edge 0.03 forward along the heading.
            double move_Point_x = agent.X + 0.03 * Math.Cos(my_orientation);
            double move_Point_y = agent.Y + 0.03 * Math.Sin(my_orientation);

            double A_x, A_y, B_x, B_y, C_x, C_y, D_x, D_y;
            // A and B are the near corners, d to the right and left of move_Point; D and C lie a
            // further d forward from them.
            A_x = move_Point_x + hypotenuse_length * Math.Cos(my_orientation - (Math.PI / 2));
            A_y = move_Point_y + hypotenuse_length * Math.Sin(my_orientation - (Math.PI / 2));

            B_x = move_Point_x + hypotenuse_length * Math.Cos(my_orientation + (Math.PI / 2));
            B_y = move_Point_y + hypotenuse_length * Math.Sin(my_orientation + (Math.PI / 2));

            C_x = B_x + hypotenuse_length * Math.Cos(my_orientation);
            C_y = B_y + hypotenuse_length * Math.Sin(my_orientation);

            D_x = A_x + hypotenuse_length * Math.Cos(my_orientation);
            D_y = A_y + hypotenuse_length * Math.Sin(my_orientation);



            // for each edge of the rectangle
            double edge_AB_x = B_x - A_x;
            double edge_AB_y = B_y - A_y;
            double edge_AD_x = D_x - A_x;
            double edge_AD_y = D_y - A_y;

            // Point-in-rectangle by projection: the ball is inside when its projection onto AB
            // lies between A and B and its projection onto AD lies between A and D. The four sign
            // checks test those four bounds.
            double ball_AB_dot_edge_AB = ((ball.X - A_x) * edge_AB_x) + ((ball.Y - A_y) * edge_AB_y);
            double ball_BC_dot_edge_AB = ((ball.X - B_x) * edge_AB_x) + ((ball.Y - B_y) * edge_AB_y);

            double ball_AD_dot_edge_AD = ((ball.X - A_x) * edge_AD_x) + ((ball.Y - A_y) * edge_AD_y);
            double ball_CD_dot_edge_AD = ((ball.X - D_x) * edge_AD_x) + ((ball.Y - D_y) * edge_AD_y);

            // check whether ball has been inside the rectangle or not
            if (ball_AB_dot_edge_AB < 0) // if the ball sits outside of the first edge
            {
                return false;
            }
            if (ball_BC_dot_edge_AB > 0) // if the ball sits outside of the second edge
            {
                return false;
            }
            if (ball_AD_dot_edge_AD < 0) // if the ball sits outside of the third edge
            {
                return false;
            }
            if (ball_CD_dot_edge_AD > 0) // if the ball sits outside of the last edge
            {
                return false;
            }
            else
            {
                // If ball and agent coincide, d = 0 makes every edge vector zero, all dot products
                // are 0, and the test returns true.
                return true;
            }

        }

      /// <summary>
      /// Disc test ahead of the agent. The centre is 0.05 back plus 0.45 forward, which is 0.40
      /// ahead, and the radius is 0.40, so the disc touches the agent's own position. Example,
      /// facing 0 at (0, 0): centre (0.40, 0); a ball at (0.7, 0.2) is 0.36 away and counts, a ball
      /// at (0, 0.3) is 0.5 away and does not. It reads ballpos.Value, so the ball must be known.
      /// </summary>
      public bool ballWithinCircle()
        {
            double moveCircleX, moveCircleY;
            moveCircleX = localizer.Position.X - (0.05) * Math.Cos(localizer.Orientation2);
            moveCircleY = localizer.Position.Y - (0.05) * Math.Sin(localizer.Orientation2);

            double radius = 0.45;
            double x1, y1;
            x1 = moveCircleX + radius * Math.Cos(localizer.Orientation2);
            y1 = moveCircleY + radius * Math.Sin(localizer.Orientation2);

            // A distance of exactly 0.40 still counts as inside.
            if (Utility.getEuclideanDistance(new Vector3(x1, y1, 0), ballpos.Value) > 0.40)
            {
                return false;
            }
            else
                return true;
        }

    /// <summary>
    /// Compares the ball distances of teammates[4] and teammates[5]. A teammate never seen
    /// (lastSeen == -1) counts as 1000 away. Ties, including both unseen, go to 4.
    /// </summary>
    public int GetDefenderClosesttoBall()
        {
                // The 1000 defaults make an unseen teammate lose to any seen one.
                double d1=1000,d2=1000;
            try
            {
            
                
                if(teammates[4].lastSeen != -1)
                 d1 = Utility.getEuclideanDistance(teammates[4].pos, ballpos.Value);
                if(teammates[5].lastSeen != -1)
                 d2 = Utility.getEuclideanDistance(teammates[5].pos, ballpos.Value);
                // Both comparisons are false only when a distance is NaN, which is the one case
                // that reaches -1 here.
                if (d1 <= d2)
                    return 4;
                else if (d1 > d2)
                    return 5;
                else
                    return -1;

            }
            catch(Exception e)
            {
                // Any exception during the lookups, such as ballpos having no value, also gives
                // -1.
                return -1;
            
            }
        }
        public bool NeedBackWalk(Vector3 bPos)
        {
            // Compares bPos.Y with the line through p1 and p2, which are built from the agent's
            // pose and d, the distance to ballpos. When Orientation2 is below π, a point above
            // that line gives true; from π upward the answer is inverted.
            double d = Utility.getEuclideanDistance(ballpos.Value, localizer.Position);
            double p1X, p1Y, p2X, p2Y, lineM, lineC,lineDet;
            p1X = localizer.Position.X + d * Math.Cos(localizer.Orientation2 + (90));
            p1Y = localizer.Position.X + d * Math.Sin(localizer.Orientation2 + (90));
            p2X = localizer.Position.X + d * Math.Cos(localizer.Orientation2 - (90));
            p2Y = localizer.Position.X + d * Math.Sin(localizer.Orientation2 - (90));
            // lineDet is the line's Y at bPos.X.
            lineM = (p2Y - p1Y) / (p2X - p1X);
            lineC = p1Y - (lineM * p1X);
            lineDet = (lineM * bPos.X) + lineC;
            if(localizer.Orientation2 < Math.PI){
                if(bPos.Y > lineDet){
                    return true;
                }
                else{
                    return false;
                }
                    
            }
            else{
                if(bPos.Y > lineDet)
                    return false;
                else
                    return true;
            }
        }

        // As Denfender is walking backwards so function check the ball position (is the ball in the area right in front of me)
        public bool insquare(Vector3 ball, Vector3 agent, double my_orientation)
        {
            // Same construction as inSquare_BackWalk, and this is the version Think calls. False
            // means the ball is less than 0.03 ahead along the heading. Example, facing 0 at (-3,
            // 0): a ball at (-3.2, 0.1) has forward component -0.2, so the result is false.
            double hypotenuse_length = Utility.getEuclideanDistance(ball, agent);

            double move_Point_x = agent.X + 0.03 * Math.Cos(my_orientation);
            double move_Point_y = agent.Y + 0.03 * Math.Sin(my_orientation);

            double A_x, A_y, B_x, B_y, C_x, C_y, D_x, D_y;
            // top-left corner of lower rectangle
            A_x = move_Point_x + hypotenuse_length * Math.Cos(my_orientation - (Math.PI / 2));
            A_y = move_Point_y + hypotenuse_length * Math.Sin(my_orientation - (Math.PI / 2));

            // bottom-left corner of lower rectangle
            B_x = move_Point_x + hypotenuse_length * Math.Cos(my_orientation + (Math.PI / 2));
            B_y = move_Point_y + hypotenuse_length * Math.Sin(my_orientation + (Math.PI / 2));

            // bottom-right corner of lower rectangle
            C_x = B_x + hypotenuse_length * Math.Cos(my_orientation);
            C_y = B_y + hypotenuse_length * Math.Sin(my_orientation);

            // top-right corner of lower rectangle
            D_x = A_x + hypotenuse_length * Math.Cos(my_orientation);
            D_y = A_y + hypotenuse_length * Math.Sin(my_orientation);

            // for lower rectangle
            // for each edge of the rectangle
            double edge_AB_x = B_x - A_x;
            double edge_AB_y = B_y - A_y;
            double edge_AD_x = D_x - A_x;
            double edge_AD_y = D_y - A_y;

            // The dot products with AB and AD bound the ball between the side edges and between
            // the near and far edges.
            double ball_AB_dot_edge_AB = ((ball.X - A_x) * edge_AB_x) + ((ball.Y - A_y) * edge_AB_y);
            double ball_BC_dot_edge_AB = ((ball.X - B_x) * edge_AB_x) + ((ball.Y - B_y) * edge_AB_y);

            double ball_AD_dot_edge_AD = ((ball.X - A_x) * edge_AD_x) + ((ball.Y - A_y) * edge_AD_y);
            double ball_CD_dot_edge_AD = ((ball.X - D_x) * edge_AD_x) + ((ball.Y - D_y) * edge_AD_y);

            // check whether ball has been inside the rectangle or not
            if (ball_AB_dot_edge_AB < 0) // if the ball sits outside of the first edge
            {
                return false;
            }
            if (ball_BC_dot_edge_AB > 0) // if the ball sits outside of the second edge
            {
                return false;
            }
            if (ball_AD_dot_edge_AD < 0) // if the ball sits outside of the third edge
            {
                return false;
            }
            if (ball_CD_dot_edge_AD > 0) // if the ball sits outside of the last edge
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        // Select for me best walk from set of options [0:nothingToChoose, 1: walkForward, 2: walkbackwrd, 3:slwalkLeft, 4:slwalkRight]
        public int bestWalk()
        {
            // Scores each walk by how far from the ball the agent would end up after moving d, the
            // ball distance, in that direction. The score is divided by a per-walk factor (0.67
            // forward, 0.5 back, 0.4 sideways), so slower walks need a proportionally closer
            // landing point. The lowest score wins.
            int bestOption = 1; //forward walk
            // Reset on every call; the forward score replaces it unless that score is 100 or more.
            bestDistance = 100;

            //Calculate what will be the distance between nextBall Position and agent?

            // Go Forward
            double distance = Utility.getEuclideanDistance(localizer.Position, new Vector3(ballpos.Value.X, ballpos.Value.Y, 0));
            double concernedAngle = Utility.getAngle2(localizer.Position, ballpos.Value);
            double orientationDiff = concernedAngle - localizer.Orientation2;
            if (orientationDiff < -Math.PI)
                orientationDiff = (2 * Math.PI) + orientationDiff;
            double DistancePass_x = distance * Math.Cos(localizer.Orientation2);
            double DistancePass_y = distance * Math.Sin(localizer.Orientation2);
            newfX = localizer.Position.X + DistancePass_x;
            newfY = localizer.Position.Y + DistancePass_y;
            // Example: ball 1 straight ahead, so the forward point lands on it and scores 0. Ball
            // 1 straight behind: the forward point is 2 away, scoring 2/0.67 ≈ 2.99, while the
            // back point scores 0, so option 2 wins.
            double dForwardwalk = Utility.getEuclideanDistance(ballpos.Value, new Vector3(newfX, newfY, 0));
            dForwardwalk = dForwardwalk / 0.67; //divide by forwardwalk described
            if (dForwardwalk < bestDistance)
            {
                bestDistance=dForwardwalk;
                bestOption = 1; //forward walk
            }

            // Go BackWard
            if (distance < 2 || ballpos.Value.X < localizer.Position.X)
            {
                DistancePass_x = (-1) * distance * Math.Cos(localizer.Orientation2);
                DistancePass_y = (-1) * distance * Math.Sin(localizer.Orientation2);
                newbX = localizer.Position.X + DistancePass_x;
                newbY = localizer.Position.Y + DistancePass_y;
                double dBackWalk = Utility.getEuclideanDistance(ballpos.Value, new Vector3(newbX, newbY, 0));
                dBackWalk = dBackWalk/0.5; //divide by backwalk described
                if (dBackWalk < bestDistance)
                {
                    bestDistance=dBackWalk;
                    bestOption = 2; //walk backward
                }

                // Left is the heading plus π/2; the right candidate below uses the heading minus
                // π/2.
                DistancePass_x = distance * Math.Cos(localizer.Orientation2 + (Math.PI / 2));
                DistancePass_y = distance * Math.Sin(localizer.Orientation2 + (Math.PI / 2));
                newslX = localizer.Position.X + DistancePass_x;
                newslY = localizer.Position.Y + DistancePass_y;
                double dLeftWalk = Utility.getEuclideanDistance(ballpos.Value, new Vector3(newslX, newslY, 0));
                dLeftWalk = dLeftWalk/0.4; //divide by sidewalk described
                if (dLeftWalk < bestDistance)
                {
                    bestDistance=dLeftWalk;
                    bestOption = 3; //walk left
                }

                DistancePass_x = distance * Math.Cos(localizer.Orientation2 - (Math.PI / 2));
                DistancePass_y = distance * Math.Sin(localizer.Orientation2 - (Math.PI / 2));
                newsrX = localizer.Position.X + DistancePass_x;
                newsrY = localizer.Position.Y + DistancePass_y;
                double dRightWalk = Utility.getEuclideanDistance(ballpos.Value, new Vector3(newsrX, newsrY, 0));
                dRightWalk = dRightWalk/0.4; //divide by sidewalk described
                if (dRightWalk < bestDistance)
                {
                    bestDistance=dRightWalk;
                    bestOption = 4; //walk Right
                }

 // Changes the console text colour each time the back and side candidates are scored.
 Console.ForegroundColor = ConsoleColor.Blue;
            }

            // The comparisons are strict, so a tie keeps the earlier option in the order forward,
            // back, left, right.
            return bestOption;
        }

        public int bestSideWalk()
        {
            // A side qualifies when its projected point, d to that side, is nearer the ball than d
            // and still has lower X than the ball. Right overrides left only when it is also
            // nearer the ball than the left point.
            int sidewalk = 0; // 0 means nosidewalk, 1 means walk left, 2 means walk right
            double distance = Utility.getEuclideanDistance(localizer.Position, new Vector3(ballpos.Value.X, ballpos.Value.Y, 0));
            double DistancePass_x, DistancePass_y, dLeftWalk, dRightWalk;

            //walk Left
            DistancePass_x = distance * Math.Cos(localizer.Orientation2 + (Math.PI / 2));
            DistancePass_y = distance * Math.Sin(localizer.Orientation2 + (Math.PI / 2));
            newslX = localizer.Position.X + DistancePass_x;
            newslY = localizer.Position.Y + DistancePass_y;

            dLeftWalk = Utility.getEuclideanDistance(ballpos.Value, new Vector3(newslX, newslY, 0));
            // Example, facing 0 at (0, 0) with the ball at (0.5, 1): d ≈ 1.118. The left point (0,
            // 1.118) is 0.51 from the ball and 0 < 0.5, so the result is 1. The right point is
            // about 2.17 away and fails.
            if (dLeftWalk < distance && newslX < ballpos.Value.X)
            {
                sidewalk = 1;
            }
            //walk Right
            DistancePass_x = distance * Math.Cos(localizer.Orientation2 - (Math.PI / 2));
            DistancePass_y = distance * Math.Sin(localizer.Orientation2 - (Math.PI / 2));
            newsrX = localizer.Position.X + DistancePass_x;
            newsrY = localizer.Position.Y + DistancePass_y;

            dRightWalk = Utility.getEuclideanDistance(ballpos.Value, new Vector3(newsrX, newsrY, 0));
            if (dRightWalk < distance && dRightWalk < dLeftWalk && newsrX < ballpos.Value.X)
            {
                sidewalk = 2;
            }
     
            // 0 when neither side qualifies.
            return sidewalk;
        }

        // return true when ball is in area in front of the agent
        public bool IsBallinFront()
        {

            // Rectangle 30 wide (15 to each side) and 30 deep, starting at the agent and running
            // along the heading. True when the ball projects inside it: forward component from 0
            // to 30 and side offset within ±15.
            double hypotenuse_length = Utility.getEuclideanDistance(ballpos.Value, localizer.Position);

            double A_x, A_y, B_x, B_y, C_x, C_y, D_x, D_y;
            // For Lower Rectangle of 2rectangles
            // top-left corner of lower rectangle
            A_x = localizer.Position.X + 15 * Math.Cos(localizer.Orientation2 - (Math.PI / 2));
            A_y = localizer.Position.Y + 15 * Math.Sin(localizer.Orientation2 - (Math.PI / 2));

            // bottom-left corner of lower rectangle
            B_x = localizer.Position.X + 15 * Math.Cos(localizer.Orientation2 + (Math.PI / 2));
            B_y = localizer.Position.Y + 15 * Math.Sin(localizer.Orientation2 + (Math.PI / 2));

            // bottom-right corner of lower rectangle
            C_x = A_x + (2 * (15) * Math.Cos(localizer.Orientation2));
            C_y = A_y + (2 * (15) * Math.Sin(localizer.Orientation2));

            // top-right corner of lower rectangle
            D_x = B_x + (2 * (15) * Math.Cos(localizer.Orientation2));
            D_y = B_y + (2 * (15) * Math.Sin(localizer.Orientation2));

            // for lower rectangle
            // for each edge of the rectangle
            double edge_AB_x = B_x - A_x;
            double edge_AB_y = B_y - A_y;
            double edge_AC_x = C_x - A_x;
            double edge_AC_y = C_y - A_y;

            // Example, facing 0 at (-5, 0): a ball at (-4, 3) is 1 ahead and 3 to the side, so it
            // is inside. A ball at (-6, 0) is 1 behind and fails the AC test.
            double ball_AB_dot_edge_AB = ((ballpos.Value.X - A_x) * edge_AB_x) + ((ballpos.Value.Y - A_y) * edge_AB_y);
            double ball_BC_dot_edge_AB = ((ballpos.Value.X - B_x) * edge_AB_x) + ((ballpos.Value.Y - B_y) * edge_AB_y);

            double ball_AC_dot_edge_AC = ((ballpos.Value.X - A_x) * edge_AC_x) + ((ballpos.Value.Y - A_y) * edge_AC_y);
            double ball_CD_dot_edge_AC = ((ballpos.Value.X - C_x) * edge_AC_x) + ((ballpos.Value.Y - C_y) * edge_AC_y);

            // check whether ball has been inside the rectangle or not
            if (ball_AB_dot_edge_AB < 0) // if the ball sits outside of the first edge
            {
                return false;
            }
            if (ball_BC_dot_edge_AB > 0) // if the ball sits outside of the second edge
            {
                return false;
            }
            if (ball_AC_dot_edge_AC < 0) // if the ball sits outside of the third edge
            {
                return false;
            }
            if (ball_CD_dot_edge_AC > 0) // if the ball sits outside of the last edge
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        // I use this funciton to check whether ball is in area where to check ahead whether I can backwalk in ball's direction safely or not
        // 
        public bool IsinWayToBackwalk()
        {

            // Narrow corridor behind the agent: 0.6 wide (0.3 each side) and 150 × 0.3 = 45 long
            // against the heading. Example, facing 0 at (-5, 0): a ball at (-6, 0.2) is inside; a
            // ball at (-6, 0.5) is 0.5 to the side and outside; a ball at (-4, 0) is ahead and
            // outside.
            double hypotenuse_length = Utility.getEuclideanDistance(ballpos.Value, localizer.Position);

            double A_x, A_y, B_x, B_y, C_x, C_y, D_x, D_y;
            // For Lower Rectangle of 2rectangles
            // top-left corner of lower rectangle
            A_x = localizer.Position.X + 0.3 * Math.Cos(localizer.Orientation2 - (Math.PI / 2));
            A_y = localizer.Position.Y + 0.3 * Math.Sin(localizer.Orientation2 - (Math.PI / 2));

            // bottom-left corner of lower rectangle
            B_x = localizer.Position.X + 0.3 * Math.Cos(localizer.Orientation2 + (Math.PI / 2));
            B_y = localizer.Position.Y + 0.3 * Math.Sin(localizer.Orientation2 + (Math.PI / 2));

            // bottom-right corner of lower rectangle
            C_x = A_x + ((150) * 0.3 * Math.Cos(localizer.Orientation2 + Math.PI));
            C_y = A_y + ((150) * 0.3 * Math.Sin(localizer.Orientation2 + Math.PI));

            // top-right corner of lower rectangle
            D_x = B_x + ((150) * 0.3 * Math.Cos(localizer.Orientation2 + Math.PI));
            D_y = B_y + ((150) * 0.3 * Math.Sin(localizer.Orientation2 + Math.PI));

            // for lower rectangle
            // for each edge of the rectangle
            double edge_AB_x = B_x - A_x;
            double edge_AB_y = B_y - A_y;
            double edge_AC_x = C_x - A_x;
            double edge_AC_y = C_y - A_y;

            double ball_AB_dot_edge_AB = ((ballpos.Value.X - A_x) * edge_AB_x) + ((ballpos.Value.Y - A_y) * edge_AB_y);
            double ball_BC_dot_edge_AB = ((ballpos.Value.X - B_x) * edge_AB_x) + ((ballpos.Value.Y - B_y) * edge_AB_y);

            double ball_AC_dot_edge_AC = ((ballpos.Value.X - A_x) * edge_AC_x) + ((ballpos.Value.Y - A_y) * edge_AC_y);
            double ball_CD_dot_edge_AC = ((ballpos.Value.X - C_x) * edge_AC_x) + ((ballpos.Value.Y - C_y) * edge_AC_y);

            // check whether ball has been inside the rectangle or not
            if (ball_AB_dot_edge_AB < 0) // if the ball sits outside of the first edge
            {
                return false;
            }
            if (ball_BC_dot_edge_AB > 0) // if the ball sits outside of the second edge
            {
                return false;
            }
            if (ball_AC_dot_edge_AC < 0) // if the ball sits outside of the third edge
            {
                return false;
            }
            if (ball_CD_dot_edge_AC > 0) // if the ball sits outside of the last edge
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool IsBackwalkTowardsOpponent()  //using this to predict there is opponent in the way. 
        {

            // Extends the agent's heading line, through its position and a point 1.5 behind it, to
            // x = -10.5. Returns true when that behind point has greater X than the agent, meaning
            // the agent faces lower X. It also returns true when the line meets x = -10.5 more
            // than 1.2 from Y = 0.
            double tempX;
            double tempY;

            tempX = localizer.Position.X + 1.5 * Math.Cos(localizer.Orientation2 + Math.PI); //slope of line passing through center to ball
            tempY = localizer.Position.Y + 1.5 * Math.Sin(localizer.Orientation2 + Math.PI);
            double m;
            // A heading exactly along Y gives a zero X difference. m is then set to 10000, and
            // below, pointAtTargetX is replaced by the agent's X.
            if (localizer.Position.X - tempX == 0)
            {
                m = 10000; //make ot vertical so will not intersect with line -10.5
            }
            else
            {
                m = (localizer.Position.Y - tempY) / (localizer.Position.X - tempX);
            }

            double c, pointAtTargetX;
            c = localizer.Position.Y - (m * localizer.Position.X);
            // Example at (-5, 0): facing 0 gives m = 0 and Y = 0 at -10.5, so false. Facing 0.3
            // rad gives m ≈ 0.309, c ≈ 1.547 and Y ≈ -1.70, so true.
            pointAtTargetX = (m * -10.5) + c;  //y at x= -10.5

            if (m == 10000)
            {
                pointAtTargetX = localizer.Position.X;
            }

            if (tempX > localizer.Position.X || Math.Abs(pointAtTargetX)>1.2 )
            {
                return true;

            }


            return false;
        }

		
		/// <summary>
		/// Runs once per cycle in a fixed order. First base.Think. Then early returns that skip all
		/// decisions before kick-off, while coming_in, or once an interrupt was handled. Then the
		/// stop warm-up, then stabilization, and only then a fresh decision. Exceptions are caught
		/// and logged.
		/// </summary>
		public override void Think(PerceptorState state)
		{
			try
			{
                // Called first, so the base class processes the new state before any decision
                // here.
                base.Think(state);

                if (!isKickedOff)
                    return;

                if (coming_in)
                    return;


                if (interruptHandled)
                    return;

                Polar ballPol;
                // With no polar reading, ballPol gets distance 1000 and angles of 1000 degrees, so
                // the foot-kick tests below, which need distance ≤ 0.25, cannot pass.
                if (ballPolar == null)
                {
                    ballPol = new Polar(1000.0, Angle.FromDegrees(1000.0), Angle.FromDegrees(1000.0));
                }
                else
                    ballPol = ballPolar.Value;

                // Check conditions for the back walk
                if (ballpos != null)
                {
                    Flag_IsBallInFront = IsBallinFront();
                    Flag_IsAllignedWhileBw = IsinWayToBackwalk();
                    Flag_IsBackWalkSafe = IsBackwalkTowardsOpponent();
                }

                // When ball moved out of the area in front of agent, so stop the logic of continousbackwalk
                if (Flag_IsBallInFront == true) {
                    ContinueBWK = false;
                }
           
                // Stop warm-up. Setting stopCounter to 1 starts it. While the counter is below the
                // current action's warm-up time, each cycle calls the locomotor init that matches
                // the current action and counts up.
                if (stopCounter > 0 && stopCounter < locomotor.getWarmUpTime(currentAction))
                {

                    // WalkTo uses initAgentPosture2 unless its sub-action is a turn; turning
                    // sub-actions drop to the turn branches below.
                    if (currentAction == PlayerAction.WalkTo && (currentSubAction != PlayerAction.Turn && currentSubAction != PlayerAction.SmallTurn))
                    {
                        locomotor.initAgentPosture2();
                    }
                    else if (currentAction == PlayerAction.BackWalk)
                    {
                        locomotor.initBackWalk(1);
                    }
                    else if (currentAction == PlayerAction.SideWalkLeft)
                    {
                        locomotor.initSideWalkLeft(2);
                    }
                    else if (currentAction == PlayerAction.SideWalkRight)
                    {
                        locomotor.initSideWalkRight(2);
                    }
                    else if (currentAction == PlayerAction.SmallTurnBP || currentAction == PlayerAction.SmallTurn || currentSubAction == PlayerAction.SmallTurn)
                    {
                        if (locomotor.direction == WalkDirection.Left)
                        {
                            locomotor.initSmallTurnLeft(2);
                        }
                        else if (locomotor.direction == WalkDirection.Right)
                        {
                            locomotor.initSmallTurnRight(2);
                        }
                    }
                    else if (currentAction == PlayerAction.Turn || currentSubAction == PlayerAction.Turn)
                    {
                        // A Turn is wound down with the side-walk inits, in the direction the
                        // locomotor reports.
                        if (locomotor.direction == WalkDirection.Left)
                        {
                            locomotor.initSideWalkLeft(2);
                        }
                        else if (locomotor.direction == WalkDirection.Right)
                        {
                            locomotor.initSideWalkRight(2);
                        }
                    }
                    else
                    {
                        locomotor.initAgentPosture();
                    }
                    stopCounter++;
                }
                else if (stopCounter == locomotor.getWarmUpTime(currentAction))
                {
                    stopCounter = 0;
                    currentAction = PlayerAction.Idle;
                    currentSubAction = PlayerAction.Idle;
                    counter = 0;
                }
                else if (stabilizing == true & worldModel.isStable(perceptorState) == false)
                {
                    //store the same action
                    //excute the same action with the same 
                    //parameters except for the walk gain parameter 
                    // which is reduced by one
                    if (currentAction == PlayerAction.WalkTo)
                    {
                        ExecuteAction(currentAction, target, null, false, "8", "0.45", this.reducedGain.ToString(), "false", "true");
                    }
                    else if (currentAction == PlayerAction.BackWalk)
                    {
                        ExecuteAction(currentAction, target, null, false, this.reducedGain.ToString(), ".44", "true");
                    }
                    else if (currentAction == PlayerAction.SideWalkLeft || currentAction == PlayerAction.SideWalkRight)
                    {
                        ExecuteAction(currentAction, target, null, false, "2", "0.45");
                    }
                    else if (currentAction == PlayerAction.Turn)
                    {
                        ExecuteAction(currentAction, target, null, false, "8", "0.45", "true");
                    }
                    else if (currentAction == PlayerAction.SmallTurn || currentAction == PlayerAction.SmallTurnBP)
                    {
                        ExecuteAction(currentAction, target, null, false, "2", "0.44", "true");
                    }
                    else if (currentAction == PlayerAction.TurnTowardsBall)
                    {
                        // TurnTowardsBall is re-issued toward the ball with fixed X/Y strings 10.5
                        // and 0.
                        ExecuteAction(currentAction, ballpos.Value, null, false, "10.5", "0");
                    }

                }
                else if (stabilizing == true & worldModel.isStable(perceptorState) == true)
                {
                    // this is the first cycle after stabilization
                    // so reduce the gain and set stabilizing false
                    // and continue walking
                    if (reducedGain > 1)
                        reducedGain--;
                    // Gain trace: from 8 the gain drops by one per stable cycle. While
                    // stabilityCounter is below 6, a gain of 1 is pushed back to 2, so it reaches
                    // 1 only after six counted re-issues. Example: 2 with stabilityCounter 3 goes
                    // 2 → 1 → 2.
                    if (stabilityCounter < 6 && reducedGain < 2)
                        reducedGain++;
                    // previousStabilityCounter records the cycle counter at which stability
                    // returned.
                    previousStabilityCounter = counter;

                    // TurnTowardsBall ends as soon as stability returns: all stabilization state
                    // resets and the agent goes Idle.
                    if (currentAction == PlayerAction.TurnTowardsBall)
                    {
                        stopCounter = 0;
                        stabilityCounter = 0;
                        stabilizing = false;
                        // The gain returns to 8 every time stabilization ends.
                        reducedGain = 8;

                        currentAction = PlayerAction.Idle;
                        currentSubAction = PlayerAction.Idle;
                        counter = 0;
                    }
                    else
                    {
                        // WalkTo and BackWalk continue with the lowered gain while it is above 1,
                        // and each such cycle increments stabilityCounter. At gain 1 they fall
                        // through to the stop and idle branches at the end.
                        if ((currentAction == PlayerAction.WalkTo || currentAction == PlayerAction.BackWalk) && reducedGain > 1)
                        {
                            if (currentAction == PlayerAction.WalkTo)
                            {
                                ExecuteAction(currentAction, target, null, false, "8", "0.45", this.reducedGain.ToString(), "false", "true");
                            }
                            else if (currentAction == PlayerAction.BackWalk)
                            {
                                ExecuteAction(currentAction, target, null, false, this.reducedGain.ToString(), ".44", "true");
                            }
                            stabilityCounter++;
                        }
                        else if (currentAction == PlayerAction.SideWalkLeft || currentAction == PlayerAction.SideWalkRight)
                        {

                            // stop it even if the next action is the same (assuming that
                            // the next action is SideWalk_X)
                            if (futureAction == PlayerAction.Stop)
                            {
                                ExecuteAction(currentAction, target, null, false, "2", "0.45");
                                stopCounter = 1;
                                stabilityCounter = 0;
                                stabilizing = false;
                                reducedGain = 8;
                            }
                            else
                            {
                                stopCounter = 0;
                                stabilityCounter = 0;
                                stabilizing = false;
                                reducedGain = 8;
                                currentAction = PlayerAction.Idle;
                                currentSubAction = PlayerAction.Idle;
                                counter = 0;
                            }

                        }
                        else if (currentAction == PlayerAction.SmallTurnBP)
                        {

                            // The turn variants follow the same pattern, aiming at (0, the agent's
                            // Y).
                            if (futureAction == PlayerAction.Stop)
                            {
                                ExecuteAction(currentAction, new Vector3(0, localizer.Position.Y, 0), null, false, "2", "0.44", "true");
                                stopCounter = 1;
                                stabilityCounter = 0;
                                stabilizing = false;
                                reducedGain = 8;
                            }
                            else
                            {
                                stopCounter = 0;
                                stabilityCounter = 0;
                                stabilizing = false;
                                reducedGain = 8;
                                currentAction = PlayerAction.Idle;
                                currentSubAction = PlayerAction.Idle;
                                counter = 0;
                            }

                        }
                        else if (currentAction == PlayerAction.SmallTurn)
                        {
                            if (futureAction == PlayerAction.Stop)
                            {
                                ExecuteAction(PlayerAction.SmallTurn, new Vector3(0, localizer.Position.Y, 0), null, false, "2", "0.44", "true");
                                stopCounter = 1;
                                stabilityCounter = 0;
                                stabilizing = false;
                                reducedGain = 8;
                            }
                            else
                            {
                                stopCounter = 0;
                                stabilityCounter = 0;
                                stabilizing = false;
                                reducedGain = 8;
                                currentAction = PlayerAction.Idle;
                                currentSubAction = PlayerAction.Idle;
                                counter = 0;
                            }

                        }
                        else if (currentAction == PlayerAction.Turn)
                        {
                            if (futureAction == PlayerAction.Stop)
                            {
                                ExecuteAction(PlayerAction.Turn, new Vector3(0, localizer.Position.Y, 0), null, false, "8", "0.45", "true");
                                stopCounter = 1;
                                stabilityCounter = 0;
                                stabilizing = false;
                                reducedGain = 8;
                            }
                            else
                            {
                                stopCounter = 0;
                                stabilityCounter = 0;
                                stabilizing = false;
                                reducedGain = 8;
                                currentAction = PlayerAction.Idle;
                                currentSubAction = PlayerAction.Idle;
                                counter = 0;
                            }

                        }
                        else if (futureAction == PlayerAction.Stop)
                        {
                            // Any other action with a Stop pending starts the warm-up and
                            // reinitializes its walk directly, without issuing a new action.
                            stopCounter = 1;
                            stabilityCounter = 0;
                            stabilizing = false;
                            reducedGain = 8;
                            //just supply enough walk parameters
                            //the other parameters will be ignored anyway
                            if (currentAction == PlayerAction.WalkTo)
                            {
                                locomotor.initForwardWalk(1);
                            }
                            else if (currentAction == PlayerAction.BackWalk)
                            {
                                locomotor.initBackWalk(1);
                            }
                        }
                        else
                        {
                            // Everything else drops to Idle with the stabilization state back at
                            // its defaults.
                            stopCounter = 0;
                            stabilityCounter = 0;
                            stabilizing = false;
                            reducedGain = 8;
                            currentAction = PlayerAction.Idle;
                            currentSubAction = PlayerAction.Idle;
                            counter = 0;
                        }

                    }

                }
                else
                {
                    // Defender is not getting up
                    if (currentAction != PlayerAction.GetupFromBack && currentAction != PlayerAction.GetupFromBelly)
                    {

                        // Defender can see the ball
                        if (ballpos != null)
                        {
                            double distance;
                            if (ballPolar != null)
                            {
                                Polar bPol = ballPolar.Value;
                                distance = bPol.Distance;
                            }
                            else
                                distance = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);
                            // The thresholds below all use this Euclidean distance to the ball.
                            double distance_diff = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);

                            int kick_thresold;
                            double kick_step;    // kick gain

                            // this sets the maximum number of cycles stablizing (the 2nd parameter)
                            // takes into account opp. (whether there are near it (1st parameter)

                            Vector3? nearestOppPos =null;   //it holds the position of the player who is closest to ball
                            // These locals hide the fields of the same name; the call fills them
                            // through out parameters.
                            double nearestOppDistance=100; //it holds the distance of the player who is closest to ball
                           closestOpponent= worldModel.GetOpponentClosesttoBall(ballpos.Value, out nearestOppPos, out nearestOppDistance);

                            // kick_step, passed to isAlignedWithBall, rises with distance. Within
                            // 1 it is 0.15 if no opponent is within 2 of the ball and 0.4
                            // otherwise. Beyond that it is 0.4 under 2, 0.5 under 4, and 0.6 from
                            // 4 up. Example: a ball 1.5 away gives 0.4; a ball 5 away gives 0.6.
                            if (distance_diff < 1 & nearestOppDistance >= 2)
                            {
                                kick_thresold = 50;
                                kick_step = 0.15;
                            }
                            else if (distance_diff < 1 & nearestOppDistance < 2)
                            {
                                kick_thresold = 50;
                                kick_step = 0.4;
                            }
                            else if (distance_diff < 2)
                            {
                                kick_thresold = 200;
                                kick_step = 0.4;
                            }
                            else if (distance_diff < 4)
                            {
                                kick_thresold = 200;
                                kick_step = 0.5;
                            }
                            else
                            {
                                kick_thresold = 300;
                                kick_step = 0.6;
                            }

                            nearestOppPos = null;
                            nearestOppDistance = 100;
                            closestOpponent = worldModel.GetOpponentClosesttoBall(ballpos.Value, out nearestOppPos, out nearestOppDistance);

                            bool isBlockerPresent = true;

                            if (nearestOppDistance < 2)
                            {
                                isBlockerPresent = true;
                            }


                            double distThreshold = 8;

                            bool isKickTaken = false;
                            // Close to the ball (under 1): if it is within 0.3 and the walk gain
                            // is above 2, stabilization starts from the current gain, so the
                            // following cycles take the stabilizing branches above.
                            if (isBlockerPresent & distance_diff < 1)
                            {
                                isKickTaken = true;
                                if (distance_diff < 0.3 & locomotor.walkgain > 2)
                                {
                                    stabilizing = true;
                                    this.reducedGain = locomotor.walkgain;
                                    distThreshold = 4;
                                }
                                else if (distance_diff < 0.5)
                                {
                                    distThreshold = 4;
                                }
                                else
                                {
                                    distThreshold = 6;
                                }
                            }

                            //ExecuteAction(PlayerAction.BackWalk, new Vector3(-10, 0, 0), null, false, "6", "0.32", "false");

                            int walkOption=0;
                            // Ball is close but not in the area in front of me
                            if ( !insquare(ballpos.Value, localizer.Position, localizer.Orientation2) &&  Utility.getEuclideanDistance(localizer.Position, ballpos.Value) < 0.5 && ballpos.Value.X > -8 && ballpos.Value.X < -2 && ballpos.Value.X < localizer.Position.X)
                            {
                                    // turn first if body is not facing the opponent side, otherwise back walk
                                    if (localizer.Orientation2 > .4 && localizer.Orientation2 < 5.883185307179586)
                                    {
                                        // Reached when the ball is within 0.5, less than 0.03
                                        // ahead along the heading, at X between -8 and -2, and at
                                        // lower X than the agent. An Orientation2 between 0.4 and
                                        // 2π − 0.4 (5.883…) means the agent faces more than 0.4
                                        // rad away from +X, so it turns toward (0, its own Y)
                                        // first; otherwise it back-walks onto the ball.
                                        ExecuteAction(PlayerAction.SmallTurnBP, new Vector3(0, localizer.Position.Y, 0), null, false, "2", "0.44", "true");
                                    }
                                    else
                                    {
                                        ExecuteAction(PlayerAction.BackWalk, ballpos.Value, null, false, "6", "0.44", "false");

                                    }

                            }
                            else
                            {
                                // Y of the point (-10.5, goal) that bestwalk2 and collision2 use:
                                // 0.8 for player 4, -0.8 for player 5, 0 for any other player.
                                double goal = 0;
                                if (playerNo == 4)
                                {
                                    goal = 0.8;
                                }
                                else if (playerNo == 5)
                                {
                                    goal = -0.8;
                                }

                                // finish a kick that is already running
                                if (currentAction == PlayerAction.RightDeltaKick)
                                {
                                    ExecuteAction(PlayerAction.RightDeltaKick, null, null, false);
                                }
                                else if (currentAction == PlayerAction.LeftDeltaKick)
                                {
                                    ExecuteAction(PlayerAction.LeftDeltaKick, null, null, false);
                                }
                                else if (currentAction == PlayerAction.KickRight)
                                {
                                    ExecuteAction(PlayerAction.KickRight, null, null, false);
                                }
                                else if (currentAction == PlayerAction.KickLeft)
                                {
                                    ExecuteAction(PlayerAction.KickLeft, null, null, false);
                                }
                                else if (isBlockerPresent && ballPolar != null && ballPolar.Value.Distance <= 0.2 && ballPolar.Value.Theta.Degrees < 0 && ballPolar.Value.Theta.Degrees > -20 && worldModel.isForward_RightDeltaKick_Safe())
                                {
                                    // Delta kicks need the ball close and nearly straight ahead.
                                    // The right kick fires within 0.2 for bearings between -20°
                                    // and 0°, or within 0.25 for -9° to 0°. The left kick mirrors
                                    // this with positive bearings. Each also needs worldModel's
                                    // safety check for that kick. Example: a ball 0.22 away at -5°
                                    // takes the second right test; at -12° it fails both and may
                                    // reach KickRight.
                                    ExecuteAction(PlayerAction.RightDeltaKick, null, null, false);
                                }
                                else if (isBlockerPresent && ballPolar != null && ballPolar.Value.Distance <= 0.25 && ballPolar.Value.Theta.Degrees < 0 && ballPolar.Value.Theta.Degrees > -9 && worldModel.isForward_RightDeltaKick_Safe())
                                {
                                    ExecuteAction(PlayerAction.RightDeltaKick, null, null, false);
                                }
                                else if (isBlockerPresent && ballPolar != null && ballPolar.Value.Distance <= 0.2 && ballPolar.Value.Theta.Degrees > 0 && ballPolar.Value.Theta.Degrees < 20 && worldModel.isForward_LeftDeltaKick_Safe())
                                {
                                    ExecuteAction(PlayerAction.LeftDeltaKick, null, null, false);
                                }
                                else if (isBlockerPresent && ballPolar != null && ballPolar.Value.Distance <= 0.25 && ballPolar.Value.Theta.Degrees > 0 && ballPolar.Value.Theta.Degrees < 9 && worldModel.isForward_LeftDeltaKick_Safe())
                                {
                                    ExecuteAction(PlayerAction.LeftDeltaKick, null, null, false);
                                }
                                else if (isBlockerPresent && ballPol.Distance <= 0.25 && ballPol.Theta.Degrees < -9 && ballPol.Theta.Degrees >= -17 && worldModel.isForward_RightFootKick_Safe())
                                {
                                    // Foot kicks cover the wider bearings from 9° to 17° on either
                                    // side. They read ballPol, so they cannot fire without a polar
                                    // reading.
                                    ExecuteAction(PlayerAction.KickRight, null, null, false);
                                }
                                else if (isBlockerPresent && ballPol.Distance <= 0.25 && ballPol.Theta.Degrees > 9 && ballPol.Theta.Degrees <= 17 && worldModel.isForward_LeftFootKick_Safe())
                                {
                                    ExecuteAction(PlayerAction.KickLeft, null, null, false);
                                }
                                else if (ballpos.Value.X > -8 && ballpos.Value.X < -2)
                                {
                                    nearestOppPos = null;
                                    nearestOppDistance = 100;
                                    closestOpponent = worldModel.GetOpponentClosesttoBall(ballpos.Value, out nearestOppPos, out nearestOppDistance);

                                    // Ball in the X band (-8, -2) and ahead of the agent in X. If
                                    // the ball is within 2 and bestDefender picks this agent, it
                                    // walks to the ball itself; otherwise it moves to block the
                                    // ball's path toward (-10.5, goal).
                                    if (ballpos.Value.X > localizer.Position.X)
                                    {
                                        bool blockBall = true;
                                        if (distance_diff <= 2)
                                        {
                                            closestDefenderID = bestDefender();
                                            if (closestDefenderID == this.playerNo)
                                            {
                                                blockBall = false;
                                                // The WalkTo calls differ only in the flag and the
                                                // last string passed to ExecuteAction. Which one is
                                                // used depends on alignment with kick_step and on
                                                // whether the ball's X is below -5.
                                                if (!worldModel.isAlignedWithBall(kick_step) && (currentSubAction != PlayerAction.Turn && currentSubAction != PlayerAction.SmallTurn))
                                                {
                                                    if (ballpos.Value.X < -5)
                                                    {
                                                        ExecuteAction(PlayerAction.WalkTo, ballpos.Value, null, true, "8", "0.45", "8", "true", "false", "1");
                                                    }
                                                    else
                                                    {
                                                        ExecuteAction(PlayerAction.WalkTo, ballpos.Value, null, true, "8", "0.45", "8", "true", "false", "2");
                                                    }
                                                }
                                                else
                                                {
                                                    ExecuteAction(PlayerAction.WalkTo, ballpos.Value, null, false, "8", "0.45", "8", "true", "false", "1");
                                                }
                                            }
                                        }

                                        if (blockBall)
                                        {
                                            if (playerNo == 4)
                                            {
                                                // bestwalk2 reports which of the four length-5
                                                // segments from the agent (1 ahead, 2 left, 3
                                                // behind, 4 right) meets the ball's path to (-10.5,
                                                // ±0.8) nearest the agent. It writes that crossing
                                                // into blocktargetx/blocktargety.
                                                walkOption = bestwalk2(localizer.Position, ballpos.Value, localizer.Orientation2, out blocktargetx, out blocktargety, 0.8);
                                            }
                                            else if (playerNo == 5)
                                            {
                                                walkOption = bestwalk2(localizer.Position, ballpos.Value, localizer.Orientation2, out blocktargetx, out blocktargety, -0.8);
                                            }

                                            // Bearing error to the ball, wrapped only at the low
                                            // end: values below -π get 2π added.
                                            double orientationDiff = Utility.getAngle2(localizer.Position, ballpos.Value) - localizer.Orientation2;
                                            if (orientationDiff < -Math.PI)
                                                orientationDiff = (2 * Math.PI) + orientationDiff;

                                            // collision2 returns 2 when the ball's line toward
                                            // (-10.5, goal) crosses the 0.15 circle around the
                                            // agent. In that case the agent small-turns toward the
                                            // ball if it is more than 0.15 rad off the ball's
                                            // bearing, instead of walking.
                                            bool ballInWay = collision2(localizer.Position, 0.15, ballpos.Value, goal) == 2;

                                            if (ballInWay && Math.Abs(orientationDiff) > 0.15)
                                            {
                                                ExecuteAction(PlayerAction.SmallTurnBP, ballpos.Value, null, false, "2", "0.44", "true");
                                            }
                                            else if (!ballInWay && walkOption == 1)   //forward walk
                                            {
                                                ExecuteAction(PlayerAction.WalkTo, new Vector3(blocktargetx, blocktargety, 0), null, false, "8", "0.45", "8", "true", "false", "2");
                                            }
                                            else if (!ballInWay && walkOption == 2)
                                            {
                                                ExecuteAction(PlayerAction.SideWalkLeft, new Vector3(blocktargetx, blocktargety, 0), null, false, "8", "0.45");
                                            }
                                            else if (!ballInWay && walkOption == 3)
                                            {
                                                ExecuteAction(PlayerAction.BackWalk, new Vector3(blocktargetx, blocktargety, 0), null, false, "6", "0.44", "false");
                                            }
                                            else if (!ballInWay && walkOption == 4)
                                            {
                                                ExecuteAction(PlayerAction.SideWalkRight, new Vector3(blocktargetx, blocktargety, 0), null, false, "8", "0.45");
                                            }
                                            else if (currentAction != PlayerAction.Idle)
                                            {

                                                // No new walk applies, either because walkOption is
                                                // 0 or because the ball is in the way and the agent
                                                // already faces it. If an action is running,
                                                // stabilization starts at the current gain and that
                                                // action is repeated toward the stored block point.
                                                stabilizing = true;
                                                this.reducedGain = locomotor.walkgain;

                                                if (currentAction == PlayerAction.SideWalkLeft)
                                                {
                                                    ExecuteAction(PlayerAction.SideWalkLeft, new Vector3(blocktargetx, blocktargety, 0), null, false, "8", "0.45");
                                                }
                                                else if (currentAction == PlayerAction.SideWalkRight)
                                                {
                                                    ExecuteAction(PlayerAction.SideWalkRight, new Vector3(blocktargetx, blocktargety, 0), null, false, "8", "0.45");
                                                }
                                                else if (currentAction == PlayerAction.BackWalk)
                                                {
                                                    ExecuteAction(PlayerAction.BackWalk, new Vector3(blocktargetx, blocktargety, 0), null, false, "6", ".44", "true");
                                                }
                                                else if (currentAction == PlayerAction.SmallTurnBP)
                                                {
                                                    ExecuteAction(PlayerAction.SmallTurnBP, new Vector3(blocktargetx, blocktargety, 0), null, false, "2", "0.44", "true");
                                                }
                                                else if (currentAction == PlayerAction.TurnTowardsBall)
                                                {
                                                    // TurnTowardsBall reuses targetPoint, the last
                                                    // clearance target.
                                                    ExecuteAction(PlayerAction.TurnTowardsBall, ballpos.Value, null, false, targetPoint.X.ToString(), targetPoint.Y.ToString());
                                                }
                                                else if (currentAction == PlayerAction.WalkTo)
                                                {
                                                    ExecuteAction(PlayerAction.WalkTo, ballpos.Value, null, false, "8", "0.45", "8", "true", "false", "2");
                                                }
                                                else if (currentAction == PlayerAction.Turn)
                                                {
                                                    ExecuteAction(PlayerAction.Turn, ballpos.Value, null, false, "8", "0.45", "false");
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // ball is behind me, so clear it towards the side
                                        Vector3 clearTarget = new Vector3(-10, -4, 0);
                                        // The target's Y is opposite in sign to the ball's. A ball
                                        // at Y -1.2 gives (-10, 4); a ball at Y 0 or above gives
                                        // (-10, -4).
                                        if (ballpos.Value.Y < 0)
                                        {
                                            clearTarget = new Vector3(-10, 4, 0);
                                        }
                                        targetPoint = clearTarget;

                                        // The ball is within 1, inside worldModel.inCircle for the
                                        // agent's pose, and not yet aligned with the clearance
                                        // target to 0.2. In that case TurnTowardsBall is issued
                                        // with the target's X and Y; otherwise the agent
                                        // approaches the ball with WalkTo.
                                        if (Utility.getEuclideanDistance(ballpos.Value, localizer.Position) < 1 && worldModel.inCircle(ballpos.Value, localizer.Position, localizer.Orientation2) && !worldModel.isAlignedWithBall2(clearTarget, 0.2))
                                        {
                                            ExecuteAction(PlayerAction.TurnTowardsBall, ballpos.Value, null, false, clearTarget.X.ToString(), clearTarget.Y.ToString());
                                        }
                                        else if (!worldModel.isAlignedWithBall(kick_step) && (currentSubAction != PlayerAction.Turn && currentSubAction != PlayerAction.SmallTurn))
                                        {
                                            ExecuteAction(PlayerAction.WalkTo, ballpos.Value, null, true, "8", "0.45", "8", "true", "false", "2");
                                        }
                                        else
                                        {
                                            ExecuteAction(PlayerAction.WalkTo, ballpos.Value, null, false, "8", "0.45", "8", "true", "false", "1");
                                        }
                                    }
                                }
                                else if ((ballpos.Value.X <= -8) && (ballpos.Value.Y > 2 | ballpos.Value.Y < -2))
                                {
                                    // Ball deep (X ≤ -8) and more than 2 from Y = 0: the agent
                                    // walks straight at it, with the flag set until it is aligned.
                                    if (!worldModel.isAlignedWithBall(kick_step) && (currentSubAction != PlayerAction.Turn && currentSubAction != PlayerAction.SmallTurn))
                                    {
                                        ExecuteAction(PlayerAction.WalkTo, ballpos.Value, null, true, "8", "0.45", "8", "true", "false", "2");
                                    }
                                    else
                                    {
                                        //Defenders should not at the same point
                                        ExecuteAction(PlayerAction.WalkTo, ballpos.Value, null, false, "8", "0.45", "8", "true", "false", "1");
                                    }
                                }
                                else if (playerNo == 4 && in_circle(localizer.Position, 0.15, -7, 0.5))
                                {
                                    // Player 4 within 0.15 of its post (-7, 0.5): it turns to face
                                    // +X. Once facing it, any running action is marked as
                                    // stabilizing, but only SmallTurnBP is re-issued.
                                    if (localizer.Orientation2 > .4 && localizer.Orientation2 < 5.883185307179586)
                                    {
                                        ExecuteAction(PlayerAction.SmallTurnBP, new Vector3(0, localizer.Position.Y, 0), null, false, "2", "0.44", "true");
                                    }
                                    else
                                    {
                                        if (currentAction != PlayerAction.Idle)
                                        {

                                            stabilizing = true;
                                            this.reducedGain = locomotor.walkgain;

                                            if (currentAction == PlayerAction.SmallTurnBP)
                                            {
                                                ExecuteAction(PlayerAction.SmallTurnBP, new Vector3(10.5, localizer.Position.Y, 0), null, false, "2", "0.44", "true");
                                            }
                                        }

                                    }
                                }
                                else if (playerNo == 4)
                                {
                                    // Player 4 away from its post. At X above -7 it first faces
                                    // +X, then back-walks to the post. At -7 or lower X nothing is
                                    // issued this cycle.
                                    Vector3 defenderPosition = new Vector3(-7, 0.5, 0);
                                    if (localizer.Position.X > defenderPosition.X)
                                    {
                                        if (localizer.Orientation2 > .4 && localizer.Orientation2 < 5.883185307179586)
                                        {
                                            ExecuteAction(PlayerAction.SmallTurnBP, new Vector3(10.5, localizer.Position.Y, 0), null, false, "2", "0.44", "true");
                                        }
                                        else
                                        {
                                            ExecuteAction(PlayerAction.BackWalk, defenderPosition, null, false, "6", "0.44", "false");
                                        }
                                    }
                                }
                                else if (playerNo == 5 && in_circle(localizer.Position, 0.15, -6.2, -0.5))
                                {
                                    // Player 5 within 0.15 of its post (-6.2, -0.5): the same
                                    // turn-then-hold pattern, but any running action is re-issued.
                                    if (localizer.Orientation2 > .4 && localizer.Orientation2 < 5.883185307179586)
                                    {
                                        ExecuteAction(PlayerAction.SmallTurnBP, new Vector3(10.5, localizer.Position.Y, 0), null, false, "2", "0.44", "true");
                                    }
                                    else
                                    {
                                        if (currentAction != PlayerAction.Idle)
                                        {

                                            stabilizing = true;
                                            this.reducedGain = locomotor.walkgain;
                                            if (currentAction == PlayerAction.SideWalkLeft)
                                            {
                                                // The side walks re-issued here aim at the ball;
                                                // BackWalk reuses the inherited target.
                                                ExecuteAction(PlayerAction.SideWalkLeft, ballpos.Value, null, false, "8", "0.45");
                                            }
                                            else if (currentAction == PlayerAction.SideWalkRight)
                                            {
                                                ExecuteAction(PlayerAction.SideWalkRight, ballpos.Value, null, false, "8", "0.45");
                                            }
                                            else if (currentAction == PlayerAction.BackWalk)
                                            {
                                                ExecuteAction(PlayerAction.BackWalk, target, null, false, "6", ".44", "true");
                                            }
                                            else if (currentAction == PlayerAction.SmallTurnBP)
                                            {
                                                ExecuteAction(PlayerAction.SmallTurnBP, new Vector3(0, localizer.Position.Y, 0), null, false, "2", "0.44", "true");
                                            }
                                            else if (currentAction == PlayerAction.TurnTowardsBall)
                                            {
                                                ExecuteAction(PlayerAction.TurnTowardsBall, ballpos.Value, null, false, targetPoint.X.ToString(), targetPoint.Y.ToString());
                                            }
                                            else if (currentAction == PlayerAction.WalkTo)
                                            {
                                                ExecuteAction(PlayerAction.WalkTo, new Vector3(blocktargetx,blocktargety,0), null, false, "8", "0.45", "8", "true","false", "2");
                                            }
                                        }
                                    }

                                }
                                else if (playerNo == 5)
                                {
                                    // Player 5 away from its post mirrors player 4. The difference
                                    // is that at or below the post's X, a running action keeps
                                    // stabilizing, mostly toward the stored block point.
                                    Vector3 defenderPosition = new Vector3(-6.2, -0.5, 0);

                                    // go back in the region of last agent
                                    if (localizer.Position.X > defenderPosition.X)
                                    {
                                        if (localizer.Orientation2 > .4 && localizer.Orientation2 < 5.883185307179586)
                                        {
                                            ExecuteAction(PlayerAction.SmallTurnBP, new Vector3(10.5, localizer.Position.Y, 0), null, false, "2", "0.44", "true");
                                        }
                                        else
                                        {
                                            ExecuteAction(PlayerAction.BackWalk, defenderPosition, null, false, "6", "0.44", "false");

                                        }
                                    }
                                    else
                                    {
                                        if (currentAction != PlayerAction.Idle)
                                        {

                                            stabilizing = true;
                                            this.reducedGain = locomotor.walkgain;
                                            if (currentAction == PlayerAction.SideWalkLeft)
                                            {
                                                ExecuteAction(PlayerAction.SideWalkLeft, new Vector3(blocktargetx, blocktargety, 0), null, false, "8", "0.45");
                                            }
                                            else if (currentAction == PlayerAction.SideWalkRight)
                                            {
                                                ExecuteAction(PlayerAction.SideWalkRight, new Vector3(blocktargetx, blocktargety, 0), null, false, "8", "0.45");
                                            }
                                            else if (currentAction == PlayerAction.BackWalk)
                                            {
                                                ExecuteAction(PlayerAction.BackWalk, new Vector3(blocktargetx,blocktargety,0), null, false, "6", ".44", "true");
                                            }
                                            else if (currentAction == PlayerAction.SmallTurnBP)
                                            {
                                                ExecuteAction(PlayerAction.SmallTurnBP, new Vector3(blocktargetx,blocktargety,0), null, false, "2", "0.44", "true");
                                            }
                                            else if (currentAction == PlayerAction.TurnTowardsBall)
                                            {
                                                ExecuteAction(PlayerAction.TurnTowardsBall, ballpos.Value, null, false, targetPoint.X.ToString(), targetPoint.Y.ToString());
                                            }
                                            else if (currentAction == PlayerAction.WalkTo)
                                            {
                                                ExecuteAction(PlayerAction.WalkTo, ballpos.Value, null, false, "8", "0.45", "8", "true", "false", "2");
                                            }
                                            else if (currentAction == PlayerAction.Turn)
                                            {
                                                ExecuteAction(PlayerAction.Turn, ballpos.Value, null, false, "8", "0.45", "false");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
					
					// Keeps this cycle's ball position in previousPos.
					previousPos = ballpos.Value;
				}
			}
			catch (Exception E)
			{
				// Logs the cycle counter, the message and the source, then returns normally, so
				// Think runs again next cycle.
				Console.WriteLine("In Defender " + counter + " Error:" + E.Message + " Source :" + E.Source);
			}
		}

        // best walk to shoot to goal
        public int bestwalk2(Vector3 me, Vector3 ball, double my_orientation, out double targetx, out double targety, double goal)
        {
            // Intersects four length-5 segments from me (1 ahead, 2 left, 3 behind, 4 right of
            // my_orientation) with the segment from ball to (-10.5, goal). It returns the option
            // whose crossing lies nearest me and writes that point to targetx/targety. If nothing
            // is crossed it returns 0 with target (0, 0).
            int bestOption = 0; //nothing
            double hypotenuse_length;

            double A_x, A_y, B_x, B_y, C_x, C_y, D_x, D_y;
            double line1_x1 = -10.5, line1_y2 = goal;
            targetx = 0;
            targety = 0;
            double aginstAngle = Utility.getAngle2(new Vector3(-10.5, 0, 0), ball);

            // Segment length 5: a path crossing farther than 5 from the agent in every direction
            // gives 0.
            hypotenuse_length = 5;

            // point ahead of me
            A_x = me.X + hypotenuse_length * Math.Cos(my_orientation);
            A_y = me.Y + hypotenuse_length * Math.Sin(my_orientation);

            // point to my left
            B_x = me.X + hypotenuse_length * Math.Cos(my_orientation + (Math.PI / 2));
            B_y = me.Y + hypotenuse_length * Math.Sin(my_orientation + (Math.PI / 2));

            // point behind me
            C_x = me.X + hypotenuse_length * Math.Cos(my_orientation + (Math.PI));
            C_y = me.Y + hypotenuse_length * Math.Sin(my_orientation + (Math.PI));

            // point to my right
            D_x = me.X + hypotenuse_length * Math.Cos(my_orientation - (Math.PI / 2));
            D_y = me.Y + hypotenuse_length * Math.Sin(my_orientation - (Math.PI / 2));

            double collideX, collideY, collideXline1, collideYline1, collideXline3, collideYline3, collideXline4, collideYline4;

            // Line1
            double ua = (me.Y - ball.Y) * (line1_x1 - ball.X) - (me.X - ball.X) * (line1_y2 - ball.Y);
            double ub = (A_x - me.X) * (line1_y2 - ball.Y) - (A_y - me.Y) * (line1_x1 - ball.X);
            double collideAline1 = 0;
            double k = 0;
            if (ub != 0)
            {
                collideAline1 = ua / ub;

                ua = (me.Y - ball.Y) * (A_x - me.X) - (me.X - ball.X) * (A_y - me.Y);
                k = ua / ub;
            }
            else
            {
                collideX = -100;
                collideY = -100;
            }
            if (collideAline1 < 0 || collideAline1 > 1 || k < 0 || k > 1)
            {
                // -100 in both coordinates marks "no crossing" for that segment.
                collideX = -100;
                collideY = -100;
            }
            else
            {
                // Crossing point, placed on the agent's segment.
                collideX = me.X + collideAline1 * (A_x - me.X);
                collideY = me.Y + collideAline1 * (A_y - me.Y);
            }

            ua = (me.Y - ball.Y) * (line1_x1 - ball.X) - (me.X - ball.X) * (line1_y2 - ball.Y);
            // Example: me (-5, 0) facing 0, ball (-3, 2), goal 0.8. The ball's segment passes x =
            // -5 at Y ≈ 1.68, which lies on the left segment only, so the result is option 2 with
            // target (-5, 1.68).
            ub = (B_x - me.X) * (line1_y2 - ball.Y) - (B_y - me.Y) * (line1_x1 - ball.X);

            if (ub != 0)
            {
                collideAline1 = ua / ub;
                ua = (me.Y - ball.Y) * (B_x - me.X) - (me.X - ball.X) * (B_y - me.Y);
                k = ua / ub;
            }
            else
            {
                collideXline1 = -100;
                collideYline1 = -100;
            }
            if (collideAline1 < 0 || collideAline1 > 1 || k < 0 || k > 1)
            {
                collideXline1 = -100;
                collideYline1 = -100;
            }
            else
            {
                collideXline1 = me.X + collideAline1 * (B_x - me.X);
                collideYline1 = me.Y + collideAline1 * (B_y - me.Y);
            }

            ua = (me.Y - ball.Y) * (line1_x1 - ball.X) - (me.X - ball.X) * (line1_y2 - ball.Y);
            ub = (C_x - me.X) * (line1_y2 - ball.Y) - (C_y - me.Y) * (line1_x1 - ball.X);

            if (ub != 0)
            {
                collideAline1 = ua / ub;
                ua = (me.Y - ball.Y) * (C_x - me.X) - (me.X - ball.X) * (C_y - me.Y);
                k = ua / ub;
            }
            else
            {
                collideXline3 = -100;
                collideYline3 = -100;
            }
            if (collideAline1 < 0 || collideAline1 > 1 || k < 0 || k > 1)
            {
                collideXline3 = -100;
                collideYline3 = -100;
            }
            else
            {
                collideXline3 = me.X + collideAline1 * (C_x - me.X);
                collideYline3 = me.Y + collideAline1 * (C_y - me.Y);
            }

            ua = (me.Y - ball.Y) * (line1_x1 - ball.X) - (me.X - ball.X) * (line1_y2 - ball.Y);
            ub = (D_x - me.X) * (line1_y2 - ball.Y) - (D_y - me.Y) * (line1_x1 - ball.X);

            if (ub != 0)
            {
                collideAline1 = ua / ub;
                ua = (me.Y - ball.Y) * (D_x - me.X) - (me.X - ball.X) * (D_y - me.Y);
                k = ua / ub;
            }
            else
            {
                collideXline4 = -100;
                collideYline4 = -100;
            }
            if (collideAline1 < 0 || collideAline1 > 1 || k < 0 || k > 1)
            {
                collideXline4 = -100;
                collideYline4 = -100;
            }
            else
            {
                collideXline4 = me.X + collideAline1 * (D_x - me.X);
                collideYline4 = me.Y + collideAline1 * (D_y - me.Y);

            }
            // Distance between them
            double Distline1 = 0,
                    Distline2 = 0,
                    Distline3 = 0,
                    Distline4 = 0;

            double Distball1 = 0,
                    Distball2 = 0,
                    Distball3 = 0,
                    Distball4 = 0;

            // Distance from the agent to each crossing. A distance of 0 is read as no crossing, so
            // a crossing exactly at the agent's position also counts as none.
            if (collideX != 100 && collideY != -100)
            {
                double temp = Math.Pow(collideX - me.X, 2) + Math.Pow(collideY - me.Y, 2);

                Distline1 = Math.Sqrt(temp);

                temp = Math.Pow(collideX - ball.X, 2) + Math.Pow(collideY - ball.Y, 2);

                Distball1 = Math.Sqrt(temp);
            }

            if (collideXline1 != 100 && collideYline1 != -100)
            {
                double temp = Math.Pow(collideXline1 - me.X, 2) + Math.Pow(collideYline1 - me.Y, 2);
                Distline2 = Math.Sqrt(temp);

                temp = Math.Pow(collideXline1 - ball.X, 2) + Math.Pow(collideYline1 - ball.Y, 2);
                Distball2 = Math.Sqrt(temp);
            }

            if (collideXline3 != 100 && collideYline3 != -100)
            {
                double temp = Math.Pow(collideXline3 - me.X, 2) + Math.Pow(collideYline3 - me.Y, 2);
                Distline3 = Math.Sqrt(temp);

                temp = Math.Pow(collideXline3 - ball.X, 2) + Math.Pow(collideYline3 - ball.Y, 2);
                Distball3 = Math.Sqrt(temp);
            }

            if (collideXline4 != 100 && collideYline4 != -100)
            {
                double temp = Math.Pow(collideXline4 - me.X, 2) + Math.Pow(collideYline4 - me.Y, 2);
                Distline4 = Math.Sqrt(temp);

                temp = Math.Pow(collideXline4 - ball.X, 2) + Math.Pow(collideYline4 - ball.Y, 2);
                Distball4 = Math.Sqrt(temp);
            }



            // Ahead/behind and left/right are opposite segments from the same start, so a ball
            // path that misses the agent crosses at most one of each pair. The first pair with two
            // hits therefore holds every hit, and the nearer one wins; a tie goes to the later
            // option of the pair.
            if (Distline1 != 0 && Distline2 != 0)
            {
                if (Distline1 < Distline2)
                {
                    bestOption = 1;
                    targetx = collideX;
                    targety = collideY;
                }
                else
                {
                    bestOption = 2;
                    targetx = collideXline1;
                    targety = collideYline1;
                }
            }
            else if (Distline1 != 0 && Distline3 != 0)
            {
                if (Distline1 < Distline3)
                {
                    bestOption = 1;
                    targetx = collideX;
                    targety = collideY;
                }
                else
                {
                    bestOption = 3;
                    targetx = collideXline3;
                    targety = collideYline3;
                }
            }
            else if (Distline1 != 0 && Distline4 != 0)
            {
                if (Distline1 < Distline4)
                {
                    bestOption = 1;
                    targetx = collideX;
                    targety = collideY;
                }
                else
                {
                    bestOption = 4;
                    targetx = collideXline4;
                    targety = collideYline4;
                }

            }

            else if (Distline2 != 0 && Distline3 != 0)
            {
                if (Distline2 < Distline3)
                {
                    bestOption = 2;
                    targetx = collideXline1;
                    targety = collideYline1;

                }
                else
                {
                    bestOption = 3;
                    targetx = collideXline3;
                    targety = collideYline3;
                }
            }
            else if (Distline2 != 0 && Distline4 != 0)
            {
                if (Distline2 < Distline4)
                {
                    bestOption = 2;
                    targetx = collideXline1;
                    targety = collideYline1;
                }
                else
                {
                    bestOption = 4;
                    targetx = collideXline4;
                    targety = collideYline4;
                }
            }
            else if (Distline3 != 0 && Distline4 != 0)
            {
                if (Distline3 < Distline4)
                {
                    bestOption = 3;
                    targetx = collideXline3;
                    targety = collideYline3;
                }
                else
                {
                    bestOption = 4;
                    targetx = collideXline4;
                    targety = collideYline4;
                }
            }

            else if (Distline1 != 0)
            {
                // With a single crossing, that option is taken.
                bestOption = 1;
                targetx = collideX;
                targety = collideY;
            }
            else if (Distline2 != 0)
            {
                bestOption = 2;
                targetx = collideXline1;
                targety = collideYline1;
            }
            else if (Distline3 != 0)
            {
                bestOption = 3;
                targetx = collideXline3;
                targety = collideYline3;
            }
            else if (Distline4 != 0)
            {
                bestOption = 4;
                targetx = collideXline4;
                targety = collideYline4;
            }
            else
            {
                // No crossing: 0, and targetx/targety stay (0, 0), which Think copies into
                // blocktargetx/blocktargety.
                bestOption = 0;
            }

            return bestOption;
        }

        // In defender collision avoidance
        public int collision2(Vector3 me, double radius, Vector3 ball, double goal)
        {
           // Line–circle test between the infinite line through the ball toward (-10.5, goal) and
           // a circle of the given radius around me. Putting ball + t·(a, b) into the circle
           // equation gives A t² + B t + C = 0, and a discriminant of zero or more means the line
           // touches or crosses the circle. t is not limited, so crossings before the ball or past
           // x = -10.5 also count.
           double x1 = -10.5, y1 = goal;

           double ball_x2 = ball.X, ball_y2 = ball.Y;
           double a, b, A, B, C, result;

           // (Bx2 + By2)t^2 + (2Ax + 2By)t + (A2 + B2 -r2).

            // delta = b2 - 4ac
            a = x1 - ball_x2;
            b = y1 - ball_y2;
            A = (a * a) + (b * b);
            B = 2 * ((a * (ball_x2 - me.X)) + (b * (ball_y2 - me.Y)));
            C = (((ball_x2 - me.X) * (ball_x2 - me.X)) + ((ball_y2 - me.Y) * (ball_y2 - me.Y)) - (radius * radius));

            // Example: me (-6, 1), ball (-4, 1), goal 1, radius 0.15 gives a = -6.5, b = 0, A =
            // 42.25, B = -26, C = 3.9775. The discriminant is ≈ 3.80 > 0, so the result is 2.
            result = (B * B - (4 * A * C));

            // A near zero, with the ball at (-10.5, goal), gives 0 because the line has no
            // direction. A discriminant of exactly zero, the tangent case, gives 1.
            if (A > 0.0000001 && result >= 0)
            {
                if (result == 0)
                {
                    return 1; // through middle
                }
                else
                {
                    return 2;  // through corner
                }

            }

           return 0; // not near ball and is outside
        }

        // agent robot x,y ; target coordinate to move agent; radius of blocker circle
        public bool in_circle(Vector3 me, double radius, double targetx, double targety)
        {
            // Strict test: a distance equal to radius counts as outside. Think uses radius 0.15 to
            // tell whether a defender is at its post.
            double x =  Math.Sqrt(Math.Pow(targetx - me.X, 2) + Math.Pow(targety - me.Y, 2));
            if (x < radius)
            {
                return true;
            }
            return false;
        }

        int bestDefender()
        {
            // Scores teammates[4] and teammates[5] in rows 0 and 1 and returns the lower-scoring
            // row plus 4. Column 1 holds the ball distance and column 2 the
            // worldModel.getRadianstoMove result. Column 3 is a penalty: 50 if never seen, 5 if
            // state is 1, else 0. Columns 6 and 7 are columns 1 and 2 divided by their maxima, and
            // the score is penalty + scaled distance + 0.75 × scaled radians.
            double[,] matrix;
            int i, j;
            // Rows 2 and 3 stay zero and take part only in the column maxima.
            matrix = new double[4, 8];

            // Only teammates 4 and 5 are compared, whatever this agent's own number is.
            for (i = 0; i <= 1; i++)
            {
                PlayerSeen t = this.teammates[i + 4];
                if (t.lastSeen == -1)
                {
                    // An unseen teammate keeps distance and radians at 0, but its penalty of 50
                    // puts it behind any seen one.
                    matrix[i,3] = 50; //for avg..
                    continue;
                }
                matrix[i,1]= Utility.getEuclideanDistance(t.pos, ballpos.Value);//distance
                matrix[i,2]= worldModel.getRadianstoMove(t.pos, ballpos.Value, t.orientation);//radian	
                if (t.state == 1)
                {
                    matrix[i,3]=5;
                }

            }
            double maxInColumn2 = Max(matrix, 1);
            double maxInColumn3 = Max(matrix, 2);
            double minAvg = 1000;
            double avg;
            int best = this.playerNo;
            for (j = 0; j <= 1; j++)
            {
                matrix[j,6] = matrix[j,1] / maxInColumn2;
                matrix[j,7] = matrix[j,2] / maxInColumn3;
                // Example: teammate 4 is 1 away needing 0.5 rad, teammate 5 is 2 away needing 0.2
                // rad, both seen with state 0. The maxima are 2 and 0.5, giving scores 0.5 + 0.75
                // = 1.25 and 1 + 0.3 = 1.3, so 4 is returned. Ties keep row 0.
                avg = matrix[j,3] + matrix[j,6] + matrix[j,7] * 0.75;
                matrix[j,0] = avg;
                if (avg < minAvg)
                {
                    minAvg = avg;
                    best = j;
                }
            }
            return best + 4;
        }

        // Get the number of maximum in a column of array 
        public double Max(double[,] values, int colIndex)
        {
            // Starts at -1, so a column whose values are all -1 or lower returns -1. For
            // bestDefender's non-negative columns it returns the true maximum, which is 0 when
            // every entry is 0.
            double maxVal = -1;
            for (int i = 0; i < values.GetLength(0); i++)
                if (values[i, colIndex] > maxVal)
                    maxVal = values[i, colIndex];
            return maxVal;
        }

       
    }
}
