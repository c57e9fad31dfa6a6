/*
 * Decides, on each call of Execute, what an attacking-side robot does next. It keeps re-issuing
 * any kick already under way, walks the robot back to the origin when its localized position lies
 * outside the field, and otherwise picks a behavior from the play mode, the robot's PlayerRole and
 * the ball position. The choice is one ordered if/else chain, so the first matching condition wins
 * and later ones are never tried. Execute and the helpers read shared state (ballpos, localizer,
 * player, worldModel, teammates, opponents) that this class uses without declaring, and
 * MainAttacker also writes player.currentMainAttacker. The geometric helpers test lines, circles
 * and rectangles against the ball, teammates and opponents, while findGap and bestAttacker score
 * candidates in small feature tables normalized through Max.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TinMan.RoboViz;
using TinMan;

namespace GalleVik
{
    /// <summary>
    /// Attacker-side role that declares no fields of its own; every piece of state it reads comes
    /// from what the Role base receives in the constructor.
    /// </summary>
    class AttackerRole : Role
    {
        /// <summary>
        /// Passes all five arguments straight to the Role base constructor and does no setup of its
        /// own.
        /// </summary>
        public AttackerRole(int unum, ExtendedPlayer P, Locomotor lcm, Localizer lcz, WorldModel world)
            : base(unum, P, lcm, lcz, world)
        {

        }
        /// <summary>
        /// Runs one decision per call and ends by issuing at most one action or behavior. The state
        /// argument is read only in the main attacker's set-piece test; every other play-mode test
        /// reads player.perceptorState.PlayMode instead.
        /// </summary>
        public void Execute(PerceptorState state)
        {
            // Any exception in the decision, including reading ballpos when it holds no value,
            // lands in the catch at the end, which issues a stop action instead of a behavior.
            try
            {

                //if the action is one of the getups dont do anything
                if (currentAction != PlayerAction.GetupFromBack && currentAction != PlayerAction.GetupFromBelly)
                {
                    // Casting a nullable Vector3 that has no value throws
                    // InvalidOperationException, so with no ball estimate the method goes straight
                    // to the stop action in the catch.
                    double distanceToBall = Utility.getEuclideanDistance(this.localizer.Position, (Vector3)(ballpos));
                    //opponent kick in
                    bool ourPlayMode = false;
                   
                    // The flag becomes true only for the kick-in awarded to the other side:
                    // KickIn_Right while the team plays on the left, or KickIn_Left while it plays
                    // on the right. Every branch below that tests ourPlayMode reacts to that
                    // restart.
                    if ((player.perceptorState.PlayMode == PlayMode.KickIn_Right && player.TeamSide == FieldSide.Left) ||
                        (player.perceptorState.PlayMode == PlayMode.KickIn_Left && player.TeamSide == FieldSide.Right))
                    {
                        ourPlayMode = true; 
                    }
                    // The main attacker's entry is looked up by the formation's index; its pos is
                    // used further down in the 1 m proximity test that triggers ClearAttackerPath.
                    PlayerSeen mainAttackerAgent = player.teammates[player.formation.mainAttacker];
                    //if kicking get the right action else if the localizer is not in the field and no currentaction or else to keep the agent in the field then walkback towards game
                    if (currentAction == PlayerAction.KickLeftLong)
                    {
                        // While a kick is the current action, the same kick is re-issued with null
                        // arguments on every call so the motion keeps running. None of the
                        // positioning below is evaluated until currentAction changes to something
                        // that is not a kick.
                        player.ExecuteAction(PlayerAction.KickLeftLong, null, null, false);
                    }
                    else if (currentAction == PlayerAction.KickRightLong)
                    {
                        player.ExecuteAction(PlayerAction.KickRightLong, null, null, false);
                    }
                    else if (currentAction == PlayerAction.RightDeltaKick)
                    {
                        player.ExecuteAction(PlayerAction.RightDeltaKick, null, null, false);
                    }
                    else if (currentAction == PlayerAction.LeftDeltaKick)
                    {
                        player.ExecuteAction(PlayerAction.LeftDeltaKick, null, null, false);
                    }
                    else if (currentAction == PlayerAction.KickLeft)
                    {
                        player.ExecuteAction(PlayerAction.KickLeft, null, null, false);
                    }
                    else if (currentAction == PlayerAction.KickLeftLong)
                    {
                        player.ExecuteAction(PlayerAction.KickLeftLong, null, null, false);
                    }
                    else if (currentAction == PlayerAction.KickRight)
                    {
                        player.ExecuteAction(PlayerAction.KickRight, null, null, false);
                    }
                    else if (currentAction == PlayerAction.KickLeftSideRight)
                    {
                        player.ExecuteAction(PlayerAction.KickLeftSideRight, null, null, false);
                    }
                    else if (currentAction == PlayerAction.KickLeftFromSide)
                    {
                        player.ExecuteAction(PlayerAction.KickLeftFromSide, null, null, false);
                    }
                    else if (currentAction == PlayerAction.KickLeftDiagonalRight)
                    {
                        player.ExecuteAction(PlayerAction.KickLeftDiagonalRight, null, null, false);
                    }
                    else if (currentAction == PlayerAction.KickLeftForward)
                    {
                        player.ExecuteAction(PlayerAction.KickLeftForward, null, null, false);
                    }
                    else if (currentAction == PlayerAction.KickLeftBack)
                    {
                        player.ExecuteAction(PlayerAction.KickLeftBack, null, null, false);
                    }
                    else if (currentAction == PlayerAction.KickRightSideLeft)
                    {
                        player.ExecuteAction(PlayerAction.KickRightSideLeft, null, null, false);
                    }
                    else if (currentAction == PlayerAction.KickRightFromSide)
                    {
                        player.ExecuteAction(PlayerAction.KickRightFromSide, null, null, false);
                    }
                    else if (currentAction == PlayerAction.KickRightDiagonalLeft)
                    {
                        player.ExecuteAction(PlayerAction.KickRightDiagonalLeft, null, null, false);
                    }
                    else if (currentAction == PlayerAction.KickRightForward)
                    {
                        player.ExecuteAction(PlayerAction.KickRightForward, null, null, false);
                    }
                    else if (currentAction == PlayerAction.KickRightBack)
                    {
                        player.ExecuteAction(PlayerAction.KickRightBack, null, null, false);
                    }
                    else if (currentAction == PlayerAction.LongestKickLeft)
                    {
                        player.ExecuteAction(PlayerAction.LongestKickLeft, null, null, false);
                    }
                    else if (currentAction == PlayerAction.LongestKickRight)
                    {
                        player.ExecuteAction(PlayerAction.LongestKickRight, null, null, false);
                    }
                        //handle if error in costmapping or if out of field
                    else if (Math.Abs(this.localizer.Position.Y) >= WorldModel.fieldYmax + 1 || (Math.Abs(this.localizer.Position.X) >= WorldModel.fieldXmax + 1 && currentAction != PlayerAction.TurnTowardsBall))//error or out of field .. Just get back into field and look 
                    {
                        // Reached when |Y| is at least fieldYmax + 1, or |X| is at least fieldXmax
                        // + 1 while the robot is not turning toward the ball. Because the tests
                        // use ≥, a reading exactly 1 m past the boundary already triggers the walk
                        // to the origin.
                        player.ExecuteBehavior(new ApproachPointBehaviorArgs(new Vector3(0, 0, 0)));
                    }
                    else if (ourPlayMode && player.Role == PlayerRole.MainAttacker)//ourplaymode and main Attacker then approach or faceball behavior
                    {
                        // Main attacker during the opponent kick-in: within 3 m it only faces the
                        // ball, otherwise it approaches. A distance of 2.9 m gives FaceBall and
                        // 3.0 m gives ApproachBall.
                        if (distanceToBall < 3)
                            player.ExecuteBehavior(PlayerBehavior.FaceBall);
                        else
                            player.ExecuteBehavior(PlayerBehavior.ApproachBall);
                    }
                    else if (ourPlayMode && ballpos.Value.Y < 0 && ballpos.Value.X > WorldModel.fieldXmin / 4 && player.Role == PlayerRole.RightSupport)//rightsupport and mainattacker getting closer blockpath behavior make space for main attacker
                    {
                        // The four opponent kick-in branches share a 4 m radius. Inside it the
                        // robot blocks the path toward WorldModel.goal; outside it the robot
                        // approaches the ball. They differ only in which quarter of ball positions
                        // each role covers: the sign of ball Y and which side of fieldXmin / 4 the
                        // ball's X lies on. The right support takes Y < 0 with ball X beyond
                        // fieldXmin / 4.
                        if (distanceToBall < 4)
                            player.ExecuteBehavior(new BlockPathBehaviorArgs(WorldModel.goal));
                        else
                            player.ExecuteBehavior(PlayerBehavior.ApproachBall);
                    }
                    else if (ourPlayMode && ballpos.Value.Y > 0 && ballpos.Value.X > WorldModel.fieldXmin / 4 && player.Role == PlayerRole.LeftSupport)
                    {
                        // Mirror of the right support case for ball Y > 0. A ball exactly on Y = 0
                        // matches neither support branch and falls through to the general
                        // positioning.
                        if (distanceToBall < 4)
                            player.ExecuteBehavior(new BlockPathBehaviorArgs(WorldModel.goal));
                        else
                            player.ExecuteBehavior(PlayerBehavior.ApproachBall);
                    }
                    else if (ourPlayMode && ballpos.Value.Y < 0 && ballpos.Value.X < WorldModel.fieldXmin / 4 && player.Role == PlayerRole.RightMidField)
                    {
                        // The midfield pair covers ball X below fieldXmin / 4. A ball exactly at X
                        // = fieldXmin / 4 matches none of the four branches, because both
                        // comparisons are strict.
                        if (distanceToBall < 4)
                            player.ExecuteBehavior(new BlockPathBehaviorArgs(WorldModel.goal));
                        else
                            player.ExecuteBehavior(PlayerBehavior.ApproachBall);
                    }
                    else if (ourPlayMode && ballpos.Value.Y > 0 && ballpos.Value.X < WorldModel.fieldXmin / 4 && player.Role == PlayerRole.LeftMidfield)
                    {
                        // Mirror of the right midfield case for ball Y > 0.
                        if (distanceToBall < 4)
                            player.ExecuteBehavior(new BlockPathBehaviorArgs(WorldModel.goal));
                        else
                            player.ExecuteBehavior(PlayerBehavior.ApproachBall);
                    }
                    else
                    {
                        // Normal play for the main attacker: it prepares a kick on the set pieces
                        // listed below and dribbles toward goal otherwise.
                        if (player.Role == PlayerRole.MainAttacker)//Main attacker
                        {
                            //if opponent infront prepare for kick otherwise dribble
                            bool isOppNearby = false;
                            // Checks opponent entries 1 through 11 for one within 1 m of the ball,
                            // so the opponents collection must accept index 11.
                            for (int i = 1; i <= 11; i++)
                            {
                                PlayerSeen opp = player.opponents[i];
                                if (Utility.getEuclideanDistance((Vector3)ballpos, opp.pos) < 1.0d)
                                {
                                    isOppNearby = true;
                                }
                            }

                            // Same 1 m test over teammate entries 1 through 11.
                            bool isTeamatesNearBy = false;
                            for (int i = 1; i <= 11; i++)
                            {
                                PlayerSeen teamMate = player.teammates[i];

                                if (Utility.getEuclideanDistance((Vector3)ballpos, teamMate.pos) < 1.0d)
                                {
                                    isTeamatesNearBy = true;
                                }
                            }
                            //set piece: prepare for kick
                            if ((player.TeamSide == FieldSide.Right && state.PlayMode == PlayMode.CornerKick_Right) ||
                                (player.TeamSide == FieldSide.Left && state.PlayMode == PlayMode.CornerKick_Left) ||
                                (player.TeamSide == FieldSide.Left && player.perceptorState.PlayMode == PlayMode.KickIn_Left) ||
                                (player.TeamSide == FieldSide.Right && player.perceptorState.PlayMode == PlayMode.KickIn_Right) ||
                                state.PlayMode == PlayMode.KickOff_Left)
                            {
                                // Chosen for the team's own corner kick, the team's own kick-in,
                                // or KickOff_Left whichever side the team plays on. The corner
                                // tests read state.PlayMode, while the kick-in tests read
                                // player.perceptorState.PlayMode.
                                player.ExecuteBehavior(PlayerBehavior.PrepareForKick);
                            }
                            else
                            {
                                // Every other play mode, including the opponent set pieces not
                                // handled above, makes the main attacker dribble.
                                player.ExecuteBehavior(PlayerBehavior.DribbleTowardsGoal);
                            }
                        }
                        else
                        {
                            // Every non-main role first gets two candidate slots: backOfBall1 on
                            // the +Y side and backOfBall2 on the −Y side. The role-specific
                            // branches further down pick one of them or ignore both.
                            Vector3? target1 ;
                            //at 4.5 behind the ball stay adjacent to the ball;
                            Vector3 backOfBall1 = new Vector3((double)ballpos.Value.X - 1.5, (double)ballpos.Value.Y + 1.5, 0);//left
                            Vector3 backOfBall2 = new Vector3((double)ballpos.Value.X - 1.5, (double)ballpos.Value.Y - 1.5, 0);//right
                            double farestOppDis=100;
                            target1 = null;
                            // Returns a player number that is compared with playerNo in the
                            // ClearAttackerPath test, and also fills target1 and farestOppDis
                            // through the out parameters.
                            int playerNoOfClosesttoballOpponent = worldModel.GetPlayerClosesttoBall((Vector3)ballpos, out target1, out farestOppDis);
                            if (player.Role == PlayerRole.LeftForward || player.Role == PlayerRole.RightForward)//forwards.. shift to positions to the corner of the field when the oppenent gets corner..
                            {
                                // Forwards sit 2 m ahead of the ball and 3 m to each side, so a
                                // ball at (1, 2) gives (3, 5) and (3, −1).
                                backOfBall1 = new Vector3(ballpos.Value.X + 2, ballpos.Value.Y + 3, 0);
                                backOfBall2 = new Vector3(ballpos.Value.X + 2, ballpos.Value.Y - 3, 0);

                                // Only the slot that points off the field is clamped. For example,
                                // if fieldYmax were below 5, the slot at Y = 5 from the example
                                // above would be pulled back to fieldYmax.
                                if (backOfBall1.Y>WorldModel.fieldYmax)
                                {
                                    backOfBall1 = new Vector3(backOfBall1.X, WorldModel.fieldYmax-0, 0) ;
                                }
                                if (backOfBall2.Y<WorldModel.fieldYmin)
                                {
                                    backOfBall2 = new Vector3(backOfBall2.X, WorldModel.fieldYmin+0, 0);
                                }
                                // Both slots share the same X, so each X clamp moves them
                                // together.
                                if (backOfBall1.X > WorldModel.fieldXmax)
                                {
                                    backOfBall1 = new Vector3(WorldModel.fieldXmax, backOfBall1.Y, 0);
                                    backOfBall2 = new Vector3(WorldModel.fieldXmax, backOfBall2.Y, 0);
                                }
                                if (backOfBall1.X < WorldModel.fieldXmin)
                                {
                                    backOfBall1 = new Vector3(WorldModel.fieldXmin, backOfBall1.Y, 0);
                                    backOfBall2 = new Vector3(WorldModel.fieldXmin, backOfBall2.Y, 0);
                                }
                                // Once the ball is past OppDX − 1, both slots are placed at X =
                                // OppDX, 3 m above and below the ball, replacing the clamped
                                // values computed above. These Y values are not clamped again.
                                if (ballpos.Value.X > WorldModel.OppDX - 1)
                                {
                                    backOfBall2 = new Vector3(WorldModel.OppDX, ballpos.Value.Y - 3, 0);
                                    backOfBall1 = new Vector3(WorldModel.OppDX, ballpos.Value.Y + 3, 0);
                                   }

                            }
                            else
                            {
                                // Remaining roles use tighter slots. On the ball's own side the
                                // slot is only 0.2 m off the ball's Y, while on the far side it
                                // stays 1.5 m off or moves to a fixed central point.
                                if (ballpos.Value.Y > 0)
                                {
                                    if (ballpos.Value.X > WorldModel.OppDX - 1)
                                    {
                                        // Near the opponent area the far-side slot becomes the
                                        // fixed point (OppDX − 1, 0) instead of following the
                                        // ball.
                                        backOfBall1 = new Vector3(ballpos.Value.X - 1.5, ballpos.Value.Y + 0.2, 0);//left
                                        backOfBall2 = new Vector3(WorldModel.OppDX-1, 0, 0);//right
                                    }
                                    else
                                    {
                                        backOfBall1 = new Vector3(ballpos.Value.X - 1.5, ballpos.Value.Y + 0.2, 0);//left
                                        backOfBall2 = new Vector3(ballpos.Value.X - 1.5, ballpos.Value.Y - 1.5, 0);//right
                                    }
                                }
                                else
                                {
                                    // For ball Y ≤ 0 the switch point is a fixed X > 8 rather than
                                    // OppDX. A ball at (9, −2) gives backOfBall1 = (OppDX − 1, 0)
                                    // and backOfBall2 = (7.5, −2.2).
                                    if (ballpos.Value.X > 8)
                                    {
                                        backOfBall1 = new Vector3(WorldModel.OppDX - 1, 0, 0);//left
                                        backOfBall2 = new Vector3(ballpos.Value.X - 1.5, ballpos.Value.Y - 0.2, 0);//right
                                    }
                                    else
                                    {
                                        // A ball at (3, −1) gives backOfBall1 = (1.5, 0.5) and
                                        // backOfBall2 = (1.5, −1.2).
                                        backOfBall1 = new Vector3(ballpos.Value.X - 1.5, ballpos.Value.Y + 1.5, 0);//left
                                        backOfBall2 = new Vector3(ballpos.Value.X - 1.5, ballpos.Value.Y - 0.2, 0);//right
                                    }
                                }
                            }
                            
                            //supporters if closer than the supporter then go to the new position else if too close to mainattacker take a break from going near it
                            if (player.Role == PlayerRole.RightSupport || player.Role == PlayerRole.LeftSupport || player.Role == PlayerRole.LeftMidfield || player.Role == PlayerRole.RightMidField)
                            {
                                // When a support or midfielder is ahead of the ball in X, both
                                // slots collapse to one point behind the ball on the robot's own
                                // Y: 1.5 m behind for supports and 4 m behind for midfielders.
                                // With the robot at (5, 2) and the ball at (3, 0), a support gets
                                // (1.5, 2) and a midfielder gets (−1, 2).
                                if (this.localizer.Position.X > ballpos.Value.X)
                                {
                                    if(player.Role == PlayerRole.LeftSupport || player.Role == PlayerRole.RightSupport)
                                    {
                                        backOfBall1 = new Vector3(ballpos.Value.X - 1.5, this.localizer.Position.Y, 0);//left
                                        backOfBall2 = new Vector3(ballpos.Value.X - 1.5, this.localizer.Position.Y, 0);//right
                                    }
                                    else
                                    {
                                        backOfBall1 = new Vector3(ballpos.Value.X - 4, this.localizer.Position.Y, 0);//left
                                        backOfBall2 = new Vector3(ballpos.Value.X - 4, this.localizer.Position.Y, 0);//right
                                    }
                                }
                            
                            }
                            // The block target sits at the goal's X. For LeftMidfield its Y is
                            // always positive (the ball's Y, or 2), and for RightMidField it is
                            // never positive (the ball's Y, or −2). A ball at Y = −1 gives 2 for
                            // the left midfielder and −1 for the right one.
                            Vector3 mainTarget = new Vector3(WorldModel.goal.X,ballpos.Value.Y,0);
                            if(player.Role == PlayerRole.LeftMidfield)
                            {
                                if(ballpos.Value.Y>0)
                                {
                                    mainTarget = new Vector3(WorldModel.goal.X, ballpos.Value.Y, 0);
                                }
                                else
                                {
                                    mainTarget = new Vector3(WorldModel.goal.X, 2, 0);
                                }
                            }
                            else if (player.Role == PlayerRole.RightMidField)
                            {
                                if (ballpos.Value.Y > 0)
                                {
                                    mainTarget = new Vector3(WorldModel.goal.X, -2, 0);
                                }
                                else
                                {
                                    mainTarget = new Vector3(WorldModel.goal.X, ballpos.Value.Y, 0);
                                }
                            }
                            //own goal kick: midfielders move to the corner and stay there
                            if (((player.TeamSide == FieldSide.Left && player.perceptorState.PlayMode == PlayMode.GoalKick_Left) ||
                                (player.TeamSide == FieldSide.Right && player.perceptorState.PlayMode == PlayMode.GoalKick_Right)) &&
                                (player.Role == PlayerRole.LeftMidfield || player.Role == PlayerRole.RightMidField))
                            {
                                // On the team's own goal kick, midfielders head to a point 2.2 m
                                // beyond ownDX at ±ownDY, with the right midfielder on the
                                // negative side. This branch is tested first, so it overrides
                                // every rule below.
                                Vector3 cornerTarget = new Vector3(WorldModel.ownDX +2.2, WorldModel.ownDY, 0);
                                if (player.Role == PlayerRole.RightMidField)
                                {
                                    cornerTarget = new Vector3(WorldModel.ownDX + 2.2, -1 * WorldModel.ownDY, 0);
                                }
                                // Within 0.5 m of the corner point the midfielder only turns to
                                // face the ball, so it stops stepping around once it arrives.
                                double distanceToCorner = Utility.getEuclideanDistance(this.localizer.Position, cornerTarget);
                                if (distanceToCorner < 0.5)
                                    player.ExecuteBehavior(PlayerBehavior.FaceBall);
                                else
                                    player.ExecuteBehavior(new ApproachPointBehaviorArgs(cornerTarget));
                            }
                            else if (Utility.getEuclideanDistance(this.localizer.Position,mainAttackerAgent.pos)<1 && playerNoOfClosesttoballOpponent != playerNo && ballpos.Value.X > WorldModel.ownDX)
                            {
                                // Taken when the robot is within 1 m of the main attacker's stored
                                // position, the number returned by GetPlayerClosesttoBall differs
                                // from playerNo, and the ball's X is beyond ownDX. These checks
                                // come before every role-specific rule below.
                                player.ExecuteBehavior(PlayerBehavior.ClearAttackerPath);
                            }
                            else if ((player.Role == PlayerRole.LeftSupport || player.Role == PlayerRole.RightSupport || player.Role == PlayerRole.MidSupport) &&
                                this.localizer.Position.X < WorldModel.fieldXmin / 4 && ballpos.Value.X < WorldModel.fieldXmin / 4)
                            {
                                // When a support and the ball are both behind fieldXmin / 4, the
                                // support walks to a point 0.5 m past that line at its current Y.
                                // That point lies inside the band tested next, so on later calls
                                // the next branch applies.
                                player.ExecuteBehavior(new ApproachPointBehaviorArgs(new Vector3(WorldModel.fieldXmin / 4 + 0.5, this.localizer.Position.Y, 0)));
                            }
                            else if ((player.Role == PlayerRole.RightSupport || player.Role == PlayerRole.LeftSupport || player.Role == PlayerRole.MidSupport) &&
                                this.localizer.Position.X < WorldModel.fieldXmin / 4+1 && this.localizer.Position.X > WorldModel.fieldXmin/4 && ballpos.Value.X < WorldModel.fieldXmin / 4)
                            {
                                // Inside the 1 m band just past fieldXmin / 4, with the ball still
                                // behind it, the support goes to its home position. The position
                                // is indexed by the role's integer value, so homePos must be at
                                // least that long.
                                player.ExecuteBehavior(new ApproachPointBehaviorArgs(player.homePos[(int)player.Role]));
                            }
                            else if (player.Role == PlayerRole.RightMidField && ballpos.Value.X < WorldModel.fieldXmin / 2)
                            {
                                // Right midfielder with the ball deep behind fieldXmin / 2. While
                                // it is still ahead of that line it gets behind the ball by aiming
                                // 5.5 m back. Once past the line it walks to the fixed point
                                // (fieldXmin / 2 − 1, −3) until it is within 0.5 m of backOfBall2,
                                // and then faces the ball.
                                if (this.localizer.Position.X > WorldModel.fieldXmin / 2)
                                    player.ExecuteBehavior(new BehindBallBehaviorArgs(new Vector3(ballpos.Value.X - 5.5, ballpos.Value.Y, 0)));
                                else if (Utility.getEuclideanDistance(this.localizer.Position, backOfBall2) > 0.5)
                                    player.ExecuteBehavior(new ApproachPointBehaviorArgs(new Vector3(WorldModel.fieldXmin / 2 - 1, -3, 0)));
                                else
                                    player.ExecuteBehavior(PlayerBehavior.FaceBall);  
                            }
                            else if (player.Role == PlayerRole.LeftMidfield && ballpos.Value.X < WorldModel.fieldXmin / 2)
                            {
                                // Mirror of the right midfield case: fixed point at Y = +3, with
                                // the stop distance measured to backOfBall1.
                                if (this.localizer.Position.X > WorldModel.fieldXmin / 2)
                                    player.ExecuteBehavior(new BehindBallBehaviorArgs(new Vector3(ballpos.Value.X - 5.5, ballpos.Value.Y, 0)));
                                else if (Utility.getEuclideanDistance(this.localizer.Position, backOfBall1) > 0.5)
                                    player.ExecuteBehavior(new ApproachPointBehaviorArgs(new Vector3(WorldModel.fieldXmin / 2 - 1, 3, 0)));
                                else
                                    player.ExecuteBehavior(PlayerBehavior.FaceBall); 
                            }
                            else if (player.Role == PlayerRole.LeftMidfield && ballpos.Value.X > WorldModel.fieldXmin / 2)
                            {
                                // With the ball ahead of fieldXmin / 2, the midfielder drops 10 m
                                // behind the ball only if the ball is within 7 m of it and beyond
                                // fieldXmin / 2 + 7.5. Otherwise it blocks the path toward
                                // mainTarget. A ball exactly at fieldXmin / 2 matches neither
                                // midfield pair, because both comparisons are strict.
                                if (Utility.getEuclideanDistance(this.localizer.Position, ballpos.Value) < 7 && ballpos.Value.X > WorldModel.fieldXmin / 2 + 7.5)
                                    player.ExecuteBehavior(new BehindBallBehaviorArgs(new Vector3(ballpos.Value.X - 10, ballpos.Value.Y, 0)));
                                else
                                    player.ExecuteBehavior(new BlockPathBehaviorArgs(mainTarget));
                            }
                            else if (player.Role == PlayerRole.RightMidField && ballpos.Value.X > WorldModel.fieldXmin / 2)
                            {
                                // Same rule as the left midfielder, using its own mainTarget,
                                // which is never on the positive side.
                                if (Utility.getEuclideanDistance(this.localizer.Position, ballpos.Value) < 7 && ballpos.Value.X > WorldModel.fieldXmin / 2 + 7.5)
                                    player.ExecuteBehavior(new BehindBallBehaviorArgs(new Vector3(ballpos.Value.X - 10, ballpos.Value.Y, 0)));
                                else
                                    player.ExecuteBehavior(new BlockPathBehaviorArgs(mainTarget));
                            }
                            else if (player.Role == PlayerRole.LeftSupport && ballpos.Value.X > WorldModel.fieldXmin / 4)//ball in midfield ... going towards a defender..
                            {
                                // Three-stage approach. First the robot must get behind the ball:
                                // if its X exceeds ball X − 1, it aims 2 m behind the ball at its
                                // own Y. Then it walks to backOfBall1 until within 0.5 m, and then
                                // faces the ball. With the ball at X = 3, a robot at X = 2.5 is
                                // still sent behind, while one at X = 1.8 goes to the slot.
                                if (this.localizer.Position.X > (double)ballpos.Value.X - 1)//go behind the ball if ot behind the ball
                                    player.ExecuteBehavior(new BehindBallBehaviorArgs(new Vector3((double)ballpos.Value.X - 2.0, this.localizer.Position.Y, 0)));
                                else if (Utility.getEuclideanDistance(this.localizer.Position, backOfBall1) > 0.50)//once you reach go near the ball
                                    player.ExecuteBehavior(new ApproachPointBehaviorArgs(backOfBall1));
                                else
                                    player.ExecuteBehavior(PlayerBehavior.FaceBall);
                            }
                            else if (player.Role == PlayerRole.RightSupport && this.localizer.Position.X > WorldModel.fieldXmin / 4)
                            {
                                // Same three stages for the right support, using backOfBall2. This
                                // branch is entered on the robot's own X being beyond fieldXmin /
                                // 4, not on the ball's X.
                                if (this.localizer.Position.X > (double)ballpos.Value.X - 1)
                                    player.ExecuteBehavior(new BehindBallBehaviorArgs(new Vector3((double)ballpos.Value.X - 2.0, this.localizer.Position.Y, 0)));
                                else if (Utility.getEuclideanDistance(this.localizer.Position, backOfBall2) > 0.50)
                                    player.ExecuteBehavior(new ApproachPointBehaviorArgs(backOfBall2));
                                else
                                    player.ExecuteBehavior(PlayerBehavior.FaceBall);
                            }
                            else if ((player.Role == PlayerRole.LeftForward || player.Role == PlayerRole.RightForward) &&
                                this.localizer.Position.X < WorldModel.fieldXmin / 3 && ballpos.Value.X < WorldModel.fieldXmin / 3)
                            {
                                // Forward version of the support retreat rule, using fieldXmin /
                                // 3. The forward first steps 0.5 m past that line, which places it
                                // in the band checked next.
                                player.ExecuteBehavior(new ApproachPointBehaviorArgs(new Vector3(WorldModel.fieldXmin / 3 + 0.5, this.localizer.Position.Y, 0)));
                            }
                            else if ((player.Role == PlayerRole.RightForward || player.Role == PlayerRole.LeftForward) &&
                                this.localizer.Position.X < WorldModel.fieldXmin / 3 + 1 && this.localizer.Position.X > WorldModel.fieldXmin / 3 && ballpos.Value.X < WorldModel.fieldXmin / 3)
                            {
                                // Inside the 1 m band past fieldXmin / 3, with the ball still
                                // behind it, the forward returns to its home position.
                                player.ExecuteBehavior(new ApproachPointBehaviorArgs(player.homePos[(int)player.Role]));
                            }
                            else if (player.Role == PlayerRole.LeftForward && ballpos.Value.X>WorldModel.fieldXmin/3)
                            {
                                // With the ball beyond fieldXmin / 3, the left forward holds
                                // backOfBall1: it walks until within 0.5 m and then faces the
                                // ball.
                                if (Utility.getEuclideanDistance(this.localizer.Position, backOfBall1) > 0.5)
                                {
                                    player.ExecuteBehavior(new ApproachPointBehaviorArgs(backOfBall1));
                                }
                                else
                                {
                                    player.ExecuteBehavior(PlayerBehavior.FaceBall);
                                }
                            }
                            else if (player.Role == PlayerRole.RightForward && this.localizer.Position.X > WorldModel.fieldXmin / 3)
                            {
                                // The right forward's entry depends on its own X rather than the
                                // ball's X; it holds backOfBall2 the same way.
                                if (Utility.getEuclideanDistance(this.localizer.Position, backOfBall2) > 0.5)
                                {
                                    player.ExecuteBehavior(new ApproachPointBehaviorArgs(backOfBall2));
                                }
                                else
                                {
                                    player.ExecuteBehavior(PlayerBehavior.FaceBall);
                                }
                            }
                            else
                            {
                                // Any case left unmatched by the chain above sends the robot
                                // straight at the ball.
                                player.ExecuteBehavior(PlayerBehavior.ApproachBall);
                            }
                            
                        }

                    }
                }
                    

            }
            catch (Exception)
            {
                // On any exception, a StopActionArgs is built and passed by ref to ExecuteAction
                // together with the origin and a null argument, so the robot receives a stop
                // command instead of whatever the failed branch would have issued. The exception
                // itself is discarded.
                ActionArgs stopArgs = new StopActionArgs();
                player.ExecuteAction(new Vector3(0, 0, 0), null, false, ref stopArgs);
            }
        }


        
      
        /// <summary>
        /// sprint Behavior
        /// </summary>
        /// <param name="location">sprint Target</param>
        private void SprintToPosition(Vector3? location)
        {
            // The walk parameters are fixed strings handed to WalkToActionArgs, and the args
            // object is passed by ref along with the nullable target location.
            ActionArgs walkArgs = new WalkToActionArgs(new string[] { "2", "0.35", "8", "true", "false", "0" });
            this.player.ExecuteAction(location, null, false, ref walkArgs);
        }
        
        /// <summary>
        /// the player checks if the ball is within the field of view
        /// </summary>
        /// <returns></returns>
        public bool ballWithinCircle()
        {

            // The circle centre is placed 0.05 m behind the body and then 0.45 m forward along the
            // heading, so it ends up 0.40 m ahead of the localized position.
            double circlePosX = this.localizer.Position.X - 0.05 * Math.Cos(this.localizer.Orientation2);
            double circlePosY = this.localizer.Position.Y - 0.05 * Math.Sin(this.localizer.Orientation2);

            double TheRadius = 0.45;

            double c1x = circlePosX + (TheRadius) * Math.Cos(this.localizer.Orientation2);
            double c1y = circlePosY + TheRadius * Math.Sin(this.localizer.Orientation2);

            // The circle is drawn only when RoboViz output is on. The drawn radius is 0.45 m,
            // while the test below uses 0.40 m.
            if (player.robovizON)
            {
                player.TTBCircle.CenterX = c1x;
                player.TTBCircle.CenterY = c1y;
                player.TTBCircle.RadiusMetres = TheRadius;
                player.TTBCircle.IsVisible = true;
            }

            // Facing +X from (0, 0), the centre is (0.40, 0). A ball at (0.7, 0.1) is about 0.32 m
            // from it, so the result is true; a ball at (0.9, 0) is 0.5 m away and gives false.
            if (Utility.getEuclideanDistance(new Vector3(c1x, c1y, 0), (Vector3)ballpos) > 0.40)
                return false;

            return true;
        }

        /// <summary>
        /// this function checks if opponent is infront within the quadril lateral
        /// </summary>
        /// <param name="targetPoint"></param>
        /// <param name="ball"></param>
        /// <param name="draw"></param>
        /// <returns></returns>
        public bool opponentAhead(Vector3 targetPoint, Vector3 ball, bool draw)
        {

            Vector3 P1 = targetPoint;//this is the point under the player
            Vector3 P2 = ball;
            // The line y = m·x + c runs through targetPoint and the ball. An opponent counts when
            // it is ahead of the ball in X, within 3 m of the ball, and its Y is within 1 m of the
            // line at its own X. With target (5, 3) and ball (3, 0), m = 1.5 and c = −4.5; an
            // opponent at (4, 1.2) gives a line Y of 1.5, a gap of 0.3, and counts.
            double m = (P2.Y - P1.Y) / (P2.X - P1.X);
            double c = P1.Y - m * P1.X;
            double point1, point2;
            int count = 0;
            // Scans every opponent entry from index 0. The single & evaluates both conditions even
            // when the first one is false.
            for (int i = 0; i < opponents.Count; i++)
            {
                //1. opponent is infront of the ball based on its X (along the length of the field).
                //2. If the opponent is within 3 metres of the ball. Because within 3 meters we can guess he is on colliding trip... 
                if (opponents[i].pos.X > ball.X & Utility.getEuclideanDistance(opponents[i].pos, ball) < 3.0)
                {
                    //Under the ball on x axis
                    point1 = (m * opponents[i].pos.X + c);
                    //On the player y axis
                    point2 = opponents[i].pos.Y;
                    //whether the point of the opponent within the quadlilateral
                    if (Math.Abs(point1 - point2) < 1)
                    {
                        // The opponent's index is reused as the collisionDot index, so
                        // collisionDot must be at least as long as opponents whenever drawing is
                        // requested.
                        if (draw & player.robovizON)
                        {
                            player.collisionDot[i].CenterX = opponents[i].pos.X;
                            player.collisionDot[i].CenterY = opponents[i].pos.Y;
                            player.collisionDot[i].IsVisible = true;
                            player.collisionDot[i].Color = System.Drawing.Color.Red;
                        }
                        count++;
                    }
                }
            }
            // Any single opponent in the corridor is enough to return true.
            if (count > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// this funtion checks if teammate is near by
        /// </summary>
        /// <param name="P"></param>
        /// <param name="range"></param>
        /// <param name="draw"></param>
        /// <returns></returns>
        public bool teammateAround(Vector3 P, double range, bool draw)
        {
            // Returns true as soon as one teammate is strictly closer than range to P, counting
            // over all entries. findGap calls it with a range of 1.5 m around each candidate.
            double d;
            int count = 0;
            for (int i = 0; i < teammates.Count; i++)
            {
                d = Utility.getEuclideanDistance(teammates[i].pos, P);

                if (d < range)
                {
                    count++;
                }
            }
            if (count > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// the agent checks if all the points on the line to the goal.. before kicking
        /// Checks if a player is in thepath of shooting tham retuns true or false
        /// </summary>
        /// <param name="lmarkPolar"></param>
        /// <param name="ball"></param>
        /// <param name="ballPolar"></param>
        /// <param name="HJ1Degrees"></param>
        /// <param name="counter"></param>
        /// <returns></returns>
          //checks if player can clearly see the goal
        public bool AllPointsOnLine(List<LandmarkPosition> lmarkPolar, Vector3 ball, Polar? ballPolar, double HJ1Degrees, int counter)
        {
            // Once counter exceeds 300, the method returns true without checking any geometry.
            if (counter > 300)
                return true;

            bool doneComputation = false, doneVision = false, doneOrientation = false;
            //Store The Agent Position
            double agentX, agentY;
            agentX = this.localizer.Position.X;
            agentY = this.localizer.Position.Y;
            //Store The Ball Position
            double ballX = ball.X;
            double ballY = ball.Y;

            // All four goal-post values start at 150. A post that is not seen therefore counts as
            // 150 m away at 150°, which lies outside every angle window below.
            double frightGoalPostAngle = 150, flightGoalPostAngle = frightGoalPostAngle, rRightGoalPostDist = frightGoalPostAngle, rLeftGoalPostDist = frightGoalPostAngle;
            double slope;
            double yIntercept;
            double endPointY;

            if (lmarkPolar != null)
            {

                // GoalRightTop fills the variables named left, and GoalRightBottom fills those
                // named right. Each angle is the landmark's Theta in degrees plus HJ1Degrees. If a
                // landmark appears more than once, the last occurrence wins.
                foreach (LandmarkPosition lmark in lmarkPolar)
                {
                    //Store The neck adjusted left Post angle and Distance
                    if (lmark.Landmark == Landmark.GoalRightTop)
                    {
                        //Store lGoalPostAngle
                        rLeftGoalPostDist = lmark.PolarPosition.Distance;
                        flightGoalPostAngle = lmark.PolarPosition.Theta.Degrees + HJ1Degrees;
                    }
                    //Store The neck adjusted Right Post angle and Distance
                    if (lmark.Landmark == Landmark.GoalRightBottom)
                    {
                        //Store rGoalPostAngle
                        rRightGoalPostDist = lmark.PolarPosition.Distance;
                        frightGoalPostAngle = lmark.PolarPosition.Theta.Degrees + HJ1Degrees;

                    }

                }
                //Check to see what's closer then finds the start

                if (Math.Abs(rLeftGoalPostDist) < Math.Abs(rRightGoalPostDist))
                {
                    //If the agent is close to the center of the field 
                    if (Math.Abs(agentY) < 1.05 && (agentX > 7))
                    {
                        // The nearer post decides. Near the centre line (|Y| < 1.05) and beyond X
                        // = 7, the left post must lie between −10° and 100°; elsewhere the window
                        // narrows to −30° to 45°.
                        if (flightGoalPostAngle > -10 && flightGoalPostAngle < 100)
                        {
                            doneVision = true;
                        }
                    }
                    else//stricter bounds if closer to goal
                    {
                        if (flightGoalPostAngle > -30 && flightGoalPostAngle < 45)
                        {
                            doneVision = true;
                        }
                    }
                }
                else
                {
                    //If the agent is close to the center of the field 
                    if (Math.Abs(agentY) < 1.05 && (agentX > 7))
                    {
                        // (360 − 100) − 360 is −100, so near the centre the right post must lie
                        // between −100° and 10°; elsewhere, between −45° and 30°. If neither post
                        // is seen, both distances are 150, this branch runs with an angle of 150,
                        // and the vision test fails.
                        if (frightGoalPostAngle > (360 - 100) - 360 && frightGoalPostAngle < 10)
                        {
                            doneVision = true;
                        }

                    }
                    else//stricter bounds if closer to goal
                    {
                        if (frightGoalPostAngle > (360 - 45) - 360 && frightGoalPostAngle < 30)
                        {
                            doneVision = true;

                        }
                    }
                }

                // With a landmark list, the result is only the vision test combined with ballPolar
                // having a value; the line and orientation tests below run only when lmarkPolar is
                // null.
                if (ballPolar.HasValue)
                {
                    doneComputation = true;
                }
                return (doneVision && doneComputation);
            }
            else if (agentX < ballX + 0.03)
                doneVision = true;


            // Without landmarks, vision passes when the robot is no more than 0.03 m ahead of the
            // ball in X. The agent–ball line is then extended to X = 10.5, the same X that findGap
            // uses for fieldGoal. When the X gap is 0.04 m or less, the heading's sine gives the
            // end point if the Y gap is under 0.25 m; otherwise the end point is fixed at 10.
            if (Math.Abs(ballX - agentX) > 0.04)
            {
                // With the agent at (6, 1) and the ball at (7, 0.5): slope = −0.5, intercept = 4,
                // end point Y = −1.25.
                slope = ((ballY - agentY) / (ballX - agentX));
                yIntercept = agentY - (slope) * (agentX);
                endPointY = slope * 10.5 + yIntercept;
            }
            else if (Math.Abs(ballY - agentY) < 0.25)
                endPointY = Math.Abs(10.5 - agentX) * Math.Sin(this.localizer.Orientation2);
            else
                endPointY = 10;


            //Conditions For Done-NESS
            if (this.localizer.Position.X > 8)
            {
                // Past X = 8 the end point must fall within ±1.05 when |Y| < 2.5, or within ±2.5
                // farther out.
                if (Math.Abs(this.localizer.Position.Y) < 2.5)
                {
                    if ((endPointY) < 1.05 && (endPointY) > -1.05)
                        doneComputation = true;

                    // The heading test accepts Orientation2 below π/2 or above 3π/2, which means
                    // facing +X when the angle is in 0 to 2π.
                    if (this.localizer.Orientation2 < (Math.PI / 2) || this.localizer.Orientation2 > (3 * Math.PI / 2))
                        doneOrientation = true;
                }
                else
                {
                    if ((endPointY) < 2.5 && (endPointY) > -2.5)
                        doneComputation = true;

                    if (this.localizer.Orientation2 < (Math.PI / 2) || this.localizer.Orientation2 > (3 * Math.PI / 2))
                        doneOrientation = true;
                }
            }
            else if (this.localizer.Position.X > 6)
            {
                // Between X = 6 and 8 the window widens to ±7. X = 6 itself fails the strict >
                // test and falls to the last band, so the earlier example at X = 6 passes with
                // −1.25 inside ±12.5.
                if ((endPointY) < 7 && (endPointY) > -7)
                    doneComputation = true;
                if (this.localizer.Orientation2 < (Math.PI / 2) || this.localizer.Orientation2 > (3 * Math.PI / 2))
                    doneOrientation = true;
            }
            else
            {
                if ((endPointY) < 12.5 && (endPointY) > -12.5)
                    doneComputation = true;
                // In the last band the heading fails only within 45° of π, that is, when the robot
                // faces −X.
                if (!(this.localizer.Orientation2 < (5 * Math.PI / 4) && this.localizer.Orientation2 > (3 * Math.PI / 4)))
                    doneOrientation = true;
            }

            //Return Done-NESS
            return (doneVision && doneComputation && doneOrientation);
        }
        /// <summary>
        /// Same agent–ball line test as the landmark-free path of AllPointsOnLine, but extended to
        /// targetPoint.X and accepted when the end point lies strictly within targetPoint.Y ±
        /// range, combined with the same facing-+X heading test. No vision check is made. For the
        /// agent (6, 1), ball (7, 0.5) line with target (10.5, 0) and range 1, the end point −1.25
        /// is outside ±1 and the result is false.
        /// </summary>
        public bool AllPointsOnLine2(Vector3 ball, Polar? ballPolar, int counter, Vector3 targetPoint, double range)
        {

            bool doneComputation = false, doneOrientation = false;
            //Store The Agent Position
            double agentX, agentY;
            agentX = this.localizer.Position.X;
            agentY = this.localizer.Position.Y;
            //Store The Ball Position
            double ballX = ball.X;
            double ballY = ball.Y;

            double slope;
            double yIntercept;
            double endPointY;

            if (Math.Abs(ballX - agentX) > 0.04)
            {
                slope = ((ballY - agentY) / (ballX - agentX));
                yIntercept = agentY - (slope) * (agentX);
                endPointY = slope * targetPoint.X + yIntercept;
            }
            else if (Math.Abs(ballY - agentY) < 0.25)
                endPointY = Math.Abs(targetPoint.X - agentX) * Math.Sin(this.localizer.Orientation2);
            else
                endPointY = 10;

            //Conditions For Done-NESS
            if (endPointY < targetPoint.Y + range && endPointY > targetPoint.Y - range)
                doneComputation = true;

            if (this.localizer.Orientation2 < (Math.PI / 2) || this.localizer.Orientation2 > (3 * Math.PI / 2))
                doneOrientation = true;

            //Return Done-NESS
            return (doneComputation && doneOrientation);
        }
        /// <summary>
        /// the robot finds if the ball is in square in front of it
        /// </summary>
        /// <param name="ball"></param>
        /// <param name="agent"></param>
        /// <param name="my_orientation"></param>
        /// <returns></returns>
        public bool inSquare_BackWalk(Vector3 ball, Vector3 agent, double my_orientation)
        {
            // The four vertices of the measuring square    
            double dist = Utility.getEuclideanDistance(ball, agent);
            double B_x, B_y, C_x, C_y, D_x, D_y;
            // The left-foot point sits 0.06 m ahead of the agent. B and C lie dist to the right
            // and left of that point, and D lies dist ahead of B, so the box is 2·dist wide and
            // dist deep, where dist is the agent–ball distance.
            double leftFootPosX = agent.X + 0.06 * Math.Cos(my_orientation);
            double leftFootPosY = agent.Y + 0.06 * Math.Sin(my_orientation);

            B_x = leftFootPosX + dist * Math.Cos(my_orientation - Math.PI / 2);
            B_y = leftFootPosY + dist * Math.Sin(my_orientation - Math.PI / 2);
            C_x = leftFootPosX + dist * Math.Cos(my_orientation + Math.PI / 2);
            C_y = leftFootPosY + dist * Math.Sin(my_orientation + Math.PI / 2);
            D_x = B_x + dist * Math.Cos(my_orientation);
            D_y = B_y + dist * Math.Sin(my_orientation);

            double ABx = C_x - B_x;
            double ABy = C_y - B_y;
            double ADx = D_x - B_x;
            double ADy = D_y - B_y;

            // Each pair of dot-product tests keeps the ball between two opposite edges. Facing +X
            // at the origin with the ball at (0.3, 0): B = (0.06, −0.3), C = (0.06, 0.3), D =
            // (0.36, −0.3), and the four products are 0.18, −0.18, 0.072 and −0.018, all on the
            // inside, so the result is true.
            if ((ball.X - B_x) * ABx + (ball.Y - B_y) * ABy < 0)
            {
                return false;
            }
            if ((ball.X - C_x) * ABx + (ball.Y - C_y) * ABy > 0)
            {
                return false;
            }
            if ((ball.X - B_x) * ADx + (ball.Y - B_y) * ADy < 0)
            {
                return false;
            }
            if ((ball.X - D_x) * ADx + (ball.Y - D_y) * ADy > 0)
            {
                return false;
            }
            return true;

        }


        /// <summary>
        /// finda gap before the main attacker..
        /// </summary>
        /// <returns></returns>
        private Vector3 findGap()
        {
            // Seven candidates share X = ball X + 2, with Y = 3·u for u from −3 to 3, which covers
            // −9 to 9 in 3 m steps.
            List<Vector3> targets = new List<Vector3>();
            double[,] features = new double[7, 5];
            Vector3 fieldGoal = new Vector3(10.5, 0, 0);
            for (int u = -3; u <= 3; u++)
            {
                double pzx = (double)ballpos.Value.X + 2;
                double pzy = 3 * u;

                targets.Add(new Vector3(pzx, pzy, 0));
            }
            //features
            // 1) opponent around
            // 2) teammate (is near) to the target position
            // 3) distance of the position to the enemy goal
            // 4) radians to turn
            for (int g = 0; g < targets.Count; g++)
            {
                // Feature columns: 3 if an opponent is in the corridor toward the candidate, −1 if
                // a teammate is within 1.5 m (which lowers the cost), the distance to fieldGoal,
                // and the turn needed from the current heading.
                if (opponentAhead(targets[g], (Vector3)ballpos, false))
                {
                    features[g, 0] = +3.0;
                }
                else features[g, 0] = 0;
                if (teammateAround(targets[g], 1.5, true))
                {
                    features[g, 1] = -1.0;
                }
                else features[g, 1] = 0;
                features[g, 2] = Utility.getEuclideanDistance(targets[g], fieldGoal);
                features[g, 3] = worldModel.getRadianstoMove(this.localizer.Position, targets[g], this.localizer.Orientation2);
            }
            double bestCost = 1000;
            double cost;
            int bestIndex = -1;
            for (int gg = 0; gg < 7; gg++)
            {
                // Distance and turn are divided by their largest values, so each contributes at
                // most 1. A candidate with no opponent, no teammate, distance 6 of a maximum 12
                // and turn 0.3 of a maximum 0.6 costs 0.5 + 0.5 = 1.0.
                double maxDistance = Max(features, 2);
                double maxRotation = Max(features, 3);
                //calculate cost to choose ur target position
                cost = features[gg, 0] + features[gg, 1] + features[gg, 2] / maxDistance + features[gg, 3] / maxRotation;

                // Only a strictly lower cost replaces the best, so ties keep the candidate with
                // the lower Y.
                if (cost < bestCost)
                {
                    bestCost = cost;
                    bestIndex = gg;
                }

            }
            return targets[bestIndex];
        }



        /// <summary>
        /// the robot returns to the attackers who is closest to the ball
        /// </summary>
        /// <returns></returns>
        private int bestAttacker()
        {
            // Scores teammates 8 and 9 in rows 0 and 1. The remaining rows stay zero and only
            // enter the column maxima, which never drop below 0 here.
            double[,] features = new double[4, 8];

            for (int gg = 0; gg <= 1; gg++)
            {
                PlayerSeen attacker = teammates[gg + 8];
                if (attacker.lastSeen == -1)//not seen during vision update
                {
                    // An unseen teammate gets a flat 50, and its distance and turn stay 0.
                    features[gg, 3] = +50.0;
                }
                else
                {

                    features[gg, 1] = Utility.getEuclideanDistance(attacker.pos, (Vector3)ballpos);
                    features[gg, 2] = worldModel.getRadianstoMove(attacker.pos, (Vector3)ballpos, attacker.orientation);

                    // A sitting teammate gets 5. The collision check takes no argument, so its
                    // result is the same for both candidates.
                    if (attacker.state == (int)PlayerState.SIT)
                    {
                        features[gg, 3] = +5;
                    }
                    if (worldModel.collidingWithTeammate())
                    {
                        features[gg, 4] = +5;
                    }


                }


            }
            // These maxima normalize distance and turn, so the nearest, best-aligned candidate
            // scores at most 1 on each.
            double maxDist = Max(features, 1);
            double maxTurn = Max(features, 2);

            // normalize features
            double bestCost = 1000;
            double cost;

            // best spot is which one??
            int bestIndex = playerNo - 8;
            // Starting from playerNo − 8 means that if neither cost falls below 1000, the returned
            // number is playerNo itself.
            for (int u = 0; u <= 1; u++)
            {
                features[u, 6] = features[u, 1] / maxDist;
                features[u, 7] = features[u, 2] / maxTurn;

                // Turn weighs 0.6 against distance. Example: candidate 0 at 2 m needing 0.5 rad,
                // candidate 1 at 4 m needing 1.0 rad and sitting; maxima are 4 and 1, so the costs
                // are 0.5 + 0.3 = 0.8 and 5 + 1 + 0.6 = 6.6, and teammate 8 is returned.
                cost = features[u, 3] + features[u, 4] + features[u, 5] + features[u, 6] + features[u, 7] * 0.6;
                features[u, 0] = cost;
                if (cost < bestCost)
                {
                    bestCost = cost;
                    bestIndex = u;
                }
            }
            // Adds 8 back so the result is a teammate number rather than a row index.
            return bestIndex + 8;
        }
        /// <summary>
        /// The robot searches for an opponent between itself and the ball
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="draw"></param>
        /// <returns></returns>
        public bool opponentBtwMeAndBall(Vector3 p1, Vector3 p2, bool draw)
        {
            // ball position p2; player position p1
            if (p2.Y - p1.Y == 0)
                return false;
            // Equal Y for p1 and p2 returns false before any slope is computed.
            int i;
            // With drawing on, every collision dot is hidden first, so only opponents found on
            // this call stay visible.
            if (draw & player.robovizON)
            {
                for (i = 0; i < player.collisionDot.Count(); i++)
                {
                    player.collisionDot[i].IsVisible = false;
                }
            }
            double m = (p2.Y - p1.Y) / (p2.X - p1.X);
            double c = p1.Y - m * p1.X;
            double point1, point2;
            int count = 0;

            // Scans opponents from index 1 upward.
            for (i = 1; i < opponents.Count; i++)
            {
                // Only opponents that were seen (lastSeen not −1) and lie within 1 m of the ball
                // p2 are tested.
                if (opponents[i].lastSeen != -1 && Utility.getEuclideanDistance(opponents[i].pos, p2) < 1)
                {
                    point1 = (m * opponents[i].pos.X + c); //Under the ball on x axis
                    point2 = opponents[i].pos.Y;//On the player y axis
                    // An opponent counts when it is within 1 m of the line in Y and strictly
                    // between p1 and p2 in both X and Y. With p1 = (0, 0) and p2 = (2, 2), an
                    // opponent at (1.5, 1.3) is 0.2 off the line and inside both ranges, so it
                    // counts.
                    if (Math.Abs(point1 - point2) < 1 & ((opponents[i].pos.X < p1.X & opponents[i].pos.X > p2.X) || (opponents[i].pos.X > p1.X & opponents[i].pos.X < p2.X)) & ((opponents[i].pos.Y < p1.Y & opponents[i].pos.Y > p2.Y) || (opponents[i].pos.Y > p1.Y & opponents[i].pos.Y < p2.Y)))
                    {
                        if (draw & player.robovizON)
                        {
                            player.collisionDot[i].CenterX = opponents[i].pos.X;
                            player.collisionDot[i].CenterY = opponents[i].pos.Y;
                            player.collisionDot[i].IsVisible = true;
                            player.collisionDot[i].Color = System.Drawing.Color.Red;
                        }
                        count++;

                    }
                }
            }
            if (count > 0)
                return true;
            else
                return false;
        }


        /// <summary>
        /// returns the max values from the 2d array
        /// </summary>
        /// <param name="values"></param>
        /// <param name="colIndex"></param>
        /// <returns></returns>
        public double Max(double[,] values, int colIndex)
        {
            // Starts at −1, so for the non-negative feature columns used here it returns the
            // largest entry, or 0 when the column is all zeros. For a column whose entries are all
            // below −1, it returns −1.
            double max = -1;
            for (int k = 0; k < values.GetLength(0); k++)
            {
                if (values[k, colIndex] > max)
                    max = values[k, colIndex];
            }
            return max;
        }


        /// <summary>
        /// the robot checks if ball is in front
        /// </summary>
        /// <returns></returns>
        public bool IsBallinFrontforBackwalk()
        {
            double ax, ay, bx, by, cx, cy, agent_x, agent_y;
            // The reference point is 0.10 m ahead of the localized position along the heading.
            agent_x = this.localizer.Position.X + 0.10 * Math.Cos(this.localizer.Orientation2);
            agent_y = this.localizer.Position.Y + 0.10 * Math.Sin(this.localizer.Orientation2);

            //around robot

            Vector3 P = (Vector3)ballpos;

            // a and c lie 15 m to the right and left, and b lies 30 m ahead of a. The box is
            // therefore 30 m wide and 30 m deep in front of the reference point, so nearly any
            // ball ahead of it passes.
            double width = 15;
            ax = agent_x + width *(Math.Cos(this.localizer.Orientation2 - Math.PI / 2));
            ay = agent_y + width *(Math.Sin(this.localizer.Orientation2 - Math.PI / 2));

            cx = agent_x + width *(Math.Cos(this.localizer.Orientation2 + Math.PI / 2));
            cy = agent_y + width *(Math.Sin(this.localizer.Orientation2 + Math.PI / 2));

            bx = ax + 2 * width * (Math.Cos(this.localizer.Orientation2));
            by = ay + 2 * width * (Math.Sin(this.localizer.Orientation2));

            double ABx = bx - ax;
            double ABy = by - ay;
            double ADx = cx - ax;
            double ADy = cy - ay;

            // The same dot-product containment as in inSquare_BackWalk. Facing +X from (0, 0), a
            // ball at (2, 1) lies inside and gives true, while a ball at (−1, 0) lies behind the
            // reference point and gives false.
            if ((P.X - ax) * ABx + (P.Y - ay) * ABy < 0)
            {
                return false;
            }
            if ((P.X - bx) * ABx + (P.Y - by) * ABy > 0)
            {
                return false;
            }
            if ((P.X - ax) * ADx + (P.Y - ay) * ADy < 0)
            {
                return false;
            }
            if ((P.X - cx) * ADx + (P.Y - cy) * ADy > 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Tests whether the ball lies in a strip behind the robot: 0.60 m wide, centred on the
        /// robot, and 150 × 0.30 = 45 m long in the direction opposite the heading.
        /// </summary>
        public bool IsinWayToBackwalk()
        {
            double ax, ay, bx, by, cx, cy, up_x, up_y;
            up_x = this.localizer.Position.X;
            up_y = this.localizer.Position.Y;

            //around robot

            Vector3 P = (Vector3)ballpos;
            double width = 0.30;
            double length = 150;
            // Facing +X from (0, 0), a = (0, −0.3), c = (0, 0.3) and b = (−45, −0.3). A ball at
            // (−2, 0.1) is inside and gives true; a ball at (−2, 0.5) is outside the width and
            // gives false.
            ax = up_x + width * (Math.Cos(this.localizer.Orientation2 - Math.PI / 2));
            ay = up_y + width * (Math.Sin(this.localizer.Orientation2 - Math.PI / 2));

            cx = up_x + width * (Math.Cos(this.localizer.Orientation2 + Math.PI / 2));
            cy = up_y + width * (Math.Sin(this.localizer.Orientation2 + Math.PI / 2));

            bx = ax + length * width * (Math.Cos(this.localizer.Orientation2+Math.PI));
            by = ay + length * width * (Math.Sin(this.localizer.Orientation2+Math.PI));

            double ABx = bx - ax;
            double ABy = by - ay;
            double ADx = cx - ax;
            double ADy = cy - ay;

            if ((P.X - ax) * ABx + (P.Y - ay) * ABy < 0)
            {
                return false;
            }
            if ((P.X - bx) * ABx + (P.Y - by) * ABy > 0)
            {
                return false;
            }
            if ((P.X - ax) * ADx + (P.Y - ay) * ADy < 0)
            {
                return false;
            }
            if ((P.X - cx) * ADx + (P.Y - cy) * ADy > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// if backwalk towards opponent
        /// </summary>
        /// <returns></returns>
        public bool IsBackwalkTowardsOpponent()
        {
            double ax;
            // ax = X − 1.5·cos(heading), so it exceeds X exactly when the cosine is negative. The
            // result is true when the robot faces −X, so that stepping backward moves it toward
            // +X.
            ax = this.localizer.Position.X + 1.5 * Math.Cos(this.localizer.Orientation2+Math.PI);

            if (ax > this.localizer.Position.X)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Agent check if it is the main attacker
        /// </summary>
        /// <returns></returns>
        private bool MainAttacker()
        {
            bool tempFlag = true;

            // The role's own choice comes from bestAttacker, which can only return 8, 9 or
            // playerNo.
            int tempAttacker = bestAttacker();
            // The chosen number is stored on the player on every call, whether or not it matches
            // this robot.
            player.currentMainAttacker = tempAttacker;

            // True only when the chosen number equals this robot's playerNo.
            if (tempAttacker != playerNo)
                tempFlag = false;
            return tempFlag;
        }
    }
}
