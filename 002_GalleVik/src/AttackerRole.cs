/*
 * Chooses what a field player in the attacker, forward, support or midfield roles does on each
 * call, and supplies geometric tests and scoring helpers for that choice. Execute reads the
 * current action, the localizer's position and heading, and the ball position. It then passes
 * through a fixed order of checks: a kick already under way, being off the field, kick-off, and
 * finally a chain of role-specific cases that end in one behavior each. The helpers build lines
 * and heading-aligned rectangles from the robot's pose to test where the ball and other players
 * lie. findGap and bestAttacker score candidates in small arrays scaled by Max.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TinMan;
using System.Drawing;

namespace GalleVik
{
    /// <summary>
    /// Role variant that drives every attack-related PlayerRole. A role check inside Execute
    /// decides which branch a given player takes.
    /// </summary>
    class AttackerRole: Role
    {
        /// <summary>
        /// Hands every collaborator to the base Role unchanged and adds no state of its own.
        /// </summary>
        public AttackerRole(int unum, ExtendedPlayer P, Locomotor lcm, Localizer lcz, WorldModel world)
            : base( unum,  P,  lcm,  lcz,  world)
        { 
        
        }
        /// <summary>
        /// Runs once per perception cycle and issues at most one action or behavior. Checks go from
        /// most urgent to least: ongoing kicks first, then out-of-bounds recovery, then kick-off,
        /// then role-based positioning. Many role branches end with an early return, so the order
        /// of the later if blocks decides which branch wins when several roles or conditions
        /// overlap.
        /// </summary>
        public void Execute(PerceptorState state)
        {
            try
            {
                // Keeps the shared player counter in 0..1001 so that code counting with it can
                // never overflow.
                if (player.counter > 1000)
                {
                    player.counter = 0;
                }
                // While the robot is getting up from its back or belly, nothing runs, so the
                // get-up routine is never interrupted by a walk or kick.
                if (currentAction != PlayerAction.GetupFromBack && currentAction != PlayerAction.GetupFromBelly)
                {
                    bool target = worldModel.NeedBackWalk();

                    bool kickLeftAngle = false;
                    // Orientation2 is in radians. Values under π/2 or over 3π/2 (90° and 270°) are
                    // the half-plane where the robot faces toward positive X.
                    if (localizer.Orientation2 < (90.0 * (Math.PI / 180)) || localizer.Orientation2 > 270.0 * (Math.PI / 180))
                    {
                        kickLeftAngle = true;
                    }
                    else
                    {
                        kickLeftAngle = false;
                    }
                    // Reading ballpos.Value throws when no ball position is known, which sends
                    // control to the catch block below and stops the robot.
                    double distanceToBall = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);
                    bool BallForKickOff = false;
                    // True only during the kick-off that belongs to this player's own side, for
                    // example KickOffLeft while TeamSide is Left.
                    if ((player.perceptorState.PlayMode == PlayMode.KickOffLeft && player.TeamSide == FieldSide.Left) || (player.perceptorState.PlayMode == PlayMode.KickOffRight && player.TeamSide == FieldSide.Right))
                    {
                        BallForKickOff = true;
                    }
                    // Last known state of the teammate the formation marks as main attacker. It is
                    // used below to keep other players from standing on top of it.
                    PlayerSeen mainAttacker = player.teammates[player.formation.mainAttacker];

                    int b = worldModel.PlayerinMyRadius(1);

                    // Once a kick has started, the same kick action is executed again on every
                    // cycle until currentAction changes, so kicks are not cut off by movement
                    // decisions.
                    if (currentAction == PlayerAction.KickLeftLong)
                    {
                        player.ExecuteAction(PlayerAction.KickLeftLong);
                    }
                    else if (currentAction == PlayerAction.RightDeltaKick)
                    {
                        player.ExecuteAction(PlayerAction.RightDeltaKick);
                    }
                    else if (currentAction == PlayerAction.LeftDeltaKick)
                    {
                        player.ExecuteAction(PlayerAction.LeftDeltaKick);
                    }
                    else if (currentAction == PlayerAction.KickLeft)
                    {
                        player.ExecuteAction(PlayerAction.KickLeft);
                    }
                    else if (currentAction == PlayerAction.KickLeftLong)
                    {
                        player.ExecuteAction(PlayerAction.KickLeftLong);
                    }
                    else if (currentAction == PlayerAction.KickRight)
                    {
                        player.ExecuteAction(PlayerAction.KickRight);
                    }
                    else if (currentAction == PlayerAction.KickLeftSideRight)
                    {
                        player.ExecuteAction(PlayerAction.KickLeftSideRight);
                    }
                    else if (currentAction == PlayerAction.KickLeftDiagonalRight)
                    {
                        player.ExecuteAction(PlayerAction.KickLeftDiagonalRight);
                    }

                    else if (currentAction == PlayerAction.KickLeftForward)
                    {
                        player.ExecuteAction(PlayerAction.KickLeftForward);
                    }
                    else if (currentAction == PlayerAction.KickLeftBack)
                    {
                        player.ExecuteAction(PlayerAction.KickLeftBack);
                    }
                    else if (currentAction == PlayerAction.KickRightSideLeft)
                    {
                        player.ExecuteAction(PlayerAction.KickRightSideLeft);
                    }
                    else if (currentAction == PlayerAction.KickRightDiagonalLeft)
                    {
                        player.ExecuteAction(PlayerAction.KickRightDiagonalLeft);
                    }
                    else if (currentAction == PlayerAction.KickRightForward)
                    {
                        player.ExecuteAction(PlayerAction.KickRightForward);
                    }
                    else if (currentAction == PlayerAction.KickRightBack)
                    {
                        player.ExecuteAction(PlayerAction.KickRightBack);
                    }
                    else if (Math.Abs(localizer.Position.Y) >= WorldModel.fieldYmax + 1 || Math.Abs(localizer.Position.X) >= WorldModel.fieldXmax + 1 && currentAction != PlayerAction.TurnTowardsBall)
                    {
                        // Walks toward the centre point (0,0) to get back onto the field.
                        player.ExecuteBehavior(new ApproachPointBehaviorArgs(new Vector3(0, 0, 0)));
                    }
                    else if (BallForKickOff && player.Role == PlayerRole.Attacker)
                    {
                        // At its own kick-off the Attacker walks up to the ball and, within 3 m,
                        // only turns to face it and waits there.
                        if (distanceToBall < 3)
                        {
                            player.ExecuteBehavior(PlayerBehavior.FaceBall);
                        }
                        else
                        {
                            player.ExecuteBehavior(PlayerBehavior.ApproachBall);
                        }
                    }
                    else
                    {
                        // For every other role at kick-off, the ball's half (sign of Y) and
                        // whether its X is beyond fieldXmin/4 select one of four roles to go after
                        // it. That role blocks the path to the goal once within 4 m and otherwise
                        // approaches the ball. The return stops all later positioning logic for
                        // that role on this cycle.
                        if (BallForKickOff)
                        {
                            // RightSupport takes the case where Y < 0 and X > fieldXmin/4.
                            // RightMidField takes Y < 0 with X below that line, and LeftSupport
                            // and LeftMidfield take the same two cases for Y > 0. A ball with Y
                            // exactly 0 matches none of them.
                            if (ballpos.Value.Y < 0)
                            {
                                if (ballpos.Value.X > WorldModel.fieldXmin / 4 && player.Role == PlayerRole.RightSupport)
                                {
                                    if (distanceToBall < 4)
                                    {
                                        player.ExecuteBehavior(new BlockPathBehaviorArgs(WorldModel.goal));
                                    }
                                    else
                                    {
                                        player.ExecuteBehavior(PlayerBehavior.ApproachBall);
                                    }
                                    return;
                                }
                            }
                            if (ballpos.Value.Y > 0)
                            {
                                if (ballpos.Value.X > WorldModel.fieldXmin / 4 && player.Role == PlayerRole.LeftSupport)
                                {
                                    if (distanceToBall < 4)
                                    {
                                        player.ExecuteBehavior(new BlockPathBehaviorArgs(WorldModel.goal));
                                    }
                                    else
                                    {
                                        player.ExecuteBehavior(PlayerBehavior.ApproachBall);
                                    }
                                    return;
                                }
                            }
                            if (ballpos.Value.Y < 0)
                            {
                                if (ballpos.Value.X < WorldModel.fieldXmin / 4 && player.Role == PlayerRole.RightMidField)
                                {
                                    if (distanceToBall < 4)
                                    {
                                        player.ExecuteBehavior(new BlockPathBehaviorArgs(WorldModel.goal));
                                    }
                                    else
                                    {
                                        player.ExecuteBehavior(PlayerBehavior.ApproachBall);
                                    }
                                    return;
                                }
                            }
                            if (ballpos.Value.Y > 0)
                            {
                                if (ballpos.Value.X < WorldModel.fieldXmin / 4 && player.Role == PlayerRole.LeftMidfield)
                                {
                                    if (distanceToBall < 4)
                                    {
                                        player.ExecuteBehavior(new BlockPathBehaviorArgs(WorldModel.goal));
                                    }
                                    else
                                    {
                                        player.ExecuteBehavior(PlayerBehavior.ApproachBall);
                                    }
                                    return;
                                }
                            }
                        }
                        // Outside kick-off, the Attacker dribbles when within 1 m of the ball.
                        // When the ball is in positive X and more than 1 m ahead of it, it walks
                        // to an offset approach point, and in every other case it approaches the
                        // ball directly.
                        if (player.Role == PlayerRole.Attacker)
                        {
                            if (distanceToBall < 1)
                            {
                                player.ExecuteBehavior(PlayerBehavior.DribbleTowardsGoal);
                            }
                            else if (ballpos.Value.X > 0 && ballpos.Value.X > localizer.Position.X + 1)
                            {
                                // The approach point sits 0.6 m from the ball, or 0.4 m once the
                                // ball's X passes 12, so the robot gets closer to the ball near
                                // the far end.
                                double offset = 0.6;
                                if (ballpos.Value.X > 12)
                                {
                                    offset = 0.4;
                                }
                                // The direction comes from Utility.getAngle2 between the fixed
                                // point (15,0,0) and the ball. The approach point is then offset
                                // from the ball along that direction.
                                double angle = Utility.getAngle2(new Vector3(15, 0, 0), ballpos.Value);
                                // Example: ball at (13, 2) gives offset 0.4, so approachPos = (13
                                // + 0.4·cos(angle), 2 + 0.4·sin(angle)).
                                Vector3 approachPos = new Vector3(ballpos.Value.X + offset * Math.Cos(angle), ballpos.Value.Y + offset * Math.Sin(angle), 0);
                                // The distance from the ball to a point offset·(cos, sin) away
                                // always equals offset, so the printed value is 0.6 or 0.4 up to
                                // rounding.
                                double approachDist = Utility.getEuclideanDistance(approachPos, ballpos.Value);
                                // Shows the target point in the RoboViz debug view only when
                                // drawing is enabled.
                                if (player.robovizON)
                                {
                                    player.ExtraDot.Position = approachPos;
                                    player.ExtraDot.IsVisible = true;
                                }
                                player.ExecuteBehavior(new ApproachPointBehaviorArgs(approachPos));
                                Console.WriteLine(approachDist);
                            }
                            else
                            {
                                player.ExecuteBehavior(PlayerBehavior.ApproachBall);
                            }
                        }
                        else
                        {
                            // Finds the player closest to the ball. Its number is compared with
                            // playerNo below to tell whether someone else is taking the ball.
                            Vector3? nearestPlayer_pos;
                            double nearestPlayer_dist = 100;
                            int nearestPlayer_no = worldModel.GetPlayerClosesttoBall(ballpos.Value, out nearestPlayer_pos, out nearestPlayer_dist);

                            Vector3 aipos;
                            Vector3 aineg;

                            // Forwards build aipos and aineg 2 m ahead of the ball and 3 m to
                            // either side. Example: ball at (4, 1) gives aipos (6, 4) and aineg
                            // (6, -2).
                            if (player.Role == PlayerRole.LeftForward || player.Role == PlayerRole.RightForward)
                            {
                                aipos = new Vector3(ballpos.Value.X + 2, ballpos.Value.Y + 3, 0);
                                aineg = new Vector3(ballpos.Value.X + 2, ballpos.Value.Y - 3, 0);
                                // Each Y is clamped separately to the field. The X clamps below
                                // move both points together because they share one X.
                                if (aipos.Y > WorldModel.fieldYmax)
                                {
                                    aipos = new Vector3(aipos.X, WorldModel.fieldYmax, 0);
                                }
                                if (aineg.Y < WorldModel.fieldYmin)
                                {
                                    aineg = new Vector3(aineg.X, WorldModel.fieldYmin, 0);
                                }
                                if (aipos.X > WorldModel.fieldXmax)
                                {
                                    aipos = new Vector3(WorldModel.fieldXmax, aipos.Y, 0);
                                    aineg = new Vector3(WorldModel.fieldXmax, aineg.Y, 0);
                                }
                                if (aipos.X < WorldModel.fieldXmin)
                                {
                                    aipos = new Vector3(WorldModel.fieldXmin, aipos.Y, 0);
                                    aineg = new Vector3(WorldModel.fieldXmin, aineg.Y, 0);
                                }
                                // Once the ball is within 1 m of OppDX or beyond it, both points
                                // are pinned to X = OppDX and their Y values are rebuilt from the
                                // ball. This overrides the earlier Y clamps.
                                if (ballpos.Value.X > (WorldModel.OppDX-1))
                                {
                                    aineg = new Vector3(WorldModel.OppDX, ballpos.Value.Y - 3, 0);
                                    aipos =  new Vector3(WorldModel.OppDX, ballpos.Value.Y + 3, 0);
                                }
                                
                            }
                            else
                            {
                                // For the other roles, the points sit 1.5 m behind the ball.
                                // Example with Y > 0 and the ball short of OppDX−1: ball (3, 2)
                                // gives aipos (1.5, 2.2) and aineg (1.5, 0.5).
                                if (ballpos.Value.Y > 0)
                                {
                                    if (ballpos.Value.X > (WorldModel.OppDX-1))
                                    {
                                        // Near OppDX with the ball in positive Y, aineg becomes a
                                        // fixed point at OppDX−1 on the centre line instead of
                                        // following the ball.
                                        aipos = new Vector3(ballpos.Value.X - 1.5, ballpos.Value.Y + 0.2, 0);
                                        aineg = new Vector3(WorldModel.OppDX-1, 0, 0);
                                    }
                                    else
                                    {
                                        aipos = new Vector3(ballpos.Value.X - 1.5, ballpos.Value.Y + 0.2, 0);
                                        aineg = new Vector3(ballpos.Value.X - 1.5, ballpos.Value.Y - 1.5, 0);
                                    }
                                    
                                }
                                else
                                {
                                    // With the ball in non-positive Y, the rule flips: past X = 8
                                    // aipos is the fixed point at OppDX−1, otherwise aipos goes
                                    // 1.5 m to the positive-Y side.
                                    if (ballpos.Value.X > 8)
                                    {
                                        aipos = new Vector3(WorldModel.OppDX - 1, 0, 0);
                                        aineg = new Vector3(ballpos.Value.X - 1.5, ballpos.Value.Y - 0.2, 0);
                                    }
                                    else
                                    {
                                        aipos = new Vector3(ballpos.Value.X - 1.5, ballpos.Value.Y + 1.5, 0);
                                        aineg = new Vector3(ballpos.Value.X - 1.5, ballpos.Value.Y - 0.2, 0);
                                    }

                                }
                                
                            }

                            // When a support or midfield player is ahead of the ball (larger X),
                            // both points are replaced by one spot behind the ball on the player's
                            // own Y line. That spot is 1.5 m back for supports and 4 m back for
                            // midfields.
                            if (player.Role == PlayerRole.RightSupport || player.Role == PlayerRole.LeftSupport || player.Role == PlayerRole.LeftMidfield || player.Role == PlayerRole.RightMidField)
                            {
                                if (localizer.Position.X > ballpos.Value.X)
                                {
                                    if (player.Role == PlayerRole.LeftSupport || player.Role == PlayerRole.RightSupport)
                                    {
                                        aipos = new Vector3(ballpos.Value.X - 1.5, localizer.Position.Y, 0);
                                        aineg = new Vector3(ballpos.Value.X - 1.5, localizer.Position.Y, 0);
                                    }
                                    else
                                    {
                                        aipos = new Vector3(ballpos.Value.X - 4, localizer.Position.Y, 0);
                                        aineg = new Vector3(ballpos.Value.X - 4, localizer.Position.Y, 0);
                                    }
                                }
                            }
                            // Target for BlockPath. It defaults to the goal's X at the ball's Y,
                            // and each midfield role overrides it for the half away from its own
                            // side.
                            Vector3 goal = new Vector3(WorldModel.goal.X, ballpos.Value.Y, 0);
                            // LeftMidfield keeps the ball's Y while the ball is in positive Y and
                            // otherwise blocks toward Y = 2. RightMidField mirrors this with Y =
                            // -2.
                            if (player.Role == PlayerRole.LeftMidfield)
                            {
                                if (ballpos.Value.Y >0)
                                {
                                    goal = new Vector3(WorldModel.goal.X, ballpos.Value.Y, 0);
                                }
                                else
                                {
                                    goal = new Vector3(WorldModel.goal.X, 2, 0);
                                }
                            }
                            else if (player.Role == PlayerRole.RightMidField)
                            {
                                if (ballpos.Value.Y > 0)
                                {
                                    goal = new Vector3(WorldModel.goal.X, -2, 0);
                                }
                                else
                                {
                                    goal = new Vector3(WorldModel.goal.X, ballpos.Value.Y, 0);
                                }
                            }
                            // During the goal play mode of the side opposite this player's team,
                            // the two midfields walk to a post 2.2 m beyond ownDX, at +ownDY
                            // (left) or −ownDY (right). Within 0.5 m of it they face the ball.
                            if ((player.TeamSide == FieldSide.Left && player.perceptorState.PlayMode == PlayMode.GoalRight) || (player.TeamSide == FieldSide.Right && player.perceptorState.PlayMode == PlayMode.GoalLeft))
                            {
                                if (player.Role == PlayerRole.LeftMidfield || player.Role == PlayerRole.RightMidField)
                                {
                                    Vector3 newHomePos = new Vector3(WorldModel.ownDX + 2.2, WorldModel.ownDY, 0);
                                    if (player.Role == PlayerRole.RightMidField)
                                    {
                                        newHomePos = new Vector3(WorldModel.ownDX + 2.2, -WorldModel.ownDY, 0);
                                    }
                                    double dist = Utility.getEuclideanDistance(localizer.Position, newHomePos);
                                    if (dist < 0.5)
                                    {
                                        player.ExecuteBehavior(PlayerBehavior.FaceBall);
                                    }
                                    else
                                    {
                                        player.ExecuteBehavior(new ApproachPointBehaviorArgs(newHomePos));
                                    }
                                    return;
                                }
                            }
                            // A non-attacking player within 1 m of the main attacker steps out of
                            // its way. This happens only when another player is closest to the
                            // ball and the ball is past ownDX.
                            if (Utility.getEuclideanDistance(localizer.Position, mainAttacker.pos) < 1 && nearestPlayer_no != playerNo)
                            {
                                if (ballpos.Value.X > WorldModel.ownDX)
                                {
                                    player.ExecuteBehavior(PlayerBehavior.ClearAttackerPath);
                                    return;
                                }
                            }
                            // Supports that are behind the fieldXmin/4 line while the ball is also
                            // behind it walk to 0.5 m in front of that line, keeping their Y. The
                            // next block handles the 1 m band just in front of the line.
                            if (player.Role == PlayerRole.LeftSupport || player.Role == PlayerRole.RightSupport || player.Role == PlayerRole.MidSupport)
                            {
                                if (localizer.Position.X < WorldModel.fieldXmin / 4)
                                {
                                    if (ballpos.Value.X < WorldModel.fieldXmin / 4)
                                    {
                                        player.ExecuteBehavior(new ApproachPointBehaviorArgs(new Vector3(WorldModel.fieldXmin / 4 + 0.5, localizer.Position.Y, 0)));
                                        return;
                                    }
                                }
                            }
                            // A support already inside the band (fieldXmin/4, fieldXmin/4+1) while
                            // the ball is behind the line walks to its home position. That
                            // position is indexed by the numeric value of its PlayerRole.
                            if (player.Role == PlayerRole.RightSupport || player.Role == PlayerRole.LeftSupport || player.Role == PlayerRole.MidSupport)
                            {
                                if (localizer.Position.X < ((WorldModel.fieldXmin / 4) + 1))
                                {
                                    if (localizer.Position.X > WorldModel.fieldXmin / 4)
                                    {
                                        if (ballpos.Value.X < WorldModel.fieldXmin / 4)
                                        {
                                            player.ExecuteBehavior(new ApproachPointBehaviorArgs(player.homePos[(int)player.Role]));
                                            return;
                                        }
                                    }
                                }
                            }
                            // When the ball is deep past fieldXmin/2, RightMidField gets behind
                            // the ball if it is itself on the far side of that line. Otherwise it
                            // walks to a fixed post 1 m beyond the line at Y = −3, and stops to
                            // face the ball once within 0.5 of aineg.
                            if (player.Role == PlayerRole.RightMidField)
                            {
                                if (ballpos.Value.X < WorldModel.fieldXmin / 2)
                                {
                                    if (localizer.Position.X > WorldModel.fieldXmin / 2)
                                    {
                                        // The BehindBall target is 5.5 m behind the ball in X at
                                        // the ball's Y.
                                        player.ExecuteBehavior(new BehindBallBehaviorArgs(new Vector3(ballpos.Value.X - 5.5, ballpos.Value.Y, 0)));
                                    }
                                    else if (Utility.getEuclideanDistance(localizer.Position, aineg) > 0.5)
                                    {
                                        player.ExecuteBehavior(new ApproachPointBehaviorArgs(new Vector3(WorldModel.fieldXmin / 2 - 1, -3, 0)));
                                    }
                                    else
                                    {
                                        player.ExecuteBehavior(PlayerBehavior.FaceBall);
                                    }
                                    return;
                                }
                            }
                            // Same rule as the RightMidField block above, mirrored to Y = +3 and
                            // checked against aipos.
                            if (player.Role == PlayerRole.LeftMidfield)
                            {
                                if (ballpos.Value.X < WorldModel.fieldXmin / 2)
                                {
                                    if (localizer.Position.X > WorldModel.fieldXmin / 2)
                                    {
                                        player.ExecuteBehavior(new BehindBallBehaviorArgs(new Vector3(ballpos.Value.X - 5.5, ballpos.Value.Y, 0)));
                                    }
                                    else if (Utility.getEuclideanDistance(localizer.Position, aipos) > 0.5)
                                    {
                                        player.ExecuteBehavior(new ApproachPointBehaviorArgs(new Vector3(WorldModel.fieldXmin / 2 - 1, 3, 0)));
                                    }
                                    else
                                    {
                                        player.ExecuteBehavior(PlayerBehavior.FaceBall);
                                    }
                                    return;
                                }
                            }
                            // With the ball on the near side of fieldXmin/2, a midfield within 7 m
                            // of a ball more than 7.5 m past that line gets 10 m behind the ball.
                            // In all other cases it blocks the path toward goal.
                            if (player.Role == PlayerRole.LeftMidfield)
                            {
                                if (ballpos.Value.X > WorldModel.fieldXmin / 2)
                                {
                                    if (Utility.getEuclideanDistance(localizer.Position, ballpos.Value)<7)
                                    {
                                        // Example: if fieldXmin/2 were −7.5, the ball must have X
                                        // above 0 for the BehindBall branch to be chosen.
                                        if(ballpos.Value.X>WorldModel.fieldXmin / 2+7.5){
                                            player.ExecuteBehavior(new BehindBallBehaviorArgs(new Vector3(ballpos.Value.X - 10, ballpos.Value.Y, 0)));
                                        }
                                        else
                                        {
                                            player.ExecuteBehavior(new BlockPathBehaviorArgs(goal));
                                        }
                                    }else{
                                        player.ExecuteBehavior(new BlockPathBehaviorArgs(goal));
                                    }
                                    return;
                                }
                            }
                            if (player.Role == PlayerRole.RightMidField)
                            {
                                if (ballpos.Value.X > WorldModel.fieldXmin / 2)
                                {
                                    if (Utility.getEuclideanDistance(localizer.Position, ballpos.Value) < 7)
                                    {
                                        if(ballpos.Value.X>WorldModel.fieldXmin / 2+7.5){
                                            player.ExecuteBehavior(new BehindBallBehaviorArgs(new Vector3(ballpos.Value.X - 10, ballpos.Value.Y, 0)));
                                        }
                                        else
                                        {
                                            player.ExecuteBehavior(new BlockPathBehaviorArgs(goal));
                                        }
                                    }else{
                                        player.ExecuteBehavior(new BlockPathBehaviorArgs(goal));
                                    }
                                    return;
                                }
                            }
                            // LeftSupport, with the ball past fieldXmin/4: unless it is at least 1
                            // m behind the ball, it gets behind the ball at ballX−2 on its own Y.
                            // After that it walks to aipos and faces the ball once within 0.5 m.
                            if (player.Role == PlayerRole.LeftSupport)
                            {
                                if (ballpos.Value.X > WorldModel.fieldXmin / 4)
                                {
                                    // Example: ball X = 3 and own X = 2.5 gives 2.5 > 2, so the
                                    // player first drops back toward X = 1.
                                    if (localizer.Position.X > ballpos.Value.X - 1)
                                    {
                                        player.ExecuteBehavior(new BehindBallBehaviorArgs(new Vector3(ballpos.Value.X - 2, localizer.Position.Y, 0)));
                                    }
                                    else if (Utility.getEuclideanDistance(localizer.Position, aipos) > 0.5)
                                    {
                                        player.ExecuteBehavior(new ApproachPointBehaviorArgs(aipos));
                                    }
                                    else
                                    {
                                        player.ExecuteBehavior(PlayerBehavior.FaceBall);
                                    }
                                    return;
                                }
                            }
                            // RightSupport uses the same steps with aineg, but this block is
                            // entered on the player's own X being past fieldXmin/4 rather than on
                            // the ball's X.
                            if (player.Role == PlayerRole.RightSupport)
                            {
                                if (localizer.Position.X > WorldModel.fieldXmin / 4)
                                {
                                    if (localizer.Position.X > ballpos.Value.X - 1)
                                    {
                                        player.ExecuteBehavior(new BehindBallBehaviorArgs(new Vector3(ballpos.Value.X - 2, localizer.Position.Y, 0)));
                                    }
                                    else if (Utility.getEuclideanDistance(localizer.Position, aineg) > 0.5)
                                    {
                                        player.ExecuteBehavior(new ApproachPointBehaviorArgs(aineg));
                                    }
                                    else
                                    {
                                        player.ExecuteBehavior(PlayerBehavior.FaceBall);
                                    }
                                    return;
                                }
                            }
                            // Forwards use the same two-step line rule as the supports, but the
                            // line is at fieldXmin/3 instead of fieldXmin/4.
                            if (player.Role == PlayerRole.LeftForward || player.Role == PlayerRole.RightForward)
                            {
                                if (localizer.Position.X < WorldModel.fieldXmin / 3)
                                {
                                    if (ballpos.Value.X < WorldModel.fieldXmin / 3)
                                    {
                                        player.ExecuteBehavior(new ApproachPointBehaviorArgs(new Vector3(WorldModel.fieldXmin / 3 + 0.5, localizer.Position.Y, 0)));
                                        return;
                                    }
                                }
                            }
                            if (player.Role == PlayerRole.RightForward || player.Role == PlayerRole.LeftForward)
                            {
                                if (localizer.Position.X < ((WorldModel.fieldXmin / 3) + 1))
                                {
                                    if (localizer.Position.X > WorldModel.fieldXmin / 3)
                                    {
                                        if (ballpos.Value.X < WorldModel.fieldXmin / 3)
                                        {
                                            player.ExecuteBehavior(new ApproachPointBehaviorArgs(player.homePos[(int)player.Role]));
                                            return;
                                        }
                                    }
                                }
                            }
                            // LeftForward holds aipos while the ball is past fieldXmin/3.
                            // RightForward holds aineg, entered on its own X. Each faces the ball
                            // once within 0.5 m.
                            if (player.Role == PlayerRole.LeftForward)
                            {
                                if (ballpos.Value.X > WorldModel.fieldXmin / 3)
                                {
                                    if (Utility.getEuclideanDistance(localizer.Position, aipos) > 0.5)
                                    {
                                        player.ExecuteBehavior(new ApproachPointBehaviorArgs(aipos));
                                    }
                                    else
                                    {
                                        player.ExecuteBehavior(PlayerBehavior.FaceBall);
                                    }
                                    return;
                                }
                            }
                            if (player.Role == PlayerRole.RightForward)
                            {
                                if (localizer.Position.X > WorldModel.fieldXmin / 3)
                                {
                                    if (Utility.getEuclideanDistance(localizer.Position, aineg) > 0.5)
                                    {
                                        player.ExecuteBehavior(new ApproachPointBehaviorArgs(aineg));
                                    }
                                    else
                                    {
                                        player.ExecuteBehavior(PlayerBehavior.FaceBall);
                                    }
                                    return;
                                }
                            }

                            // Fallback for any role and situation not returned above.
                            player.ExecuteBehavior(PlayerBehavior.ApproachBall);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception in the decision code, such as reading an absent ball position,
                // ends in a stop action aimed at the origin, so the robot halts instead of keeping
                // its last command.
                ActionArgs action = new StopActionArgs();
                player.ExecuteAction(new Vector3(0, 0, 0), null, false, ref action);
            }
        }

        /// <summary>
        /// Walks to the given location using a WalkTo action built from a fixed list of string
        /// parameters.
        /// </summary>
        private void SprintToPosition(Vector3? location)
        {
            ActionArgs action = new WalkToActionArgs(new String[] { "2", "0.35", "8", "true", "false", "0" });
            player.ExecuteAction(location, null, false, ref action);
        }

        /// <summary>
        /// Tests whether the ball is in a small disc in front of the robot. The reference point is
        /// moved 0.05 m back along the heading and then 0.45 m forward, so the disc's centre ends
        /// up 0.40 m ahead of the robot's position.
        /// </summary>
        public bool ballWithinCircle()
        {
            double laser_center_x = localizer.Position.X - 0.05 * Math.Cos(localizer.Orientation2);
            double laser_center_y = localizer.Position.Y - 0.05 * Math.Sin(localizer.Orientation2);

            double r1 = 0.45;
            double newcenterx1 = laser_center_x + r1 * Math.Cos(localizer.Orientation2);
            double newcentery1 = laser_center_y + r1 * Math.Sin(localizer.Orientation2);
            if (player.robovizON)
            {
                player.TTBCircle.CenterX = newcenterx1;
                player.TTBCircle.CenterY = newcentery1;
                player.TTBCircle.RadiusMetres = r1;
                player.TTBCircle.IsVisible = true;
            }
            // Example: robot at (0,0) heading 0 gives centre (0.40, 0). A ball at (0.7, 0) is 0.3
            // away, so the result is true. At (0.85, 0) it is 0.45 away, so the result is false.
            if (Utility.getEuclideanDistance(new Vector3(newcenterx1, newcentery1, 0), ballpos.Value) > 0.4)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Reports whether any opponent sits near the straight line from the ball toward
        /// targetPoint, on the far (higher X) side of the ball and within 3 m of it. When draw is
        /// set and RoboViz is on, each hit is marked in red.
        /// </summary>
        public bool opponentAhead(Vector3 targetPoint, Vector3 ball, bool draw)
        {
            Vector3 p1 = targetPoint;
            Vector3 ballPoint = ball;

            double m, c, s2, s1;
            int count = 0;
            // Slope-intercept form of the line. If ball and target share an X, the double division
            // produces an infinite or NaN slope rather than an exception.
            m = (ballPoint.Y - p1.Y) / (ballPoint.X - p1.X);
            c = p1.Y - m * p1.X;
            for (int j = 0; j < opponents.Count; j++)
            {
                if (opponents[j].pos.X > ballPoint.X && Utility.getEuclideanDistance(opponents[j].pos, ballPoint) < 3)
                {
                    s2 = m * opponents[j].pos.X + c;
                    s1 = opponents[j].pos.Y;
                    // Closeness is measured as the vertical gap in Y between the opponent and the
                    // line at the opponent's X, not as the perpendicular distance. A gap under 1
                    // counts as a hit.
                    if (Math.Abs(s2 - s1) < 1)
                    {
                        if (draw && player.robovizON)
                        {
                            player.collisionDot[j].CenterX = opponents[j].pos.X;
                            player.collisionDot[j].CenterY = opponents[j].pos.Y;
                            player.collisionDot[j].IsVisible = true;
                            player.collisionDot[j].Color = Color.Red;
                        }

                        count++;
                    }
                }
            }

            if (count > 0)
                return true;
            return false;
        }



        /// <summary>
        /// True when at least one entry in teammates lies closer than range to P. Every entry is
        /// checked, whatever its lastSeen value.
        /// </summary>
        public bool teammateAround(Vector3 P, double range, bool draw)
        {
            double distance;
            int count = 0;
            for (int j = 0; j < teammates.Count; j++)
            {
                distance = Utility.getEuclideanDistance(teammates[j].pos, P);
                if (distance < range)
                {
                    count++;
                }

            }
            if (count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Decides whether robot, ball and goal line up well enough to shoot. A counter above 300
        /// forces true. With landmark data, the function uses the angle to the nearer right-hand
        /// goal post plus HJ1Degrees, and it also needs a ball observation. Without landmark data,
        /// it extends the robot-to-ball line to X = 10.5 and checks where it crosses, the robot's
        /// heading, and that the robot is not past the ball.
        /// </summary>
        public bool AllPointsOnLine(List<LandmarkPosition>lmarkPolar , Vector3 ball, Polar? ballPolar, double HJ1Degrees, int counter)
        {
            if (counter > 300)
            {
                return true;
            }

            bool first = false;
            bool sec = false;
            bool third = false;

            double dirX, dirY, x = localizer.Position.X, y = localizer.Position.Y, xc = ball.X, yc = ball.Y;
            double maxDist = 150;
            double dist2Ang = maxDist, dist1Ang = maxDist, HJ1Ang = maxDist;
            double dist2Dist = maxDist, dist1Dist = maxDist;

            // Post distances and angles start at 150 so that a post not in the list loses the
            // nearer-post comparison and usually falls outside the angle windows.
            if (lmarkPolar != null)
            {
                foreach (LandmarkPosition pos in lmarkPolar)
                {
                    if (pos.Landmark == Landmark.GoalRightTop)
                    {
                        Polar p = pos.PolarPosition;
                        dist2Dist = p.Distance;
                        dist2Ang = pos.PolarPosition.Theta.Degrees + HJ1Degrees;
                    }
                    if (pos.Landmark == Landmark.GoalRightBottom)
                    {
                        Polar p = pos.PolarPosition;
                        dist1Dist = p.Distance;
                        dist1Ang = pos.PolarPosition.Theta.Degrees + HJ1Degrees;
                    }
                }

                // Only the nearer post is tested. Its window is wider when the robot stands
                // centrally (|y| < 1.05) beyond X = 7, and skewed toward the side of that post.
                if (Math.Abs(dist2Dist) < Math.Abs(dist1Dist))
                {
                    if (Math.Abs(y) < 1.05 && x > 7)
                    {
                        if (dist2Ang > -10 && dist2Ang < 100)
                        {
                            first = true;
                        }
                    }
                    else
                    {
                        if (dist2Ang > -30 && dist2Ang < 45)
                        {
                            first = true;
                        }
                    }
                }
                else
                {
                    if (Math.Abs(y) < 1.05 && x > 7)
                    {
                        if (dist1Ang > -100 && dist1Ang < 10)
                        {
                            first = true;
                        }
                    }
                    else
                    {
                        if (dist1Ang > -45 && dist1Ang < 30)
                        {
                            first = true;
                        }
                    }
                }

                // With landmarks, a ball observation in ballPolar is all the second condition
                // needs.
                if (ballPolar != null)
                {
                    sec = true;
                }

                if (first && sec)
                {
                    return true;
                }
            }
            else
            {
                // The robot must not be more than 0.03 m past the ball in X.
                if (x < xc + 0.03)
                {
                    first = true;
                }

                // HJ1Ang is the Y where the robot-to-ball line crosses X = 10.5. Example: robot
                // (5,1) and ball (6,1.2) give slope 0.2, intercept 0, and a crossing at Y 2.1.
                if (Math.Abs(xc - x) > 0.04)
                {
                    dirY = (yc - y) / (xc - x);
                    dirX = y - dirY * x;
                    HJ1Ang = dirY * 10.5 + dirX;
                }
                else if (Math.Abs(yc - y) < 0.25)
                {
                    // When the line is almost vertical and the ball is very close in Y, the
                    // crossing is estimated from the heading instead: |10.5 − x| times
                    // sin(Orientation2).
                    HJ1Ang = Math.Abs(10.5 - x) * Math.Sin(localizer.Orientation2);
                }
                else
                {
                    // A line that is nearly vertical with the ball far off in Y gets 10. That
                    // fails the windows used beyond X = 6 but passes the ±12.5 window used closer
                    // in.
                    HJ1Ang = 10;
                }
                // The allowed crossing range narrows as the robot gets closer to X = 10.5. It is
                // ±1.05 (or ±2.5 off-centre) beyond 8, ±7 beyond 6, and ±12.5 otherwise. In the
                // last band the heading test also accepts anything outside 135°–225°. In the
                // worked example, x = 5 gives ±12.5, so 2.1 passes.
                if (localizer.Position.X > 8)
                {
                    if (Math.Abs(localizer.Position.Y) < 2.5)
                    {
                        if (HJ1Ang < 1.05 && HJ1Ang > -1.05)
                        {
                            sec = true;
                        }
                        if (localizer.Orientation2 < (90.0 * (Math.PI / 180)) || localizer.Orientation2 > 270.0 * (Math.PI / 180))
                        {
                            third = true;
                        }
                    }
                    else
                    {
                        if (HJ1Ang < 2.5 && HJ1Ang > -2.5)
                        {
                            sec = true;
                        }
                        if (localizer.Orientation2 < (90.0 * (Math.PI / 180)) || localizer.Orientation2 > 270.0 * (Math.PI / 180))
                        {
                            third = true;
                        }
                    }
                }
                else if (localizer.Position.X > 6)
                {
                    if (HJ1Ang < 7 && HJ1Ang > -7)
                    {
                        sec = true;
                    }
                    if (localizer.Orientation2 < (90.0 * (Math.PI / 180)) || localizer.Orientation2 > 270.0 * (Math.PI / 180))
                    {
                        third = true;
                    }
                }
                else
                {
                    if (HJ1Ang < 12.5 && HJ1Ang > -12.5)
                    {
                        sec = true;
                    }
                    if (!(localizer.Orientation2 < (225.0 * (Math.PI / 180)) && localizer.Orientation2 > (135.0 * (Math.PI / 180))))
                    {
                        third = true;
                    }
                }

                if (first && sec && third)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same line-crossing test as the geometric branch above, but for any targetPoint and
        /// tolerance. It returns true when the robot-to-ball line crosses X = targetPoint.X within
        /// range of targetPoint.Y and the robot faces positive X.
        /// </summary>
        public bool AllPointsOnLine2(Vector3 ball, Polar? ballPolar, int counter, Vector3 targetPoint, double range)
        {
            bool first = false;
            bool sec = false;
            bool third = false;
            double dirX, dirY, x = localizer.Position.X, y = localizer.Position.Y, xc = ball.X, yc = ball.Y;
            if (x < xc + 0.05)
            {
                first = true;
            }
            double HJ1Ang;
            // Example: robot (10, 0.5) and ball (11, 0.4) give slope −0.1 and intercept 1.5. At
            // target X 15 the crossing is Y 0, which is inside range 1 of target Y 0.
            if (Math.Abs(xc - x) > 0.04)
            {
                dirY = (yc - y) / (xc - x);
                dirX = y - dirY * x;
                HJ1Ang = dirY * targetPoint.X + dirX;
            }
            else if (Math.Abs(yc - y) < 0.25)
            {
                HJ1Ang = Math.Abs(targetPoint.X - x) * Math.Sin(localizer.Orientation2);
            }
            else
            {
                HJ1Ang = 10;
            }           

            // Both bounds are strict, so a crossing exactly range away from targetPoint.Y fails.
            if (HJ1Ang < targetPoint.Y + range && HJ1Ang > targetPoint.Y - range)
            {
                sec = true;
            }           
            if (localizer.Orientation2 < (90.0 * (Math.PI / 180)) || localizer.Orientation2 > 270.0 * (Math.PI / 180))
            {
                third = true;
            }

            if ( sec && third)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Tests whether the ball lies in a heading-aligned rectangle in front of the agent. The
        /// rectangle starts 0.06 m ahead of the agent, is as deep as the agent-to-ball distance,
        /// and extends that same distance to each side.
        /// </summary>
        public bool inSquare_BackWalk(Vector3 ball, Vector3 agent, double my_orientation)
        {
            double agent_x, agent_y, ball_x, ball_y, distance;

            double sq_x0, sq_y0, sq_x1, sq_y1, sq_x2, sq_y2, sq_x3, sq_y3;

            // The near edge of the rectangle is moved 0.06 m forward along my_orientation.
            agent_x = agent.X + 0.06 * Math.Cos(my_orientation);
            agent_y = agent.Y + 0.06 * Math.Sin(my_orientation);


            ball_x = ball.X;
            ball_y = ball.Y;

            // The side length comes from the undisplaced agent position, so a ball straight ahead
            // always lies 0.06 m short of the far edge.
            distance = Utility.getEuclideanDistance(ball, agent);

            // Corners 0 and 1 are the near edge, to the right and left of the nudged point.
            // Corners 3 and 2 are those corners moved forward by distance.
            sq_x0 = (agent_x + distance * Math.Cos(my_orientation - Math.PI / 2));
            sq_y0 = (agent_y + distance * Math.Sin(my_orientation - Math.PI / 2));
            sq_x1 = (agent_x + distance * Math.Cos(my_orientation + Math.PI / 2));
            sq_y1 = (agent_y + distance * Math.Sin(my_orientation + Math.PI / 2));
            sq_x2 = sq_x1 + distance * Math.Cos(my_orientation);
            sq_y2 = sq_y1 + distance * Math.Sin(my_orientation);
            sq_x3 = sq_x0 + distance * Math.Cos(my_orientation);
            sq_y3 = sq_y0 + distance * Math.Sin(my_orientation);



            // AP runs across the rectangle (corner 0 to 1) and AM runs forward along it (corner 0
            // to 3). Dot products against each axis bound the ball between opposite edges.
            double APx = sq_x1 - sq_x0;
            double APy = sq_y1 - sq_y0;

            double AMx = sq_x3 - sq_x0;
            double AMy = sq_y3 - sq_y0;

            // Example: agent (0,0) heading 0 and ball (1,0) give distance 1, corner 0 (0.06, −1),
            // corner 1 (0.06, 1) and corner 3 (1.06, −1). The ball projects inside both spans, so
            // the result is true. A ball at (−1,0) fails the forward test.
            if (((ball_x - sq_x0) * (APx) + (ball_y - sq_y0) * (APy)) < 0.0)
            {
                return false;
            }
            if (((ball_x - sq_x1) * (APx) + (ball_y - sq_y1) * (APy)) > 0.0)
            {
                return false;
            }

            if (((ball_x - sq_x0) * (AMx) + (ball_y - sq_y0) * (AMy)) < 0.0)
            {
                return false;
            }
            if (((ball_x - sq_x3) * (AMx) + (ball_y - sq_y3) * (AMy)) > 0.0)
            {
                return false;
            }

            return true;
        }

        private Vector3 findGap()
        {
            double x, y;
            double distance = 2;
            Vector3 point;
            List<Vector3> points = new List<Vector3>();

            double[,] values = new double[7, 5];
            point = localizer.Position;
            Vector3 goal = new Vector3(10.5, 0, 0);
            // Candidate Y values are −9, −6, −3, 0, 3, 6 and 9.
            for (int i = -3; i <= 3; i++)
            {
                x = (ballpos.Value.X + 2);
                y = 3*i;
                points.Add(new Vector3(x, y, 0));
            }
            for (int i = 0; i < points.Count; i++)
            {
                if (opponentAhead(points[i], ballpos.Value, false))
                    values[i, 0] = 3;
                else
                    values[i, 0] = 0;

                // A nearby teammate lowers the score, so points where a teammate is waiting are
                // preferred.
                if (teammateAround(points[i], 1.5, true))
                    values[i, 1] = -1;
                else
                    values[i, 1] = 0;

                values[i, 2] = Utility.getEuclideanDistance(points[i], goal);
                values[i, 3] = worldModel.getRadianstoMove(localizer.Position, points[i], localizer.Orientation2);
            }

            double min = 1000;
            double temp; int anum = -1;
            for (int k = 0; k < 7; k++)
            {
                double n1 = Max(values, 2);
                double n2 = Max(values, 3);
                // Example: an opponent-free point with no teammate, at distance 6 when the column
                // maximum is 12 and turn 0.3 when the maximum is 0.6, scores 0.5 + 0.5 = 1.0. The
                // same point with a teammate scores 0.
                temp = values[k, 0] + values[k, 1] + values[k, 2] / n1  +  values[k, 3] /n2 ;
                if (temp < min)
                {
                    min = temp;
                    anum = k;
                }
            }

            // If every score is NaN or at least 1000 (for example when a column maximum is 0),
            // anum stays −1 and indexing the list throws.
            return points[anum];

        }

        /// <summary>
        /// Chooses the main attacker from teammates 8 and 9 by lowest cost and returns that
        /// teammate's number. Cost is ball distance scaled by its maximum, plus 0.6 times the
        /// scaled turn to face the ball, plus fixed penalties.
        /// </summary>
        private int bestAttacker()
        {
            double[,] values = new double[4, 8];
            int i;
            PlayerSeen teammate;
            // Only rows 0 and 1 are filled. Rows 2 and 3 stay zero and take part only in the Max
            // calls.
            for (i = 0; i <= 1; i++)
            {
                teammate = teammates[i + 8];
                // A teammate never seen gets a penalty of 50 and zero distance and turn.
                if (teammate.lastSeen == -1)
                {
                    values[i, 3] = 50;
                }
                else
                {
                    values[i, 1] = Utility.getEuclideanDistance(teammate.pos, ballpos.Value);
                    values[i, 2] = worldModel.getRadianstoMove(teammate.pos, ballpos.Value, teammate.orientation);
                    // A teammate with state 1 gets a penalty of 5. The collision penalty comes
                    // from a world-model check that is the same for both teammates.
                    if (teammate.state == 1)
                    {
                        values[i, 3] = 5;
                    }
                    if (worldModel.collidingWithTeammate())
                    {
                        values[i, 4] = 5;
                    }
                }
            }
            // Column maxima used to scale distance and turn into 0..1. A maximum of 0 makes the
            // divisions below NaN.
            double max1 = Max(values, 1);
            double max2 = Max(values, 2);

            double min = 1000;
            // The default answer is this player itself. It is kept when no score is below 1000,
            // for example when both teammates are unseen and every score is NaN.
            int anum = playerNo - 8;
            double temp;
            for (int k = 0; k <= 1; k++)
            {
                values[k, 6] = values[k, 1] / max1;
                values[k, 7] = values[k, 2] / max2;
                // Example: teammate 8 at 2 m needing 0.5 rad and teammate 9 at 4 m needing 1.0 rad
                // give 0.5 + 0.3 = 0.8 versus 1.0 + 0.6 = 1.6, so the result is 8.
                temp = values[k, 3] + values[k, 4] + values[k, 5] + values[k, 6] + values[k, 7] * 0.6;
                values[k, 0] = temp;
                if (temp < min)
                {
                    min = temp;
                    anum = k;
                }
            }
            return anum + 8;
        }

        /// <summary>
        /// Reports whether an opponent stands between p1 and p2, close to the line joining them and
        /// within 1 m of p2. With draw on, it clears all collision dots first and marks hits in
        /// red.
        /// </summary>
        public bool opponentBtwMeAndBall(Vector3 p1, Vector3 p2, bool draw)
        {
            // When the two points share a Y the function returns false straight away, before any
            // slope is computed.
            if (p2.Y - p1.Y == 0)
            {
                return false;
            }
            int i;
            if (draw && player.robovizON)
            {
                for (i = 0; i < player.collisionDot.Count<TinMan.RoboViz.Circle>(); i++)
                {
                    player.collisionDot[i].IsVisible = false;
                }
            }


            double m, c, s2, s1;
            int count = 0;
            m = (p2.Y - p1.Y) / (p2.X - p1.X);
            c = p1.Y - m * p1.X;
            // The scan starts at opponent index 1, so entry 0 is never tested.
            for (int j = 1; j < opponents.Count; j++)
            {
                // Only opponents that have been seen and stand within 1 m of p2 are considered.
                if (opponents[j].lastSeen != -1 && Utility.getEuclideanDistance(opponents[j].pos, p2) < 1)
                {
                    s2 = m * opponents[j].pos.X + c;
                    s1 = opponents[j].pos.Y;
                    // A hit needs a vertical gap under 1 to the line and must lie strictly between
                    // the points in both X and Y. An opponent level with either point in X or Y is
                    // not counted.
                    if (Math.Abs(s2 - s1) < 1 && ((opponents[j].pos.X < p1.X && opponents[j].pos.X > p2.X)|| (opponents[j].pos.X > p1.X && opponents[j].pos.X < p2.X)) && ((opponents[j].pos.Y < p1.Y && opponents[j].pos.Y > p2.Y) || (opponents[j].pos.Y > p1.Y && opponents[j].pos.Y < p2.Y)))
                    {
                        if (draw && player.robovizON)
                        {
                            player.collisionDot[j].CenterX = opponents[j].pos.X;
                            player.collisionDot[j].CenterY = opponents[j].pos.Y;
                            player.collisionDot[j].IsVisible = true;
                            player.collisionDot[j].Color = Color.Red;
                        }
                        count++;
                    }
                }
            }

            if (count > 0)
                return true;
            return false;
        }


        /// <summary>
        /// Largest value in one column, scanning all rows. It starts from −1, so a column whose
        /// values are all below −1 (or an array with no rows) gives −1.
        /// </summary>
        public double Max(double[,] values, int colIndex)
        {
            double max = -1;
            for (int i = 0; i < values.GetLength(0); i++)
            {
                if (values[i, colIndex] > max)
                {
                    max = values[i, colIndex];
                }
            }
            return max;
        }

        /// <summary>
        /// Tests whether the ball lies ahead of a point 0.1 m in front of the robot. The test area
        /// is a heading-aligned rectangle reaching 30 m forward and 15 m to each side.
        /// </summary>
        public bool IsBallinFrontforBackwalk()
        {
            double len, xc, yc, xh, yh;
            double epx1, epy1, epx2, epy2, epx3, epy3, epx4, epy4, len_back;

            len = Utility.getEuclideanDistance(ballpos.Value, localizer.Position);

            xh = localizer.Position.X + 0.1 * Math.Cos(localizer.Orientation2);
            yh = localizer.Position.Y + 0.1 * Math.Sin(localizer.Orientation2);

            xc = ballpos.Value.X;
            yc = ballpos.Value.Y;
            len_back = 15;

            // Corners 1 and 3 lie 15 m to the right and left. Corner 2 is corner 1 moved 30 m
            // forward, so AP is the forward axis and AM the sideways axis.
            epx1 = xh + len_back * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            epy1 = yh + len_back * Math.Sin(localizer.Orientation2 - Math.PI / 2);
            epx3 = xh + len_back * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            epy3 = yh + len_back * Math.Sin(localizer.Orientation2 + Math.PI / 2);
            epx2 = epx1 + 2 * len_back * Math.Cos(localizer.Orientation2);
            epy2 = epy1 + 2 * len_back * Math.Sin(localizer.Orientation2);
            epx4 = epx3 + 2 * len_back * Math.Cos(localizer.Orientation2);
            epy4 = epy3 + 2 * len_back * Math.Sin(localizer.Orientation2);

            double APx = epx2 - epx1;
            double APy = epy2 - epy1;

            double AMx = epx3 - epx1;
            double AMy = epy3 - epy1;

            // Example: robot (0,0) heading 0 gives corners (0.1, −15), (30.1, −15) and (0.1, 15).
            // A ball at (2,0) passes all four tests, while one at (−1,0) fails the first.
            if (((xc - epx1) * (APx) + (yc - epy1) * (APy)) < 0.0)
            {
                return false;
            }
            if (((xc - epx2) * (APx) + (yc - epy2) * (APy)) > 0.0)
            {
                return false;
            }

            if (((xc - epx1) * (AMx) + (yc - epy1) * (AMy)) < 0.0)
            {
                return false;
            }
            if (((xc - epx3) * (AMx) + (yc - epy3) * (AMy)) > 0.0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tests whether the ball lies in a strip 0.6 m wide (0.3 m each side) that runs 45 m
        /// straight behind the robot, which is the path a backward walk would take.
        /// </summary>
        public bool IsinWayToBackwalk()
        {
            double len, xc, yc, xh, yh;
            double epx1, epy1, epx2, epy2, epx3, epy3, epx4, epy4, len_back;

            len = Utility.getEuclideanDistance(ballpos.Value, localizer.Position);

            xh = localizer.Position.X;
            yh = localizer.Position.Y;

            xc = ballpos.Value.X;
            yc = ballpos.Value.Y;
            // The strip length is 150 times this half-width, giving 45 m.
            len_back = 0.3;

            epx1 = xh + len_back * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            epy1 = yh + len_back * Math.Sin(localizer.Orientation2 - Math.PI / 2);
            epx3 = xh + len_back * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            epy3 = yh + len_back * Math.Sin(localizer.Orientation2 + Math.PI / 2);
            // Corner 2 is moved along heading+π, so the strip extends backward.
            epx2 = epx1 + 150 * len_back * Math.Cos(localizer.Orientation2 + Math.PI);
            epy2 = epy1 + 150 * len_back * Math.Sin(localizer.Orientation2 + Math.PI);
            epx4 = epx3 + 150 * len_back * Math.Cos(localizer.Orientation2 + Math.PI);
            epy4 = epy3 + 150 * len_back * Math.Sin(localizer.Orientation2 + Math.PI);

            double APx = epx2 - epx1;
            double APy = epy2 - epy1;

            double AMx = epx3 - epx1;
            double AMy = epy3 - epy1;

            if (((xc - epx1) * (APx) + (yc - epy1) * (APy)) < 0.0)
            {
                return false;
            }
            if (((xc - epx2) * (APx) + (yc - epy2) * (APy)) > 0.0)
            {
                return false;
            }

            if (((xc - epx1) * (AMx) + (yc - epy1) * (AMy)) < 0.0)
            {
                return false;
            }
            if (((xc - epx3) * (AMx) + (yc - epy3) * (AMy)) > 0.0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Projects a point 1.5 m straight behind the robot. The result is true when that point has
        /// larger X, which happens exactly when cos(Orientation2) &lt; 0, that is when the robot
        /// faces negative X.
        /// </summary>
        public bool IsBackwalkTowardsOpponent()
        {

            double xh, yh;
            xh = localizer.Position.X + 1.5 * Math.Cos(localizer.Orientation2 + Math.PI);
            yh = localizer.Position.Y + 1.5 * Math.Sin(localizer.Orientation2 + Math.PI);

            // Example: Orientation2 = π puts the point at X + 1.5, so the result is true. At 0 it
            // sits at X − 1.5, so the result is false.
            if (xh > localizer.Position.X)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Recomputes the best attacker, stores it on the player as currentMainAttacker, and
        /// returns whether this player is the one chosen.
        /// </summary>
        private bool MainAttacker()
        {
            bool worthy = true;
            int mma = bestAttacker();
            player.currentMainAttacker = mma;
            if (mma != playerNo)
            {
                worthy = false;
            }
            return worthy;
        }


    }
}
