/*
 * Runs one soccer player's per-cycle decisions and turns them into movement requests through a set
 * of geometric behaviours. Think stores the percept and lets the base strategy and Stabilize claim
 * the cycle first. It then either hands the percept to the role object built in the constructor or
 * walks to a formation point, and each return path ends in ExtLocoProcessing. ExecuteBehavior
 * dispatches a behaviour to a method that works on localizer.Position, Orientation2 and ballpos
 * and ends in one ExecuteAction call with a walk, IK, turn or kick. These methods share inherited
 * state such as ballPolar, currentSubAction, stabilizing and reducedGain, and several clear
 * ballPolar before aiming at something other than the ball. The later helpers pick walk directions
 * by intersecting rays with a segment, and build a relative heading from goal attraction and
 * repulsion by nearby players.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TinMan;
namespace GalleVik
{
    /// <summary>
    /// Only three fields are declared here. Every other member read below is inherited from Player
    /// and shared with its code: attacker, formation, localizer, locomotor, worldModel, teammates,
    /// opponents, ballpos, ballPolar, the action fields and the gain and stabilising fields.
    /// </summary>
    class ExtendedPlayer : Player
    {
        /// <summary>
        /// Hold the magnitude of the most recent vector from potentialfieldgoal and
        /// potentialfieldteammate. Each call overwrites them, so they describe only the last goal
        /// or teammate evaluated, not a running total.
        /// </summary>
        double PFgoal, PFteammate;
        /// <summary>
        /// Starts false and is rewritten on every call of the single-argument ApproachPoint: false
        /// when Role is the role served by the role object, true for any other role.
        /// </summary>
        bool avoidCollision;
        /// <summary>
        /// The base constructor runs before this body, so the playerNo, locomotor, localizer and
        /// worldModel passed on below are the instances Player set up. hasExtLoco defaults to false
        /// and is forwarded unchanged.
        /// </summary>
        public ExtendedPlayer(int unum, PlayerType type, bool hasExtLoco = false) : base(unum, type, hasExtLoco)
        {
            // The role object gets this player and its shared helpers. Think calls its Execute
            // with the current percept whenever the chosen role is the one it serves.
            attacker = new AttackerRole(playerNo, this, locomotor, localizer, worldModel);
            // Each player gets its own Formation. Think overwrites its formationPoint every cycle
            // in which the formation branch runs.
            formation = new Formation();
            avoidCollision = false;
        }

        /// <summary>
        /// Called once per perception cycle. The player stays passive and only ExtLocoProcessing
        /// runs while globalCounter is below 20, while isKickedOff is false, and always for player
        /// number 1. Any other path goes through the role logic and then reaches the same
        /// ExtLocoProcessing call after the try block.
        /// </summary>
        public override void Think(PerceptorState state)
        {
            try
            {
                // The field is set before anything else, so every later reader of perceptorState
                // in this cycle sees this percept. That includes the isStable checks in the
                // clearing and kicking routines and the role object's Execute call.
                perceptorState = state;
                // When the base strategy returns true, Stabilize is skipped and no role behaviour
                // is issued this cycle. Only the annotation update and the final locomotion step
                // still run.
                bool walkAction = ExecuteBasePlayerStrategy();

                // On a cycle where globalCounter is 19 nothing beyond ExtLocoProcessing happens.
                // From 20 on, the kickoff and player-number checks below decide.
                if (globalCounter < 20)
                {
                    ExtLocoProcessing(state);
                    return;
                }

                if (!isKickedOff)
                {
                    ExtLocoProcessing(state);
                    return;
                }
                // Player number 1 never reaches the role logic in this method.
                if (playerNo == 1)
                {
                    ExtLocoProcessing(state);
                    return;
                }
                bool stabilizeAction = false;

                // Stabilize is tried only when the base strategy issued nothing. A true result
                // from it blocks the role behaviour for the cycle in the same way walkAction does.
                if (!walkAction)
                    stabilizeAction = Stabilize();

                PlayerRole selectedRole = Role;

                // && binds tighter than ||, so this reads as (left side and KickOff_Left) or
                // (right side and KickOff_Right). During the team's own kickoff the assigned Role
                // is kept. In every other play mode the player is switched to the role served by
                // the role object, so the formation switch below only runs during the own kickoff.
                if (Context.TeamSide == FieldSide.Left && perceptorState.PlayMode == PlayMode.KickOff_Left || Context.TeamSide == FieldSide.Right && perceptorState.PlayMode == PlayMode.KickOff_Right)
                    selectedRole = Role;
                else
                {
                    selectedRole = PlayerRole.Attacker;
                    if (robovizON)
                    {
                        // This tests the assigned Role, not selectedRole. Players whose own Role
                        // is another one keep the annotation hidden even though they were just
                        // switched above.
                        if (Role == PlayerRole.Attacker)
                        {
                            if (ballPolar != null)
                            {
                                // The label shows the locomotor's previous and new walk solutions
                                // and walkChangeCounter, placed 0.7 above the player's current
                                // position. It is hidden whenever ballPolar is null.
                                annotation.Text = locomotor.prevwalkSolution.ToString() + " - " + locomotor.newwalkSolution + " - " + locomotor.walkChangeCounter;
                                annotation.Position = new Vector3(localizer.Position.X, localizer.Position.Y, 0.7);
                                annotation.IsVisible = true;
                            }
                            else
                                annotation.IsVisible = false;
                        }
                        else
                            annotation.IsVisible = false;
                    }
                }


                // At most one of the three sources drives the player in a cycle: base strategy,
                // stabilising, or the role behaviour below. This guard gives the first two
                // precedence.
                if (!walkAction && !stabilizeAction)
                {
                    if (selectedRole == PlayerRole.Attacker)
                    {
                        attacker.Execute(perceptorState);
                    }
                    else
                    {
                        // The target is reset to the origin before the switch. A selectedRole that
                        // matches no case leaves it at (0, 0, 0), and the player walks there.
                        roleTarget = new Vector3(0, 0, 0);
                        // The points are recomputed from the current state every time the branch
                        // runs. The switch reads indices 1 to 9, so the returned collection must
                        // hold at least ten entries.
                        formation.formationPoint = formation.GetFormationPoints(this);

                        switch (selectedRole)
                        {
                            case PlayerRole.LeftSupport:
                                roleTarget = formation.formationPoint[1];
                                break;
                            case PlayerRole.RightSupport:
                                roleTarget = formation.formationPoint[2];
                                break;
                            case PlayerRole.LeftMidfield:
                                roleTarget = formation.formationPoint[3];
                                break;
                            case PlayerRole.RightMidField:
                                roleTarget = formation.formationPoint[4];
                                break;
                            case PlayerRole.CenterDefense:
                                roleTarget = formation.formationPoint[5];
                                break;
                            case PlayerRole.LeftDefense:
                                // For the two defence roles, when DOccupied reports true and
                                // isPointInD accepts the formation point, X is replaced by −12.5
                                // and the point's Y is kept. For example, an accepted point
                                // (−13.5, 2) becomes (−12.5, 2).
                                if (worldModel.DOccupied() && worldModel.isPointInD(formation.formationPoint[6]))
                                    roleTarget = new Vector3(-12.5, formation.formationPoint[6].Y, 0);
                                else
                                    roleTarget = formation.formationPoint[6];
                                break;
                            case PlayerRole.RightDefense:
                                if (worldModel.DOccupied() && worldModel.isPointInD(formation.formationPoint[7]))
                                    roleTarget = new Vector3(-12.5, formation.formationPoint[7].Y, 0);
                                else
                                    roleTarget = formation.formationPoint[7];
                                break;
                            case PlayerRole.LeftForward:
                                roleTarget = formation.formationPoint[8];

                                break;
                            case PlayerRole.RightForward:
                                roleTarget = formation.formationPoint[9];
                                break;
                            // The target is the current position, so distToTarget below is 0 and
                            // the player only turns to face the ball.
                            case PlayerRole.Faltoo:
                                roleTarget = localizer.Position;
                                break;
                        }
                        double distToTarget = Utility.getEuclideanDistance(localizer.Position, roleTarget);
                        
                        // The 0.3 m threshold separates facing from walking: a target 0.25 m away
                        // gives FaceBall, one 0.35 m away gives an ApproachPoint behaviour toward
                        // it.
                        if (distToTarget < 0.3)
                            ExecuteBehavior(PlayerBehavior.FaceBall);
                        else
                        {
                            ApproachPointBehaviorArgs args = new ApproachPointBehaviorArgs(roleTarget);
                            ExecuteBehavior(args);
                           
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
            // Runs after the try block completes and after any exception the catch absorbs. Every
            // cycle that passes the early checks therefore still ends with the locomotion step.
            ExtLocoProcessing(state);
        }

        /// <summary>
        /// Wraps the behaviour in a plain BehaviorArgs. ApproachPoint, GoBehindBall, BlockPath,
        /// TakeHomePosition and TowardsTargetAvoidObstacle cast their args to a subclass, so they
        /// must be requested through the other overload; a plain BehaviorArgs would fail that cast
        /// with InvalidCastException.
        /// </summary>
        public void ExecuteBehavior(PlayerBehavior behavior)
        {
            ExecuteBehavior(new BehaviorArgs(behavior));
        }

        /// <summary>
        /// currentBehavior is written before dispatch, so it always names the last requested
        /// behaviour even when the chosen branch issues no action. Nested requests, such as
        /// ClearBall asking for GoBehindBall or BlockGoalGoalie asking for FaceBall, overwrite it
        /// with the inner behaviour. A value with no branch here only updates the field.
        /// </summary>
        public void ExecuteBehavior(BehaviorArgs behaviorArgs)
        {
            currentBehavior = behaviorArgs.Behavior;
            if (currentBehavior == PlayerBehavior.ApproachBall)
            {
                ApproachBall();
            }
            else if (currentBehavior == PlayerBehavior.ApproachPoint)
            {

                // The caller must have built an ApproachPointBehaviorArgs, as Think does. The
                // single-argument ApproachPoint overload is used, so this path includes teammate
                // avoidance.
                ApproachPointBehaviorArgs args = (ApproachPointBehaviorArgs)behaviorArgs;
                ApproachPoint(args.TargetPoint);
            }
            else if (currentBehavior == PlayerBehavior.DribbleTowardsGoal)
            {
                DribbleTowardsGoal();
            }
            else if (currentBehavior == PlayerBehavior.PrepareForKick)
            {
                PrepareForKick();
            }
            else if (currentBehavior == PlayerBehavior.GoBehindBall)
            {
                // GoBehindBall reads only the target's X, and only in its final walking branch.
                BehindBallBehaviorArgs args1 = (BehindBallBehaviorArgs)behaviorArgs;
                GoBehindBall(args1.TargetPoint);

            }

            else if (currentBehavior == PlayerBehavior.ClearBall)
            {
                ClearBall();
            }
            else if (currentBehavior == PlayerBehavior.ClearBallDefender)
            {
                ClearBallDefender();
            }
            else if (currentBehavior == PlayerBehavior.BlockPath)
            {
                BlockPathBehaviorArgs args1 = (BlockPathBehaviorArgs)behaviorArgs;
                BlockPath(args1.TargetPoint);
            }
            else if (currentBehavior == PlayerBehavior.TakeHomePosition)
            {
                TakeHomePositionBehaviorArgs args1 = (TakeHomePositionBehaviorArgs)behaviorArgs;
                TakeHomePosition(args1.HomePos);
            }
            else if (currentBehavior == PlayerBehavior.FaceBall)
            {
                FaceBall();
            }
            else if (currentBehavior == PlayerBehavior.FaceFront)
            {
                FaceFront();
            }
            else if (currentBehavior == PlayerBehavior.ReturntoField)
            {
                ReturntoField();
            }
            else if (currentBehavior == PlayerBehavior.AvoidOwnGoal)
            {
                AvoidOwnGoal();
            }
            else if (currentBehavior == PlayerBehavior.GotoD)
            {
                GotoD();
            }
            else if (currentBehavior == PlayerBehavior.BlockGoalGoalie)
            {
                BlockGoalGoalie();
            }
            else if (currentBehavior == PlayerBehavior.SideWalkGoalie)
            {
                SideWalkGoalie();
            }
            else if (currentBehavior == PlayerBehavior.ClearAttackerPath)
            {
                ClearAttackersPath();
            }
            else if (currentBehavior == PlayerBehavior.TowardsTargetAvoidObstacle)
            {
                TowardsTargetAvoidObstacleArgs typedArgs = (TowardsTargetAvoidObstacleArgs)behaviorArgs;
                TowardsTargetAvoidObstacle(typedArgs.TargetPoint, typedArgs.Obstacle);

            }
            else if (currentBehavior == PlayerBehavior.Stop)
            {
                // Stop and Discard issue the same Stop action with identical arguments, so they
                // behave the same from here on.
                ExecuteAction(PlayerAction.Stop, null, null, false, "8", "0.45");
            }
            else if (currentBehavior == PlayerBehavior.Discard)
            {
                ExecuteAction(PlayerAction.Stop, null, null, false, "8", "0.45");
            }
        }

        /// <summary>
        /// Walks to the origin through the full single-argument ApproachPoint, including its
        /// teammate avoidance and ball swerve.
        /// </summary>
        public void ReturntoField()
        {
            ApproachPoint(new Vector3(0, 0, 0));
        }

        /// <summary>
        /// Clears the ball forward in one of three ways. It retreats behind the ball, or kicks with
        /// the foot on the ball's side when the ball is almost touching, or walks onto the ball
        /// with a gain chosen by distance. ballpos must hold a value, because ballpos.Value is read
        /// on every path.
        /// </summary>
        public void ClearBall()
        {
            // ContinueAT_BWK is set to true each time this branch runs and this method never
            // clears it. Once the backward approach has started, it keeps being chosen on later
            // calls regardless of NeedBackWalk.
            if (worldModel.NeedBackWalk() || ContinueAT_BWK)
            {
                Def_Behavior = "GoBehindBall";
                // The GoBehindBall goal point is 1.5 m behind the ball in X at the ball's Y. For
                // example, ball (4, 1) gives (2.5, 1).
                Vector3 target = new Vector3(ballpos.Value.X - 1.5, ballpos.Value.Y, 0);
                BehindBallBehaviorArgs args = new BehindBallBehaviorArgs(target);
                ExecuteBehavior(args);
                ContinueAT_BWK = true;
            }
            else
            {
                // Fills the inherited fields opponentID, ClosestopponentPosToBall and opponentBD.
                // opponentBD, the nearest opponent's distance to the ball, feeds the next test.
                opponentID = worldModel.GetOpponentClosesttoBall(ballpos.Value, out ClosestopponentPosToBall, out opponentBD);
                double distToBall = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);
                // Close control starts only when the ball is under 1 m away and either lies beyond
                // X = 7 or the nearest opponent is more than 2 m from it. Any other case walks
                // straight at the ball with the fixed argument list.
                if ( (distToBall < 1 && ballpos.Value.X > 7) || (opponentBD > 2 && distToBall < 1) )
                {
                    if (ballPolar != null)
                    {
                        // Kick windows need the ball at most 0.25 m away. From −17° up to but
                        // excluding 0° the right foot kicks, from just above 0° to 17° the left
                        // foot, each only when the matching isForward_*FootKick_Safe check returns
                        // true. A ball at exactly 0°, or one failing its side's check, falls
                        // through to the walk branches.
                        if (ballPolar.Value.Distance <= 0.25 && ballPolar.Value.Theta.Degrees < 0 && ballPolar.Value.Theta.Degrees >= -17 && worldModel.isForward_RightFootKick_Safe())
                        {
                            ExecuteAction(PlayerAction.KickRight, null, null, false);
                        }
                        else if (ballPolar.Value.Distance <= 0.25 && ballPolar.Value.Theta.Degrees > 0 && ballPolar.Value.Theta.Degrees <= 17 && worldModel.isForward_LeftFootKick_Safe())
                        {
                            ExecuteAction(PlayerAction.KickLeft, null, null, false);
                        }
                        else if (ballPolar.Value.Distance > 0.22 && ballPolar.Value.Theta.Degrees < 15 && ballPolar.Value.Theta.Degrees > -15)
                        {
                            double gain = 0;
                            // Gain 2 needs the ball under 0.3 m, walkgain above 2 and the body not
                            // stable; it also sets stabilizing and saves the current walkgain in
                            // reducedGain. The trailing else pairs with the inner if, so otherwise
                            // gain is 4 under 0.5 m and 6 beyond. For example, the ball 0.4 m away
                            // at 5° gives 4.
                            if (distToBall < 0.3 & locomotor.walkgain > 2 && !worldModel.isStable(perceptorState))
                            {
                                stabilizing = true;
                                reducedGain = locomotor.walkgain;
                                gain = 2;
                            }
                            else
                                if (distToBall < 0.5)
                                gain = 4;
                            else
                                gain = 6;
                            // The chosen gain goes into the same argument slot where the fallback
                            // walks below pass "8". This call also passes "true" in the slot after
                            // it, where those pass "false".
                            ExecuteAction(PlayerAction.WalkTo, ballpos, null, false, "8", "0.45", gain.ToString(), "true", "true", "1");
                        }
                        else
                            ExecuteAction(PlayerAction.WalkTo, ballpos, null, false, "8", "0.45", "8", "true", "false", "1");
                    }
                    else
                        ExecuteAction(PlayerAction.WalkTo, ballpos, null, false, "8", "0.45", "8", "true", "false", "1");
                }
                else
                    ExecuteAction(PlayerAction.WalkTo, ballpos, null, false, "8", "0.45", "8", "true", "false", "1");
            }

        }

        /// <summary>
        /// Defensive clearance. With the ball under 0.8 m and in front of the player it turns with
        /// the ball toward a point 2 m further along +X, in any other situation it requests
        /// ApproachBall. ballpos must hold a value.
        /// </summary>
        public void ClearBallDefender()
        {
            opponentID = worldModel.GetOpponentClosesttoBall(ballpos.Value, out ClosestopponentPosToBall, out opponentBD);
            ActionArgs args;
            double distToBall = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);

            bool isOppTooClose = false;
            Vector3? ClosestOtherOppPosToBall;
            double OtherOppBD;
            // This second call uses the same ball position as the first. Its outputs drive the
            // tests below, while the first call's results remain in the inherited opponentID,
            // ClosestopponentPosToBall and opponentBD.
            int OtherOppID = worldModel.GetOpponentClosesttoBall(ballpos.Value, out ClosestOtherOppPosToBall, out OtherOppBD);
            // isOppTooClose becomes true only when an opponent position is known and that opponent
            // is more than 2.0 m from the ball. For example, 2.5 m sets it, while 1.5 m or no
            // opponent leaves it false.
            if (ClosestOtherOppPosToBall.HasValue)
            {
                if (OtherOppBD > 2.0)
                    isOppTooClose = true;
            }

            // The first turn needs the ball under 0.8 m, the flag above set, inCircle accepting
            // the ball for the current pose, and dribbleSafe returning false. The turn point (X +
            // 2, Y) lies straight along +X from the player, whatever the facing.
            if (distToBall < 0.8 && isOppTooClose != false && worldModel.inCircle(ballpos.Value, localizer.Position, localizer.Orientation2) && !worldModel.dribbleSafe())
            {
                args = new TurnTowardsBallActionArgs(localizer.Position.X + 2, localizer.Position.Y, 0);
                ExecuteAction(ballpos.Value, null, false, ref args);
            }
            else if (distToBall < 0.8 && worldModel.inCircle(ballpos.Value, localizer.Position, localizer.Orientation2) && worldModel.EnteringOwnGoal())
            {
                // Same turn when the ball is close and inside inCircle and EnteringOwnGoal reports
                // true, regardless of the opponent flag.
                args = new TurnTowardsBallActionArgs(localizer.Position.X + 2, localizer.Position.Y, 0);
                ExecuteAction(ballpos.Value, null, false, ref args);
            }
            else
            {
                if (distToBall < 0.8)
                {
                    if (!ClosestOtherOppPosToBall.HasValue || OtherOppBD > 2.0)
                    {
                        // Orientation2 is compared in radians against 70° and 290°, so this turn
                        // is chosen when the player faces more than 70° away from +X. Facing 180°
                        // turns; facing 30° requests ApproachBall instead.
                        if (worldModel.inCircle(ballpos.Value, localizer.Position, localizer.Orientation2) && localizer.Orientation2 > 70 * (Math.PI / 180) && localizer.Orientation2 < 290 * (Math.PI / 180))
                        {
                            args = new TurnTowardsBallActionArgs(localizer.Position.X + 2, localizer.Position.Y, 0);
                            ExecuteAction(ballpos.Value, null, false, ref args);
                        }
                        else
                        {
                            ExecuteBehavior(PlayerBehavior.ApproachBall);
                        }
                    }
                    else
                    {
                        ExecuteBehavior(PlayerBehavior.ApproachBall);
                    }
                }
                else
                {
                    ExecuteBehavior(PlayerBehavior.ApproachBall);
                }

            }
        }

        /// <summary>
        /// Computes a point 0.05 m to one side of the ball for whichever omni-directional kick
        /// executableKick offers. Only when no kick is offered (Idle) does it act: it approaches
        /// with a distance-based gain inside ±20°, or walks straight at the ball otherwise. In the
        /// Idle case the switch leaves x and y at the ball position, so the approach point is the
        /// ball itself.
        /// </summary>
        public void OmniKicks20oct()
        {
            double x = 0, y = 0;
            x = ballpos.Value.X;
            y = ballpos.Value.Y;
            double theta = Utility.getAngle2(localizer.Position, ballpos.Value);
            // A negative heading is shifted by π, not 2π: −π/4 becomes 3π/4. The side offsets
            // below are taken from this shifted angle.
            if (theta < 0)
                theta = System.Math.PI + theta;

            PlayerAction kickAction = PlayerAction.Idle;
            if (ballPolar != null)
                kickAction = worldModel.executableKick();
            // Each kick offsets 0.05 m along theta − π/2 or theta + π/2, depending on its case.
            // For example, theta 0 with KickLeftSideRight gives (ball X, ball Y − 0.05).
            switch (kickAction)
            {
                case PlayerAction.KickLeftSideRight:
                    x = ballpos.Value.X + 0.05 * System.Math.Cos(theta - (System.Math.PI / 2));
                    y = ballpos.Value.Y + 0.05 * System.Math.Sin(theta - (System.Math.PI / 2));

                    break;
                case PlayerAction.KickLeftDiagonalRight:
                    x = ballpos.Value.X + 0.05 * System.Math.Cos(theta + (System.Math.PI / 2));
                    y = ballpos.Value.Y + 0.05 * System.Math.Sin(theta + (System.Math.PI / 2));

                    break;
                case PlayerAction.KickLeftForward:

                    x = ballpos.Value.X + 0.05 * System.Math.Cos(theta - (System.Math.PI / 2));
                    y = ballpos.Value.Y + 0.05 * System.Math.Sin(theta - (System.Math.PI / 2));

                    break;
                case PlayerAction.KickLeftBack:
                    x = ballpos.Value.X + 0.05 * System.Math.Cos(theta - (System.Math.PI / 2));
                    y = ballpos.Value.Y + 0.05 * System.Math.Sin(theta - (System.Math.PI / 2));
                    break;
                case PlayerAction.KickRightSideLeft:
                    x = ballpos.Value.X + 0.05 * System.Math.Cos(theta + (System.Math.PI / 2));
                    y = ballpos.Value.Y + 0.05 * System.Math.Sin(theta + (System.Math.PI / 2));

                    break;
                case PlayerAction.KickRightDiagonalLeft:
                    x = ballpos.Value.X + 0.05 * System.Math.Cos(theta - (System.Math.PI / 2));
                    y = ballpos.Value.Y + 0.05 * System.Math.Sin(theta - (System.Math.PI / 2));

                    break;
                case PlayerAction.KickRightForward:
                    x = ballpos.Value.X + 0.05 * System.Math.Cos(theta + (System.Math.PI / 2));
                    y = ballpos.Value.Y + 0.05 * System.Math.Sin(theta + (System.Math.PI / 2));

                    break;

                case PlayerAction.KickRightBack:
                    x = ballpos.Value.X + 0.05 * System.Math.Cos(theta + (System.Math.PI / 2));
                    y = ballpos.Value.Y + 0.05 * System.Math.Sin(theta + (System.Math.PI / 2));

                    break;


            }

            // Beyond 0.2 m and within ±20° the three-argument ApproachPoint is used with threshold
            // 0.15. Under 0.3 m with walkgain at least 2 the gain drops to 2 and stabilizing and
            // reducedGain are recorded; otherwise the gain is 4 under 0.5 m and 6 beyond.
            if (kickAction == PlayerAction.Idle)
            {
                if (ballPolar != null && ballPolar.Value.Distance > 0.2
                    && ballPolar.Value.Theta.Degrees < 20 && ballPolar.Value.Theta.Degrees > -20)
                {
                    double gain = 0;
                    if (ballPolar.Value.Distance < 0.3 & locomotor.walkgain >= 2)
                    {
                        stabilizing = true;
                        reducedGain = locomotor.walkgain;
                        gain = 2;
                    }
                    else
                        if (ballPolar.Value.Distance < 0.5)
                        gain = 4;
                    else
                        gain = 6;
                    ApproachPoint(new Vector3(x, y, 0), 0.15, gain);
                }
                else
                    ExecuteAction(PlayerAction.WalkTo, ballpos, null, false, "8", "0.45", "8", "true", "false", "1");
            }
        }

        /// <summary>
        /// Windows on the ball's polar reading are tried in order: the kick executableKick names,
        /// delta kicks, side kicks, a gain-controlled walk, then a plain walk. The windows overlap,
        /// so the order decides. A matching branch claims the cycle even when its inner
        /// goal-alignment test then issues nothing.
        /// </summary>
        public void KickCodeTillMay26()
        {
            PlayerAction kickAction = PlayerAction.Idle;
            if (ballPolar != null)
                kickAction = worldModel.executableKick();
            // ballPolar.Value is only read after kickAction is non-Idle, which needs ballPolar
            // non-null, so the && chain never touches a null reading. The window is 0.16 to 0.25 m
            // and ±15° (3 × 5).
            if (kickAction != PlayerAction.Idle
    && ballPolar.Value.Distance <= 0.25 && ballPolar.Value.Distance >= 0.16
    && ballPolar.Value.Theta.Degrees >= (-3 * 5) && ballPolar.Value.Theta.Degrees <= (3 * 5))
            {

                // Each case executes exactly the action executableKick returned. A returned action
                // outside these eight cases issues nothing this cycle.
                switch (kickAction)
                {
                    case PlayerAction.KickLeftSideRight:
                        ExecuteAction(PlayerAction.KickLeftSideRight, null, null, false);
                        break;
                    case PlayerAction.KickLeftDiagonalRight:
                        ExecuteAction(PlayerAction.KickLeftDiagonalRight, null, null, false);
                        break;
                    case PlayerAction.KickLeftForward:
                        ExecuteAction(PlayerAction.KickLeftForward, null, null, false);
                        break;
                    case PlayerAction.KickLeftBack:
                        ExecuteAction(PlayerAction.KickLeftBack, null, null, false);
                        break;
                    case PlayerAction.KickRightSideLeft:
                        ExecuteAction(PlayerAction.KickRightSideLeft, null, null, false);
                        break;
                    case PlayerAction.KickRightDiagonalLeft:
                        ExecuteAction(PlayerAction.KickRightDiagonalLeft, null, null, false);
                        break;
                    case PlayerAction.KickRightForward:
                        ExecuteAction(PlayerAction.KickRightForward, null, null, false);
                        break;

                    case PlayerAction.KickRightBack:
                        ExecuteAction(PlayerAction.KickRightBack, null, null, false);
                        break;

                }
            }
            else if (ballPolar != null && ballPolar.Value.Distance <= 0.22 &&
                ballPolar.Value.Theta.Degrees > -9 && ballPolar.Value.Theta.Degrees < 0 && locomotor.walkgain <= 4 && worldModel.isStable(perceptorState))
            {

                // A delta kick needs the ball within 0.22 m, between −9° and 0° (right) or 0° and
                // 9° (left), walkgain at most 4 and a stable body. A ball at −5° is claimed here
                // before the wider −17° window below. If the goal is then not aligned within 0.12,
                // no kick is sent this cycle.
                if (worldModel.isGoalAlignedinFront(0.12, base.Body.HJ1.Angle.Degrees))
                    ExecuteAction(PlayerAction.RightDeltaKick, null, null, false);
            }
            else if (ballPolar != null && ballPolar.Value.Distance <= 0.22 &&
               ballPolar.Value.Theta.Degrees < 9 && ballPolar.Value.Theta.Degrees > 0 && locomotor.walkgain <= 4 && worldModel.isStable(perceptorState))
            {

                if (worldModel.isGoalAlignedinFront(0.12, base.Body.HJ1.Angle.Degrees))
                    ExecuteAction(PlayerAction.LeftDeltaKick, null, null, false);
            }
            else if (ballPolar != null && ballPolar.Value.Distance <= 0.22 &&
                 ballPolar.Value.Theta.Degrees < 0 && ballPolar.Value.Theta.Degrees >= -17 && locomotor.walkgain <= 4 && worldModel.isStable(perceptorState))
            {

                // The ±17° side kicks only see angles the ±9° delta windows did not take: −17° to
                // −9° for the right foot and 9° to 17° for the left. They also need the goal
                // aligned within 0.12.
                if (worldModel.isGoalAlignedinFront(0.12, base.Body.HJ1.Angle.Degrees))
                    ExecuteAction(PlayerAction.KickRight, null, null, false);
            }
            else if (ballPolar != null && ballPolar.Value.Distance <= 0.22 &&
                ballPolar.Value.Theta.Degrees > 0 && ballPolar.Value.Theta.Degrees <= 17 && locomotor.walkgain <= 4 && worldModel.isStable(perceptorState))
            {

                if (worldModel.isGoalAlignedinFront(0.12, base.Body.HJ1.Angle.Degrees))
                    ExecuteAction(PlayerAction.KickLeft, null, null, false);
            }
            else if (ballPolar != null && ballPolar.Value.Distance > 0.22 && ballPolar.Value.Theta.Degrees < 17 && ballPolar.Value.Theta.Degrees > -17)
            {
                // Here the near case, under 0.3 m with walkgain at least 2, also gives gain 4, the
                // same as the under-0.5 m case, while still recording stabilizing and reducedGain.
                // Beyond 0.5 m the gain is 6.
                double gain = 0;
                if (ballPolar.Value.Distance < 0.3 & locomotor.walkgain >= 2)
                {
                    stabilizing = true;
                    reducedGain = locomotor.walkgain;
                    gain = 4;
                }
                else
                    if (ballPolar.Value.Distance < 0.5)
                    gain = 4;
                else
                    gain = 6;
                ExecuteAction(PlayerAction.WalkTo, ballpos, null, false, "8", "0.45", gain.ToString(), "true", "true", "1");
            }
            else
                ExecuteAction(PlayerAction.WalkTo, ballpos, null, false, "8", "0.45", "8", "true", "false", "1");
        }

        /// <summary>
        /// Fires the longest kick for the ball's side when it is within reach, otherwise walks to
        /// the ball with IK. ballpos must hold a value even when ballPolar is null, because the
        /// fallback reads ballpos.Value.
        /// </summary>
        public void KickCode()
        {
            // Both branches give 4, so the kick windows below span ±24° (4 × 6) for every player
            // number.
            double theta = 0;
            if (playerNo == 5)
                theta = 4;
            else
                theta = 4;

            // A ball 0.04 to 0.21 m away between 0° and 24° gets LongestKickLeft, one between −24°
            // and 0° LongestKickRight; exactly 0° goes left because that test comes first. Outside
            // the windows the IK walk to the ball passes "10" at 0.35 m or more and "8" when
            // closer or when ballPolar is null.
            if (ballPolar != null && ballPolar.Value.Distance <= 0.21 && ballPolar.Value.Distance >= 0.04
    && ballPolar.Value.Theta.Degrees >= (0) && ballPolar.Value.Theta.Degrees <= (theta * 6))
            {

                ExecuteAction(PlayerAction.LongestKickLeft, null, null, false);
            }
            else if (ballPolar != null && ballPolar.Value.Distance <= 0.21
                 && ballPolar.Value.Distance >= 0.04 && ballPolar.Value.Theta.Degrees >= (-1 * theta * 6) && ballPolar.Value.Theta.Degrees <= (0))
            {

                ExecuteAction(PlayerAction.LongestKickRight, null, null, false);
            }
            else if(ballPolar != null && ballPolar.Value.Distance >= 0.35)
                ExecuteAction(PlayerAction.IK, ballpos, null, false, ballpos.Value.X.ToString(), ballpos.Value.Y.ToString(), "10", "true");
            else
                ExecuteAction(PlayerAction.IK, ballpos, null, false, ballpos.Value.X.ToString(), ballpos.Value.Y.ToString(), "8", "true");
        }

        /// <summary>
        /// Same structure as KickCode with narrower diagonal windows. A ball 0.04 to 0.21 m away at
        /// 0° to 14° (4 × 3.5) triggers KickRightDiagonalLeft, at −14° to 0° KickLeftDiagonalRight,
        /// otherwise an IK walk straight to the ball with "8".
        /// </summary>
        public void KickCode_TillJune26()
        {
            double theta = 0;
            if (playerNo == 5)
                theta = 4;
            else
                theta = 4;

            if (ballPolar != null && ballPolar.Value.Distance <= 0.21 && ballPolar.Value.Distance >= 0.04
    && ballPolar.Value.Theta.Degrees >= (0) && ballPolar.Value.Theta.Degrees <= (theta * 3.5))
            {

                ExecuteAction(PlayerAction.KickRightDiagonalLeft, null, null, false);
            }
            else if (ballPolar != null && ballPolar.Value.Distance <= 0.21
                 && ballPolar.Value.Distance >= 0.04 && ballPolar.Value.Theta.Degrees >= (-1 * theta * 3.5) && ballPolar.Value.Theta.Degrees <= (0))
            {

                ExecuteAction(PlayerAction.KickLeftDiagonalRight, null, null, false);
            }
            else
                ExecuteAction(PlayerAction.IK, ballpos, null, false, ballpos.Value.X.ToString(), ballpos.Value.Y.ToString().ToString(), "8", "true");
        }

        /// <summary>
        /// Chooses by the ball's X band. Below −10 it walks straight at the ball with IK. Below 12
        /// it tries, in order, dribbling, a kick, walking when the goal is aligned, a turn toward
        /// the opponent goal, then ApproachBall. From 12 on it only walks, turns or realigns.
        /// </summary>
        public void DribbleTowardsGoal_5April()
        {
            ActionArgs args;
            double distToBall = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);
            PlayerAction kickAction = PlayerAction.Idle;
            if (ballPolar != null)
                kickAction = worldModel.executableKick();
            // Reset on every call and set true only when isDribbleSafe passes in the middle band,
            // so the field reflects only this call's choice.
            _isDribbleSafe = false;
            if (ballpos.Value.X < -10)
            {
                ExecuteAction(PlayerAction.IK, ballpos, null, false, ballpos.Value.X.ToString(), ballpos.Value.Y.ToString().ToString(), "9", "false");
            }
            else if (ballpos.Value.X < 12)
            {
                if (isDribbleSafe())
                {
                    _isDribbleSafe = true;
                    ApproachBall();
                }
                else if (isWeakTeam && kickAction != PlayerAction.Idle && distToBall < 0.8)
                {
                    // KickCode runs only with isWeakTeam set, a kick available from executableKick
                    // and the ball under 0.8 m, and only after the dribble test has failed.
                    KickCode();
                }
                else if (worldModel.isGoalAlignedinFront(0.12, base.Body.HJ1.Angle.Degrees))
                {
                    args = new WalkToActionArgs("8", "0.45", "8", "true", "false", "2");
                    ExecuteAction(ballpos.Value, null, false, ref args);

                }
                else if (distToBall < 0.9 && worldModel.inCircle(ballpos.Value, localizer.Position, localizer.Orientation2))
                {
                    // With the ball under 0.9 m and accepted by inCircle, the player turns with
                    // the ball toward WorldModel.opponentGoal.
                    args = new TurnTowardsBallActionArgs(WorldModel.opponentGoal.X, WorldModel.opponentGoal.Y, 0);
                    ExecuteAction(ballpos.Value, null, false, ref args);
                }
                else
                    ApproachBall();
            }
            else
            {
                // From X = 12 on, dribbling and kicking are not tried. When neither the
                // goal-aligned walk nor the turn applies, the fourth argument of WalkTo is true
                // exactly when the ball lies outside the isAlignedwithBall corridor.
                if (worldModel.isGoalAlignedinFront(0.12, base.Body.HJ1.Angle.Degrees))
                {
                    args = new WalkToActionArgs("8", "0.45", "8", "true", "false", "2");
                    ExecuteAction(ballpos.Value, null, false, ref args);

                }
                else if (distToBall < 0.9 && worldModel.inCircle(ballpos.Value, localizer.Position, localizer.Orientation2))
                {
                    args = new TurnTowardsBallActionArgs(WorldModel.opponentGoal.X, WorldModel.opponentGoal.Y, 0);
                    ExecuteAction(ballpos.Value, null, false, ref args);
                }
                else if(!isAlignedwithBall())
                    ExecuteAction(PlayerAction.WalkTo, ballpos, null, true, "8", "0.45", "8", "true", "false", "2");
                else
                    ExecuteAction(PlayerAction.WalkTo, ballpos, null, false, "8", "0.45", "8", "true", "false", "2");
            }
        }

        /// <summary>
        /// Builds target points around the ball and tests whether opponents crowd it and whether
        /// goal alignment holds. It then issues one IK walk per call: through to a point past the
        /// ball, to a point behind the ball, or to a detour point beside the direct line.
        /// isAligning is set true on the behind-the-ball path and false on the push-through path.
        /// </summary>
        public void DribbleTowardsGoal()
        {
            Vector3 sGoal = WorldModel.opponentGoal;
            double ballVelocity, distToBall = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);
            // ballVelocity is 0.3 in every X band, so sBalltarget always lies 0.3 m from the ball.
            if (ballpos.Value.X > 12 )
                ballVelocity = 0.3;
            else if (ballpos.Value.X > 9 )
                ballVelocity = 0.3;
            else
                ballVelocity = 0.3;
            // The goal is the first argument here, unlike the player-to-ball call below. If
            // getAngle2(a, b) is the heading from a to b, as dirMyToBall's use implies,
            // sBalltarget lies 0.3 m from the ball on the side away from the goal.
            double dirBallToGoal = Utility.getAngle2(sGoal, ballpos.Value);
            double dirMyToBall = Utility.getAngle2(localizer.Position, ballpos.Value);
            double sBalltargetX = ballpos.Value.X + ballVelocity * Math.Cos(dirBallToGoal);
            double sBalltargetY = ballpos.Value.Y + ballVelocity * Math.Sin(dirBallToGoal);
            Vector3 sBalltarget = new Vector3(sBalltargetX, sBalltargetY, 0);

            // sBalltarget2 is 0.8 m past the ball along the player-to-ball heading and is the
            // usual push-through target. The 1.5 m point computed next only feeds the crowding
            // test below.
            double sBalltargetX2 = ballpos.Value.X + 0.8 * Math.Cos(dirMyToBall);
            double sBalltargetY2 = ballpos.Value.Y + 0.8 * Math.Sin(dirMyToBall);
            Vector3 sBalltarget2 = new Vector3(sBalltargetX2, sBalltargetY2, 0);

            double sBalltargetX3 = ballpos.Value.X + 1.5 * Math.Cos(dirMyToBall);
            double sBalltargetY3 = ballpos.Value.Y + 1.5 * Math.Sin(dirMyToBall);

            double sMytargetWide = 2.5;
            double sMytargetWideX = ( localizer.Position.X + 0.75 * Math.Cos(dirMyToBall + (Math.PI / 2)) ) + sMytargetWide * Math.Cos(dirMyToBall);
            double sMytargetWideY = (localizer.Position.Y + 0.75 * Math.Sin(dirMyToBall + (Math.PI / 2))) + sMytargetWide * Math.Sin(dirMyToBall);

            double sMytargetWideX2 = (localizer.Position.X + 0.75 * Math.Cos(dirMyToBall - (Math.PI / 2))) + sMytargetWide * Math.Cos(dirMyToBall);
            double sMytargetWideY2 = (localizer.Position.Y + 0.75 * Math.Sin(dirMyToBall - (Math.PI / 2))) + sMytargetWide * Math.Sin(dirMyToBall);

            //Whether somebody is in circle with 1 m to ball
            bool isOppOnThisSphere = false;
            // Opponents are read at indices 1 to 11, so opponents must be indexable up to 11. One
            // opponent within 1 m of the ball sets the flag; the loop still visits all eleven.
            for (int oppNo = 1; oppNo <= 11; oppNo++)
            {
                PlayerSeen opp = opponents[oppNo];
                if (Utility.getEuclideanDistance(opp.pos, ballpos.Value) < 1)
                    isOppOnThisSphere = true;
            }

            //Whether closest opponent to ball is within triangle
            double dirMyToballReverse = Utility.getAngle2(localizer.Position, ballpos.Value);
            bool isOppNearPath = false;
            double dirBalltoMy = Utility.getAngle2(ballpos.Value, localizer.Position);

            //Triangle sides on ball to my reference  x1,y1   x2,y2   x3,y3

            //side 1
            double x1, y1, x2, y2;
            // The four corners form a rectangle 0.4 m wide (0.2 m each side) and 0.5 m long. It
            // starts at the player and extends along the ball-to-player heading, so it lies behind
            // the player. isOppNearPath is set when sBalltarget falls inside it.
            x1 = localizer.Position.X + 0.2 * Math.Cos(dirBalltoMy + (Math.PI / 2));
            y1 = localizer.Position.Y + 0.2 * Math.Sin(dirBalltoMy + (Math.PI / 2));
            x2 = x1 + 0.5 * Math.Cos(dirBalltoMy);
            y2 = y1 + 0.5 * Math.Sin(dirBalltoMy);

            //side2
            double x3, y3, x4, y4;
            x3 = localizer.Position.X + 0.2 * Math.Cos(dirBalltoMy - (Math.PI / 2));
            y3 = localizer.Position.Y + 0.2 * Math.Sin(dirBalltoMy - (Math.PI / 2));
            x4 = x3 + 0.5 * Math.Cos(dirBalltoMy);
            y4 = y3 + 0.5 * Math.Sin(dirBalltoMy);

            if (worldModel.object_insquare(sBalltarget, new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0)))
            {
                isOppNearPath = true;
            }


            double kickRange;
            if (ballpos.Value.X < -5)
                kickRange = 0.2;
            else if (ballpos.Value.X < 0)
                kickRange = 0.4;
            else if ((ballpos.Value.X >= 0) && (ballpos.Value.X < 5))
                kickRange = 0.5;
            else
                kickRange = 0.8;
            PlayerAction kickAction = PlayerAction.Idle;
            if (ballPolar != null)
                kickAction = worldModel.executableKick();
            double AngleToBall = Utility.getAngle2(localizer.Position, ballpos.Value);
            double curOrientation = localizer.Orientation2;

            double diffAngle = AngleToBall - curOrientation;
            // diffAngle is the ball's bearing relative to the facing, shifted by the two 2π
            // additions. For example, bearing −1 with facing 0.5 gives −1.5: that is not below −π
            // but is below 0, so it becomes 2π − 1.5 ≈ 4.78.
            if (diffAngle < -Math.PI)
                diffAngle = 2 * Math.PI + diffAngle;
            if (diffAngle < 0)
                diffAngle = 2 * Math.PI + diffAngle;

            if (isOppOnThisSphere)
            {
                // With an opponent within 1 m of the ball, the ball below X = 10 and sBalltarget3
                // both more than 0.4 m further in +X than the ball and more than 1 m inside
                // fieldYmax, the player pushes through to sBalltarget2 and returns. The X test
                // holds when 1.5·cos(dirMyToBall) > 0.4, that is, a heading within about 74.5° of
                // +X.
                if (ballpos.Value.X < 10 && ( (sBalltargetX3 > ballpos.Value.X + 0.4) && ((Math.Abs(sBalltargetY3)) < (WorldModel.fieldYmax - 1)) ) )

                {
                    dirMyToBall = localizer.Orientation2 + Math.PI;
                    dirBallToGoal = dirMyToBall;
                    dirBallToGoal = localizer.Orientation2 + Math.PI;
                    dirMyToBall = dirBallToGoal;
                    x1 = localizer.Position.X + 0.18 * Math.Cos(dirMyToBall + (Math.PI / 2));
                    y1 = localizer.Position.Y + 0.18 * Math.Sin(dirMyToBall + (Math.PI / 2));
                    x2 = x1 + 3 * Math.Cos(dirMyToBall);
                    y2 = y1 + 3 * Math.Sin(dirMyToBall);
                    x3 = localizer.Position.X + 0.18 * Math.Cos(dirMyToBall - (Math.PI / 2));
                    y3 = localizer.Position.Y + 0.18 * Math.Sin(dirMyToBall - (Math.PI / 2));
                    x4 = x3 + 3 * Math.Cos(dirMyToBall);
                    y4 = y3 + 3 * Math.Sin(dirMyToBall);

                    double PnextX = localizer.Position.X + 2 * Math.Cos(dirBallToGoal);
                    double PnextY = localizer.Position.Y + 2 * Math.Sin(dirBallToGoal);


                    ExecuteAction(PlayerAction.IK, ballpos, null, false, sBalltarget2.X.ToString(), sBalltarget2.Y.ToString(), "9", "false", "false");
                    return;
                }
            }
            // Realignment runs when the goal is not aligned within 0.10 and sBalltarget is not in
            // the rectangle behind the player. The corridor here is 0.36 m wide and reaches from
            // the player to sBalltarget. (x5, y5) and (x6, y6) lie half that distance away at −60°
            // and +60° from the heading.
            if (!(worldModel.isGoalAlignedinFront(0.10, base.Body.HJ1.Angle.Degrees)) && !isOppNearPath)
            {
                isAligning = true;
                AngleToBall = Utility.getAngle2(localizer.Position, sBalltarget);
                distToBall = Utility.getEuclideanDistance(localizer.Position, sBalltarget);
                x1 = localizer.Position.X + 0.18 * Math.Cos(AngleToBall + (Math.PI / 2));
                y1 = localizer.Position.Y + 0.18 * Math.Sin(AngleToBall + (Math.PI / 2));
                x2 = x1 + distToBall * Math.Cos(AngleToBall);
                y2 = y1 + distToBall * Math.Sin(AngleToBall);
                x3 = localizer.Position.X + 0.18 * Math.Cos(AngleToBall - (Math.PI / 2));
                y3 = localizer.Position.Y + 0.18 * Math.Sin(AngleToBall - (Math.PI / 2));
                x4 = x3 + distToBall * Math.Cos(AngleToBall);
                y4 = y3 + distToBall * Math.Sin(AngleToBall);
                double x5, y5, x6, y6;

                x5 = localizer.Position.X + (distToBall / 2) * Math.Cos(AngleToBall - (Math.PI / 3));
                y5 = localizer.Position.Y + (distToBall / 2) * Math.Sin(AngleToBall - (Math.PI / 3));
                x6 = localizer.Position.X + (distToBall / 2) * Math.Cos(AngleToBall + (Math.PI / 3));
                y6 = localizer.Position.Y + (distToBall / 2) * Math.Sin(AngleToBall + (Math.PI / 3));
                Vector3 localTarget = new Vector3(0, 0, 0);


                // Away from ball Y = 0, the four tests reduce to one rule. If the player's Y is
                // below the ball's, the +60° point is used; at or above it, the −60° point.
                if (ballpos.Value.Y > 0 && localizer.Position.Y < ballpos.Value.Y)
                    localTarget = new Vector3(x6, y6, 0);
                else if (ballpos.Value.Y >= 0 && localizer.Position.Y >= ballpos.Value.Y)
                    localTarget = new Vector3(x5, y5, 0);
                else if (ballpos.Value.Y < 0 && localizer.Position.Y < ballpos.Value.Y)
                    localTarget = new Vector3(x6, y6, 0);
                else if (ballpos.Value.Y <= 0 && localizer.Position.Y >= ballpos.Value.Y)
                    localTarget = new Vector3(x5, y5, 0);
                // Only a ball inside the corridor and under 0.4 m from the player sends it to the
                // side point. Otherwise it walks directly to sBalltarget.
                if (worldModel.object_insquare(ballpos.Value, new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0))
                    && Utility.getEuclideanDistance(localizer.Position, ballpos.Value) < 0.4)
                {
                    ExecuteAction(PlayerAction.IK, ballpos, null, false, localTarget.X.ToString(), localTarget.Y.ToString(), "9", "false", "false");
                }
                else
                {
                    ExecuteAction(PlayerAction.IK, ballpos, null, false, sBalltarget.X.ToString(), sBalltarget.Y.ToString(), "9", "false", "false");
                }
            }
            else
            {
                isAligning = false;
                dirBallToGoal = localizer.Orientation2 + Math.PI;
                dirMyToBall = dirBallToGoal;
                x1 = localizer.Position.X + 0.18 * Math.Cos(dirMyToBall + (Math.PI / 2));
                y1 = localizer.Position.Y + 0.18 * Math.Sin(dirMyToBall + (Math.PI / 2));
                x2 = x1 + 3 * Math.Cos(dirMyToBall);
                y2 = y1 + 3 * Math.Sin(dirMyToBall);
                x3 = localizer.Position.X + 0.18 * Math.Cos(dirMyToBall - (Math.PI / 2));
                y3 = localizer.Position.Y + 0.18 * Math.Sin(dirMyToBall - (Math.PI / 2));
                x4 = x3 + 3 * Math.Cos(dirMyToBall);
                y4 = y3 + 3 * Math.Sin(dirMyToBall);

                double PnextX = localizer.Position.X + 2 * Math.Cos(dirBallToGoal);
                double PnextY = localizer.Position.Y + 2 * Math.Sin(dirBallToGoal);

                // This path is reached when the goal is aligned or sBalltarget lies behind the
                // player. With the ball below X = 7.5 and an opponent within 1 m of it, the player
                // pushes through to sBalltarget2.
                if (ballpos.Value.X < 7.5 && isOppOnThisSphere != false)
                {
                    ExecuteAction(PlayerAction.IK, ballpos, null, false, sBalltarget2.X.ToString(), sBalltarget2.Y.ToString(), "9", "false", "false");
                }
                else if (ballpos.Value.X >= 12 && (Math.Abs(ballpos.Value.Y) > 3) &&
                    (Utility.getEuclideanDistance(localizer.Position, sGoal) >
                    Utility.getEuclideanDistance(ballpos.Value, sGoal) - 0.2) && (diffAngle > 2 * Math.PI / 3 & diffAngle < 4 * Math.PI / 3) &&
                    Utility.getEuclideanDistance(localizer.Position, ballpos.Value) < 0.5)
                {
                    // The goal-line case needs all of: ball X at least 12 and |Y| above 3, the
                    // player farther from the goal than the ball less 0.2 m, a relative bearing
                    // between 120° and 240° (ball roughly behind), and the ball under 0.5 m. The
                    // IK then targets the ball itself with "true" as the last flag.
                    ExecuteAction(PlayerAction.IK, ballpos, null, false, ballpos.Value.X.ToString(), ballpos.Value.Y.ToString(), "9", "false", "true");
                }
                else
                {
                    // Default: push through toward the point 0.8 m beyond the ball.
                    ExecuteAction(PlayerAction.IK, ballpos, null, false, sBalltarget2.X.ToString(), sBalltarget2.Y.ToString(), "9", "false", "false");
                }
            }
        }

        /// <summary>
       /// This checks whether the path is safe to dribbe. if yes the dribble begins check on ball execution. 
       /// </summary>
       /// <returns></returns>
        public bool isDribbleSafe()
        {
            bool isPathSafe = true, isTargetSemiSafe = true;
            bool isOppClose = false;
            // dirBallToGoal holds the player-to-ball heading. The checked area is a rectangle 0.8
            // m wide that starts 1.5 m beyond the ball and runs 2.5 m further along that heading;
            // any of opponents 1 to 11 inside it sets isPathSafe false. For example, with the ball
            // at (0, 0) and the player at (−1, 0), the area spans X 1.5 to 4.0 and Y −0.4 to 0.4.
            double dirBallToGoal = Utility.getAngle2(localizer.Position, ballpos.Value);
            double sBalltargetX = ballpos.Value.X + 1.5 * Math.Cos(dirBallToGoal), sBalltargetY = ballpos.Value.Y + 1.5 * Math.Sin(dirBallToGoal);

            double x1 = sBalltargetX + 0.4 * Math.Cos(dirBallToGoal + (Math.PI / 2));
            double y1 = sBalltargetY + 0.4 * Math.Sin(dirBallToGoal + (Math.PI / 2));
            double x2 = x1 + 2.5 * Math.Cos(dirBallToGoal);
            double y2 = y1 + 2.5 * Math.Sin(dirBallToGoal);
            //side2
            double x3, y3, x4, y4;
            x3 = sBalltargetX + 0.4 * Math.Cos(dirBallToGoal - (Math.PI / 2));
            y3 = sBalltargetY + 0.4 * Math.Sin(dirBallToGoal - (Math.PI / 2));
            x4 = x3 + 2.5 * Math.Cos(dirBallToGoal);
            y4 = y3 + 2.5 * Math.Sin(dirBallToGoal);
            double oppdist = 0;

            for (int opp = 1; opp <= 11; opp++)
            {
                var oppPlayer = opponents[opp];
                if (worldModel.object_insquare(oppPlayer.pos,
                    new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0)))
                {
                    isPathSafe = false;
                }
                if (isOppClose == false)
                {
                    isOppClose = Math.Pow(oppPlayer.pos.X - ballpos.Value.X, 2) + Math.Pow(oppPlayer.pos.Y - ballpos.Value.Y, 2) < Math.Pow(0.5, 2);
                }
            }
            double dirLocalToball = Utility.getAngle2(localizer.Position, ballpos.Value);
            // sLocalTarget is 3 m past the ball on the same heading. isTargetSemiSafe becomes
            // false when it lies behind the ball in X, beyond fieldYmax in |Y|, or beyond
            // fieldXmax in |X| with |Y| above 1.05. In the example above it is (3, 0), which
            // passes.
            double sLocalTargetX = ballpos.Value.X + 3 * Math.Cos(dirLocalToball),
            sLocalTargetY = ballpos.Value.Y + 3 * Math.Sin(dirLocalToball);
            if (sLocalTargetX < ballpos.Value.X || Math.Abs(sLocalTargetY) > WorldModel.fieldYmax || (Math.Abs(sLocalTargetX) > WorldModel.fieldXmax && Math.Abs(sLocalTargetY) > 1.05))
            {
                isTargetSemiSafe = false;
           }
            // True only when both the rectangle test and the target-point test passed.
            return (isPathSafe && isTargetSemiSafe) ? true : false;
        }

        /// <summary>
        /// Variant of isDribbleSafe with its rectangle starting at the ball instead of 1.5 m past
        /// it. Its target point is 2 m past the ball and is judged partly by distance to the fixed
        /// point (15, 0).
        /// </summary>
        public bool isDribbleSafe_old()
        {
            bool isPathSafe = true, isTargetSafe = true;
            double dirBallToGoal = Utility.getAngle2(localizer.Position, ballpos.Value);
            double x1 = ballpos.Value.X + 0.4 * Math.Cos(dirBallToGoal + (Math.PI / 2));
            double y1 = ballpos.Value.Y + 0.4 * Math.Sin(dirBallToGoal + (Math.PI / 2));
            double x2 = x1 + 2.5 * Math.Cos(dirBallToGoal);
            double y2 = y1 + 2.5 * Math.Sin(dirBallToGoal);
            //side2
            double x3, y3, x4, y4;
            x3 = ballpos.Value.X + 0.4 * Math.Cos(dirBallToGoal - (Math.PI / 2));
            y3 = ballpos.Value.Y + 0.4 * Math.Sin(dirBallToGoal - (Math.PI / 2));
            x4 = x3 + 2.5 * Math.Cos(dirBallToGoal);
            y4 = y3 + 2.5 * Math.Sin(dirBallToGoal);
            int opp;
            for (opp = 1; opp <= 11; opp++)
            {
                PlayerSeen oppPlayer = opponents[opp];
                //side1
                if (worldModel.object_insquare(oppPlayer.pos, new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0)))
                {
                    isPathSafe = false;
                }

            }
            double dirLocalToball = Utility.getAngle2(localizer.Position, ballpos.Value);
            double sLocalTargetX = ballpos.Value.X + 2 * Math.Cos(dirLocalToball), sLocalTargetY = ballpos.Value.Y + 2 * Math.Sin(dirLocalToball);
            // Both distances are measured to (15, 0). Outside the X < −10 case, a target farther
            // from that point than the ball fails.
            double disttoGoalfromLocal = Utility.getEuclideanDistance(new Vector3(15, 0, 0), new Vector3(sLocalTargetX, sLocalTargetY, 0));
            double disttoGoalfromball = Utility.getEuclideanDistance(new Vector3(15, 0, 0), ballpos.Value);
            // For a ball below X = −10, only the backward-in-X test and the comparison of |Y| with
            // fieldYmax decide. The distance and fieldXmax tests apply only in the other case.
            if (ballpos.Value.X < -10)
            {
                if (sLocalTargetX < ballpos.Value.X || Math.Abs(sLocalTargetY) < WorldModel.fieldYmax)
                {
                    isTargetSafe = false;
                }
            }
            else if (disttoGoalfromLocal > disttoGoalfromball || Math.Abs(sLocalTargetY) > WorldModel.fieldYmax || Math.Abs(sLocalTargetX) > WorldModel.fieldXmax)
            {
                isTargetSafe = false;
            }
            return (isPathSafe && isTargetSafe) ? true : false;
        }

        /// <summary>
        /// Walks with the ball through a cascade of tests on a point 2 m ahead of the player toward
        /// the ball. The fallbacks are goal-aligned walking, a turn toward the opponent goal, then
        /// ApproachBall. The first test realigns, passing true in the fourth argument, whenever the
        /// ball is outside the isAlignedwithBall corridor.
        /// </summary>
        public void DribbleTowardsGoal_Old()
        {
            ActionArgs args;
            double distToBall = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);
            opponentID = worldModel.GetOpponentClosesttoBall(ballpos.Value, out ClosestopponentPosToBall, out opponentBD);
            double dirMyToBall = Utility.getAngle2(localizer.Position, ballpos.Value);
            // The 2 m point's gain in X over the player, and its |Y| against fieldYmax, drive the
            // three push tests below.
            double sLocalTargetX = localizer.Position.X + 2 * Math.Cos(dirMyToBall), sLocalTargetY = localizer.Position.Y + 2 * Math.Sin(dirMyToBall);
            double disttoGoalfromMe = Utility.getEuclideanDistance(localizer.Position, WorldModel.opponentGoal);
            double disttoGoalfromLocal = Utility.getEuclideanDistance(new Vector3(sLocalTargetX, sLocalTargetY, 0), WorldModel.opponentGoal);

            PlayerAction kickAction = PlayerAction.Idle;
            if (ballPolar != null)
                kickAction = worldModel.executableKick();

            if (!isAlignedwithBall())
            {
                ExecuteAction(PlayerAction.WalkTo, ballpos, null, true, "8", "0.45", "8", "true", "false", "2");
            }
            else if (Math.Abs(sLocalTargetY) < WorldModel.fieldYmax && sLocalTargetX - localizer.Position.X > 1
                && ballpos.Value.X < WorldModel.fieldXmin / 5)
            {
                // Push in the ball-X band below fieldXmin / 5: the 2 m point must stay within
                // fieldYmax and gain more than 1 m in X.
                args = new WalkToActionArgs("8", "0.45", "8", "true", "false", "2");
                ExecuteAction(ballpos.Value, null, false, ref args);
            }
            else if (Math.Abs(sLocalTargetY) < WorldModel.fieldYmax && sLocalTargetX - localizer.Position.X > 0
                && opponentBD < 2 && ballpos.Value.X < (WorldModel.fieldXmax / 1.5))
            {
                // Push with an opponent near: any gain in X, nearest opponent under 2 m from the
                // ball (opponentBD filled above), and the ball below fieldXmax / 1.5.
                args = new WalkToActionArgs("8", "0.45", "8", "true", "false", "2");
                ExecuteAction(ballpos.Value, null, false, ref args);
            }
            else if (Math.Abs(sLocalTargetY) < WorldModel.fieldYmax && (disttoGoalfromMe - disttoGoalfromLocal) > -0.5
                && ballpos.Value.X > WorldModel.fieldXmax / 1.5 && ballpos.Value.X < WorldModel.OppDX)
            {
                // Push between fieldXmax / 1.5 and OppDX: the 2 m point may be up to 0.5 m farther
                // from the opponent goal than the player is.
                args = new WalkToActionArgs("8", "0.45", "8", "true", "false", "2");
                ExecuteAction(ballpos.Value, null, false, ref args);
            }
            else if (worldModel.isGoalAlignedinFront(0.12, base.Body.HJ1.Angle.Degrees))
            {
                args = new WalkToActionArgs("8", "0.45", "8", "true", "false", "2");
                ExecuteAction(ballpos.Value, null, false, ref args);
            }
            else if (distToBall < 0.8 && worldModel.inCircle(ballpos.Value, localizer.Position, localizer.Orientation2))
            {
                args = new TurnTowardsBallActionArgs(WorldModel.opponentGoal.X, WorldModel.opponentGoal.Y, 0);
                ExecuteAction(ballpos.Value, null, false, ref args);
            }
            else
                ApproachBall();
        }

        /// <summary>
        /// Gets into kicking position. Within 0.6 m with the goal aligned, it kicks if the ball is
        /// in the isAlignedwithBall corridor and otherwise steps onto the ball. Farther out, or
        /// when not aligned, it walks to a staging point 0.6 m from the ball on the line from (15,
        /// 0) through it, detouring when the ball is in the way.
        /// </summary>
        public void PrepareForKick()
        {
            double distToBall = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);
            double theta = Utility.getAngle2(localizer.Position, ballpos.Value);

            double px = localizer.Position.X + 2 * Math.Cos(theta);
            double py = localizer.Position.Y + 2 * Math.Sin(theta);

            if (distToBall < 0.6 && worldModel.isGoalAlignedinFront(0.12, base.Body.HJ1.Angle.Degrees))
            {
                if (isAlignedwithBall())
                    KickCode();
                else
                    ExecuteAction(PlayerAction.IK, ballpos, null, false, ballpos.Value.X.ToString(), ballpos.Value.Y.ToString(), "9", "false", "true");
            }
            else
            {
                double turnBallDistance = 0.6;
                // Taking getAngle2(a, b) as the heading from a to b, as elsewhere in this class,
                // the staging point is on the far side of the ball from (15, 0). For example, ball
                // (10, 0) gives (9.4, 0).
                double angleFromGoalToballLine = Utility.getAngle2(new Vector3(15, 0, 0), ballpos.Value);
                double nextPointX = ballpos.Value.X + (turnBallDistance * Math.Cos(angleFromGoalToballLine));
                double nextPointY = ballpos.Value.Y + (turnBallDistance * Math.Sin(angleFromGoalToballLine));

                double distFromNextpointToballLine = Utility.getEuclideanDistance(new Vector3(nextPointX, nextPointY, 0), ballpos.Value);

                Vector3 playStrat = new Vector3(nextPointX, nextPointY, 0);

                // The staging point is shown through ExtraDot when robovizON is set.
                if (robovizON)
                {
                    ExtraDot.Position = playStrat;
                    ExtraDot.IsVisible = true;
                }
                double AngleToPointBalance = Utility.getAngle2(localizer.Position, playStrat), distToPointBalance;
                distToPointBalance = Utility.getEuclideanDistance(localizer.Position, playStrat);
                double PnextXonBall_1 = localizer.Position.X + 0.18 * Math.Cos(AngleToPointBalance + (Math.PI / 2));

                double PnextYonBall_1 = localizer.Position.Y + 0.18 * Math.Sin(AngleToPointBalance + (Math.PI / 2));
                double PnextXonBall_2 = PnextXonBall_1 + distToPointBalance * Math.Cos(AngleToPointBalance);
                double PnextYonBall_2 = PnextYonBall_1 + distToPointBalance * Math.Sin(AngleToPointBalance);

                double PnextXonBall_3 = localizer.Position.X + 0.18 * Math.Cos(AngleToPointBalance - (Math.PI / 2));
                double PnextYonBall_3 = localizer.Position.Y + 0.18 * Math.Sin(AngleToPointBalance - (Math.PI / 2));
                double PnextXonBall_4 = PnextXonBall_3 + distToPointBalance * Math.Cos(AngleToPointBalance);
                double PnextYonBall_4 = PnextYonBall_3 + distToPointBalance * Math.Sin(AngleToPointBalance);

                // Same detour rule as in DribbleTowardsGoal. The corridor is 0.36 m wide from the
                // player to playStrat; a ball inside it and under 1 m away sends the player to the
                // ±60° point at half distance, picked by the player's Y against the ball's.
                if (worldModel.object_insquare(ballpos.Value, new Vector3(PnextXonBall_1, PnextYonBall_1, 0), new Vector3(PnextXonBall_2, PnextYonBall_2, 0), new Vector3(PnextXonBall_4, PnextYonBall_4, 0), new Vector3(PnextXonBall_3, PnextYonBall_3, 0))
                    && Utility.getEuclideanDistance(localizer.Position, ballpos.Value) < 1)
                {
                    double x5local = localizer.Position.X + (distToPointBalance / 2) * Math.Cos(AngleToPointBalance - (Math.PI / 3));
                    double y5local = localizer.Position.Y + (distToPointBalance / 2) * Math.Sin(AngleToPointBalance - (Math.PI / 3));
                    double x6local = localizer.Position.X + (distToPointBalance / 2) * Math.Cos(AngleToPointBalance + (Math.PI / 3));
                    double y6local = localizer.Position.Y + (distToPointBalance / 2) * Math.Sin(AngleToPointBalance + (Math.PI / 3));
                    Vector3 localTargetlocalization = new Vector3(0, 0, 0);
                    if (ballpos.Value.Y > 0 && localizer.Position.Y < ballpos.Value.Y)
                        localTargetlocalization = new Vector3(x6local, y6local, 0);
                    else if (ballpos.Value.Y >= 0 && localizer.Position.Y >= ballpos.Value.Y)
                        localTargetlocalization = new Vector3(x5local, y5local, 0);
                    else if (ballpos.Value.Y < 0 && localizer.Position.Y < ballpos.Value.Y)
                        localTargetlocalization = new Vector3(x6local, y6local, 0);
                    else if (ballpos.Value.Y <= 0 && localizer.Position.Y >= ballpos.Value.Y)
                        localTargetlocalization = new Vector3(x5local, y5local, 0);
                    ExecuteAction(PlayerAction.IK, ballpos, null, false, localTargetlocalization.X.ToString(), localTargetlocalization.Y.ToString(), "9", "false");
                }
                else
                    ExecuteAction(PlayerAction.IK, ballpos, null, false, playStrat.X.ToString(), playStrat.Y.ToString(), "9", "false");
            }
        }

        /// <summary>
        /// WalkTo the ball, passing true in the fourth argument when the ball is outside the
        /// isAlignedwithBall corridor.
        /// </summary>
        public void ApproachBallForKick()
        {
            double distToBall = Utility.getEuclideanDistance(ballpos.Value, localizer.Position);
            if (!isAlignedwithBall())
            {
                ExecuteAction(PlayerAction.WalkTo, ballpos, null, true, "8", "0.45", "8", "true", "false", "2");
            }
            else
                ExecuteAction(PlayerAction.WalkTo, ballpos, null, false, "8", "0.45", "8", "true", "false", "2");
        }

        public void ApproachBall()
        {
            double distToBall = Utility.getEuclideanDistance(ballpos.Value, localizer.Position);
            // Under 25 m with walkgain below 5, the IK walk straight at the ball is used and the
            // method returns. The WalkTo branches below therefore run only when the ball is at
            // least 25 m away or walkgain has reached 5.
            if (distToBall < 25 && locomotor.walkgain < 5)
            {
                ExecuteAction(PlayerAction.IK, ballpos, null, false, ballpos.Value.X.ToString(), ballpos.Value.Y.ToString(), "8", "false");
                return;
            }
            else if (!isAlignedwithBall())
            {
                ExecuteAction(PlayerAction.WalkTo, ballpos, null, true, "8", "0.45", "8", "true", "false", "2");
            }
            else
            {
                ExecuteAction(PlayerAction.WalkTo, ballpos, null, false, "8", "0.45", "8", "true", "false", "2");
            }
        }

        /// <summary>
        /// Walks to a point while stepping around teammates. It scans for a teammate obstacle under
        /// role-dependent rules and sidesteps if one is found; otherwise it swerves around the ball
        /// when close and already past it, or walks with IK using flags chosen by the remaining
        /// distance.
        /// </summary>
        public void ApproachPoint(Vector3 point)
        {
            // ballPolar is a shared field. Clearing it here affects every later reader in this
            // cycle, including the isAlignedwithBall call in FaceBall.
            this.ballPolar = null;
            int walkSolution = bestWalk(point);

            // A backward choice (2) from bestWalk becomes forward (1) when IsinWayToBackwalk
            // reports true.
            if (walkSolution == 2 && worldModel.IsinWayToBackwalk())
                walkSolution = 1;

            double disttoTarget = Utility.getEuclideanDistance(localizer.Position, point);

            // Set false when the player's own Role is the one served by the role object, true for
            // every other role.
            if (Role == PlayerRole.Attacker)
                avoidCollision = false;
            else
                avoidCollision = true;

            double AngleToBallShort = Utility.getAngle2(localizer.Position, point),
            curOrientation = localizer.Orientation2;
            double diffAngle = AngleToBallShort - curOrientation;
            if (diffAngle < -Math.PI)
                diffAngle = 2 * Math.PI + diffAngle;

            double theta = Utility.getAngle2(localizer.Position, point);
            double temp = Utility.getEuclideanDistance(localizer.Position, point);

            double px0 = localizer.Position.X + 0.4 * Math.Cos(theta + (Math.PI / 2));
            double py0 = localizer.Position.Y + 0.4 * Math.Sin(theta + (Math.PI / 2));

            double px4 = localizer.Position.X + 0.4 * Math.Cos(theta - (Math.PI / 2));
            double py4 = localizer.Position.Y + 0.4 * Math.Sin(theta - (Math.PI / 2));

            obstaclePresent = false;
            int obstacleNo = -1;
            bool isOverlap = false;

            double AvoidObsRange;
            // Obstacle radius: 1 m when the player is below X = −10, 0.8 m elsewhere. Only
            // teammates inside it are considered.
            if (localizer.Position.X < -10)
                AvoidObsRange = 1;
            else
                AvoidObsRange = 0.8;
            for (int j = 1; j <= WorldModel.noofPlayers; j++)
            {
                if (j != playerNo)
                {
                    PlayerSeen teammate = teammates[j];
                    if (Utility.getEuclideanDistance(localizer.Position, teammate.pos) < AvoidObsRange)
                    {
                        // For the role served by the role object and for Goalie, a teammate counts
                        // only when its state is 1 and it is under 0.3 m away. The first such
                        // teammate ends the scan.
                        if (Role == PlayerRole.Attacker || Role == PlayerRole.Goalie)
                        {
                            if (teammates[j].state == 1 && Utility.getEuclideanDistance(localizer.Position, teammate.pos) < 0.3)
                            {
                                obstaclePresent = true;
                                obstacleNo = j;
                                break;
                            }
                        }
                        else
                        {
                            // For other roles, a teammate elected to the role-object's role or to
                            // Goalie is an obstacle and ends the scan at once. A teammate with
                            // state 1 or a higher playerNo is marked but the scan continues, so a
                            // later match overwrites obstacleNo.
                            if (formation.electedRoles[j] == PlayerRole.Attacker)
                            {
                                obstaclePresent = true;
                                obstacleNo = j;
                                break;
                            }
                            else
                            {
                                if (formation.electedRoles[j] == PlayerRole.Goalie)
                                {
                                    obstaclePresent = true;
                                    obstacleNo = j;
                                    break;
                                }
                                else if (teammates[j].state == 1 || teammates[j].playerNo > playerNo)
                                {
                                    obstaclePresent = true;
                                    obstacleNo = j;
                                }
                            }
                        }
                    }
                }
            }
            {
                double ddt = Utility.getEuclideanDistance(localizer.Position, point);
                // Without an obstacle and away from the ball, the walk goes straight to the point,
                // with flags set by the remaining distance. Under 1 m the first flag is "true";
                // from 1 to 2 m both are "false"; from 2 m the second is "true". For example, a
                // target 1.5 m away sends "9", "false", "false".
                if (obstaclePresent)
                {
                    // The sidestep target lies 1 m from the player at the obstacle's bearing plus
                    // 120°. An obstacle straight along +X gives a point at about (X − 0.5, Y +
                    // 0.87).
                    Vector3 obstacle = teammates[obstacleNo].pos;
                    double theta12 = Utility.getAngle2(localizer.Position, obstacle);
                    double dist = 1;
                    double x0 = localizer.Position.X + dist * Math.Cos(theta12 + (2 * Math.PI / 3));
                    double y0 = localizer.Position.Y + dist * Math.Sin(theta12 + (2 * Math.PI / 3));
                    Vector3 localTarget12 = new Vector3(x0, y0, 0);
                    ExecuteAction(PlayerAction.IK, ballpos, null, false, localTarget12.X.ToString(), localTarget12.Y.ToString(), "6", "false", "false");

                }
                else
                {
                    // Within 1.5 m of the ball and already past it in +X, the player goes to 1.5 m
                    // beyond the ball in X and 2 m sideways from its own Y, on the side where the
                    // target lies. For example, a target Y above the ball's Y gives (ball X + 1.5,
                    // Y + 2).
                    if (Utility.getEuclideanDistance(localizer.Position, ballpos.Value) < 1.5 && localizer.Position.X > ballpos.Value.X)
                    {
                        if (point.Y > ballpos.Value.Y)
                            ExecuteAction(PlayerAction.IK, ballpos, null, false, (ballpos.Value.X + 1.5).ToString(), (localizer.Position.Y + 2).ToString(), "6", "false", "false");
                        else
                            ExecuteAction(PlayerAction.IK, ballpos, null, false, (ballpos.Value.X + 1.5).ToString(), (localizer.Position.Y - 2).ToString(), "6", "false", "false");
                    }
                    else if (disttoTarget < 1)
                        ExecuteAction(PlayerAction.IK, ballpos, null, false, point.X.ToString(), point.Y.ToString(), "9", "true", "false");
                    else if (disttoTarget < 2)
                        ExecuteAction(PlayerAction.IK, ballpos, null, false, point.X.ToString(), point.Y.ToString(), "9", "false", "false");
                    else
                        ExecuteAction(PlayerAction.IK, ballpos, null, false, point.X.ToString(), point.Y.ToString(), "9", "false", "true");
                }
            }
        }

        public void ApproachPoint(Vector3 point, double threshold)
        {
            this.ballPolar = null;
            // True goes in the fourth argument only when no Turn or SmallTurn sub-action is
            // current and isAlignedWithBall rejects the point within threshold. The
            // non-short-circuit & still calls isAlignedWithBall on every call.
            if (currentSubAction != PlayerAction.Turn & currentSubAction != PlayerAction.SmallTurn & !worldModel.isAlignedWithBall(point, null, base.Body.HJ1.Angle.Degrees, threshold))
                ExecuteAction(PlayerAction.WalkTo, point, null, true, "8", "0.45", "8", "true", "false", "2");
            else
                ExecuteAction(PlayerAction.WalkTo, point, null, false, "8", "0.45", "8", "true", "false", "2");
        }
        public void ApproachPoint(Vector3 point, double threshold, double gain)
        {
            this.ballPolar = null;
            // Same decision as the two-argument overload, but with the caller's gain in the gain
            // slot and the next two flags "true". The omni-kick routine above uses it with
            // threshold 0.15.
            if (currentSubAction != PlayerAction.Turn & currentSubAction != PlayerAction.SmallTurn & !worldModel.isAlignedWithBall(point, null, base.Body.HJ1.Angle.Degrees, threshold))
                ExecuteAction(PlayerAction.WalkTo, point, null, true, "8", "0.45", gain.ToString(), "true", "true", "2");
            else
                ExecuteAction(PlayerAction.WalkTo, point, null, false, "8", "0.45", gain.ToString(), "true", "true", "2");
        }

        public void BlockGoalGoalie()
        {
            // The goalie acts only while facing within 0.4 rad (about 23°) of +X, and requests
            // FaceFront otherwise. Every IK target below keeps its current X and changes only Y.
            if (localizer.Orientation2 < 0.4 || localizer.Orientation2 > (2 * Math.PI - 0.4))
            {
                // For a ball wide of the posts (|Y| > 1.2) the goalie holds at Y = ±0.7 once
                // within 0.2 m. Otherwise it steps sideways toward it: from farther out straight
                // to ±0.7, from the centre toward the ball's Y, passing ±0.7 on the way.
                if (ballpos.Value.Y > 1.2)
                {
                    if (Math.Abs(0.7 - localizer.Position.Y) <= 0.2)
                        ExecuteAction(PlayerAction.IK, ballpos, null, false, localizer.Position.X.ToString(), localizer.Position.Y.ToString(), "9", "true");
                    else if (localizer.Position.Y > 0.7)
                        ExecuteAction(PlayerAction.IK, ballpos, null, false, localizer.Position.X.ToString(), (0.7).ToString(), "9", "false");
                    else if (localizer.Position.Y < 0.7)
                        ExecuteAction(PlayerAction.IK, ballpos, null, false, localizer.Position.X.ToString(), ballpos.Value.Y.ToString(), "9", "false");
                }
                else if (ballpos.Value.Y < -1.2)
                {
                    if (Math.Abs(-0.7 - localizer.Position.Y) <= 0.2)
                        ExecuteAction(PlayerAction.IK, ballpos, null, false, localizer.Position.X.ToString(), localizer.Position.Y.ToString(), "9", "true");
                    else if (localizer.Position.Y > -0.7)
                        ExecuteAction(PlayerAction.IK, ballpos, null, false, localizer.Position.X.ToString(), ballpos.Value.Y.ToString(), "9", "false");
                    else if (localizer.Position.Y < -0.7)
                        ExecuteAction(PlayerAction.IK, ballpos, null, false, localizer.Position.X.ToString(), (-0.7).ToString(), "9", "false");
                }
                else if (Math.Abs(ballpos.Value.Y) < 1.2 && ballpos.Value.X < WorldModel.ownDX + 0.5)
                {
                    // For a ball with |Y| under 1.2 and below X = ownDX + 0.5, the goalie follows
                    // the ball's Y and faces the ball once within 0.2 m of it. In all other cases,
                    // including a ball at exactly |Y| = 1.2, it holds when within 0.2 m of Y = 0
                    // and steps to the ball's Y otherwise.
                    if (Math.Abs(ballpos.Value.Y - localizer.Position.Y) <= 0.2)
                        ExecuteBehavior(PlayerBehavior.FaceBall);
                    else if (localizer.Position.Y > ballpos.Value.Y)
                        ExecuteAction(PlayerAction.IK, ballpos, null, false, localizer.Position.X.ToString(), ballpos.Value.Y.ToString(), "9", "false");
                    else if (localizer.Position.Y < ballpos.Value.Y)
                        ExecuteAction(PlayerAction.IK, ballpos, null, false, localizer.Position.X.ToString(), ballpos.Value.Y.ToString(), "9", "false");
                    else
                        ExecuteBehavior(PlayerBehavior.FaceBall);
                }
                else if (Math.Abs(0 - localizer.Position.Y) <= 0.2)
                    ExecuteAction(PlayerAction.IK, ballpos, null, false, localizer.Position.X.ToString(), localizer.Position.Y.ToString(), "9", "true");
                else if (localizer.Position.Y > 0)
                    ExecuteAction(PlayerAction.IK, ballpos, null, false, localizer.Position.X.ToString(), ballpos.Value.Y.ToString(), "9", "false");
                else if (localizer.Position.Y < 0)
                    ExecuteAction(PlayerAction.IK, ballpos, null, false, localizer.Position.X.ToString(), ballpos.Value.Y.ToString(), "9", "false");
                else
                    ExecuteAction(PlayerAction.IK, ballpos, null, false, localizer.Position.X.ToString(), localizer.Position.Y.ToString(), "9", "true");
            }
            else
                ExecuteBehavior(PlayerBehavior.FaceFront);
        }

        public void SideWalkGoalie()
        {
            // The goalie first turns to within 0.3 rad of +X using SmallTurn toward (0, own Y). It
            // then side-steps toward Y = 0: left when Y is negative, right when positive. At
            // exactly Y = 0 no action is issued.
            if (localizer.Orientation2 > 0.3 & localizer.Orientation2 < (2 * Math.PI - 0.3))
                ExecuteAction(PlayerAction.SmallTurn, new Vector3(0, localizer.Position.Y, 0), null, false, "2", "0.44", "true");
            else if (localizer.Position.Y < 0)
                ExecuteAction(PlayerAction.SideWalkLeft, ballpos, null, false, "8", "0.45");
            else if (localizer.Position.Y > 0)
                ExecuteAction(PlayerAction.SideWalkRight, ballpos, null, false, "8", "0.45");
        }

        /// <summary>
        /// Walks to (−8.5, 0) through the single-argument ApproachPoint.
        /// </summary>
        public void GotoD()
        {
            Vector3 target = new Vector3(-8.5, 0, 0);
            ApproachPoint(target);
        }

        /// <summary>
        /// Task Execution of going behind ball. target point other than ball position can provided.
        /// </summary>
        /// <param name="target"></param>
        public void GoBehindBall(Vector3 target)
        {
            // The corners form a rectangle 0.4 m wide and 1.5 m long along the current facing. The
            // second branch below side-steps when the ball lies inside it.
            double px1 = localizer.Position.X + 0.2 * Math.Cos(localizer.Orientation2 + (Math.PI / 2));
            double py1 = localizer.Position.Y + 0.2 * Math.Sin(localizer.Orientation2 + (Math.PI / 2));
            double R1_px = px1 + 1.5 * Math.Cos(localizer.Orientation2);
            double R1_py = py1 + 1.5 * Math.Sin(localizer.Orientation2);

            double px4 = localizer.Position.X + 0.2 * Math.Cos(localizer.Orientation2 - (Math.PI / 2));
            double py4 = localizer.Position.Y + 0.2 * Math.Sin(localizer.Orientation2 - (Math.PI / 2));
            double R2_px = px4 + 1.5 * Math.Cos(localizer.Orientation2);
            double R2_py = py4 + 1.5 * Math.Sin(localizer.Orientation2);
            // When IsinWayToBackwalk or PlayerInWayToBackWalk reports true, the sidestep goes
            // right while the player's Y is below the ball's. The ball-in-front branch next uses
            // the opposite rule: right while the player's Y is above.
            if (worldModel.IsinWayToBackwalk() || worldModel.PlayerInWayToBackWalk())
            {
                // SideWalk
                if (localizer.Position.Y < ballpos.Value.Y)
                    ExecuteAction(PlayerAction.SideWalkRight, new Vector3(localizer.Position.X - 1, localizer.Position.Y, 0), null, false, "8", "0.45");
                else
                    ExecuteAction(PlayerAction.SideWalkLeft, new Vector3(localizer.Position.X + 1, localizer.Position.Y, 0), null, false, "8", "0.45");
            }
            else if (worldModel.object_insquare(ballpos.Value, new Vector3(px1, py1, 0), new Vector3(R1_px, R1_py, 0), new Vector3(R2_px, R2_py, 0), new Vector3(px4, py4, 0)))
            {
                // SideWalk
                if (localizer.Position.Y > ballpos.Value.Y)
                    ExecuteAction(PlayerAction.SideWalkRight, new Vector3(localizer.Position.X - 1, localizer.Position.Y, 0), null, false, "8", "0.45");
                else
                    ExecuteAction(PlayerAction.SideWalkLeft, new Vector3(localizer.Position.X + 1, localizer.Position.Y, 0), null, false, "8", "0.45");
            }
            else
            {
                //First Align to target then walkbackward. Backward Walk Aligned with target line
                if (localizer.Orientation2 < (80 * (Math.PI / 180)) || localizer.Orientation2 > (280 * (Math.PI / 180)))
                {
                    // Facing 15° to 80° sets DynamicLeftTurnBW, 280° to 345° DynamicRightTurnBW,
                    // and within 15° of +X Idle. The sub-action is stored before the BackWalk
                    // request toward (−10, 0).
                    if (localizer.Orientation2 > (15 * (Math.PI / 180)) && localizer.Orientation2 < (80 * (Math.PI / 180)))
                        currentSubAction = PlayerAction.DynamicLeftTurnBW;
                    else if (localizer.Orientation2 < ((360 - 15) * (Math.PI / 180)) && localizer.Orientation2 > (280 * (Math.PI / 180)))
                        currentSubAction = PlayerAction.DynamicRightTurnBW;
                    else
                    {
                        currentSubAction = PlayerAction.Idle;
                    }

                    ExecuteAction(PlayerAction.BackWalk, new Vector3(-10, 0, 0), null, false, "6", "0.44", "false");
                }
                else
                {
                    // Facing more than 80° away from +X, the player walks toward (target.X, own
                    // Y). WalkToFast is chosen from 8 m on, and also whenever currentAction is
                    // already WalkToFast; for example, 5 m away while in WalkToFast stays
                    // WalkToFast.
                    Vector3 targetpoint = new Vector3(target.X, localizer.Position.Y, 0);
                    double distToTargetpoint = Utility.getEuclideanDistance(targetpoint, localizer.Position);
                    if (distToTargetpoint < 8 && currentAction != PlayerAction.WalkToFast)
                    {
                        ballPolar = null;
                        ExecuteAction(PlayerAction.WalkTo, targetpoint, null, false, "8", "0.45", "8", "true", "false", "1");
                    }
                    else
                    {
                        ballPolar = null;
                        ExecuteAction(PlayerAction.WalkToFast, targetpoint, null, false, "8", "0.45", "8", "true", "false", "1");
                    }
                }
            }
        }

        public void GoBehindBall_old(Vector3 target)
        {
            double distx = ballpos.Value.X - target.X;
            // distx is ball.X − target.X, so the later test player X > ball.X − distx is simply
            // player X > target.X. A Y gap over 4 m to the ball requests ApproachBall instead.
            if (Math.Abs(localizer.Position.Y - ballpos.Value.Y) > 4 )
            {
                ExecuteBehavior(PlayerBehavior.ApproachBall);
                return;
            }

            else if (localizer.Position.X > ballpos.Value.X - distx)
            {
                // Past target.X, the player first turns to within 0.55 rad of +X, then side-steps
                // if the back path is blocked, and otherwise walks backwards toward (−10, 0). At
                // or behind target.X it stops.
                if (localizer.Orientation2 > 0.55 & localizer.Orientation2 < (2 * Math.PI - 0.55))
                {
                    ballPolar = null;
                    ExecuteAction(PlayerAction.SmallTurn, new Vector3(localizer.Position.X + 3, localizer.Position.Y, 0), null, false, "2", "0.44", "true");
                }
                else if (worldModel.IsinWayToBackwalk() || worldModel.PlayerInWayToBackWalk())
                {
                    // SideWalk
                    if (localizer.Position.Y < ballpos.Value.Y)
                        ExecuteAction(PlayerAction.SideWalkRight, new Vector3(localizer.Position.X - 1, localizer.Position.Y, 0), null, false, "8", "0.45");
                    else
                        ExecuteAction(PlayerAction.SideWalkLeft, new Vector3(localizer.Position.X + 1, localizer.Position.Y, 0), null, false, "8", "0.45");
                }

                else
                {
                    ExecuteAction(PlayerAction.BackWalk, new Vector3(-10, 0, 0), null, false, "6", "0.44", "false");
                }
            }
            else
            {
                ExecuteAction(PlayerAction.Stop, null, null, false);
            }
        }

        public void FaceBall()
        {
            // Outside the corridor, an IK step toward a point 0.5 m toward the ball turns the
            // player. Inside it, IK to its own position with "6" and the first flag true holds it
            // in place.
            if (!isAlignedwithBall())
            {
                double theta = Utility.getAngle2(localizer.Position, ballpos.Value);
                double px = localizer.Position.X + 0.5 * Math.Cos(theta);
                double py = localizer.Position.Y + 0.5 * Math.Sin(theta);
                ExecuteAction(PlayerAction.IK, ballpos, null, false, px.ToString(), py.ToString(), "9", "false", "true");

            }
            else
                ExecuteAction(PlayerAction.IK, ballpos, null, false, localizer.Position.X.ToString(), localizer.Position.Y.ToString(), "6", "true", "false");
        }

        public void FaceFront()
        {
            // SmallTurn toward a point 3 m ahead in +X while facing more than 0.4 rad off +X;
            // otherwise the locomotor's IK walk is initialised with 4.
            if (localizer.Orientation2 > 0.4 & localizer.Orientation2 < (2 * Math.PI - 0.4))
                ExecuteAction(PlayerAction.SmallTurn, new Vector3(localizer.Position.X + 3, localizer.Position.Y, 0), null, false, "2", "0.44", "false");
            else
                locomotor.initIKWalk(4);
        }

        public void BlockPath(Vector3 target)
        {
            double targetx, targety;
            // Takes the direction whose 5 m ray from the player crosses the segment from the ball
            // to target nearest, and the crossing point itself. Case 0 means no ray crosses, and
            // the point is then (0, 0).
            int walkToTarget = bestwalktoBlockPath(localizer.Position, ballpos.Value, localizer.Orientation2, out targetx, out targety, target.X, target.Y);
            Vector3 curTargetPoint = new Vector3(targetx, targety, 0);
            double distToCurTragetPoint = Utility.getEuclideanDistance(localizer.Position, curTargetPoint);
            double distToBall = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);
            // A ball behind the player in X but above X = −9 sends it behind the ball with target
            // (0, 0, 0). GoBehindBall's forward walk then heads for X = 0.
            if (ballpos.Value.X < localizer.Position.X && ballpos.Value.X > -9)
            {
                BehindBallBehaviorArgs args = new BehindBallBehaviorArgs(new Vector3(0,0,0));
                ExecuteBehavior(args);
            }
            else if (Utility.getEuclideanDistance(localizer.Position, new Vector3(targetx, targety, 0)) < 0.5)
            {
                // Within 0.5 m of the crossing point, the player faces the ball when it is under 5
                // m away and faces +X otherwise. With case 0 the point is (0, 0), so this test
                // then concerns the origin.
                if (distToBall < 5)
                    FaceBall();
                else
                    FaceFront();
            }
            else if (walkToTarget == 0)
                ApproachBall();
            else if (walkToTarget == 1)
            {
                // Case 1 (ray ahead): farther than 2 m from the crossing, walk to a point 2 m
                // straight ahead with ballPolar cleared; closer, walk at the ball.
                if (distToCurTragetPoint > 2)
                {
                    double newx = localizer.Position.X + 2 * Math.Cos(localizer.Orientation2),
                        newy = localizer.Position.Y + 2 * Math.Sin(localizer.Orientation2);
                    ballPolar = null;
                    ExecuteAction(PlayerAction.WalkTo, new Vector3(newx, newy, 0), null, false, "8", "0.45", "8", "true", "false", "1");
                }
                else
                    ExecuteAction(PlayerAction.WalkTo, ballpos, null, false, "8", "0.45", "8", "true", "false", "2");
            }
            else if (walkToTarget == 2)
            {
                // Cases 2 and 4 (left and right rays) walk to the crossing while farther than 2 m,
                // then side-step left or right. Case 3 (ray behind) walks backwards toward (−10,
                // 0).
                if (distToCurTragetPoint > 2)
                {
                    ballPolar = null;
                    ExecuteAction(PlayerAction.WalkTo, new Vector3(targetx, targety, 0), null, false, "8", "0.45", "8", "true", "false", "1");
                }
                else
                    ExecuteAction(PlayerAction.SideWalkLeft, ballpos, null, false, "8", "0.45");
            }
            else if (walkToTarget == 3)
                ExecuteAction(PlayerAction.BackWalk, new Vector3(-10, 0, 0), null, false, "8", "0.32", "false");
            else if (walkToTarget == 4)
            {
                if (distToCurTragetPoint > 2)
                {
                    ballPolar = null;
                    ExecuteAction(PlayerAction.WalkTo, new Vector3(targetx, targety, 0), null, false, "8", "0.45", "8", "true", "false", "1");
                }
                else
                    ExecuteAction(PlayerAction.SideWalkRight, ballpos, null, false, "8", "0.45");
            }

            else
                ExecuteAction(PlayerAction.WalkTo, ballpos, null, false, "8", "0.45", "8", "true", "false", "2");
        }

        public void TakeHomePosition(Vector3 homePos)
        {
            // A home position behind the player in X is reached walking backwards, after first
            // turning to within 0.55 rad of +X. Otherwise the player faces the ball within 0.2 m
            // of home and uses ApproachPoint farther out.
            if (homePos.X < localizer.Position.X)
            {
                if (localizer.Orientation2 < 0.55 || localizer.Orientation2 > (2 * Math.PI - 0.55))
                {
                    ExecuteAction(PlayerAction.BackWalk, new Vector3(-10, 0, 0), null, false, "8", "0.32", "false");
                }
                else
                {
                    ballPolar = null;
                    ExecuteAction(PlayerAction.SmallTurn, new Vector3(localizer.Position.X + 3, localizer.Position.Y, 0), null, false, "2", "0.44", "true");
                }
            }
            else if (Utility.getEuclideanDistance(localizer.Position, homePos) < 0.2)
                FaceBall();
            else
                ApproachPoint(homePos);
        }

        public void AvoidOwnGoal()
        {
            Vector3 nullPost;
            // A facing strictly between 0 and π radians (heading toward +Y) turns toward (−10.5,
            // −7). Any other facing, including exactly 0, turns toward (−10.5, 7).
            if (localizer.Orientation2 > 0 && localizer.Orientation2 < (180 * (Math.PI / 180)))
                nullPost = new Vector3(-10.5, -7, 0);
            else
                nullPost = new Vector3(-10.5, 7, 0);
            ExecuteAction(PlayerAction.TurnTowardsBall, ballpos, null, false, nullPost.X.ToString(), nullPost.Y.ToString());
        }

        public void TowardsTargetAvoidObstacle(Vector3 target, Vector3 obstacle)
        {
            // Movement code mapping: 1 walks backwards, 2 side-steps left, 3 side-steps right. Any
            // other value walks 2 m straight ahead along the facing, with ballPolar cleared for
            // that walk.
            int walkToTarget = worldModel.BestWalktoP1AwayFromP2(target, obstacle);
            if (walkToTarget == 1)
                ExecuteAction(PlayerAction.BackWalk, new Vector3(-10, 0, 0), null, false, "8", "0.32", "false");

            else if (walkToTarget == 2)
                ExecuteAction(PlayerAction.SideWalkLeft, ballpos, null, false, "8", "0.45");
            else if (walkToTarget == 3)
                ExecuteAction(PlayerAction.SideWalkRight, ballpos, null, false, "8", "0.45");
            else
            {
                double newx = localizer.Position.X + 2 * Math.Cos(localizer.Orientation2),
                    newy = localizer.Position.Y + 2 * Math.Sin(localizer.Orientation2);
                ballPolar = null;
                ExecuteAction(PlayerAction.WalkTo, new Vector3(newx, newy, 0), null, false, "8", "0.45", "8", "true", "false", "1");

            }
        }

        public void ClearAttackersPath2()
        {
            // The segment runs from the ball to the teammate at the index formation keeps as main.
            // The first 5 m ray (behind, left, right) that does not cross it picks the movement;
            // WalkTo at the ball when all three cross.
            PlayerAction walkToTarget = bestwalktoClearAttackerPath(localizer.Position, localizer.Orientation2, ballpos.Value, teammates[formation.mainAttacker].pos);
            if (walkToTarget == PlayerAction.BackWalk)
                ExecuteAction(PlayerAction.BackWalk, new Vector3(-10, 0, 0), null, false, "8", "0.32", "false");
            else if (walkToTarget == PlayerAction.SideWalkLeft)
                ExecuteAction(PlayerAction.SideWalkLeft, ballpos, null, false, "8", "0.45");
            else if (walkToTarget == PlayerAction.SideWalkRight)
                ExecuteAction(PlayerAction.SideWalkRight, ballpos, null, false, "8", "0.45");
            else
                ExecuteAction(PlayerAction.WalkTo, ballpos, null, false, "8", "0.45", "8", "true", "false", "2");
        }

        public void ClearAttackersPath()
        {
            // Same movement mapping as TowardsTargetAvoidObstacle, using the code from
            // BestWalkToAvoidAttPath for that teammate's position and the ball.
            int walkToTarget = worldModel.BestWalkToAvoidAttPath(teammates[formation.mainAttacker].pos, ballpos.Value);
            if (walkToTarget == 1)
                ExecuteAction(PlayerAction.BackWalk, new Vector3(-10, 0, 0), null, false, "8", "0.32", "false");
            else if (walkToTarget == 2)
                ExecuteAction(PlayerAction.SideWalkLeft, ballpos, null, false, "8", "0.45");
            else if (walkToTarget == 3)
                ExecuteAction(PlayerAction.SideWalkRight, ballpos, null, false, "8", "0.45");
            else
            {
                double newx = localizer.Position.X + 2 * Math.Cos(localizer.Orientation2),
                    newy = localizer.Position.Y + 2 * Math.Sin(localizer.Orientation2);
                ballPolar = null;
                ExecuteAction(PlayerAction.WalkTo, new Vector3(newx, newy, 0), null, false, "8", "0.45", "8", "true", "false", "1");
            }
        }

        public int bestwalktoBlockPath(Vector3 me, Vector3 ball, double my_orientation, out double targetx, out double targety,
            double goalx, double goaly)
        {
            // Returns 1 to 4 for the ray ahead, left (+90°), behind (+180°) or right (−90°), with
            // the crossing in targetx and targety. It returns 0 with (0, 0) when no candidate
            // remains.
            int selectedCase = 0;
            targetx = 0;
            targety = 0;
            double px1 = me.X + 5 * Math.Cos(my_orientation),
                py1 = me.Y + 5 * Math.Sin(my_orientation);
            double px2 = me.X + 5 * Math.Cos(my_orientation + (Math.PI / 2)),
                py2 = me.Y + 5 * Math.Sin(my_orientation + (Math.PI / 2));
            double px3 = me.X + 5 * Math.Cos(my_orientation + (Math.PI)),
                py3 = me.Y + 5 * Math.Sin(my_orientation + (Math.PI));
            double px4 = me.X + 5 * Math.Cos(my_orientation - (Math.PI / 2)),
                py4 = me.Y + 5 * Math.Sin(my_orientation - (Math.PI / 2));
            double Ix1, Iy1, Ix2, Iy2, Ix3, Iy3, Ix4, Iy4;
            // The ray is me + t·(pk − me) and the segment is ball + s·(goal − ball). E is the
            // cross product of the two directions; t = D/E and s = D'/E, and a crossing needs both
            // in [0, 1]. For example, me (0, 0) facing 0, ball (3, −2), goal (3, 2): D = 12, E =
            // 20, t = 0.6, D' = 10, s = 0.5, crossing (3, 0).
            double D = (me.Y - ball.Y) * (goalx - ball.X) - (me.X - ball.X) * (goaly - ball.Y);
            double E = (px1 - me.X) * (goaly - ball.Y) - (py1 - me.Y) * (goalx - ball.X);
            double t = 0;
            double s = 0;
            if (E != 0)
            {
                t = D / E;
                D = (me.Y - ball.Y) * (px1 - me.X) - (me.X - ball.X) * (py1 - me.Y);
                s = D / E;
            }
            else
            {
                Ix1 = -100;
                Iy1 = -100;
            }
            // A ray whose t or s falls outside [0, 1] is given the sentinel (−100, −100). The same
            // four-step pattern repeats below for the left, back and right rays.
            if (t < 0 || t > 1 || s < 0 || s > 1)
            {
                Ix1 = -100;
                Iy1 = -100;
            }
            else
            {
                Ix1 = me.X + t * (px1 - me.X);
                Iy1 = me.Y + t * (py1 - me.Y);
            }
            D = (me.Y - ball.Y) * (goalx - ball.X) - (me.X - ball.X) * (goaly - ball.Y);
            E = (px2 - me.X) * (goaly - ball.Y) - (py2 - me.Y) * (goalx - ball.X);
            if (E != 0)
            {
                t = D / E;
                D = (me.Y - ball.Y) * (px2 - me.X) - (me.X - ball.X) * (py2 - me.Y);
                s = D / E;
            }
            else
            {
                Ix2 = -100;
                Iy2 = -100;
            }
            if (t < 0 || t > 1 || s < 0 || s > 1)
            {
                Ix2 = -100;
                Iy2 = -100;
            }
            else
            {
                Ix2 = me.X + t * (px2 - me.X);
                Iy2 = me.Y + t * (py2 - me.Y);
            }
            D = (me.Y - ball.Y) * (goalx - ball.X) - (me.X - ball.X) * (goaly - ball.Y);
            E = (px3 - me.X) * (goaly - ball.Y) - (py3 - me.Y) * (goalx - ball.X);
            if (E != 0)
            {
                t = D / E;
                D = (me.Y - ball.Y) * (px3 - me.X) - (me.X - ball.X) * (py3 - me.Y);
                s = D / E;
            }
            else
            {
                Ix3 = -100;
                Iy3 = -100;
            }
            if (t < 0 || t > 1 || s < 0 || s > 1)
            {
                Ix3 = -100;
                Iy3 = -100;
            }
            else
            {
                Ix3 = me.X + t * (px3 - me.X);
                Iy3 = me.Y + t * (py3 - me.Y);
            }
            D = (me.Y - ball.Y) * (goalx - ball.X) - (me.X - ball.X) * (goaly - ball.Y);
            E = (px4 - me.X) * (goaly - ball.Y) - (py4 - me.Y) * (goalx - ball.X);
            if (E != 0)
            {
                t = D / E;
                D = (me.Y - ball.Y) * (px4 - me.X) - (me.X - ball.X) * (py4 - me.Y);
                s = D / E;
            }
            else
            {
                Ix4 = -100;
                Iy4 = -100;
            }
            if (t < 0 || t > 1 || s < 0 || s > 1)
            {
                Ix4 = -100;
                Iy4 = -100;
            }
            else
            {
                Ix4 = me.X + t * (px4 - me.X);
                Iy4 = me.Y + t * (py4 - me.Y);
            }

            double v, vx1 = 0, vx2 = 0, vx3 = 0, vx4 = 0;
            // A candidate with Y = −100 is skipped. vx is the player-to-crossing distance and
            // stays 0 for a skipped ray, so 0 means "no candidate" in the choice below; a crossing
            // exactly at the player also gives 0.
            if (Ix1 != 100 && Iy1 != -100)
            {
                v = Math.Pow(Ix1 - me.X, 2) + Math.Pow(Iy1 - me.Y, 2);
                vx1 = Math.Sqrt(v);
                v = Math.Pow(Ix1 - ball.X, 2) + Math.Pow(Iy1 - ball.Y, 2);
            }
            if (Ix2 != 100 && Iy2 != -100)
            {
                v = Math.Pow(Ix2 - me.X, 2) + Math.Pow(Iy2 - me.Y, 2);
                vx2 = Math.Sqrt(v);
                v = Math.Pow(Ix2 - ball.X, 2) + Math.Pow(Iy2 - ball.Y, 2);
            }
            if (Ix3 != 100 && Iy3 != -100)
            {
                v = Math.Pow(Ix3 - me.X, 2) + Math.Pow(Iy3 - me.Y, 2);
                vx3 = Math.Sqrt(v);
                v = Math.Pow(Ix3 - ball.X, 2) + Math.Pow(Iy3 - ball.Y, 2);
            }
            if (Ix4 != 100 && Iy4 != -100)
            {
                v = Math.Pow(Ix4 - me.X, 2) + Math.Pow(Iy4 - me.Y, 2);
                vx4 = Math.Sqrt(v);
                v = Math.Pow(Ix4 - ball.X, 2) + Math.Pow(Iy4 - ball.Y, 2);
            }
            // Pair tests run in the order (1,2), (1,3), (1,4), (2,3), (2,4), (3,4). The first pair
            // with both candidates present decides by the shorter distance, ties going to the
            // second ray of the pair, and a third present candidate is not compared. Single
            // candidates follow; in the example above only ray 1 crosses, giving case 1 at (3, 0).
            if (vx1 != 0 && vx2 != 0)
            {
                if (vx1 < vx2)
                {
                    selectedCase = 1;
                    targetx = Ix1;
                    targety = Iy1;
                }
                else
                {
                    selectedCase = 2;
                    targetx = Ix2;
                    targety = Iy2;
                }
            }
            else if (vx1 != 0 && vx3 != 0)
            {
                if (vx1 < vx3)
                {
                    selectedCase = 1;
                    targetx = Ix1;
                    targety = Iy1;
                }
                else
                {
                    selectedCase = 3;
                    targetx = Ix3;
                    targety = Iy3;
                }
            }
            else if (vx1 != 0 && vx4 != 0)
            {
                if (vx1 < vx4)
                {
                    selectedCase = 1;
                    targetx = Ix1;
                    targety = Iy1;
                }
                else
                {
                    selectedCase = 4;
                    targetx = Ix4;
                    targety = Iy4;
                }
            }
            else if (vx2 != 0 && vx3 != 0)
            {
                if (vx2 < vx3)
                {
                    selectedCase = 2;
                    targetx = Ix2;
                    targety = Iy2;
                }
                else
                {
                    selectedCase = 3;
                    targetx = Ix3;
                    targety = Iy3;
                }
            }
            else if (vx2 != 0 && vx4 != 0)
            {
                if (vx2 < vx4)
                {
                    selectedCase = 2;
                    targetx = Ix2;
                    targety = Iy2;
                }
                else
                {
                    selectedCase = 4;
                    targetx = Ix4;
                    targety = Iy4;
                }
            }
            else if (vx3 != 0 && vx4 != 0)
            {
                if (vx3 < vx4)
                {
                    selectedCase = 3;
                    targetx = Ix3;
                    targety = Iy3;
                }
                else
                {
                    selectedCase = 4;
                    targetx = Ix4;
                    targety = Iy4;
                }
            }
            else if (vx1 != 0)
            {
                selectedCase = 1;
                targetx = Ix1;
                targety = Iy1;
            }
            else if (vx2 != 0)
            {
                selectedCase = 2;
                targetx = Ix2;
                targety = Iy2;
            }
            else if (vx3 != 0)
            {
                selectedCase = 3;
                targetx = Ix3;
                targety = Iy3;
            }
            else if (vx4 != 0)
            {
                selectedCase = 4;
                targetx = Ix4;
                targety = Iy4;
            }
            return selectedCase;
        }
        /// <summary>
        /// Tests 5 m rays behind, left and right of the player, in that order, against the segment
        /// from ball to the given teammate position, using the same t and s test as
        /// bestwalktoBlockPath. It returns BackWalk, SideWalkLeft or SideWalkRight for the first
        /// ray that does not cross, and WalkTo when all three cross.
        /// </summary>
        public PlayerAction bestwalktoClearAttackerPath(Vector3 me, double my_orientation, Vector3 ball, Vector3 attacker)
        {
            double px2 = me.X + 5 * Math.Cos(my_orientation + (Math.PI / 2)),
                py2 = me.Y + 5 * Math.Sin(my_orientation + (Math.PI / 2));
            double px3 = me.X + 5 * Math.Cos(my_orientation + (Math.PI)),
                py3 = me.Y + 5 * Math.Sin(my_orientation + (Math.PI));
            double px4 = me.X + 5 * Math.Cos(my_orientation - (Math.PI / 2)),
                py4 = me.Y + 5 * Math.Sin(my_orientation - (Math.PI / 2));
            double D = (me.Y - ball.Y) * (attacker.X - ball.X) - (me.X - ball.X) * (attacker.Y - ball.Y);
            double E = (px3 - me.X) * (attacker.Y - ball.Y) - (py3 - me.Y) * (attacker.X - ball.X);
            double t = 0;
            double s = 0;
            if (E != 0)
            {
                t = D / E;
                D = (me.Y - ball.Y) * (px3 - me.X) - (me.X - ball.X) * (py3 - me.Y);
                s = D / E;
            }
            // t or s outside [0, 1] means this ray misses the segment, so that direction is
            // returned at once and later rays are not tested.
            if (t < 0 || t > 1 || s < 0 || s > 1)
            {
                return PlayerAction.BackWalk;
            }
            D = (me.Y - ball.Y) * (attacker.X - ball.X) - (me.X - ball.X) * (attacker.Y - ball.Y);
            E = (px2 - me.X) * (attacker.Y - ball.Y) - (py2 - me.Y) * (attacker.X - ball.X);
            if (E != 0)
            {
                t = D / E;
                D = (me.Y - ball.Y) * (px2 - me.X) - (me.X - ball.X) * (py2 - me.Y);
                s = D / E;
            }
            if (t < 0 || t > 1 || s < 0 || s > 1)
            {
                return PlayerAction.SideWalkLeft;
            }
            D = (me.Y - ball.Y) * (attacker.X - ball.X) - (me.X - ball.X) * (attacker.Y - ball.Y);
            E = (px4 - me.X) * (attacker.Y - ball.Y) - (py4 - me.Y) * (attacker.X - ball.X);
            if (E != 0)
            {
                t = D / E;
                D = (me.Y - ball.Y) * (px4 - me.X) - (me.X - ball.X) * (py4 - me.Y);
                s = D / E;
            }
            if (t < 0 || t > 1 || s < 0 || s > 1)
            {
                return PlayerAction.SideWalkRight;
            }
            return PlayerAction.WalkTo;
        }
        /// <summary>
        /// Same four-ray construction and pair choice as bestwalktoBlockPath, with two differences.
        /// The segment runs from a fixed start point to (goalx, goaly), and each crossing is scored
        /// by its distance to homePos rather than to the player.
        /// </summary>
        public int bestwalktoGotoHomePosition(Vector3 me, Vector3 homePos, double my_orientation, out double targetx, out double targety,
            double goalx, double goaly)
        {
            int selectedCase = 0;
            targetx = 0;
            targety = 0;
            // The segment start is fixed at (−1, 0); this method reads no ball position.
            Vector3 ball = new Vector3(-1, 0, 0);
            double px1 = me.X + 5 * Math.Cos(my_orientation),
                py1 = me.Y + 5 * Math.Sin(my_orientation);
            double px2 = me.X + 5 * Math.Cos(my_orientation + (Math.PI / 2)),
                py2 = me.Y + 5 * Math.Sin(my_orientation + (Math.PI / 2));
            double px3 = me.X + 5 * Math.Cos(my_orientation + (Math.PI)),
                py3 = me.Y + 5 * Math.Sin(my_orientation + (Math.PI));
            double px4 = me.X + 5 * Math.Cos(my_orientation - (Math.PI / 2)),
                py4 = me.Y + 5 * Math.Sin(my_orientation - (Math.PI / 2));

            double Ix1, Iy1, Ix2, Iy2, Ix3, Iy3, Ix4, Iy4;
            double D = (me.Y - ball.Y) * (goalx - ball.X) - (me.X - ball.X) * (goaly - ball.Y);
            double E = (px1 - me.X) * (goaly - ball.Y) - (py1 - me.Y) * (goalx - ball.X);
            double t = 0;
            double s = 0;
            if (E != 0)
            {
                t = D / E;
                D = (me.Y - ball.Y) * (px1 - me.X) - (me.X - ball.X) * (py1 - me.Y);
                s = D / E;
            }
            else
            {
                Ix1 = -100;
                Iy1 = -100;
            }
            if (t < 0 || t > 1 || s < 0 || s > 1)
            {
                Ix1 = -100;
                Iy1 = -100;
            }
            else
            {
                Ix1 = me.X + t * (px1 - me.X);
                Iy1 = me.Y + t * (py1 - me.Y);
            }
            D = (me.Y - ball.Y) * (goalx - ball.X) - (me.X - ball.X) * (goaly - ball.Y);
            E = (px2 - me.X) * (goaly - ball.Y) - (py2 - me.Y) * (goalx - ball.X);
            if (E != 0)
            {
                t = D / E;
                D = (me.Y - ball.Y) * (px2 - me.X) - (me.X - ball.X) * (py2 - me.Y);
                s = D / E;
            }
            else
            {
                Ix2 = -100;
                Iy2 = -100;
            }
            if (t < 0 || t > 1 || s < 0 || s > 1)
            {
                Ix2 = -100;
                Iy2 = -100;
            }
            else
            {
                Ix2 = me.X + t * (px2 - me.X);
                Iy2 = me.Y + t * (py2 - me.Y);
            }
            D = (me.Y - ball.Y) * (goalx - ball.X) - (me.X - ball.X) * (goaly - ball.Y);
            E = (px3 - me.X) * (goaly - ball.Y) - (py3 - me.Y) * (goalx - ball.X);
            if (E != 0)
            {
                t = D / E;
                D = (me.Y - ball.Y) * (px3 - me.X) - (me.X - ball.X) * (py3 - me.Y);
                s = D / E;
            }
            else
            {
                Ix3 = -100;
                Iy3 = -100;
            }
            if (t < 0 || t > 1 || s < 0 || s > 1)
            {
                Ix3 = -100;
                Iy3 = -100;
            }
            else
            {
                Ix3 = me.X + t * (px3 - me.X);
                Iy3 = me.Y + t * (py3 - me.Y);
            }
            D = (me.Y - ball.Y) * (goalx - ball.X) - (me.X - ball.X) * (goaly - ball.Y);
            E = (px4 - me.X) * (goaly - ball.Y) - (py4 - me.Y) * (goalx - ball.X);
            if (E != 0)
            {
                t = D / E;
                D = (me.Y - ball.Y) * (px4 - me.X) - (me.X - ball.X) * (py4 - me.Y);
                s = D / E;
            }
            else
            {
                Ix4 = -100;
                Iy4 = -100;
            }
            if (t < 0 || t > 1 || s < 0 || s > 1)
            {
                Ix4 = -100;
                Iy4 = -100;
            }
            else
            {
                Ix4 = me.X + t * (px4 - me.X);
                Iy4 = me.Y + t * (py4 - me.Y);
            }

            double v, vx1 = 0, vx2 = 0, vx3 = 0, vx4 = 0;
            // vx here is the distance from the crossing to homePos. The pair chain below therefore
            // prefers the crossing nearer home; the sentinel and zero rules are as in
            // bestwalktoBlockPath.
            if (Ix1 != 100 && Iy1 != -100)
            {
                v = Math.Pow(Ix1 - homePos.X, 2) + Math.Pow(Iy1 - homePos.Y, 2);
                vx1 = Math.Sqrt(v);
                v = Math.Pow(Ix1 - ball.X, 2) + Math.Pow(Iy1 - ball.Y, 2);
            }
            if (Ix2 != 100 && Iy2 != -100)
            {
                v = Math.Pow(Ix2 - homePos.X, 2) + Math.Pow(Iy2 - homePos.Y, 2);
                vx2 = Math.Sqrt(v);
                v = Math.Pow(Ix2 - ball.X, 2) + Math.Pow(Iy2 - ball.Y, 2);
            }
            if (Ix3 != 100 && Iy3 != -100)
            {
                v = Math.Pow(Ix3 - homePos.X, 2) + Math.Pow(Iy3 - homePos.Y, 2);
                vx3 = Math.Sqrt(v);
                v = Math.Pow(Ix3 - ball.X, 2) + Math.Pow(Iy3 - ball.Y, 2);
            }
            if (Ix4 != 100 && Iy4 != -100)
            {
                v = Math.Pow(Ix4 - homePos.X, 2) + Math.Pow(Iy4 - homePos.Y, 2);
                vx4 = Math.Sqrt(v);
                v = Math.Pow(Ix4 - ball.X, 2) + Math.Pow(Iy4 - ball.Y, 2);
            }
            if (vx1 != 0 && vx2 != 0)
            {
                if (vx1 < vx2)
                {
                    selectedCase = 1;
                    targetx = Ix1;
                    targety = Iy1;
                }
                else
                {
                    selectedCase = 2;
                    targetx = Ix2;
                    targety = Iy2;
                }
            }
            else if (vx1 != 0 && vx3 != 0)
            {
                if (vx1 < vx3)
                {
                    selectedCase = 1;
                    targetx = Ix1;
                    targety = Iy1;
                }
                else
                {
                    selectedCase = 3;
                    targetx = Ix3;
                    targety = Iy3;
                }
            }
            else if (vx1 != 0 && vx4 != 0)
            {
                if (vx1 < vx4)
                {
                    selectedCase = 1;
                    targetx = Ix1;
                    targety = Iy1;
                }
                else
                {
                    selectedCase = 4;
                    targetx = Ix4;
                    targety = Iy4;
                }
            }
            else if (vx2 != 0 && vx3 != 0)
            {
                if (vx2 < vx3)
                {
                    selectedCase = 2;
                    targetx = Ix2;
                    targety = Iy2;
                }
                else
                {
                    selectedCase = 3;
                    targetx = Ix3;
                    targety = Iy3;
                }
            }
            else if (vx2 != 0 && vx4 != 0)
            {
                if (vx2 < vx4)
                {
                    selectedCase = 2;
                    targetx = Ix2;
                    targety = Iy2;
                }
                else
                {
                    selectedCase = 4;
                    targetx = Ix4;
                    targety = Iy4;
                }
            }
            else if (vx3 != 0 && vx4 != 0)
            {
                if (vx3 < vx4)
                {
                    selectedCase = 3;
                    targetx = Ix3;
                    targety = Iy3;
                }
                else
                {
                    selectedCase = 4;
                    targetx = Ix4;
                    targety = Iy4;
                }
            }
            else if (vx1 != 0)
            {
                selectedCase = 1;
                targetx = Ix1;
                targety = Iy1;
            }
            else if (vx2 != 0)
            {
                selectedCase = 2;
                targetx = Ix2;
                targety = Iy2;
            }
            else if (vx3 != 0)
            {
                selectedCase = 3;
                targetx = Ix3;
                targety = Iy3;
            }
            else if (vx4 != 0)
            {
                selectedCase = 4;
                targetx = Ix4;
                targety = Iy4;
            }
            return selectedCase;
        }

        public bool isAlignedwithBall()
        {
            // The corridor half-width grows with distance: above 4 m it is 2, above 3 m 1.5, above
            // 2 m 1, above 1 m 0.3, otherwise 0.18. For example, a ball 2.5 m away must lie within
            // 1 m of the facing line.
            double Bufferdist = 0.2;
            double distToBall = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);
            if (distToBall > 4)
                Bufferdist = 2;
            else if (distToBall > 3)
                Bufferdist = 1.5;
            else if (distToBall > 2)
                Bufferdist = 1;
            else if (distToBall > 1)
                Bufferdist = 0.3;
            else
                Bufferdist = 0.18;
            double px1 = localizer.Position.X + Bufferdist * Math.Cos(localizer.Orientation2 + (Math.PI / 2)),
                py1 = localizer.Position.Y + Bufferdist * Math.Sin(localizer.Orientation2 + (Math.PI / 2));
            double px2 = px1 + 30 * Math.Cos(localizer.Orientation2),
                py2 = py1 + 30 * Math.Sin(localizer.Orientation2);
            double px3 = localizer.Position.X + Bufferdist * Math.Cos(localizer.Orientation2 - (Math.PI / 2)),
                py3 = localizer.Position.Y + Bufferdist * Math.Sin(localizer.Orientation2 - (Math.PI / 2));
            double px4 = px3 + 30 * Math.Cos(localizer.Orientation2),
                py4 = py3 + 30 * Math.Sin(localizer.Orientation2);

            // The corridor runs 30 m along the facing. The ball counts as aligned if it is inside
            // the corridor or if isAlignedWithBall accepts it with the same buffer and the current
            // ballPolar.
            if (worldModel.object_insquare(ballpos.Value, new Vector3(px1, py1, 0), new Vector3(px2, py2, 0), new Vector3(px4, py4, 0), new Vector3(px3, py3, 0)) ||
                worldModel.isAlignedWithBall(ballpos.Value, ballPolar, base.Body.HJ1.Angle.Degrees, Bufferdist))
                return true;

            else
                return false;
        }

        /// <summary>
        /// Returns a walk type for reaching p1. Goalie gets 0, and any role other than the one
        /// served by the role object gets 0 within 7 m; that role always gets 1. Beyond 15 m the
        /// type is 1. Otherwise forward and backward are scored by how far a straight walk of the
        /// full distance along, or against, the facing would land from p1, divided by 0.7, and the
        /// lower score wins.
        /// </summary>
        public int bestWalk(Vector3 p1)
        {
            int walkType = 1;
            double minx = 100;

            double p1p, p1d;
            double distancetoP1 = Utility.getEuclideanDistance(localizer.Position, new Vector3(p1.X, p1.Y, 0));
            double posAngle = distancetoP1 * Math.Cos(localizer.Orientation2);
            double posAngle1 = distancetoP1 * Math.Sin(localizer.Orientation2);
            p1p = localizer.Position.X + posAngle;
            p1d = localizer.Position.Y + posAngle1;
            double temp = Utility.getEuclideanDistance(p1, new Vector3(p1p, p1d, 0));
            temp /= 0.7;
            double px1, py1, px2, py2, px3, py3, px4, py4;
            if (this.Role == PlayerRole.Goalie)
                return 0;
            if (distancetoP1 < 7 && this.Role != PlayerRole.Attacker)
                return 0;
            else if (this.Role == PlayerRole.Attacker)
                return 1;
            if (distancetoP1 > 15)
                walkType = 1;
            else if (distancetoP1 > 2)
            {
                if (temp < minx)
                {
                    minx = temp;
                    walkType = 1;
                }
                // For example, a player at (0, 0) facing +X with p1 (−10, 0): forward lands at
                // (10, 0) with score 20 / 0.7 ≈ 28.6, backward lands on p1 with score 0, so the
                // type is 2.
                posAngle = -1 * distancetoP1 * Math.Cos(localizer.Orientation2);
                posAngle1 = -1 * distancetoP1 * Math.Sin(localizer.Orientation2);
                px1 = localizer.Position.X + posAngle;
                py1 = localizer.Position.Y + posAngle1;
                double temp1 = Utility.getEuclideanDistance(p1, new Vector3(px1, py1, 0));
                temp1 /= 0.7;
                if (temp1 < minx)
                {
                    minx = temp1;
                    walkType = 2;
                }
            }
            else
            {
                if (temp < minx)
                {
                    minx = temp;
                    walkType = 1;
                }
                if (distancetoP1 < 2 || p1.X < localizer.Position.X)
                {
                    posAngle = -1 * distancetoP1 * Math.Cos(localizer.Orientation2);
                    posAngle1 = -1 * distancetoP1 * Math.Sin(localizer.Orientation2);
                    px1 = localizer.Position.X + posAngle;
                    py1 = localizer.Position.Y + posAngle1;
                    double temp1 = Utility.getEuclideanDistance(p1, new Vector3(px1, py1, 0));
                    temp1 /= 0.7;
                    if (temp1 < minx)
                    {
                        minx = temp1;
                        walkType = 2;
                    }
                    // This branch also scores side steps of the full distance perpendicular to the
                    // facing, divided by the smaller 0.4, as types 3 (left) and 4 (right).
                    posAngle = distancetoP1 * Math.Cos(localizer.Orientation2 + (Math.PI / 2));
                    posAngle1 = distancetoP1 * Math.Sin(localizer.Orientation2 + (Math.PI / 2));
                    double px3p = localizer.Position.X + posAngle;
                    double px3d = localizer.Position.Y + posAngle1;
                    double temp3 = Utility.getEuclideanDistance(p1, new Vector3(px3p, px3d, 0));
                    temp3 /= 0.4;
                    if (temp3 < minx)
                    {
                        minx = temp3;
                        walkType = 3;
                    }
                    posAngle = distancetoP1 * Math.Cos(localizer.Orientation2 - (Math.PI / 2));
                    posAngle1 = distancetoP1 * Math.Sin(localizer.Orientation2 - (Math.PI / 2));
                    px4 = localizer.Position.X + posAngle;
                    py4 = localizer.Position.Y + posAngle1;
                    double temp4 = Utility.getEuclideanDistance(p1, new Vector3(px4, py4, 0));
                    temp4 /= 0.4;
                    if (temp4 < minx)
                    {
                        minx = temp4;
                        walkType = 4;
                    }
                }
            }


            return walkType;
        }

        public Vector3 findGap()
        {
            // The probe point lies 2 m from the ball along getAngle2(ball, opponent goal). With no
            // nearby opponent there, the goal itself is returned.
            double myToballangle = Utility.getAngle2(ballpos.Value, WorldModel.opponentGoal);
            double X2 = ballpos.Value.X + 2 * Math.Cos(myToballangle);
            double Y2 = ballpos.Value.Y + 2 * Math.Sin(myToballangle);
            Vector3 midpointToBallLine = new Vector3(X2, Y2, 0);
            int numOppNearMypath = worldModel.countNearbyOpponent(midpointToBallLine);


            if (numOppNearMypath == 0)
                return WorldModel.opponentGoal;

            List<Vector3> points = new List<Vector3>();
            // The three candidates lie 2 m ahead of the ball in +X at the ball's Y, Y + 3 and Y −
            // 3. IndexOf returns the first minimum, so ties go to the straight-ahead point, then
            // to Y + 3.
            points.Add(new Vector3(ballpos.Value.X + 2, ballpos.Value.Y, 0));
            points.Add(new Vector3(ballpos.Value.X + 2, ballpos.Value.Y + 3, 0));
            points.Add(new Vector3(ballpos.Value.X + 2, ballpos.Value.Y - 3, 0));
            double[] countArray = new double[points.Count];
            for (int i = 0; i < points.Count; i++)
                countArray[i] = (double)worldModel.countNearbyOpponent(points[i]);
            int writeIndex =
                countArray.ToList().IndexOf(countArray.Min());
            return points[writeIndex];
        }

        public double[] potentialfieldgoal(Vector3 mycood, Vector3 mygoal)
        {
            double[] location = new double[3];
            double x, y;
            double k1 = 1;
            int alfa1 = 6;
            double dxg = Utility.getEuclideanDistance(mycood, mygoal);
            double anglegoal = 0;
            // Vector from the goal toward mycood, scaled by alfa1 = 6. Within k1 = 1 m it is 6
            // times the offset; farther out it has fixed length 6. For example, me (0, 0) and goal
            // (3, 4): distance 5, vector (−3.6, −4.8), PFgoal 6. The potential-field totals step
            // against it, which moves toward the goal.
            if (k1 >= dxg)
            {
                x = (alfa1 * (mycood.X - mygoal.X));
                y = (alfa1 * (mycood.Y - mygoal.Y));
            }
            else
            {
                x = ((k1 * alfa1 * (mycood.X - mygoal.X)) / dxg);
                y = ((k1 * alfa1 * (mycood.Y - mygoal.Y)) / dxg);

            }
            // Math.Atan(y/x) keeps only the line, not the quadrant: (−3.6, −4.8) and (3.6, 4.8)
            // both give about 0.927.
            anglegoal = Math.Atan(y / x);
            PFgoal = Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2));
            location[0] = x; location[1] = y; location[2] = anglegoal;
            return location;
        }

        public double[] potentialfieldteammate(Vector3 mycood, int playerNo, Vector3 teamma)
        {
            double[] location = new double[3];
            double x = 0, y = 0;
            double k3 = 2.5;
            int alfa3 = 12;
            double angleteammate = 0;
            double dxt = 0;
            dxt = Utility.getEuclideanDistance(mycood, teamma);
            // Within k3 = 2.5 m the factor alfa3·(1/k3 − 1/d)/d² is negative, so the vector points
            // from mycood toward the teammate and grows as d shrinks. At 2.5 m and beyond it stays
            // zero. For example, a teammate 1 m away along +X gives 12·(0.4 − 1) = −7.2, times −1
            // for the direction, so (7.2, 0); stepping against it moves away.
            if (dxt <= k3)
            {
                x += alfa3 * ((1 / k3) - (1 / dxt)) * 1 / Math.Pow(dxt, 2) * (mycood.X - teamma.X) / dxt;
                y += alfa3 * ((1 / k3) - (1 / dxt)) * 1 / Math.Pow(dxt, 2) * (mycood.Y - teamma.Y) / dxt;
            }

            angleteammate = Math.Atan(y / x);
            PFteammate = Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2));
            location[0] = x; location[1] = y; location[2] = angleteammate;
            return location;
        }

        public double anglecalc(double forcex, double forcey)
        {
            double anglerad = 0;
            double baserad = 0;
            // Turns a force vector into an angle relative to the facing. Math.Atan loses the
            // quadrant, so the formula is chosen by the facing's quadrant in degrees and, when
            // anglerad has the other sign than the first test there, by the sign of the HJ1 joint
            // angle. A facing of exactly 0 or outside (0°, 360°] leaves the result 0.
            anglerad = Math.Atan(forcey / forcex);
            // For example, facing 45° and force (1, 1): anglerad is 0.785 and positive, so the
            // result is 0.785 − 0.785 = 0, meaning the force is along the facing.
            if ((localizer.Orientation2 * 180 / Math.PI) > 0 && (localizer.Orientation2 * 180 / Math.PI) <= 180)
            {
                if ((localizer.Orientation2 * 180 / Math.PI) < 90)
                {
                    if (anglerad > 0)
                        baserad = anglerad - localizer.Orientation2;
                    else if (base.Body.HJ1.Angle.Radians < 0)
                        baserad = anglerad - localizer.Orientation2;
                    else
                        baserad = Math.PI + anglerad - localizer.Orientation2;

                }
                else
                {
                    if (anglerad < 0)
                        baserad = Math.PI - localizer.Orientation2 + anglerad;
                    else if (base.Body.HJ1.Angle.Radians > 0)
                        baserad = Math.PI - localizer.Orientation2 + anglerad;
                    else
                        baserad = localizer.Orientation2 - anglerad;
                }
            }
            else if ((localizer.Orientation2 * 180 / Math.PI) > 180 && (localizer.Orientation2 * 180 / Math.PI) <= 360)
            {
                if ((localizer.Orientation2 * 180 / Math.PI) > 270)
                {
                    if (anglerad < 0)
                        baserad = ((2 * Math.PI) - (localizer.Orientation2)) + anglerad;
                    else if (base.Body.HJ1.Angle.Radians > 0)
                        baserad = ((2 * Math.PI) - (localizer.Orientation2)) + anglerad;
                    else
                        baserad = Math.PI - (localizer.Orientation2) + anglerad;
                }
                else
                {
                    if (anglerad > 0)
                        baserad = Math.PI + anglerad - localizer.Orientation2;
                    else if (base.Body.HJ1.Angle.Radians < 0)
                        baserad = Math.PI + anglerad - localizer.Orientation2;
                    else
                        baserad = ((2 * Math.PI) + anglerad - localizer.Orientation2);
                }
            }
            return baserad;
        }

        public double TotalPF3(Vector3 goal, Vector3 myposition)
        {
            try
            {
                double bx = 0, by = 0;
                double px;
                double px1x = 0, py1y = 0;
                double anglefield = 0;
                Vector3 totalsum = new Vector3(0, 0, 0);
                double dstn = 0;
                Vector3 newmyposition = new Vector3(myposition.X, myposition.Y, myposition.Z);
                List<Vector3> scala = new List<Vector3>();
                List<double> ddst = new List<double>();
                // Forces are computed from localizer.Position, and myposition only anchors the 0.1
                // m step. Each potentialfieldgoal call also rewrites PFgoal. Any exception in the
                // body returns 0.
                bx = potentialfieldgoal(localizer.Position, goal)[0];
                by = potentialfieldgoal(localizer.Position, goal)[1];
                px = potentialfieldgoal(localizer.Position, goal)[2];
                double theta = Utility.getAngle2(localizer.Position, goal);
                double px1 = localizer.Position.X + 0.4 * Math.Cos(theta + (Math.PI / 2));
                double py1 = localizer.Position.Y + 0.4 * Math.Sin(theta + (Math.PI / 2));
                double R1_px = px1 + 2.5 * Math.Cos(theta);
                double R1_py = py1 + 2.5 * Math.Sin(theta);

                double px4 = localizer.Position.X + 0.4 * Math.Cos(theta - (Math.PI / 2));
                double py4 = localizer.Position.Y + 0.4 * Math.Sin(theta - (Math.PI / 2));
                double R2_px = px4 + 2.5 * Math.Cos(theta);
                double R2_py = py4 + 2.5 * Math.Sin(theta);

                // Teammates 1 to noofPlayers other than this player are checked against a
                // rectangle 0.8 m wide and 2.5 m long toward the goal. Each one inside adds one
                // repulsion vector to scala.
                for (int j = 1; j <= WorldModel.noofPlayers; j++)
                {
                    if (j != playerNo)
                    {
                        PlayerSeen teammate = teammates[j];
                        Vector3 newTeammateAngle = teammate.pos;
                        double angleMyallyor = Utility.getAngle2(localizer.Position, newTeammateAngle);
                        double currentOrientation = localizer.Orientation2;
                        if (angleMyallyor < 0)
                            angleMyallyor = 2 * Math.PI + angleMyallyor;
                        double diffAngles = angleMyallyor - currentOrientation;
                        if (diffAngles < -(Math.PI))
                            diffAngles += 2 * Math.PI;
                        if (diffAngles > Math.PI)
                            diffAngles -= 2 * Math.PI;
                        if (worldModel.object_insquare(teammate.pos, new Vector3(px1, py1, 0), new Vector3(R1_px, R1_py, 0), new Vector3(R2_px, R2_py, 0), new Vector3(px4, py4, 0)))
                        {
                            px1x = potentialfieldteammate(localizer.Position, j, teammate.pos)[0];
                            py1y = potentialfieldteammate(localizer.Position, j, teammate.pos)[1];
                            scala.Add(new Vector3(px1x, py1y, 0));
                        }
                    }
                }
                Vector3 tof;
                // tof is the sum of the repulsion vectors plus the goal vector, or the goal vector
                // alone when scala is empty. For example, with none inside, me (0, 0) and goal (3,
                // 4): tof (−3.6, −4.8), step (0.06, 0.08), and a facing of 53.1° then gives 0.
                if (scala.Count > 1)
                {
                    for (int i = 0; i < scala.Count; i++)
                        totalsum = new Vector3(totalsum.X + scala[i].X, totalsum.Y + scala[i].Y, 0);
                    tof = new Vector3(totalsum.X + bx, totalsum.Y + by, 0);
                    dstn = anglecalc(totalsum.X, totalsum.Y);
                }
                else if (scala.Count == 1)
                {
                    totalsum = new Vector3(scala[0].X, scala[0].Y, 0);
                    tof = new Vector3(totalsum.X + bx, totalsum.Y + by, 0);
                    dstn = anglecalc(totalsum.X, totalsum.Y);
                }
                else
                    tof = new Vector3(bx, by, 0);
                double sp = 0;
                sp = Math.Sqrt(Math.Pow(tof.X, 2) + Math.Pow(tof.Y, 2));
                // Steps 0.1 m against the unit total force, then turns that step into a relative
                // angle rounded to 2 decimals.
                newmyposition = new Vector3(newmyposition.X + (-0.1 * (tof.X / sp)), newmyposition.Y + (-0.1 * (tof.Y / sp)), 0);
                dstn = anglecalc(newmyposition.X - myposition.X, newmyposition.Y - myposition.Y);
                anglefield = dstn;

                // The relative angle from anglecalc is returned rounded to two decimals.
                return Math.Round(anglefield, 2);
            }
            catch (Exception e)
            {
                return 0;
            }
        }

        /// <summary>
        /// Same computation as TotalPF3, but the repulsion comes from the opponents entries rather
        /// than teammates, and only from those inside the rectangle toward the goal.
        /// </summary>
        public double TotalPF32(Vector3 goal, Vector3 myposition)
        {
            try
            {
                double bx = 0, by = 0;
                double px;
                double px1x = 0, py1y = 0;
                double anglefield = 0;
                Vector3 totalsum = new Vector3(0, 0, 0);
                double dstn = 0;
                Vector3 newmyposition = new Vector3(myposition.X, myposition.Y, myposition.Z);
                List<Vector3> scala = new List<Vector3>();
                List<double> ddst = new List<double>();
                bx = potentialfieldgoal(localizer.Position, goal)[0];
                by = potentialfieldgoal(localizer.Position, goal)[1];
                px = potentialfieldgoal(localizer.Position, goal)[2];
                double theta = Utility.getAngle2(localizer.Position, goal);
                double px1 = localizer.Position.X + 0.4 * Math.Cos(theta + (Math.PI / 2));
                double py1 = localizer.Position.Y + 0.4 * Math.Sin(theta + (Math.PI / 2));
                double R1_px = px1 + 2.5 * Math.Cos(theta);
                double R1_py = py1 + 2.5 * Math.Sin(theta);

                double px4 = localizer.Position.X + 0.4 * Math.Cos(theta - (Math.PI / 2));
                double py4 = localizer.Position.Y + 0.4 * Math.Sin(theta - (Math.PI / 2));
                double R2_px = px4 + 2.5 * Math.Cos(theta);
                double R2_py = py4 + 2.5 * Math.Sin(theta);

                for (int j = 1; j <= WorldModel.noofPlayers; j++)
                {
                    if (j != playerNo)
                    {
                        PlayerSeen teammate = opponents[j];
                        Vector3 newTeammateAngle = teammate.pos;
                        double angleMyallyor = Utility.getAngle2(localizer.Position, newTeammateAngle);
                        double currentOrientation = localizer.Orientation2;
                        if (angleMyallyor < 0)
                            angleMyallyor = 2 * Math.PI + angleMyallyor;
                        double diffAngles = angleMyallyor - currentOrientation;
                        if (diffAngles < -(Math.PI))
                            diffAngles += 2 * Math.PI;
                        if (diffAngles > Math.PI)
                            diffAngles -= 2 * Math.PI;
                        // An opponent whose lastSeen is −1 adds no vector, even if its stored
                        // position falls inside the rectangle.
                        if (teammate.lastSeen != -1 && worldModel.object_insquare(teammate.pos, new Vector3(px1, py1, 0), new Vector3(R1_px, R1_py, 0), new Vector3(R2_px, R2_py, 0), new Vector3(px4, py4, 0)))
                        {
                            px1x = potentialfieldteammate(localizer.Position, j, teammate.pos)[0];
                            py1y = potentialfieldteammate(localizer.Position, j, teammate.pos)[1];
                            scala.Add(new Vector3(px1x, py1y, 0));
                        }
                    }
                }
                Vector3 tof;
                if (scala.Count > 1)
                {
                    for (int i = 0; i < scala.Count; i++)
                        totalsum = new Vector3(totalsum.X + scala[i].X, totalsum.Y + scala[i].Y, 0);
                    tof = new Vector3(totalsum.X + bx, totalsum.Y + by, 0);
                    dstn = anglecalc(totalsum.X, totalsum.Y);
                }
                else if (scala.Count == 1)
                {
                    totalsum = new Vector3(scala[0].X, scala[0].Y, 0);
                    tof = new Vector3(totalsum.X + bx, totalsum.Y + by, 0);
                    dstn = anglecalc(totalsum.X, totalsum.Y);
                }
                else
                    tof = new Vector3(bx, by, 0);
                double sp = 0;
                sp = Math.Sqrt(Math.Pow(tof.X, 2) + Math.Pow(tof.Y, 2));
                newmyposition = new Vector3(newmyposition.X + (-0.1 * (tof.X / sp)), newmyposition.Y + (-0.1 * (tof.Y / sp)), 0);

                dstn = anglecalc(newmyposition.X - myposition.X, newmyposition.Y - myposition.Y);

                anglefield = dstn;


                return Math.Round(anglefield, 2);
            }
            catch (Exception e)
            {
                return 0;
            }

        }
    }
}
