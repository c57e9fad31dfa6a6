/*
 * Decides, once per perception cycle, what a defending player does, with separate rules for the
 * right, left and center defender. Execute first derives a home point and a block point from the
 * role. It then sets the flags ComingHome, attack_ball, move_forward and moveTowardsgoalPost from
 * distances, ball position and whether this player is the formation's main attacker. A single
 * chain then picks one behavior in priority order: finish a started kick, return onto the field,
 * go home, block, clear the ball, or hold position. Only ball_not_seen_counter accumulates between
 * calls; the other fields are reassigned during each call, and exceptions are caught and printed.
 */
using System;
using System.Linq;
using TinMan;

namespace GalleVik
{
    /// <summary>
    /// A defender variant of Role; all decisions happen in Execute, which reads inherited members
    /// such as ballpos, ballPolar, localizer, worldModel, currentAction and playerNo.
    /// </summary>
    class DefenderRole : Role
    {
        // Idle counter for when you haven't observed the ball in a while.
        private double ball_not_seen_counter;
        // Are you going back to your home position
        private Boolean ComingHome;
        // Should you step forward out of the goal area?
        private Boolean move_forward;
        // Go to the goalpost
        private Boolean moveTowardsgoalPost;
        // Closest player to the ball hold ID
        private int ClosestHP_ID;

        /// <summary>
        /// Direction in radians, kept in [0, 2π), and the point 6 units along it from the ball,
        /// used only by the center defender's block; all three are zeroed at the start of each
        /// Execute call.
        /// </summary>
        private double angleOf4;
        private double blockX4;
        private double blockY4;
        /// <summary>
        /// Initial values here are overwritten early in each Execute, except ball_not_seen_counter,
        /// which keeps counting across calls.
        /// </summary>
        public DefenderRole(int unum, ExtendedPlayer P, Locomotor lcm, Localizer lcz, WorldModel world) : 
            base(unum, P, lcm, lcz, world)
        {
            ball_not_seen_counter = 0;
            ComingHome = false;
            move_forward = false;
            moveTowardsgoalPost = false;
            ClosestHP_ID = -1;
            angleOf4 = 0;
            blockX4 = 0;
            blockY4 = 0;
        }

        /// <summary>
        /// Called once per cycle with the latest perception; it issues at most one action or
        /// behavior, and none while the player is getting up.
        /// </summary>
        public void Execute(PerceptorState state)
        {
            try
            {
                Vector3? mypos;
                double car_dist = 0;
                // Per-call flags start cleared so a decision from the previous cycle cannot leak
                // in; ClosestHP_ID stays -1 when ballpos is null.
                ClosestHP_ID = -1;
                ComingHome = false;
                move_forward = false;
                angleOf4 = 0;
                blockX4 = 0;
                blockY4 = 0;
                if (ballpos != null)
                {
                    // The returned id is compared with playerNo below, so the defender nearest the
                    // ball is never sent home.
                    ClosestHP_ID = worldModel.GetPlayerClosesttoBall(ballpos.Value, out mypos, out car_dist);
                }
                Vector3 goalposition;
                // Now depending on your role, you can do variations to how you move around.
                // Defender should be between the goal post and the ball. Since symmetry of the field we can always assume
                // goalpost is at left n XMIN
                double final_Y;
                double final_X;
                // A's position is tested against a small rectangle beside the goal to decide
                // whether a wing defender may stand 1.2 units in front of fieldXmin.
                PlayerSeen A = player.teammates[1];
                // Defaults kept for a role other than the three defender roles: home at (-7, 0)
                // and block point at the origin.
                goalposition = new Vector3(-7, 0, 0);
                final_Y = 0;
                final_X = 0;
                if (player.Role == PlayerRole.RightDefense)
                {
                    goalposition = new Vector3(WorldModel.ownDX, -0.7, 0);
                    final_Y = -0.9;
                    // The right defender uses the advanced spot only when the ball has positive Y
                    // and object_insquare reports A inside x -10.8 to -9.7, y -1.5 to 0; the left
                    // branch mirrors this with the Y signs flipped.
                    if (ballpos.Value.Y > 0 && worldModel.object_insquare(A.pos, new Vector3(-10.8, -1.5, 0), new Vector3(-10.8, 0, 0), new Vector3(-9.7, 0, 0), new Vector3(-9.7, -1.5, 0)))
                    {
                        final_X = WorldModel.fieldXmin + 1.2;
                    }
                    else
                    {
                        final_X = WorldModel.fieldXmin ;
                    }
                }
                else if (player.Role == PlayerRole.LeftDefense)
                {
                    goalposition = new Vector3(WorldModel.fieldXmin + 1.3, 0.7, 0);
                    final_Y = 0.9;
                    if (ballpos.Value.Y < 0 && worldModel.object_insquare(A.pos, new Vector3(-10.8, 0, 0), new Vector3(-10.8, 1.5, 0), new Vector3(-9.7, 1.5, 0), new Vector3(-9.7, 0, 0)))
                    {
                        final_X = WorldModel.fieldXmin + 1.2;
                    }
                    else
                    {
                        final_X = WorldModel.fieldXmin ;
                    }
                }
                else if (player.Role == PlayerRole.CenterDefense)
                {
                    // The center defender's home sits 1.7 units in front of ownDX, and its block
                    // point is computed later from the ball rather than from final_X and final_Y.
                    goalposition = new Vector3(WorldModel.ownDX + 1.7, 0, 0);
                    final_Y = 0;
                    final_X = 0;
                }

                // These two distances decide whether the player is sent home below.
                double dist_p_form_start = Utility.getEuclideanDistance(localizer.Position, goalposition);
                double dist_b_form_start = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);

                Boolean attack_ball = false;

                if (player.Role == PlayerRole.RightDefense || player.Role == PlayerRole.LeftDefense)
                {
                    // A wing defender heads home when over 3 units from home, over 1.5 from the
                    // ball and not nearest the ball; for example 4 units from home and 2 from the
                    // ball sets ComingHome.
                    if (dist_p_form_start > 3 && dist_b_form_start > 1.5 && ClosestHP_ID != playerNo)
                    {
                        ComingHome = true;
                        attack_ball = false ;
                    }
                }
                if (player.Role == PlayerRole.CenterDefense)
                {
                    // The center defender may drift up to 6 units from home before being sent
                    // back.
                    if (dist_p_form_start > 6 && dist_b_form_start > 1.5 && ClosestHP_ID != playerNo)
                    {
                        ComingHome = true;
                        attack_ball = false;
                    }
                }
                // Within 0.8 units of home the player counts as arrived, cancelling a return set
                // by the tests above.
                if (dist_p_form_start < 0.8)
                {
                    ComingHome = false;
                }
                if (ballpos.Value.X > WorldModel.ownDX || Math.Abs(ballpos.Value.Y) > WorldModel.ownDY + 1.5)
                {
                    attack_ball = false;
                }

                int totalAtt_near = worldModel.PlayerinMyRadius(1.0);

                if (ballpos != null)
                {
                    // Being the formation's main attacker overrides the checks above: the player
                    // goes for the ball instead of returning home.
                    if (player.playerNo == player.formation.mainAttacker) //if i am the main attacker
                    {
                        attack_ball = true;
                        ComingHome = false;
                    }
                    
                }
                if (player.Role == PlayerRole.RightDefense || player.Role == PlayerRole.LeftDefense)
                {
                    // This compares with the same expression assigned earlier, so it holds only
                    // when the advanced spot was chosen; the wing defender then steps forward if
                    // still behind fieldXmin + 0.8 and within 1.3 of Y = 0.
                    if (final_X == WorldModel.fieldXmin + 1.2)
                    {
                        if (localizer.Position.X < WorldModel.fieldXmin + 0.8)
                        {
                            if (Math.Abs(localizer.Position.Y) < 1.3)
                            {
                                move_forward = true;
                            }
                            else
                            {
                                move_forward = false;
                            }
                        }
                        else
                        {
                            move_forward = false;
                        }
                    }
                    else
                    {
                        move_forward = false;
                    }
                }
                else if (player.Role == PlayerRole.CenterDefense)
                {
                    // The center defender steps forward when it is behind ownDX + 0.5 while the
                    // ball is already beyond that line.
                    if (localizer.Position.X < WorldModel.ownDX + 0.5)
                    {
                        if (ballpos.Value.X > WorldModel.ownDX + 0.5)
                        {
                            move_forward = true;
                        }
                        else
                        {
                            move_forward = false;
                        }
                    }
                    else
                    {
                        move_forward = false;
                    }
                }
                else
                {
                    move_forward = false;
                }

                // A wing defender heads for its post spot only when it and the ball both have
                // negative Y for the left defender, or both positive Y for the right defender.
                if (player.Role == PlayerRole.LeftDefense)
                {
                    if (ballpos.Value.Y < 0)
                    {
                        if (localizer.Position.Y < 0)
                        {
                            moveTowardsgoalPost = true;
                        }
                        else
                        {
                            moveTowardsgoalPost = false;
                        }
                    }
                    else
                    {
                        moveTowardsgoalPost = false;
                    }
                }
                else if (player.Role == PlayerRole.RightDefense)
                {
                    if (ballpos.Value.Y > 0)
                    {
                        if (localizer.Position.Y > 0)
                        {
                            moveTowardsgoalPost = true;
                        }
                        else
                        {
                            moveTowardsgoalPost = false;
                        }
                    }
                    else
                    {
                        moveTowardsgoalPost = false;
                    }
                }
                else
                {
                    moveTowardsgoalPost = false;
                }

                // finally, pick an action
                PlayerSeen dangerousopp = player.teammates[player.formation.mainAttacker];

                //// If you're getting up, that's the action you're doing
                // I.e. if you're getting up wait till you finish
                if (currentAction != PlayerAction.GetupFromBack && currentAction != PlayerAction.GetupFromBelly)
                {
                    // count the frames since you last saw the ball
                    if (state.BallPosition == null)
                        ball_not_seen_counter += 1;
                    else
                        ball_not_seen_counter = 0;

                    // only act when you know where the ball is
                    if (ballpos !=null)
                    {
                        double distanceFromBall;
                        if (ballPolar != null)
                        {
                            // might as well use PolarVector Polar component to find the distance
                            distanceFromBall = ballPolar.Value.Distance;
                        }
                        // or we could have just calculated the distance ourselves using the locaizer
                        else
                        {
                            distanceFromBall = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);
                        }
                        // keep executing a kick that has been started
                        if (currentAction == PlayerAction.RightDeltaKick)
                        {
                            // These four kick branches come before every movement choice, so while
                            // a kick is the current action none of the flags computed above affect
                            // this cycle.
                            player.ExecuteAction(PlayerAction.RightDeltaKick, null, null, false, new string[0]);
                        }
                        else if (currentAction == PlayerAction.LeftDeltaKick)
                        {
                            player.ExecuteAction(PlayerAction.LeftDeltaKick, null, null, false, new string[0]);
                        }
                        // check kick actions
                        else if (currentAction == PlayerAction.KickLeft)
                        {
                            player.ExecuteAction(PlayerAction.KickLeft, null, null, false, new string[0]);
                        }
                        // check kick actions
                        else if (currentAction == PlayerAction.KickRight)
                        {
                            player.ExecuteAction(PlayerAction.KickRight, null, null, false, new string[0]);
                        }
                        else
                        {
                            // A non-attacking player walks to the origin when |Y| is at least
                            // fieldYmax + 0.5, |X| is at least fieldXmax + 0.5, or X is below
                            // fieldXmin with |Y| under 1; this is skipped while turning towards
                            // the ball, or when the ball is below fieldXmin + 0.5 and both ball
                            // and player have |Y| under 1.
                            if (!attack_ball && (Math.Abs(localizer.Position.Y) >= WorldModel.fieldYmax + 0.5 || Math.Abs(localizer.Position.X) >= WorldModel.fieldXmax + 0.5 || (localizer.Position.X < WorldModel.fieldXmin && Math.Abs(localizer.Position.Y) < 1.0))
                                && currentAction != PlayerAction.TurnTowardsBall && !(ballpos.Value.X < WorldModel.fieldXmin + 0.5 && Math.Abs(ballpos.Value.Y) < 1.0 && Math.Abs(localizer.Position.Y) < 1.0))
                            {
                                Console.WriteLine("Coming in ground");
                                ApproachPointBehaviorArgs args2 = new ApproachPointBehaviorArgs(new Vector3(0, 0, 0));
                                player.ExecuteBehavior(args2);
                            }
                            else
                            {
                                // Going home outranks blocking, clearing and holding position.
                                if (ComingHome)
                                {
                                    ApproachPointBehaviorArgs args2 = new ApproachPointBehaviorArgs(goalposition);
                                    player.ExecuteBehavior(args2);
                                }
                                else if ((!move_forward && ((ballpos.Value.X < WorldModel.fieldXmin / 4 + 1 && (player.Role == PlayerRole.RightDefense || player.Role == PlayerRole.LeftDefense) && !attack_ball && localizer.Position.X < WorldModel.ownDX + 0.7)) || (ballpos.Value.X < WorldModel.fieldXmin / 5 && player.Role == PlayerRole.CenterDefense && !attack_ball && localizer.Position.X < (WorldModel.fieldXmin) / 2 && (((localizer.Position.X > WorldModel.ownDX + 0.5) && ballpos.Value.X > (WorldModel.ownDX + 0.5)) || (!worldModel.DOccupied() && ballpos.Value.X < WorldModel.ownDX + 0.5)))))
                                {
                                    if (player.Role == PlayerRole.CenterDefense)
                                    {
                                        // then define how far we want to go up front, to block the path,
                                        // so for that we go 6 units from the ball towards our goal
                                        
                                        angleOf4 = Utility.getAngle2(ballpos.Value, new Vector3(WorldModel.fieldXmin, 0, 0));
                                        // Wrapping a negative angle into [0, 2π) leaves its sine
                                        // and cosine unchanged, for example -π/2 becomes 3π/2.
                                        if (angleOf4 < 0)
                                        {
                                            angleOf4 += (2 * Math.PI);
                                        }
                                        // With the ball at (-2, 3) and angleOf4 = 3π/2, cos is 0
                                        // and sin is -1, giving the block point (-2, -3).
                                        blockX4 = ballpos.Value.X + (6 * Math.Cos(angleOf4));
                                        blockY4 = ballpos.Value.Y + (6 * Math.Sin(angleOf4));
                                        // And simply go there
                                        BlockPathBehaviorArgs args1 = new BlockPathBehaviorArgs(new Vector3(blockX4, blockY4, 0));
                                        player.ExecuteBehavior(args1);
                                    }
                                    else
                                    {
                                        // Wing defenders block at their fixed spot (final_X, ±0.9)
                                        // rather than relative to the ball.
                                        BlockPathBehaviorArgs args1 = new BlockPathBehaviorArgs(new Vector3(final_X, final_Y, 0));
                                        player.ExecuteBehavior(args1);
                                    }
                                }
                                else if (attack_ball)
                                {
                                    Console.WriteLine("Attackingggggggg");
                                    // Reached only when no block condition matched; the clearing
                                    // itself is left to the ClearBallDefender behavior.
                                    player.ExecuteBehavior(PlayerBehavior.ClearBallDefender);
                                }
                                else
                                {
                                    if(player.Role == PlayerRole.RightDefense || player.Role == PlayerRole.LeftDefense)
                                    {
                                        // In the fallback, a wing defender ahead of ownDX + 0.7
                                        // gets behind the ball relative to (fieldXmin, 0) and
                                        // returns so no other behavior is issued this cycle.
                                        if (localizer.Position.X > WorldModel.ownDX + 0.7)
                                        {

                                            // If you are too far up front, then get behind the ball...
                                            var follow_ball = new Vector3(WorldModel.fieldXmin, 0, 0);
                                            BehindBallBehaviorArgs args2 = new BehindBallBehaviorArgs(follow_ball);
                                            player.ExecuteBehavior(args2);
                                            return;
                                        }
                                    }
                                    if(player.Role == PlayerRole.CenterDefense)
                                    {
                                        // A center defender ahead of fieldXmin / 2 walks back to
                                        // its home point and stops there for this cycle.
                                        if(localizer.Position.X > WorldModel.fieldXmin/2)
                                        {
                                            ApproachPointBehaviorArgs args2 = new ApproachPointBehaviorArgs(goalposition);
                                            player.ExecuteBehavior(args2);
                                            return;
                                        }
                                    }
                                    // The flag is only ever true for wing defenders, which then
                                    // walk to (final_X, final_Y).
                                    if (moveTowardsgoalPost)
                                    {
                                        if(player.Role == PlayerRole.RightDefense || player.Role == PlayerRole.LeftDefense)
                                        {
                                            Vector3 final_go = new Vector3(final_X, final_Y, 0);
                                            ApproachPointBehaviorArgs args2 = new ApproachPointBehaviorArgs(final_go);
                                            player.ExecuteBehavior(args2);
                                            return;
                                        }
                                    }
                                    // Also faces front when the ball is less than 0.3 ahead of the
                                    // player in X, including when it is behind, provided the
                                    // player is past fieldXmin + 1.1.
                                    if ((ball_not_seen_counter > 50 || ballpos.Value.X - localizer.Position.X < 0.3) && localizer.Position.X > WorldModel.fieldXmin + 1.1)
                                    {
                                        // if it has been 50 frames since you saw it, face the front
                                        player.ExecuteBehavior(PlayerBehavior.FaceFront);
                                        return;
                                    }
                                    // Otherwise a player with move_forward set walks straight to X
                                    // = 0, keeping its current Y.
                                    if (!move_forward)
                                    {
                                        player.ExecuteBehavior(PlayerBehavior.FaceFront);

                                    }
                                    else
                                    {
                                        Console.WriteLine("Move forward");
                                        ApproachPointBehaviorArgs args2 = new ApproachPointBehaviorArgs(new Vector3(0, localizer.Position.Y, 0));
                                        player.ExecuteBehavior(args2);
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception in the decision ends up here and is only printed; nothing further
                // is issued this cycle.
                Console.WriteLine(" In Extreme Defender Error:" + e.Message + " Source :" + e.Source + "All is Because: " + e.ToString());
            }
        }
    }
}
