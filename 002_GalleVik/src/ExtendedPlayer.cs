/*
 * Runs one simulated soccer player's per-cycle decisions on top of the inherited Player. Think
 * stores the perceptor state and runs the base strategy. It then waits through start-up, kickoff
 * and player number 1, stabilizes if needed, and hands the cycle to the AttackerRole object or,
 * for formation roles, walks to a formation point. ExecuteBehavior maps a PlayerBehavior value to
 * one behavior method, which ends in ExecuteAction calls with string arrays of step, threshold and
 * walk settings. Helpers test heading-aligned rectangles with worldModel.object_insquare,
 * intersect rays with ball lines, and sum potential-field vectors into ApproachPoint's avoidance
 * angle; shared inherited fields such as ballPolar carry changes to later calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TinMan;

namespace GalleVik
{
    /// <summary>
    /// Adds role dispatch and the behavior methods to Player; it reads inherited state such as
    /// localizer, worldModel, ballpos, ballPolar, teammates and opponents, and writes inherited
    /// fields such as currentBehavior, currentSubAction, target, stabilizing, reducedGain and
    /// ContinueAT_BWK.
    /// </summary>
    class ExtendedPlayer : Player
    {
        Vector3 gap;
      public  List<PlayerSeen> teammatesPF;
        /// <summary>
        /// Length of the last vector built by potentialfieldgoal; with gain 6 it equals 6 beyond
        /// one metre from the goal and 6 times the distance inside it.
        /// </summary>
        double PFgoal;
        /// <summary>
        /// Rewritten by potentialfieldteammate on each call from the components of the repulsion
        /// vector it just built.
        /// </summary>
        double PFteammate;
        /// <summary>
        /// Tells ApproachPoint whether to steer around a teammate found in its forward corridor;
        /// ApproachPoint rewrites it on every call, false for PlayerRole.Attacker and true for
        /// every other role.
        /// </summary>
        Boolean avoidCollision;

        /// <summary>
        /// Both role objects get this player's own locomotor, localizer and worldModel, so they act
        /// on the same perception and motion state as the behavior methods below.
        /// </summary>
        public ExtendedPlayer(int unum)
            : base(unum)
        {
            attacker = new AttackerRole(playerNo, this, locomotor, localizer, worldModel);
            defender = new DefenderRole(playerNo, this, locomotor, localizer, worldModel);
            formation = new Formation();
            // Starts false; ApproachPoint assigns it again before it is ever read there.
            avoidCollision = false;
        }

        /// <summary>
        /// Runs once per perception update. The base strategy runs before any gate, so it still
        /// acts during start-up, before kickoff and for player number 1, which return right after
        /// it. Any exception is caught and printed, so a failing cycle leaves the player to try
        /// again on the next update.
        /// </summary>
        public override void Think(PerceptorState state)
        {
            try
            {

                // Stored first because later calls in the same cycle, such as
                // worldModel.isStable(perceptorState) in ClearBall and KickCode, read this field.
                perceptorState = state;
                bool executedbasebahavior = ExecuteBasePlayerStrategy();

                // With globalCounter at 19 the method stops here; from 20 on it continues to the
                // kickoff check.
                if (globalCounter < 20)
                {
                
                    return;
                }

                if (!isKickedOff)
                {
               
                    return;
                }

                // Player number 1 never reaches stabilizing or role execution here; whatever it
                // does comes from ExecuteBasePlayerStrategy alone.
                if (this.playerNo == 1)
                {
                
                    return;
                }

               

                bool falling = false;

                // Stabilize runs only when the base strategy did not act this cycle, and a true
                // result also skips the role step below.
                if (!executedbasebahavior)
                {
                    falling = this.Stabilize();
                }

                // The role is set to PlayerRole.Attacker at this point, so the next branch hands
                // the cycle to attacker.Execute.
                PlayerRole role = PlayerRole.Attacker;


                if (!executedbasebahavior && !falling)
                {

                    if (role == PlayerRole.Attacker)
                    {
                   
                        // Receives the same perceptor state that was stored at the top of Think.
                        attacker.Execute(this.perceptorState);
                    }
                    else
                    {

                        // For formation roles the target starts at the origin and is replaced in
                        // the switch; formation points are recomputed for this player every cycle
                        // and each role reads a fixed slot from 1 to 9.
                        roleTarget = new Vector3(0, 0, 0);
                        formation.formationPoint = formation.GetFormationPoints(this);
                        switch (role)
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
                                // When worldModel.DOccupied() is true and the formation point
                                // passes isPointInD, the target moves to x = -12.5 keeping its y;
                                // for example, if (-13, 2) passes that test, the target becomes
                                // (-12.5, 2).
                                if (worldModel.DOccupied() && worldModel.isPointInD(formation.formationPoint[6]))
                                {
                                    roleTarget = new Vector3(-12.5, formation.formationPoint[6].Y, 0);
                                }
                                else
                                {
                                    roleTarget = formation.formationPoint[6];
                                }
                                break;

                            case PlayerRole.RightDefense:
                                if (worldModel.DOccupied() && worldModel.isPointInD(formation.formationPoint[7]))
                                {
                                    roleTarget = new Vector3(-12.5, formation.formationPoint[7].Y, 0);
                                }
                                else
                                {
                                    roleTarget = formation.formationPoint[7];
                                }
                                break;

                            case PlayerRole.LeftForward:
                                roleTarget = formation.formationPoint[8];
                                break;

                            case PlayerRole.RightForward:
                                roleTarget = formation.formationPoint[9];
                                break;

                            // Faltoo targets its own position, so rolediff below is 0 and the
                            // player simply faces the ball.
                            case PlayerRole.Faltoo:
                                roleTarget = localizer.Position;
                                break;


                        }

                        // Within 0.5 m of the target the player faces the ball; farther away it
                        // goes through the full ApproachPoint path by way of an
                        // ApproachPointBehaviorArgs.
                        double rolediff = Utility.getEuclideanDistance(localizer.Position, roleTarget);

                        if (rolediff < 0.5)
                        {

                            ExecuteBehavior(PlayerBehavior.FaceBall);
                        }
                        else
                        {
                            ApproachPointBehaviorArgs approachPointBehaviorArgs_local = new ApproachPointBehaviorArgs(roleTarget);
                            ExecuteBehavior(approachPointBehaviorArgs_local);
                        }
                    }
                }
            }


            catch (Exception x)
            {
                // The printed line joins the exception text, its source, the simulation seconds
                // and the current action; nothing is rethrown.
                Console.WriteLine(" In Extended Player Error:" + x.Message + " Source :" + x.Source + " All is because: " + x.ToString() + " Time " + state.SimulationTime.Seconds
+ " " + currentAction);


            }
        }


        /// <summary>
        /// Wraps the bare behavior in a plain BehaviorArgs. Only behaviors that need no extra data
        /// should come through here. ApproachPoint, GoBehindBall, BlockPath, TakeHomePosition and
        /// TowardsTargetAvoidObstacle cast to their own args types in the dispatcher, so a plain
        /// BehaviorArgs fails that cast with an InvalidCastException.
        /// </summary>
        public void ExecuteBehavior(PlayerBehavior behavior)
        {
            ExecuteBehavior(new BehaviorArgs(behavior));
        }

        /// <summary>
        /// Dispatches on behaviorArgs.Behavior through an if-else chain; each branch calls one
        /// behavior method, and point-carrying behaviors read the point from their args subclass. A
        /// value not listed changes only currentBehavior.
        /// </summary>
        public void ExecuteBehavior(BehaviorArgs behaviorArgs)
        {
            // Recorded before dispatch, so currentBehavior names the requested behavior even when
            // the chosen method issues a different action or none.
            currentBehavior = behaviorArgs.Behavior;

            if (currentBehavior == PlayerBehavior.ApproachBall)
            {
                ApproachBall();
            }
            else if (currentBehavior == PlayerBehavior.ApproachPoint)
            {
                // This cast ties PlayerBehavior.ApproachPoint to ApproachPointBehaviorArgs; the
                // other point-carrying branches below pair behavior and args type the same way.
                ApproachPointBehaviorArgs approachPointBehaviorArgs = (ApproachPointBehaviorArgs)behaviorArgs;
                ApproachPoint(approachPointBehaviorArgs.TargetPoint);
            }
            else if (currentBehavior == PlayerBehavior.DribbleTowardsGoal)
            {
                DribbleTowardsGoal();
            }
            else if (currentBehavior == PlayerBehavior.GoBehindBall)
            {
                BehindBallBehaviorArgs behindBallBehaviorArgs = (BehindBallBehaviorArgs)behaviorArgs;
                GoBehindBall(behindBallBehaviorArgs.TargetPoint);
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
                BlockPathBehaviorArgs blockPathBehaviorArgs = (BlockPathBehaviorArgs)behaviorArgs;
                BlockPath(blockPathBehaviorArgs.TargetPoint);
            }
            else if (currentBehavior == PlayerBehavior.TakeHomePosition)
            {
                TakeHomePositionBehaviorArgs takeHomePositionBehaviorArgs = (TakeHomePositionBehaviorArgs)behaviorArgs;
                TakeHomePosition(takeHomePositionBehaviorArgs.HomePos);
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
                TowardsTargetAvoidObstacleArgs towardsTargetAvoidObstacleArgs = (TowardsTargetAvoidObstacleArgs)behaviorArgs;
                TowardsTargetAvoidObstacle(towardsTargetAvoidObstacleArgs.TargetPoint, towardsTargetAvoidObstacleArgs.Obstacle);
            }
            else if (currentBehavior == PlayerBehavior.Stop)
            {
                // Stop and Discard both end in the same Stop action with step 8 and threshold
                // 0.45.
                ExecuteAction(PlayerAction.Stop, null, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});
            }
            else if (currentBehavior == PlayerBehavior.Discard)
            {
                ExecuteAction(PlayerAction.Stop, null, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});
            }
        }

        /// <summary>
        /// Uses the full ApproachPoint path, with its walk-type choice and obstacle handling, to
        /// reach the field centre.
        /// </summary>
        public void ReturntoField()
        {
            ApproachPoint(new Vector3(0, 0, 0));
        }

        /// <summary>
        /// Moves the ball away from the player. It either walks to a point 1.5 m behind the ball in
        /// x or, near the ball, picks a kick or a short walk from the bearing; otherwise it walks
        /// to the ball. It also refreshes the shared opponentID, ClosestopponentPosToBall and
        /// opponentBD fields.
        /// </summary>
        public void ClearBall()
        {
            // ContinueAT_BWK is set true inside this branch and never cleared in this method, so
            // once the go-behind branch is taken it is taken on every later call until other code
            // resets the flag.
            if (worldModel.NeedBackWalk() || ContinueAT_BWK)
            {
                Def_Behavior = "GoBehindBall";
                // Example: ball at (3, 1) gives target (1.5, 1); GoBehindBall's final walk keeps
                // only this x and uses the player's own y.
                Vector3 target = new Vector3(ballpos.Value.X - 1.5, ballpos.Value.Y, 0);
                BehindBallBehaviorArgs behindBallBehaviorArgs = new BehindBallBehaviorArgs(target);
                ExecuteBehavior(behindBallBehaviorArgs);
                ContinueAT_BWK = true;
            }

            else
            {
                // Writes the shared opponent fields; the condition below reads opponentBD from
                // this call.
                opponentID = worldModel.GetOpponentClosesttoBall(ballpos.Value, out ClosestopponentPosToBall, out opponentBD);

                double distance = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);

                Boolean playerBehind = false;
                Vector3? playerBehindPos;
                double bestDist;
                int bestPlayerBehind;
                // Same query again into locals. playerBehind becomes true only when that opponent
                // is more than 2 m from the ball, has a smaller x than this player, and the ball x
                // is below 7.
                bestPlayerBehind = worldModel.GetOpponentClosesttoBall(ballpos.Value, out playerBehindPos, out bestDist);
                if (playerBehindPos != null && bestDist > 2)
                {
                    Vector3 p = (Vector3)playerBehindPos;
                    if (p.X < localizer.Position.X && ballpos.Value.X < 7)
                    {
                        playerBehind = true;
                    }
                }
                // && binds tighter than ||, so this reads (distance < 1 and ball x > fieldXmax/2)
                // or (opponentBD > 2 and distance < 1); with the ball 0.8 m away and the nearest
                // opponent 1.5 m from it, only the first half can pass.
                if (distance < 1 && ballpos.Value.X > WorldModel.fieldXmax/2 || opponentBD>2 && distance < 1)
                {
                    // Right kick needs ballPolar set, the ball within 0.25 m at a bearing from -17
                    // up to but not including 0 degrees, and isForward_RightFootKick_Safe true;
                    // the next branch mirrors this for the left foot.
                    if ((ballPolar != null && ballPolar.Value.Distance <= 0.25 && ballPolar.Value.Theta.Degrees<0
                        && ballPolar.Value.Theta.Degrees >= -17)&& worldModel.isForward_RightFootKick_Safe())
                    {
                        ExecuteAction(PlayerAction.KickRight);
                        
                    }


                    else if ((ballPolar != null && ballPolar.Value.Distance <= 0.25 && ballPolar.Value.Theta.Degrees > 0
                        && ballPolar.Value.Theta.Degrees <= 17) && worldModel.isForward_LeftFootKick_Safe())
                    {
                        // Left kick covers bearings above 0 up to 17 degrees under the same 0.25 m
                        // limit and isForward_LeftFootKick_Safe.
                        ExecuteAction(PlayerAction.KickLeft);
                        
                    }


                    else if (ballPolar != null && ballPolar.Value.Distance > 0.22 && ballPolar.Value.Theta.Degrees < 15
                        && ballPolar.Value.Theta.Degrees > -15)
                    {

                        // Gain depends on distance. Below 0.3 m with walkgain above 2 and the body
                        // not stable, it drops to 2, sets stabilizing and saves the old walkgain
                        // in reducedGain. Otherwise it is 4 below 0.5 m and 6 beyond. Example:
                        // 0.25 m while stable gives 4.
                        double gain = 0;
                        if (distance < 0.3 & locomotor.walkgain > 2 && !worldModel.isStable(perceptorState))
                        {
                            stabilizing = true;
                            reducedGain = locomotor.walkgain;
                            gain = 2;
                        }
                        else if (distance < 0.5)
                        {
                            gain = 4;
                        }
                        else
                        {
                            gain = 6;
                        }
                        // After step 8 and threshold 0.45 come the chosen gain and three more
                        // entries; here the fifth entry is "true", unlike the fallback walks.
                        ExecuteAction(PlayerAction.WalkTo, ballpos, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45" ,//threshold
                                    gain.ToString(),
                                    "true",
                                    "true",
                                    "1"});

                        
                    }
                    else
                    {
                        
                        // Ball outside ±15 degrees, within 0.22 m without a kick, or ballPolar
                        // missing: walk straight at ballpos with gain 8.
                        ExecuteAction(PlayerAction.WalkTo, ballpos, null,false, new string[]{
                                    "8", //maxStep
                                    "0.45" ,//threshold
                                    "8",
                                    "true",
                                    "false",
                                    "1"});
                    }

                }
                else
                {
                    // Away from the ball the same walk settings go through the ActionArgs
                    // overload, passed by ref.
                    ActionArgs behaviorArgs2 = new WalkToActionArgs("8", "0.45", "8", "true", "false", "1");

                    ExecuteAction(ballpos, null, false, ref behaviorArgs2);
                }
            }
        }



        /// <summary>
        /// Clearing for the defender. Near the ball it may turn around the ball toward +x instead
        /// of approaching, depending on opponent distance, dribbleSafe, EnteringOwnGoal and
        /// heading; every other case falls to ApproachBall.
        /// </summary>
        public void ClearBallDefender()
        {
           
            opponentID = worldModel.GetOpponentClosesttoBall(ballpos.Value, out ClosestopponentPosToBall, out opponentBD);

            ActionArgs behaviorArgs2;
            


            double distance = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);
            double balltheta = Utility.getAngle2(localizer.Position, ballpos.Value);

            Boolean playerBehind = false;
            Vector3? playerBehindPos;
            double bestDist;
            int bestPlayerBehind;
            // Unlike ClearBall, playerBehind here only requires the closest opponent to be more
            // than 2 m from the ball, with no side or ball-x test.
            bestPlayerBehind = worldModel.GetOpponentClosesttoBall(ballpos.Value, out playerBehindPos, out bestDist);
            if (playerBehindPos != null && bestDist > 2)
            {
                playerBehind = true;
            }

            // First turn case: ball within 0.8 m, playerBehind true, ball inside
            // worldModel.inCircle for the current heading, and dribbleSafe false; the turn aims 2
            // m ahead of the player in +x.
            if (distance < 0.8 && playerBehind != false && worldModel.inCircle(ballpos.Value, localizer.Position, localizer.Orientation2)
                && !worldModel.dribbleSafe() )
            {

                behaviorArgs2 = new TurnTowardsBallActionArgs(localizer.Position.X + 2, localizer.Position.Y, 0);

                ExecuteAction(ballpos, null, false, ref behaviorArgs2);

            }

            else if (distance < 0.8 && worldModel.inCircle(ballpos.Value, localizer.Position, localizer.Orientation2)
                && worldModel.EnteringOwnGoal())
            {

                // Same turn when the ball is close, inside inCircle, and
                // worldModel.EnteringOwnGoal() is true, whatever the opponents do.
                behaviorArgs2 = new TurnTowardsBallActionArgs(localizer.Position.X + 2, localizer.Position.Y, 0);

                ExecuteAction(ballpos, null, false, ref behaviorArgs2);

            }

           

            else
            {
                // Last turn case: close ball, no opponent within 2 m of it or none found, ball
                // inside inCircle, and heading strictly between 70 and 290 degrees, i.e. more than
                // 70 degrees from +x. Heading 180 qualifies; heading 30 goes on to ApproachBall.
                // The return skips that call.
                if (distance < 0.8)
                {
                    if (bestDist > 2 || playerBehindPos == null)
                    {
                        if (worldModel.inCircle(ballpos.Value, localizer.Position, localizer.Orientation2) && localizer.Orientation2 > 70 * Math.PI / 180 && localizer.Orientation2 < 290 * Math.PI / 180)
                        {
                            behaviorArgs2 = new TurnTowardsBallActionArgs(localizer.Position.X + 2, localizer.Position.Y, 0);

                            ExecuteAction(ballpos, null, false, ref behaviorArgs2);
                            return;
                        }
                    }
                }
                // All remaining cases walk to the ball through the behavior dispatcher.
                ExecuteBehavior(PlayerBehavior.ApproachBall);
            }



        }




        /// <summary>
        /// Picks an aim point 0.05 m to one side of the ball, across the player-to-ball line,
        /// according to the kick worldModel.executableKick reports, and walks only while no kick is
        /// reported.
        /// </summary>
        public void OmniKicks20oct()
        {
            Boolean isKickPossible = false;
            double xk = ballpos.Value.X;
            double yk = ballpos.Value.Y;
            // Direction of the line from the player to the ball; the sideways offsets below are
            // taken perpendicular to it.
            double ballangle = Utility.getAngle2(localizer.Position, ballpos.Value);

            // A negative angle is shifted by π, not 2π: for example -π/4 becomes 3π/4, and the
            // offsets below use this shifted value.
            if (ballangle < 0)
            {
                ballangle = (Math.PI) + ballangle;
            }

            PlayerAction PossibleKicks = PlayerAction.Idle;

            if (ballPolar != null)
            {
                // executableKick is consulted only when a ball-relative reading exists; without
                // one PossibleKicks stays Idle.
                PossibleKicks = worldModel.executableKick();

            }
            switch (PossibleKicks)
            {
                // Offset per kick: KickLeftSideRight, KickLeftForward, KickLeftBack and
                // KickRightDiagonalLeft use angle − π/2; KickLeftDiagonalRight, KickRightSideLeft,
                // KickRightForward and KickRightBack use angle + π/2. Angle 0 with KickLeftForward
                // gives (ball.X, ball.Y − 0.05). Other kinds keep the ball position.
                case PlayerAction.KickLeftSideRight:
                    xk = ballpos.Value.X + 0.05 * (Math.Cos(ballangle - Math.PI / 2));
                    yk = ballpos.Value.Y + 0.05 * (Math.Sin(ballangle - Math.PI / 2));
                    break;

                case PlayerAction.KickLeftDiagonalRight:
                    xk = ballpos.Value.X + 0.05 * (Math.Cos(ballangle + Math.PI / 2));
                    yk = ballpos.Value.Y + 0.05 * (Math.Sin(ballangle + Math.PI / 2));
                    break;

                case PlayerAction.KickLeftForward:
                    xk = ballpos.Value.X + 0.05 * (Math.Cos(ballangle - Math.PI / 2));
                    yk = ballpos.Value.Y + 0.05 * (Math.Sin(ballangle - Math.PI / 2));
                    break;

                case PlayerAction.KickLeftBack:
                    xk = ballpos.Value.X + 0.05 * (Math.Cos(ballangle - Math.PI / 2));
                    yk = ballpos.Value.Y + 0.05 * (Math.Sin(ballangle - Math.PI / 2));
                    break;

                case PlayerAction.KickRightSideLeft:
                    xk = ballpos.Value.X + 0.05 * (Math.Cos(ballangle + Math.PI / 2));
                    yk = ballpos.Value.Y + 0.05 * (Math.Sin(ballangle + Math.PI / 2));
                    break;

                case PlayerAction.KickRightDiagonalLeft:
                    xk = ballpos.Value.X + 0.05 * (Math.Cos(ballangle - Math.PI / 2));
                    yk = ballpos.Value.Y + 0.05 * (Math.Sin(ballangle - Math.PI / 2));
                    break;

                case PlayerAction.KickRightForward:
                    xk = ballpos.Value.X + 0.05 * (Math.Cos(ballangle + Math.PI / 2));
                    yk = ballpos.Value.Y + 0.05 * (Math.Sin(ballangle + Math.PI / 2));
                    break;

                case PlayerAction.KickRightBack:
                    xk = ballpos.Value.X + 0.05 * (Math.Cos(ballangle + Math.PI / 2));
                    yk = ballpos.Value.Y + 0.05 * (Math.Sin(ballangle + Math.PI / 2));
                    break;
            }

            // Movement happens only in the Idle case; when a kick is reported this method issues
            // no action.
            if (PossibleKicks == PlayerAction.Idle)
            {
                // Ball beyond 0.2 m and within ±20 degrees: approach the aim point with alignment
                // threshold 0.15 and a distance-based gain; below 0.3 m with walkgain at least 2
                // the gain is 2, stabilizing is set and the old walkgain goes to reducedGain.
                if (ballPolar != null && ballPolar.Value.Distance > 0.2 && ballPolar.Value.Theta.Degrees < 20
                        && ballPolar.Value.Theta.Degrees > -20)
                {

                    double gain = 0;
                    if (ballPolar.Value.Distance < 0.3 & locomotor.walkgain >= 2)
                    {
                        stabilizing = true;
                        reducedGain = locomotor.walkgain;
                        gain = 2;
                    }
                    else if (ballPolar.Value.Distance < 0.5)
                    {
                        gain = 4;
                    }
                    else
                    {
                        gain = 6;
                    }

                    ApproachPoint(new Vector3(xk, yk, 0), 0.15, gain);
                }

                else
                {
                    // Otherwise, including when ballPolar is null, walk straight at the ball with
                    // gain 8.
                    ExecuteAction(PlayerAction.WalkTo, ballpos, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45" ,//threshold
                                    "8",
                                    "true",
                                    "false",
                                    "1"});
                }
            }

        }


        /// <summary>
        /// Chooses between the reported kick kinds, the delta kicks, plain side kicks, and walks.
        /// The choice uses the ball's polar reading, worldModel.executableKick, walkgain, stability
        /// and goal alignment. Branches are tried in order and the first whose outer test matches
        /// is used, even when its inner goal-alignment test then issues nothing.
        /// </summary>
        public void KickCode()
        {
            PlayerAction kick = PlayerAction.Idle;
            // kick stays Idle without a polar reading, so the first test below reads
            // ballPolar.Value only after kick was taken from a present ballPolar.
            if (ballPolar != null)
            {
                kick = worldModel.executableKick();
            }

            // A reported kick fires only with the ball more than 0.15 m and at most 0.25 m away,
            // at a bearing within ±14 degrees.
            if ((kick != PlayerAction.Idle
                        && (ballPolar.Value.Distance > 0.15 && ballPolar.Value.Distance <= 0.25)
                        && (ballPolar.Value.Theta.Degrees >= -14 && ballPolar.Value.Theta.Degrees <= 14)))
            {
                // Each case reissues the reported kind unchanged; a reported kind not in this list
                // reaches default and issues nothing.
                switch (kick)
                {

                    case PlayerAction.KickLeftSideRight:
                        ExecuteAction(PlayerAction.KickLeftSideRight); break;
                    case PlayerAction.KickLeftDiagonalRight:
                        ExecuteAction(PlayerAction.KickLeftDiagonalRight); break;
                    case PlayerAction.KickLeftForward:
                        ExecuteAction(PlayerAction.KickLeftForward); break;
                    case PlayerAction.KickLeftBack:
                        ExecuteAction(PlayerAction.KickLeftBack); break;
                    case PlayerAction.KickRightSideLeft:
                        ExecuteAction(PlayerAction.KickRightSideLeft); break;
                    case PlayerAction.KickRightDiagonalLeft:
                        ExecuteAction(PlayerAction.KickRightDiagonalLeft); break;
                    case PlayerAction.KickRightForward:
                        ExecuteAction(PlayerAction.KickRightForward); break;
                    case PlayerAction.KickRightBack:
                        ExecuteAction(PlayerAction.KickRightBack); break;
                    case PlayerAction.RightDeltaKick:
                        ExecuteAction(PlayerAction.RightDeltaKick); break;
                    case PlayerAction.LeftDeltaKick:
                        ExecuteAction(PlayerAction.LeftDeltaKick); break;

                    default:
                        break;
                }
            }
            else if (ballPolar != null && ballPolar.Value.Distance <= 0.22
            && ballPolar.Value.Theta.Degrees > -9 && ballPolar.Value.Theta.Degrees < 0 && locomotor.walkgain <= 4 && worldModel.isStable(perceptorState))
            {
                // Delta kicks need the ball within 0.22 m, walkgain at most 4, a stable body, and
                // the goal aligned in front with margin goalPostRadius + 0.07. Bearings in (-9, 0)
                // degrees use RightDeltaKick and (0, 9) LeftDeltaKick; at -5 degrees with the goal
                // not aligned nothing is issued and KickRight is not tried.
                if (worldModel.isGoalAlignedinFront(WorldModel.goalPostRadius + 0.07, Body.HJ1.Angle.Degrees))
                {
                    ExecuteAction(PlayerAction.RightDeltaKick);
                }
            }
            else if (ballPolar != null && ballPolar.Value.Distance <= 0.22
            && ballPolar.Value.Theta.Degrees < 9 && ballPolar.Value.Theta.Degrees > 0 && locomotor.walkgain <= 4 && worldModel.isStable(perceptorState))
            {
                if (worldModel.isGoalAlignedinFront(WorldModel.goalPostRadius + 0.07, Body.HJ1.Angle.Degrees))
                {
                    ExecuteAction(PlayerAction.LeftDeltaKick);
                }
            }
            else if (ballPolar != null && ballPolar.Value.Distance <= 0.22
            && ballPolar.Value.Theta.Degrees < 0 && ballPolar.Value.Theta.Degrees >= -17 && locomotor.walkgain <= 4 && worldModel.isStable(perceptorState))

            {
                if (worldModel.isGoalAlignedinFront(WorldModel.goalPostRadius + 0.07, Body.HJ1.Angle.Degrees))
                {
                    // The plain right kick only covers bearings from -17 to -9 degrees, since (-9,
                    // 0) is taken by the branch above; a bearing of exactly 0 matches none of
                    // these four branches.
                    ExecuteAction(PlayerAction.KickRight);
                }
            }
            else if (ballPolar != null && ballPolar.Value.Distance <= 0.22
            && ballPolar.Value.Theta.Degrees > 0 && ballPolar.Value.Theta.Degrees <= 17
            && locomotor.walkgain <= 4 && worldModel.isStable(perceptorState))
            {
                if(worldModel.isGoalAlignedinFront(WorldModel.goalPostRadius+0.07,Body.HJ1.Angle.Degrees))
                {
                    // Mirror case: plain left kick for bearings from 9 to 17 degrees under the
                    // same distance, gain, stability and alignment limits.
                    ExecuteAction(PlayerAction.KickLeft);
                }
            }
            
            else if (ballPolar != null && ballPolar.Value.Distance > 0.2 && ballPolar.Value.Theta.Degrees < 17
                        && ballPolar.Value.Theta.Degrees > -17)
            {

                // Approach walk for a ball beyond 0.2 m within ±17 degrees; unlike ClearBall both
                // near cases use gain 4, and below 0.3 m with walkgain at least 2 it also sets
                // stabilizing and saves walkgain in reducedGain. Beyond 0.5 m the gain is 6.
                double gain = 0;
                if (ballPolar.Value.Distance < 0.3 & locomotor.walkgain >= 2)
                {
                    stabilizing = true;
                    reducedGain = locomotor.walkgain;
                    gain = 4;
                }
                else if (ballPolar.Value.Distance < 0.5)
                {
                    gain = 4;
                }
                else
                {
                    gain = 6;
                }
                ExecuteAction(PlayerAction.WalkTo, ballpos, null,false, new string[]{
                                    "8", //maxStep
                                    "0.45" ,//threshold
                                    gain.ToString(),
                                    "true",
                                    "true",
                                    "1"});
            }
            else
            {
                // Fallback, including a missing polar reading: walk at the ball with gain 8 and
                // fifth entry "false".
                ExecuteAction(PlayerAction.WalkTo, ballpos, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45" ,//threshold
                                    "8",
                                    "true",
                                    "false",
                                    "1"});
            }
        }

        /// <summary>
        /// Moves the ball toward the opponent goal. It kicks inside a window near that goal, walks
        /// at the ball while the goal is aligned in front, and turns around a close ball toward the
        /// goal when not aligned; otherwise it approaches the ball.
        /// </summary>
        public void DribbleTowardsGoal()
        {
            ActionArgs behaviorArgs2;
            
            double distance = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);

            double balltheta = Utility.getAngle2(localizer.Position, ballpos.Value);
            double interxball = localizer.Position.X + 2 * Math.Cos(balltheta);
            double interyball = localizer.Position.Y + 2 * Math.Sin(balltheta);
            PlayerAction PossibleKicks = PlayerAction.Idle;
            if (ballPolar != null)
            {
                PossibleKicks = worldModel.executableKick();

            }

            

            // Cleared on every call; nothing in this method sets it back to true.
            _isDribbleSafe = false;


            // Kick window: a reported kick, ball within 0.8 m, ball x strictly between 10 and
            // 13.2, and isGoalAlignedinFront with margin 0.12. A ball at x 12 qualifies; at x 9
            // the method goes on to the walk branches.
            if ((PossibleKicks != PlayerAction.Idle) && distance < 0.8
                        && ballpos.Value.X > 10 && ballpos.Value.X < 13.2
                        && worldModel.isGoalAlignedinFront(0.12, Body.HJ1.Angle.Degrees))
            {
                KickCode();
            }

            else if (worldModel.isGoalAlignedinFront(0.12, Body.HJ1.Angle.Degrees))
            {
                // Goal aligned but outside the kick window: walk at the ball with last entry "2".
                behaviorArgs2 = new WalkToActionArgs("8", "0.45", "8","true" , "false" , "2");

                ExecuteAction(ballpos, null, false, ref behaviorArgs2);
            }
            else if (distance < 0.9 && worldModel.inCircle(ballpos.Value, localizer.Position, localizer.Orientation2))
            {
                // Within 0.9 m with the ball inside inCircle: turn around the ball toward
                // WorldModel.opponentGoal.
                behaviorArgs2 = new TurnTowardsBallActionArgs(WorldModel.opponentGoal.X, WorldModel.opponentGoal.Y, 0);

                ExecuteAction(ballpos, null, false, ref behaviorArgs2);
            }
            else
            {
                ApproachBall();
            }
                
        }

        /// <summary>
        /// Projects a point 3 m past the ball along the player-to-ball direction. It returns false
        /// when that point gains less than 1 m in x over the ball, leaves |y| ≤ fieldYmax, or
        /// passes |x| &gt; fieldXmax outside |y| 1.05. Only these three tests set the result.
        /// </summary>
        public Boolean isDribbleSafe()
        {
            Boolean safe = true;
            Boolean safeball = true;
            Boolean safebehindball = true;
            Boolean playerHasToMove = false;

            double balltheta = Utility.getAngle2(localizer.Position, ballpos.Value);
            double interxball = ballpos.Value.X + 1.5 * Math.Cos(balltheta);
            double interyball = ballpos.Value.Y + 1.5 * Math.Sin(balltheta);

            double interx1ball = interxball + 0.4 * Math.Cos(balltheta + Math.PI / 2);
            double intery1ball = interyball + 0.4 * Math.Sin(balltheta + Math.PI / 2);
            double interx2ball = interx1ball + 2.5 * Math.Cos(balltheta);
            double intery2ball = intery1ball + 2.5 * Math.Sin(balltheta);

            double interx3ball = interxball + 0.4 * Math.Cos(balltheta - Math.PI / 2);
            double intery3ball = interyball + 0.4 * Math.Sin(balltheta - Math.PI / 2);
            double interx4ball = interx3ball + 2.5 * Math.Cos(balltheta);
            double intery4ball = intery3ball + 2.5 * Math.Sin(balltheta);

            double balltheta1 = Utility.getAngle2(localizer.Position, ballpos.Value);
            double interxball1 = ballpos.Value.X + 3 * Math.Cos(balltheta1);
            double interyball1 = ballpos.Value.Y + 3 * Math.Sin(balltheta1);
            

            double interx = ballpos.Value.X + 2 * Math.Cos(localizer.Orientation2);
            double ballDistfromOppGoalCentre = Utility.getEuclideanDistance(new Vector3(15, 0, 0), new Vector3(interxball1, interyball1, 0));
            double ballIntDistfromOppGoalCentre = Utility.getEuclideanDistance(new Vector3(15, 0, 0), ballpos.Value);
            
            // Example: ball (5, 0) seen from (4, 0) gives bearing 0 and projection (8, 0), which
            // passes the x test; seen from (5, -1) the bearing is π/2, the projection is (5, 3),
            // and 5 < 6 returns false.
            if((interxball1 < ballpos.Value.X+1)||(Math.Abs(interyball1)>WorldModel.fieldYmax)||((Math.Abs(interxball1)>WorldModel.fieldXmax)&&(Math.Abs(interyball1)>1.05)))
            {
                safeball = false;
            }
            return (safe && safeball);
        }



        /// <summary>
        /// Two-part test. First, opponents 1 to 11 inside a strip starting at the ball, 0.4 m
        /// either side of the player-to-ball line and 2.5 m long. Second, a 2 m projection of the
        /// ball along that line.
        /// </summary>
        public Boolean isDribbleSafe_old()
        {
            Boolean safe = true;
            Boolean safeball = true;

            double balltheta = Utility.getAngle2(localizer.Position, ballpos.Value);
            double interxball = ballpos.Value.X + 0.4 * Math.Cos(balltheta + Math.PI / 2);
            double interyball = ballpos.Value.Y + 0.4 * Math.Sin(balltheta + Math.PI / 2);
            double interx1ball = interxball + 2.5 * Math.Cos(balltheta);
            double intery1ball = interyball + 2.5 * Math.Sin(balltheta);

            double interx2ball = ballpos.Value.X + 0.4 * Math.Cos(balltheta - Math.PI / 2);
            double intery2ball = ballpos.Value.Y + 0.4 * Math.Sin(balltheta - Math.PI / 2);
            double interx3ball = interx2ball + 2.5 * Math.Cos(balltheta);
            double intery3ball = intery2ball + 2.5 * Math.Sin(balltheta);

            // Any of opponents[1] through opponents[11] inside the strip sets safe to false; the
            // array is read from index 1.
            for (int i = 1; i < 12; i++)
            {
                PlayerSeen temp1 = opponents[i];
                if (worldModel.object_insquare(temp1.pos, new Vector3(interxball, interyball, 0),
                        new Vector3(interx1ball, intery1ball, 0), new Vector3(interx3ball, intery3ball, 0), new Vector3(interx2ball, intery2ball, 0)))
                {
                    safe = false;
                }
            }

            double balltheta1 = Utility.getAngle2(localizer.Position, ballpos.Value);
            double interxball1 = ballpos.Value.X + 2 * Math.Cos(balltheta1);
            double interyball1 = ballpos.Value.Y + 2 * Math.Sin(balltheta1);

            double ballDistfromOppGoalCentre = Utility.getEuclideanDistance(new Vector3(15, 0, 0), new Vector3(interxball1, interyball1, 0));
            double ballIntDistfromOppGoalCentre = Utility.getEuclideanDistance(new Vector3(15, 0, 0), ballpos.Value);

            // With the ball below x -10 the projection fails when it goes back in x or stays
            // inside |y| < fieldYmax; elsewhere it fails when it ends farther from (15, 0) than
            // the ball does or leaves the field bounds.
            if (ballpos.Value.X < -10)
            {
                if (interxball1 < ballpos.Value.X || Math.Abs(interyball1) < WorldModel.fieldYmax)
                {
                    safeball = false;
                }
            }
            else if (ballDistfromOppGoalCentre > ballIntDistfromOppGoalCentre || Math.Abs(interyball1) > WorldModel.fieldYmax || Math.Abs(interxball1) > WorldModel.fieldXmax)
            {
                safeball = false;
            }
            return (safe && safeball);
        }


        /// <summary>
        /// Dribble routine with a look-ahead. It first aligns on the ball, then walks at it, turns
        /// around it toward the goal, or approaches it. Separate cases handle a 2 m look-ahead
        /// point inside or outside the |y| bound.
        /// </summary>
        public void DribbleTowardsGoal_old()
        {
            ActionArgs behaviorArgs2;
            double distance = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);

            // Refreshes the shared closest-opponent fields the same way ClearBall does.
            opponentID = worldModel.GetOpponentClosesttoBall(ballpos.Value, out ClosestopponentPosToBall, out opponentBD);


            double balltheta = Utility.getAngle2(localizer.Position, ballpos.Value);
            double interxball = localizer.Position.X + 2 * Math.Cos(balltheta);
            double interyball = localizer.Position.Y + 2 * Math.Sin(balltheta);

            double ballDistfromOppGoalCentre = Utility.getEuclideanDistance(localizer.Position, WorldModel.opponentGoal);
            double ballIntDistfromOppGoalCentre = Utility.getEuclideanDistance(new Vector3(interxball, interyball, 0), WorldModel.opponentGoal);
            PlayerAction PossibleKicks = PlayerAction.Idle;

            if (ballPolar != null)
            {
                PossibleKicks = worldModel.executableKick();

            }


            // Misaligned with the ball: walk at it with the fourth argument true, the same call
            // ApproachBall makes.
            if (!isAlignedwithBall())
            {
                ExecuteAction(PlayerAction.WalkTo, ballpos.Value, null, true, new string[]{
                                    "8", //maxStep
                                    "0.45" ,//threshold
                                    "8",
                                    "true",
                                    "false",
                                    "2"});
            }

            else if (Math.Abs(interyball) < WorldModel.fieldYmax)
            {
                // When the point 2 m ahead along the ball bearing gains more than 1 m in x, walk
                // at the ball with no further checks.
                if ((interxball - localizer.Position.X) > 1)
                {
                    behaviorArgs2 = new WalkToActionArgs("8", "0.45", "8", "true", "false", "2");

                    ExecuteAction(ballpos, null, false, ref behaviorArgs2);

                }
                else if (worldModel.isGoalAlignedinFront(0.12, Body.HJ1.Angle.Degrees))
                {
                    behaviorArgs2 = new WalkToActionArgs("8", "0.45", "8", "true", "false", "2");

                    ExecuteAction(ballpos, null, false, ref behaviorArgs2);
                }
                else if (distance < 0.8 && worldModel.inCircle(ballpos.Value, localizer.Position, localizer.Orientation2))
                {
                    behaviorArgs2 = new TurnTowardsBallActionArgs(WorldModel.opponentGoal.X, WorldModel.opponentGoal.Y, 0);

                    ExecuteAction(ballpos, null, false, ref behaviorArgs2);
                }
                else
                {
                    ApproachBall();
                }
            }


            else if (worldModel.isGoalAlignedinFront(0.12, Body.HJ1.Angle.Degrees))
            {
                behaviorArgs2 = new WalkToActionArgs("8", "0.45", "8", "true", "false", "2");

                ExecuteAction(ballpos, null, false, ref behaviorArgs2);
            }
            else if (distance < 0.8 && worldModel.inCircle(ballpos.Value, localizer.Position, localizer.Orientation2))
            {
                behaviorArgs2 = new TurnTowardsBallActionArgs(WorldModel.opponentGoal.X, WorldModel.opponentGoal.Y, 0);

                ExecuteAction(ballpos, null, false, ref behaviorArgs2);
            }
            else
            {
                ApproachBall();
            }

        }

        /// <summary>
        /// Walks straight at the ball with gain 8 and last entry "2"; the two calls differ only in
        /// the fourth argument, which is true exactly when isAlignedwithBall returns false.
        /// </summary>
        public void ApproachBall()
        {
            double distance = Utility.getEuclideanDistance(ballpos.Value, localizer.Position);

            if (!isAlignedwithBall())
            {
                ExecuteAction(PlayerAction.WalkTo, ballpos.Value, null, true, new string[]{
                                    "8", //maxStep
                                    "0.45" ,//threshold
                                    "8",
                                    "true",
                                    "false",
                                    "2"});
            }
            else
            {
                ExecuteAction(PlayerAction.WalkTo, ballpos.Value, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45" ,//threshold
                                    "8",
                                    "true",
                                    "false",
                                    "2"});
            }
        }

        /// <summary>
        /// Main walk-to-point routine. bestWalk picks forward (1), backward (2), side-left (3) or
        /// side-right (4). Forward walking checks a corridor toward the point for teammates, may
        /// steer by the potential-field angle or mark a dynamic turn, then picks WalkTo, WalkToFast
        /// or a sidestep. Backward walking checks a corridor behind the player.
        /// </summary>
        public void ApproachPoint(Vector3 point)
        {
            // Cleared on entry, so later ballPolar != null checks in this cycle fail until
            // something assigns it again.
            ballPolar = null;
            int  bestwalk = bestWalk(point);
            // A backward choice is turned into forward when worldModel.IsinWayToBackwalk() is
            // true.
            if (bestwalk == 2 && worldModel.IsinWayToBackwalk())
            {
                bestwalk = 1;
            }

            double dashApproachPoint = Utility.getEuclideanDistance(localizer.Position, point);
            int num_teammatesInRadius = worldModel.PlayerinMyRadius(1.5);
            // Only non-Attacker roles steer around teammates; the flag is rewritten here on every
            // call.
            if (this.Role == PlayerRole.Attacker)
            {
                avoidCollision = false;
            }
            else
            {
                avoidCollision = true;
            }

            // Non-Attacker roles within 0.5 m stop and face the ball; PlayerRole.Attacker keeps
            // walking even this close.
            if (dashApproachPoint < 0.5 && this.Role != PlayerRole.Attacker)
            {
                ExecuteBehavior(PlayerBehavior.FaceBall);
            }
            else if (bestwalk == 1)
            {
                // Corridor toward the point: 0.4 m to each side of the player and 2.5 m long, with
                // corners passed to object_insquare in the order 1, 2, 4, 3.
                double tempangle4 = Utility.getAngle2(localizer.Position, point);
                double interx1target = localizer.Position.X + 0.4 * Math.Cos(tempangle4 + Math.PI / 2);
                double intery1target = localizer.Position.Y + 0.4 * Math.Sin(tempangle4 + Math.PI / 2);
                double interx2target = interx1target + 2.5 * Math.Cos(tempangle4);
                double intery2target = intery1target + 2.5 * Math.Sin(tempangle4);
                double interx3target = localizer.Position.X + 0.4 * Math.Cos(tempangle4 - Math.PI / 2);
                double intery3target = localizer.Position.Y + 0.4 * Math.Sin(tempangle4 - Math.PI / 2);
                double interx4target = interx3target + 2.5 * Math.Cos(tempangle4);
                double intery4target = intery3target + 2.5 * Math.Sin(tempangle4);

                obstaclePresent = false;
                double closestDistToObstAlongLine=1000;
                int closestObstOnTargetLine=0;
                // Teammates 1 through noofPlayers except this player are tested; when several lie
                // inside, the distance and index of the highest-numbered one are kept, not those
                // of the nearest.
                for (int i = 1; i <= WorldModel.noofPlayers; i++)
                {
                    if(i!=playerNo)
                    {
                        PlayerSeen playerTemp = teammates[i];
                        if (worldModel.object_insquare(playerTemp.pos, new Vector3(interx1target, intery1target, 0),
                                new Vector3(interx2target, intery2target, 0), new Vector3(interx4target, intery4target, 0), new Vector3(interx3target, intery3target, 0)))
                        {
                            obstaclePresent = true;
                            closestDistToObstAlongLine = Utility.getEuclideanDistance(localizer.Position, playerTemp.pos);
                            closestObstOnTargetLine = i;
                        }
                    }

                }

                
                // The potential-field angle goes into the shared avoidanceAngle; a point 6 m along
                // it becomes the walk target only when avoidance is on and a teammate is in the
                // corridor.
                avoidanceAngle = TotalPF3(point, localizer.Position);
                double goQuickXPF = localizer.Position.X + 6 * Math.Cos(avoidanceAngle);
                double goQuickYPF = localizer.Position.Y + 6 * Math.Sin(avoidanceAngle);
                Vector3 traversePoint;
                if (obstaclePresent && avoidCollision == true )
                {
                    traversePoint = new Vector3(goQuickXPF, goQuickYPF, 0);
                }
                else
                {
                    traversePoint = point;
                }

                // Heading error: the target angle is moved into 0..2π to match Orientation2, and
                // the difference is wrapped into -π..π. Example: target angle -0.5 becomes 5.783;
                // with heading 0.2 the difference 5.583 wraps to -0.700.
                double targetangle = Utility.getAngle2(localizer.Position, traversePoint);
                double localizerangle = localizer.Orientation2;
                if (targetangle < 0)
                {
                    targetangle = (Math.PI * 2) + targetangle;
                }
                double bestangleselect = targetangle - localizerangle;
                if (bestangleselect < -Math.PI)
                {
                    bestangleselect = (Math.PI * 2) + bestangleselect;
                }
                if (bestangleselect > Math.PI)
                {
                    bestangleselect = bestangleselect - (Math.PI * 2);
                }

                double dashpointEuclDist = Utility.getEuclideanDistance(localizer.Position, traversePoint);
                // Dynamic turns are considered only more than 0.65 m from the traverse point,
                // outside SmallTurn and TurnTowardsBall, and with walkgain at least 5; the
                // subaction is reset to Idle first so an earlier turn mark does not carry over.
                if (dashpointEuclDist > 0.65 && currentSubAction != PlayerAction.SmallTurn && currentAction != PlayerAction.TurnTowardsBall
                        && locomotor.walkgain >= 5)
                {
                    currentSubAction = PlayerAction.Idle;
                    // Errors between 15 and 90 degrees mark DynamicRightTurn when negative and
                    // DynamicLeftTurn when positive; the -0.700 rad example, about -40 degrees,
                    // gives DynamicRightTurn.
                    if (bestangleselect < -15 * Math.PI / 180
                        && bestangleselect > -Math.PI / 2)
                    {
                        currentSubAction = PlayerAction.DynamicRightTurn;
                    }
                    if (bestangleselect > 15 * Math.PI / 180
                        && bestangleselect < Math.PI / 2)
                    {
                        currentSubAction = PlayerAction.DynamicLeftTurn;
                    }
                }
                
                // Alignment threshold grows with distance to the point: 0.2 under 1 m, 0.35 under
                // 2 m, 0.5 under 4 m, 0.6 beyond; a point 3 m away uses 0.5.
                double threshold = 0;
                if (dashApproachPoint < 1)
                {
                    threshold = 0.2;
                }
                else if (dashApproachPoint < 2)
                {
                    threshold = 0.35;
                }
                else if (dashApproachPoint < 4)
                {
                    threshold = 0.5;
                }
                else
                {
                    threshold = 0.6;
                }


                // Under 20 m, and not already in WalkToFast, the normal walks apply; otherwise
                // WalkToFast is used, and while currentAction stays WalkToFast this else branch
                // keeps being taken.
                if (dashApproachPoint < 20 && currentAction != PlayerAction.WalkToFast)
                {
                    // A teammate in the corridor closer than 1.5 m, with avoidance on, triggers a
                    // sidestep chosen relative to that teammate's position.
                    if (avoidCollision == true && obstaclePresent && closestDistToObstAlongLine < 1.5)
                    {
                        TowardsTargetAvoidObstacle(traversePoint, teammates[closestObstOnTargetLine].pos);
                    }
                    else 
                    {
                        // During a dynamic left turn the walk uses gain 5, two "false" entries and
                        // last entry "1".
                        if((currentSubAction == PlayerAction.DynamicLeftTurn || 
                            currentSubAction == PlayerAction.DynamicLeftTurn||
                            currentSubAction == PlayerAction.DynamicLeftTurnFast ||
                            currentSubAction == PlayerAction.DynamicLeftTurnFast) && currentSubAction != PlayerAction.SmallTurn && currentAction != PlayerAction.TurnTowardsBall)
                        {
                            ExecuteAction(PlayerAction.WalkTo, traversePoint, null, false, new string[]{
                                            "8", //maxStep
                                            "0.45" ,//threshold
                                            "5",
                                            "false",
                                            "false",
                                            "1"});
                        }
                        else if (currentSubAction != PlayerAction.Turn && currentSubAction != PlayerAction.SmallTurn && !worldModel.isAlignedWithBall(traversePoint, null, Body.HJ1.Angle.Degrees, threshold))
                        {
                            // Not yet aligned with the traverse point under the distance-based
                            // threshold: walk with the fourth argument true; when aligned, or in
                            // Turn or SmallTurn, the last branch walks with it false.
                            ExecuteAction(PlayerAction.WalkTo, traversePoint, null, true, new string[]{
                                            "8", //maxStep
                                            "0.45" ,//threshold
                                            "8",
                                            "true",
                                            "false",
                                            "2"});
                        }
                        else
                        {
                            ExecuteAction(PlayerAction.WalkTo, traversePoint, null, false, new string[]{
                                            "8", //maxStep
                                            "0.45" ,//threshold
                                            "8",
                                            "true",
                                            "false",
                                            "2"});
                        }
                    }

                }
                else
                {
                    // Long-range case: clears ballPolar and walks with WalkToFast and last entry
                    // "1".
                    ballPolar = null;
                    ExecuteAction(PlayerAction.WalkToFast, traversePoint, null, false, new string[]{
                                            "8", //maxStep
                                            "0.45" ,//threshold
                                            "8",
                                            "true",
                                            "false",
                                            "1"});
                }

            }
            else if (bestwalk == 2)
            {
                // Stores the point in the shared target field; the sidestep below reads it back
                // from there.
                target = point;
                double targetangle = Utility.getAngle2(localizer.Position, point);

                // Corridor behind the player: 0.4 m to each side, extending 2.5 m opposite the
                // current heading.
                double interx1target = localizer.Position.X + 0.4 * Math.Cos(localizer.Orientation2 + Math.PI / 2);
                double intery1target = localizer.Position.Y + 0.4 * Math.Sin(localizer.Orientation2 + Math.PI / 2);
                double interx2target = interx1target - 2.5 * Math.Cos(localizer.Orientation2);
                double intery2target = intery1target - 2.5 * Math.Sin(localizer.Orientation2);
                double interx3target = localizer.Position.X + 0.4 * Math.Cos(localizer.Orientation2 - Math.PI / 2);
                double intery3target = localizer.Position.Y + 0.4 * Math.Sin(localizer.Orientation2 - Math.PI / 2);
                double interx4target = interx3target - 2.5 * Math.Cos(localizer.Orientation2);
                double intery4target = intery3target - 2.5 * Math.Sin(localizer.Orientation2);

                obstaclePresent = false;
                double closestDistToObstAlongLine = 1000;
                int closestObstOnTargetLine = 0;
                for (int k = 1; k <= WorldModel.noofPlayers; k++)
                {
                    if (k != playerNo)
                    {
                        PlayerSeen playerTemp = teammates[k];
                        
                        if (worldModel.object_insquare(playerTemp.pos, new Vector3(interx1target, intery1target, 0),
                                new Vector3(interx2target, intery2target, 0), new Vector3(interx4target, intery4target, 0), new Vector3(interx3target, intery3target, 0)))
                        {
                            obstaclePresent = true;
                            closestDistToObstAlongLine = Utility.getEuclideanDistance(localizer.Position, playerTemp.pos);
                            closestObstOnTargetLine = k;
                        }
                    }

                }

                // Same highest-index rule as the forward corridor; a teammate within 1.5 m behind
                // triggers the sidestep.
                if (obstaclePresent && closestDistToObstAlongLine < 1.5)
                {
                    
                    TowardsTargetAvoidObstacle((Vector3)target, teammates[closestObstOnTargetLine].pos);
                }

                else if (localizer.Orientation2 < 0.38 || localizer.Orientation2 > 5.9)
                {
                    // Backward walk only when the heading is within about 0.38 rad of +x, since
                    // 5.9 is close to 2π − 0.38; threshold 0.32 instead of 0.45.
                    ExecuteAction(PlayerAction.BackWalk, point, null,
                        false, new string[]{
                                        "8", //maxStep
                                        "0.32" ,//threshold
                                        "false"});
                }
                else
                {

                    ballPolar = null;
                    // Otherwise turn to face a point 3 m ahead in +x; the backward walk can only
                    // start once the heading is back inside that window.
                    ExecuteAction(PlayerAction.SmallTurn, new Vector3(localizer.Position.X + 3, localizer.Position.Y, 0), null, false, new string[]{
                                    "2",
                                    "0.44",
                                    "true"});
                }
            }
            else if (bestwalk == 3)
            {
                // Side walks head straight for the point with step 8 and threshold 0.45.
                ExecuteAction(PlayerAction.SideWalkLeft, point,
                       null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});
            }
            else if (bestwalk == 4)
            {
                ExecuteAction(PlayerAction.SideWalkRight, point
                       , null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});

            }
            else
            {

                // Any other code from bestWalk ends in facing the ball.
                ExecuteBehavior(PlayerBehavior.FaceBall);

            }
        }

        /// <summary>
        /// Simpler forward walk with no walk-type choice or obstacle check; the fourth argument is
        /// true only when the player is not in Turn or SmallTurn and not aligned with the point
        /// within threshold.
        /// </summary>
        public void ApproachPoint(Vector3 point, double threshold)
        {
            ballPolar = null;
            if (currentSubAction != PlayerAction.Turn && currentSubAction != PlayerAction.SmallTurn && !worldModel.isAlignedWithBall(point, null, Body.HJ1.Angle.Degrees, threshold))
            {
                ExecuteAction(PlayerAction.WalkTo, point, null, true, new string[]{
                                            "8", //maxStep
                                            "0.45" ,//threshold
                                            "8",
                                            "true",
                                            "false",
                                            "2"});
            }
            else
            {
                ExecuteAction(PlayerAction.WalkTo, point, null, false, new string[]{
                                            "8", //maxStep
                                            "0.45" ,//threshold
                                            "8",
                                            "true",
                                            "false",
                                            "2"});
            }
        }

        /// <summary>
        /// Same as the two-argument overload but passes the caller's gain and a "true" fifth entry;
        /// OmniKicks20oct calls it with threshold 0.15.
        /// </summary>
        public void ApproachPoint(Vector3 point, double threshold, double gain)
        {
            ballPolar = null;
            if (currentSubAction != PlayerAction.Turn && currentSubAction != PlayerAction.SmallTurn && !worldModel.isAlignedWithBall(point, null, Body.HJ1.Angle.Degrees, threshold))
            {
                ExecuteAction(PlayerAction.WalkTo, point, null, true, new string[]{
                                            "8", //maxStep
                                            "0.45" ,//threshold
                                            gain.ToString(),
                                            "true",
                                            "true",
                                            "2"});
            }
            else
            {
                ExecuteAction(PlayerAction.WalkTo, point, null, false, new string[]{
                                            "8", //maxStep
                                            "0.45" ,//threshold
                                            gain.ToString(),
                                            "true",
                                            "true",
                                            "2"});
            }
        }

        /// <summary>
        /// Holds a y line while facing +x. The line is y 0.7 when the ball is above 1.2 and -0.7
        /// when below -1.2. In the middle band with ball x below ownDX + 0.5 it is the ball's own
        /// y, and 0 otherwise. When the heading is off, the player turns to face front first.
        /// </summary>
        public void BlockGoalGoalie()
        {
            // 5.8832 is 2π − 0.4, so this accepts headings within 0.4 rad either side of +x.
            if (localizer.Orientation2 < 0.4 || localizer.Orientation2 > 5.883185307179586)
            {
                if (ballpos.Value.Y > 1.2)
                {
                    // Within 0.2 m of the line the player stops. Facing +x, SideWalkRight moves it
                    // toward smaller y and SideWalkLeft toward larger y. Example: ball y 2, player
                    // y 1.0: |0.7 − 1.0| = 0.3, so it side-walks right.
                    if (System.Math.Abs(0.7 - localizer.Position.Y) <= 0.2)
                    {
                        ExecuteBehavior(PlayerBehavior.Stop);
                    }
                    else
                    {
                        if (localizer.Position.Y > 0.7)
                        {
                            ExecuteAction(PlayerAction.SideWalkRight, ballpos, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});
                        }
                        else if (localizer.Position.Y < 0.7)
                        {
                            ExecuteAction(PlayerAction.SideWalkLeft, ballpos, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});
                        }
                    }
                }
                else if (ballpos.Value.Y < -1.2)
                {
                    // Below -1.2 the line is y = -0.7, with the same 0.2 m tolerance and side-walk
                    // rule.
                    if (System.Math.Abs(-0.7 - localizer.Position.Y) <= 0.2)
                    {
                        ExecuteBehavior(PlayerBehavior.Stop);
                    }
                    else
                    {
                        if (localizer.Position.Y > -0.7)
                        {
                            ExecuteAction(PlayerAction.SideWalkRight, ballpos, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});
                        }
                        else if (localizer.Position.Y < -0.7)
                        {
                            ExecuteAction(PlayerAction.SideWalkLeft, ballpos, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});
                        }
                    }
                }
                else if (ballpos.Value.Y < 1.2 && ballpos.Value.Y > -1.2 && ballpos.Value.X < WorldModel.ownDX + 0.5)
                {
                    // In the middle band, when within 0.2 m of the ball's y, the player faces the
                    // ball instead of stopping.
                    if (System.Math.Abs(ballpos.Value.Y - localizer.Position.Y) <= 0.2)
                    {
                        ExecuteBehavior(PlayerBehavior.FaceBall);
                    }
                    else
                    {
                        if (localizer.Position.Y > ballpos.Value.Y)
                        {
                            ExecuteAction(PlayerAction.SideWalkRight, ballpos, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});
                        }
                        else if (localizer.Position.Y < ballpos.Value.Y)
                        {
                            ExecuteAction(PlayerAction.SideWalkLeft, ballpos, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});
                        }
                        else
                        {
                            ExecuteBehavior(PlayerBehavior.FaceBall);
                        }
                    }
                }
                else
                {
                    
                    // Any other ball position, including the middle band farther up the field:
                    // hold y = 0.
                    if (System.Math.Abs(0 - localizer.Position.Y) <= 0.2)
                    {
                        ExecuteBehavior(PlayerBehavior.Stop);
                    }
                    else
                    {
                        if (localizer.Position.Y > 0)
                        {
                            ExecuteAction(PlayerAction.SideWalkRight, ballpos, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});
                        }
                        else if (localizer.Position.Y < 0)
                        {
                            ExecuteAction(PlayerAction.SideWalkLeft, ballpos, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});
                        }
                        else
                        {
                            ExecuteBehavior(PlayerBehavior.Stop);
                        }
                    }
                }
            }
            else
            {
                // Outside the ±0.4 rad window no side walking happens; the player turns to face +x
                // first.
                ExecuteBehavior(PlayerBehavior.FaceFront);
            }
        }

        /// <summary>
        /// Turns toward +x when the heading is more than 0.3 rad from it, since 5.9832 is 2π − 0.3,
        /// then side-walks toward y = 0; at exactly y = 0 no action is issued.
        /// </summary>
        public void SideWalkGoalie()
        {
            if (localizer.Orientation2 > 0.3 & localizer.Orientation2 < 5.983185307179586)
            {
                ExecuteAction(PlayerAction.SmallTurn, new Vector3(0, localizer.Position.Y, 0), null, false, new string[]{
                                    "2",
                                    "0.44",
                                    "true"});
            }
            else
            {
                if (localizer.Position.Y < 0)
                {
                    ExecuteAction(PlayerAction.SideWalkLeft, ballpos, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});
                }
                else if (localizer.Position.Y > 0)
                {
                    ExecuteAction(PlayerAction.SideWalkRight, ballpos, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});
                }
            }
        }

        /// <summary>
        /// Walks to (-8.5, 0) through the full ApproachPoint path.
        /// </summary>
        public void GotoD()
        {
            Vector3 points = new Vector3(-8.5, 0, 0);
            ApproachPoint(points);
        }

        /// <summary>
        /// Moves toward a smaller x than the ball. It side-steps when backward walking is blocked
        /// or the ball lies just ahead. While facing roughly +x it walks backward toward (-10, 0);
        /// otherwise it walks to target.X along its current y.
        /// </summary>
        public void GoBehindBall(Vector3 target)
        { 
            // Corridor ahead of the player: 0.2 m to each side and 1.5 m long, used to detect the
            // ball directly in front.
            double interx1toball = localizer.Position.X + 0.2 * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            double intery1toball = localizer.Position.Y + 0.2 * Math.Sin(localizer.Orientation2 + Math.PI / 2);
            double interx2toball = interx1toball + 1.5 * Math.Cos(localizer.Orientation2);
            double intery2toball = intery1toball + 1.5 * Math.Sin(localizer.Orientation2);
            double interx3toball = localizer.Position.X + 0.2 * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            double intery3toball = localizer.Position.Y + 0.2 * Math.Sin(localizer.Orientation2 - Math.PI / 2);
            double interx4toball = interx3toball + 1.5 * Math.Cos(localizer.Orientation2);
            double intery4toball = intery3toball + 1.5 * Math.Sin(localizer.Orientation2);

            // Side-step targets lie 1 m back or forward in x; SideWalkRight when the player's y is
            // below the ball's, SideWalkLeft otherwise.
            if (worldModel.IsinWayToBackwalk() || worldModel.PlayerInWayToBackWalk())
            {
                if (localizer.Position.Y < ballpos.Value.Y)
                {
                    ExecuteAction(PlayerAction.SideWalkRight, new Vector3(localizer.Position.X - 1, localizer.Position.Y, 0), null, false, new string[]{
                            "8", //maxStep
                            "0.45"});
                }
                else
                {
                    ExecuteAction(PlayerAction.SideWalkLeft, new Vector3(localizer.Position.X + 1, localizer.Position.Y, 0), null, false, new string[]{
                            "8", //maxStep
                            "0.45"});
                }
            }
            else if (worldModel.object_insquare(ballpos.Value, new Vector3(interx1toball, intery1toball, 0), new Vector3(interx2toball, intery2toball, 0), new Vector3(interx4toball, intery4toball, 0), new Vector3(interx3toball, intery3toball, 0)))
            {
                // Ball in the front corridor: the y comparison is the reverse of the branch above,
                // SideWalkRight when the player's y is above the ball's.
                if (localizer.Position.Y > ballpos.Value.Y)
                {
                    ExecuteAction(PlayerAction.SideWalkRight, new Vector3(localizer.Position.X - 1, localizer.Position.Y, 0), null, false, new string[]{
                            "8", //maxStep
                            "0.45"});
                }
                else
                {
                    ExecuteAction(PlayerAction.SideWalkLeft, new Vector3(localizer.Position.X + 1, localizer.Position.Y, 0), null, false, new string[]{
                            "8", //maxStep
                            "0.45"});
                }
            }
            else if (localizer.Orientation2 < (80 * Math.PI / 180) || localizer.Orientation2 > (280 * Math.PI / 180))
            {
                // With the heading within 80 degrees of +x the player walks backward toward (-10,
                // 0). Headings of 15 to 80 degrees mark DynamicLeftTurnBW, 280 to 345 mark
                // DynamicRightTurnBW, and within 15 degrees the subaction is Idle.
                if (localizer.Orientation2 > (15 * Math.PI / 180) && localizer.Orientation2 < 80 * Math.PI / 180)

                {
                    currentSubAction = PlayerAction.DynamicLeftTurnBW;
                    ExecuteAction(PlayerAction.BackWalk, new Vector3(-10, 0, 0), null, false, new string[]{
                                "6", //maxStep
                                "0.44",
                                "false"});

                }
                else if (localizer.Orientation2 < (345 * Math.PI / 180) && localizer.Orientation2 > (280 * Math.PI / 180))
                {
                    currentSubAction = PlayerAction.DynamicRightTurnBW;
                    ExecuteAction(PlayerAction.BackWalk, new Vector3(-10, 0, 0), null, false, new string[]{
                                "6", //maxStep
                                "0.44",
                                "false"});
                }
                else
                {
                    currentSubAction = PlayerAction.Idle;
                    ExecuteAction(PlayerAction.BackWalk, new Vector3(-10, 0, 0), null, false, new string[]{
                                "6", //maxStep
                                "0.44",
                                "false"});
                }
            }
            else
            {

                // Only the target's x is sought: y is replaced by the current y, so target (1.5,
                // 2) seen from (4, -1) becomes (1.5, -1).
                target = new Vector3(target.X, localizer.Position.Y, 0);


                double distancetoTarget = Utility.getEuclideanDistance((Vector3)target, localizer.Position);
                // Under 8 m, and not already in WalkToFast, WalkTo is used; otherwise WalkToFast,
                // and both clear ballPolar first.
                if (distancetoTarget < 8 && currentAction != PlayerAction.WalkToFast)
                {
                    
                    ballPolar = null;
                    ExecuteAction(PlayerAction.WalkTo, new Vector3(target.X, target.Y, 0), null, false, new string[]{
                                            "8", //maxStep
                                            "0.45" ,//threshold
                                            "8",
                                            "true",
                                            "false",
                                            "1"});
                }
                else
                {
                    ballPolar = null;
                    ExecuteAction(PlayerAction.WalkToFast, new Vector3(target.X, target.Y, 0), null, false, new string[]{
                                            "8", //maxStep
                                            "0.45" ,//threshold
                                            "8",
                                            "true",
                                            "false",
                                            "1"});
                }
            }
        }

        /// <summary>
        /// Variant keyed on target.X. More than 4 m off in y it approaches the ball. Ahead of
        /// target.X it turns toward +x, side-steps or walks backward; otherwise it stops.
        /// </summary>
        public void GoBehindBall_old(Vector3 target)
        {
            // ballpos.X − extra_distance equals target.X, so the test below is simply position x >
            // target.X.
            double extra_distance = ballpos.Value.X - target.X;

            if (Math.Abs(localizer.Position.Y - ballpos.Value.Y) > 4)
            {
                ExecuteBehavior(PlayerBehavior.ApproachBall);
            }
            else if (localizer.Position.X > ballpos.Value.X - extra_distance)
            {
                // 5.7332 is 2π − 0.55, so headings more than 0.55 rad from +x turn first.
                if (localizer.Orientation2 > 0.55 & localizer.Orientation2 < 5.733185307179586)
                {
                    ballPolar = null;
                    ExecuteAction(PlayerAction.SmallTurn, new Vector3(localizer.Position.X + 3, localizer.Position.Y, 0), null, false, new string[]{
                                    "2",
                                    "0.44",
                                    "true"});
                }
                else if (worldModel.IsinWayToBackwalk() || worldModel.PlayerInWayToBackWalk())
                {
                    if (localizer.Position.Y < ballpos.Value.Y)
                    {
                        ExecuteAction(PlayerAction.SideWalkRight, new Vector3(localizer.Position.X - 1, localizer.Position.Y, 0), null, false, new string[]{
                                "8", //maxStep
                                "0.45"});
                    }
                    else
                    {
                        ExecuteAction(PlayerAction.SideWalkLeft, new Vector3(localizer.Position.X + 1, localizer.Position.Y, 0), null, false, new string[]{
                                "8", //maxStep
                                "0.45"});
                    }
                }
                else
                {
                    ExecuteAction(PlayerAction.BackWalk, new Vector3(-10, 0, 0), null, false, new string[]{
                                "6", //maxStep
                                "0.44",
                                "false"});
                }
            }
            else
            {
                ExecuteAction(PlayerAction.Stop);
            }
        }

        /// <summary>
        /// Faces the ball only when it is ahead in x and within 10 m; otherwise it faces +x. When
        /// already aligned it stops, else it makes a small turn toward the ball.
        /// </summary>
        public void FaceBall()
        {
            if (localizer.Position.X > ballpos.Value.X)
            {
                FaceFront();
            }
            else if (Utility.getEuclideanDistance(ballpos.Value, localizer.Position) > 10)
            {
                FaceFront();
            }
            else if (isAlignedwithBall())
            {
                ExecuteAction(PlayerAction.Stop);
            }
            else
            {
                ExecuteAction(PlayerAction.SmallTurn, ballpos.Value, null, false, new string[]{
                                    "2",
                                    "0.44",
                                    "true"});
            }
        }

        /// <summary>
        /// Within 0.4 rad of +x the player stops; otherwise it small-turns toward a point 3 m ahead
        /// in +x, with third entry "false", unlike the other small turns.
        /// </summary>
        public void FaceFront()
        {
            if (localizer.Orientation2 > 0.4 & localizer.Orientation2 < 5.883185307179586)
            {
                ballPolar = null;
                ExecuteAction(PlayerAction.SmallTurn, new Vector3(localizer.Position.X + 3, localizer.Position.Y, 0), null, false, new string[]{
                                    "2",
                                    "0.44",
                                    "false"});
            }
            else
            {
                ExecuteAction(PlayerAction.Stop);
            }
        }

        /// <summary>
        /// Puts the player on the line from the ball to the given target. bestwalktoBlockPath
        /// reports which of four 5 m rays from the player (1 forward, 2 left, 3 back, 4 right)
        /// meets that segment, and where. The branches below then walk along that ray.
        /// </summary>
        public void BlockPath(Vector3 target)
        {
            double targetx;
            double targety;
            // The target's x and y serve as the far end of the ball segment.
            int bestwalk = bestwalktoBlockPath(localizer.Position, ballpos.Value, localizer.Orientation2, out targetx, out targety, target.X, target.Y);

            Vector3 blockpoint = new Vector3(targetx , targety , 0);
            double distancetoblockingpoint = Utility.getEuclideanDistance(localizer.Position, blockpoint);
            double distancetoball = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);
            // Ball behind the player in x but above -9: go behind it first; GoBehindBall's final
            // walk then aims at x 0 on the current y line.
            if (ballpos.Value.X < localizer.Position.X && ballpos.Value.X > -9)
            {
                Vector3 temp = new Vector3(0, 0, 0);
                BehindBallBehaviorArgs behindBallBehaviorArgs = new BehindBallBehaviorArgs(temp);
                ExecuteBehavior(behindBallBehaviorArgs);

            }
            else if (Utility.getEuclideanDistance(localizer.Position, new Vector3(targetx, targety, 0))<0.5) 
            {

            // Within 0.5 m of the crossing the player faces the ball when it is under 5 m away,
            // else faces +x; with no crossing the outputs are (0, 0), so this check then uses the
            // field origin.
            if (distancetoball < 5)
            {
                FaceBall();
            }
            else
            {
                FaceFront();
            }
            
            }
            else if (bestwalk == 0)
            {
                // Code 0 means no ray met the segment, so the player walks to the ball.
                ApproachBall();
            }

            else if (bestwalk == 1)
            {
                // Forward ray: more than 2 m from the crossing, walk to a spot 2 m ahead along the
                // heading; closer, walk at the ball.
                if (distancetoblockingpoint > 2)
                {
                    double blockpointx = localizer.Position.X + 2 * Math.Cos(localizer.Orientation2);
                    double blockpointy = localizer.Position.Y + 2 * Math.Sin(localizer.Orientation2);
                    ballPolar = null;
                    ExecuteAction(PlayerAction.WalkTo, new Vector3(blockpointx, blockpointy, 0), null, false, new string[]{
                                            "8", //maxStep
                                            "0.45" ,//threshold
                                            "8",
                                            "true",
                                            "false",
                                            "1"});
                }
                else
                {
                    ExecuteAction(PlayerAction.WalkTo, ballpos.Value, null, false, new string[]{
                                            "8", //maxStep
                                            "0.45" ,//threshold
                                            "8",
                                            "true",
                                            "false",
                                            "2"});
                }
            }
            else if (bestwalk == 2)
            {
                // Left ray: far away, walk to the crossing; within 2 m, side-walk left.
                if (distancetoblockingpoint > 2)
                {
                    ballPolar = null;
                    ExecuteAction(PlayerAction.WalkTo, new Vector3(blockpoint.X, blockpoint.Y, 0), null, false, new string[]{
                                            "8", //maxStep
                                            "0.45" ,//threshold
                                            "8",
                                            "true",
                                            "false",
                                            "1"});
                }
                else
                {
                    ExecuteAction(PlayerAction.SideWalkLeft, ballpos.Value, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});
                }
            }
            else if (bestwalk == 3)
            {
                // Backward ray: walk backward toward (-10, 0) with threshold 0.32.
                ExecuteAction(PlayerAction.BackWalk, new Vector3(-10, 0, 0), null,
                    false, new string[]{
                                    "8", //maxStep
                                    "0.32" ,//threshold
                                    "false"});
            }
            else if (bestwalk == 4)
            {
                // Right ray mirrors the left one with SideWalkRight.
                if (distancetoblockingpoint > 2)
                {
                    ballPolar = null;
                    ExecuteAction(PlayerAction.WalkTo, new Vector3(blockpoint.X, blockpoint.Y, 0), null, false, new string[]{
                                            "8", //maxStep
                                            "0.45" ,//threshold
                                            "8",
                                            "true",
                                            "false",
                                            "1"});
                }
                else
                {
                    ExecuteAction(PlayerAction.SideWalkRight, ballpos.Value, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});
                }
            }
            else
            {
                // Any other code walks at the ball.
                ExecuteAction(PlayerAction.WalkTo, ballpos.Value, null, false, new string[]{
                                            "8", //maxStep
                                            "0.45" ,//threshold
                                            "8",
                                            "true",
                                            "false",
                                            "2"});
            }
        }

        /// <summary>
        /// Goes to a home point. A home point behind in x means walking backward when within 0.55
        /// rad of +x, else turning toward +x first. This test comes first, so a home point slightly
        /// behind and under 0.2 m away still takes it rather than FaceBall.
        /// </summary>
        public void TakeHomePosition(Vector3 homePos)
        {
            if (homePos.X < localizer.Position.X)
            {
                if (localizer.Orientation2 < 0.55 || localizer.Orientation2 > 5.733185307179586)
                {
                    ExecuteAction(PlayerAction.BackWalk, new Vector3(-10, 0, 0), null,
                        false, new string[]{
                                    "8", //maxStep
                                    "0.32" ,//threshold
                                    "false"});
                }
                else
                {
                    ballPolar = null;
                    ExecuteAction(PlayerAction.SmallTurn, new Vector3(localizer.Position.X + 3, localizer.Position.Y, 0), null, false, new string[]{
                                    "2",
                                    "0.44",
                                    "true"});
                }
            }
            else if (Utility.getEuclideanDistance(localizer.Position, homePos) < 0.2)
            {
                // Within 0.2 m of a home point not behind: face the ball; farther away the full
                // ApproachPoint path runs.
                FaceBall();
            }
            else
            {
                ApproachPoint(homePos);
            }
        }

        /// <summary>
        /// Turns around the ball toward a point beside the own goal: (-10.5, -7) while the heading
        /// is strictly between 0 and π, (-10.5, 7) otherwise, including a heading of exactly 0.
        /// </summary>
        public void AvoidOwnGoal()
        {
            Vector3 centerOwnGoal;

            if (localizer.Orientation2 > 0 && localizer.Orientation2 < Math.PI)
            {
                centerOwnGoal = new Vector3(-10.5, -7, 0);
            }
            else
            {
                centerOwnGoal = new Vector3(-10.5, 7, 0);
            }

            // TurnTowardsBall takes the aim point as two strings, x then y.
            ExecuteAction(PlayerAction.TurnTowardsBall, ballpos, null, false, new string[]{
                centerOwnGoal.X.ToString(), 
                centerOwnGoal.Y.ToString()});
        }

        /// <summary>
        /// The direction comes from worldModel.BestWalktoP1AwayFromP2: 1 backward toward (-10, 0),
        /// 2 side-left, 3 side-right, anything else 2 m forward along the heading. target and
        /// obstacle only feed that choice; the side walks aim at ballpos.
        /// </summary>
        public void TowardsTargetAvoidObstacle(Vector3 target, Vector3 obstacle)
        {
            int bestwalk = worldModel.BestWalktoP1AwayFromP2(target, obstacle);

            if (bestwalk == 1)
            {
                ExecuteAction(PlayerAction.BackWalk, new Vector3(-10, 0, 0), null,
                    false, new string[]{
                                    "8", //maxStep
                                    "0.32" ,//threshold
                                    "false"});
            }
            else if (bestwalk == 2)
            {
                ExecuteAction(PlayerAction.SideWalkLeft, ballpos, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});
            }
            else if (bestwalk == 3)
            {
                ExecuteAction(PlayerAction.SideWalkRight, ballpos, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});
            }
            else
            {
                // Forward fallback aims 2 m ahead along the current heading and clears ballPolar
                // first.
                double walk_x = localizer.Position.X + 2 * Math.Cos(localizer.Orientation2);
                double walk_y = localizer.Position.Y + 2 * Math.Sin(localizer.Orientation2);
                ballPolar = null;
                ExecuteAction(PlayerAction.WalkTo, new Vector3(walk_x, walk_y, 0), null, false, new string[]{
                                            "8", //maxStep
                                            "0.45" ,//threshold
                                            "8",
                                            "true",
                                            "false",
                                            "1"});
            }
        }
		/// <summary>
		/// Same four outcomes as ClearAttackersPath, but decided in this class by
		/// bestwalktoClearAttackerPath from this player's pose, the ball and
		/// teammates[formation.mainAttacker].
		/// </summary>
		public void ClearAttackersPath2()
        {
            PlayerAction bestWalk = bestwalktoClearAttackerPath(localizer.Position,localizer.Orientation2,ballpos.Value,teammates[formation.mainAttacker].pos);
            if (bestWalk == PlayerAction.BackWalk)
            {
                ExecuteAction(PlayerAction.BackWalk, new Vector3(-10, 0, 0), null,
                false, new string[]{
                                "8", //maxStep
                                "0.32" ,//threshold
                                "false"});
            }
            else if (bestWalk == PlayerAction.SideWalkLeft)
            {
                ExecuteAction(PlayerAction.SideWalkLeft, ballpos, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});
            }
            else if (bestWalk == PlayerAction.SideWalkRight)
            {
                ExecuteAction(PlayerAction.SideWalkRight, ballpos, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});
            }
            else
            {
                // Any other result walks at the ball.
                ExecuteAction(PlayerAction.WalkTo, ballpos.Value, null, false, new string[]{
                                            "8", //maxStep
                                            "0.45" ,//threshold
                                            "8",
                                            "true",
                                            "false",
                                            "2"});
            }
        }

        /// <summary>
        /// Steps out of the line between teammates[formation.mainAttacker] and the ball, using
        /// worldModel.BestWalkToAvoidAttPath: 1 backward, 2 side-left, 3 side-right, anything else
        /// 2 m forward.
        /// </summary>
        public void ClearAttackersPath()
        {
            int bestwalk = worldModel.BestWalkToAvoidAttPath(teammates[formation.mainAttacker].pos,ballpos.Value);

            if (bestwalk == 1)
            {
                ExecuteAction(PlayerAction.BackWalk, new Vector3(-10, 0, 0), null,
                false, new string[]{
                                "8", //maxStep
                                "0.32" ,//threshold
                                "false"});
            }
            else if (bestwalk == 2)
            {
                ExecuteAction(PlayerAction.SideWalkLeft, ballpos, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});
            }
            else if (bestwalk == 3)
            {
                ExecuteAction(PlayerAction.SideWalkRight, ballpos, null, false, new string[]{
                                    "8", //maxStep
                                    "0.45"});
            }
            else
            {
                // Same forward fallback as TowardsTargetAvoidObstacle: 2 m along the heading with
                // ballPolar cleared.
                double walk_x = localizer.Position.X + 2 * Math.Cos(localizer.Orientation2);
                double walk_y = localizer.Position.Y + 2 * Math.Sin(localizer.Orientation2);
                ballPolar = null;
                ExecuteAction(PlayerAction.WalkTo, new Vector3(walk_x, walk_y, 0), null, false, new string[]{
                                            "8", //maxStep
                                            "0.45" ,//threshold
                                            "8",
                                            "true",
                                            "false",
                                            "1"});
            }
        }
        /// <summary>
        /// Casts four 5 m rays from me (forward, left, back, right of my_orientation) and
        /// intersects each with the segment from ball to (goalx, goaly). A ray counts when both
        /// parameters lie in 0..1: the crossing is within 5 m of me and between ball and goal.
        /// Returns 1–4 with that crossing in targetx/targety, or 0 with (0, 0).
        /// </summary>
        public int bestwalktoBlockPath(Vector3 me, Vector3 ball, double my_orientation, out double targetx, out double targety, double goalx, double goaly)
        {

            int bestwalk = 0;
            targetx = 0;
            targety = 0;

            // Ray ends: p1 ahead, p2 at +π/2 (left), h1 behind, p4 at −π/2 (right), each 5 m from
            // me.
            double p1x = me.X + 5 * Math.Cos(my_orientation);
            double p1y = me.Y + 5 * Math.Sin(my_orientation);

            double p2x = me.X + 5 * Math.Cos(my_orientation + Math.PI / 2);
            double p2y = me.Y + 5 * Math.Sin(my_orientation + Math.PI / 2);

            double h1x = me.X + 5 * Math.Cos(my_orientation + Math.PI);
            double h1y = me.Y + 5 * Math.Sin(my_orientation + Math.PI);

            double p4x = me.X + 5 * Math.Cos(my_orientation - Math.PI / 2);
            double p4y = me.Y + 5 * Math.Sin(my_orientation - Math.PI / 2);

            double intersectx_a, intersecty_a, intersectx_b, intersecty_b, intersectx_c, intersecty_c, intersectx_d, intersecty_d;


            //Each direction line r,(p-Position) is intersected with the line s,(goal-ball.pos); solve for r and s

            //======Find the points of intersection of each straight lines
            //For p1
            double denominator = (me.Y - ball.Y) * (goalx - ball.X) - (me.X - ball.X) * (goaly - ball.Y);
            // Solving me + s·(p − me) = ball + r·(goal − ball): temp2 is the cross product of the
            // two directions, denominator is (ball − me) crossed with the goal direction, so s =
            // denominator/temp2; r uses the cross with the ray direction. temp2 = 0 means parallel
            // lines.
            double temp2 = (p1x - me.X) * (goaly - ball.Y) - (p1y - me.Y) * (goalx - ball.X);
            double s_a = 0;
            double r_a = 0;
            if (temp2 != 0)
            {
                s_a = denominator / temp2;
                denominator = (me.Y - ball.Y) * (p1x - me.X) - (me.X - ball.X) * (p1y - me.Y);
               
                r_a = denominator / temp2;
            }
            else
            {
                intersectx_a = -100;
                intersecty_a = -100;
            }
            // Outside either segment the crossing is marked as (-100, -100).
            if (s_a < 0 || s_a > 1 || r_a < 0 || r_a > 1)
            {
                intersectx_a = -100;
                intersecty_a = -100;
            }
            else
            {
                // Example: me (0, 0) facing +x, ball (2, -1), goal (2, 1): temp2 = 5·2 − 0 = 10
                // and denominator = 1·0 − (−2)·2 = 4, so s = 0.4, r = 0.5 and the crossing is (2,
                // 0).
                intersectx_a = me.X + (s_a * (p1x - me.X));
                intersecty_a = me.Y + (s_a * (p1y - me.Y));
            }

            //For p2
            denominator = (me.Y - ball.Y) * (goalx - ball.X) - (me.X - ball.X) * (goaly - ball.Y);
            temp2 = (p2x - me.X) * (goaly - ball.Y) - (p2y - me.Y) * (goalx - ball.X);
            if (temp2 != 0)
            {
                s_a = denominator / temp2;
                denominator = (me.Y - ball.Y) * (p2x - me.X) - (me.X - ball.X) * (p2y - me.Y);

                r_a = denominator / temp2;
            }
            else
            {
                intersectx_b = -100;
                intersecty_b = -100;
            }
            if (s_a < 0 || s_a > 1 || r_a < 0 || r_a > 1)
            {
                intersectx_b = -100;
                intersecty_b = -100;
            }
            else
            {
                intersectx_b = me.X + (s_a * (p2x - me.X));
                intersecty_b = me.Y + (s_a * (p2y - me.Y));
            }

            //For p3
            denominator = (me.Y - ball.Y) * (goalx - ball.X) - (me.X - ball.X) * (goaly - ball.Y);
            temp2 = (h1x - me.X) * (goaly - ball.Y) - (h1y - me.Y) * (goalx - ball.X);
            if (temp2 != 0)
            {
                s_a = denominator / temp2;
                denominator = (me.Y - ball.Y) * (h1x - me.X) - (me.X - ball.X) * (h1y - me.Y);

                r_a = denominator / temp2;
            }
            else
            {
                intersectx_c = -100;
                intersecty_c = -100;
            }
            if (s_a < 0 || s_a > 1 || r_a < 0 || r_a > 1)
            {
                intersectx_c = -100;
                intersecty_c = -100;
            }
            else
            {
                intersectx_c = me.X + (s_a * (h1x - me.X));
                intersecty_c = me.Y + (s_a * (h1y - me.Y));
            }

            //For p4
            denominator = (me.Y - ball.Y) * (goalx - ball.X) - (me.X - ball.X) * (goaly - ball.Y);
            temp2 = (p4x - me.X) * (goaly - ball.Y) - (p4y - me.Y) * (goalx - ball.X);

            if (temp2 != 0)
            {
                s_a = denominator / temp2;
                denominator = (me.Y - ball.Y) * (p4x - me.X) - (me.X - ball.X) * (p4y - me.Y);

                r_a = denominator / temp2;
            }
            else
            {
                intersectx_d = -100;
                intersecty_d = -100;
            }
            if (s_a < 0 || s_a > 1 || r_a < 0 || r_a > 1)
            {
                intersectx_d = -100;
                intersecty_d = -100;
            }
            else
            {
                intersectx_d = me.X + (s_a * (p4x - me.X));
                intersecty_d = me.Y + (s_a * (p4y - me.Y));
            }
            //======distances from the player to each intersection
            double distSqr_a = 0;
            double distSqr_b = 0;
            double distSqr_c = 0;
            double distSqr_d = 0;
            double ballintdist_a = 0;
            double ballintdist_b = 0;
            double ballintdist_c = 0;
            double ballintdist_d = 0;
            // distSqr_* hold the plain distance from me to each crossing, since the square root is
            // taken; a zero value leaves that ray out of the choice below.
            if (intersectx_a != 100 && intersecty_a != -100)
            {
                double intdistSqr_a = Math.Pow(intersectx_a - me.X, 2) + Math.Pow(intersecty_a - me.Y, 2);
                distSqr_a = Math.Sqrt(intdistSqr_a);

                double ballintdistSqr_a = Math.Pow(intersectx_a - ball.X, 2) + Math.Pow(intersecty_a - ball.Y, 2);
                ballintdist_a = Math.Sqrt(ballintdistSqr_a);
            }
            if (intersectx_b != 100 && intersecty_b != -100)
            {
                double intdistSqr_b = Math.Pow(intersectx_b - me.X, 2) + Math.Pow(intersecty_b - me.Y, 2);
                distSqr_b = Math.Sqrt(intdistSqr_b);

                double ballintdistSqr_b = Math.Pow(intersectx_b - ball.X, 2) + Math.Pow(intersecty_b - ball.Y, 2);
                ballintdist_b = Math.Sqrt(ballintdistSqr_b);
            }
            if (intersectx_c != 100 && intersecty_c != -100)
            {
                double intdistSqr_c = Math.Pow(intersectx_c - me.X, 2) + Math.Pow(intersecty_c - me.Y, 2);
                distSqr_c = Math.Sqrt(intdistSqr_c);

                double ballintdistSqr_c = Math.Pow(intersectx_c - ball.X, 2) + Math.Pow(intersecty_c - ball.Y, 2);
                ballintdist_c = Math.Sqrt(ballintdistSqr_c);
            }
            if (intersectx_d != 100 && intersecty_d != -100)
            {
                double intdistSqr_d = Math.Pow(intersectx_d - me.X, 2) + Math.Pow(intersecty_d - me.Y, 2);
                distSqr_d = Math.Sqrt(intdistSqr_d);

                double ballintdistSqr_d = Math.Pow(intersectx_d - ball.X, 2) + Math.Pow(intersecty_d - ball.Y, 2);
                ballintdist_d = Math.Sqrt(ballintdistSqr_d);
            }

            // Pairs are tried in the fixed order a-b, a-c, a-d, b-c, b-d, c-d, and the first pair
            // with both distances nonzero decides by the smaller; with a = 3, b = 0, c = 2 and d =
            // 1, the a-c pair returns 3 without looking at d. Single nonzero distances are tried
            // last.
            if (distSqr_a != 0 && distSqr_b != 0)
            {
                if (distSqr_a < distSqr_b)
                {
                    bestwalk = 1;
                    targetx = intersectx_a;
                    targety = intersecty_a;
                }
                else
                {
                    bestwalk = 2;
                    targetx = intersectx_b;
                    targety = intersecty_b;
                }
            }
            else if (distSqr_a != 0 && distSqr_c != 0)
            {
                if (distSqr_a < distSqr_c)
                {
                    bestwalk = 1;
                    targetx = intersectx_a;
                    targety = intersecty_a;
                }
                else
                {
                    bestwalk = 3;
                    targetx = intersectx_c;
                    targety = intersecty_c;
                }
            }
            else if (distSqr_a != 0 && distSqr_d != 0)
            {
                if (distSqr_a < distSqr_d)
                {
                    bestwalk = 1;
                    targetx = intersectx_a;
                    targety = intersecty_a;
                }
                else
                {
                    bestwalk = 4;
                    targetx = intersectx_d;
                    targety = intersecty_d;
                }
            }
            else if (distSqr_b != 0 && distSqr_c != 0)
            {
                if (distSqr_b < distSqr_c)
                {
                    bestwalk = 2;
                    targetx = intersectx_b;
                    targety = intersecty_b;
                }
                else
                {
                    bestwalk = 3;
                    targetx = intersectx_c;
                    targety = intersecty_c;
                }
            }
            else if (distSqr_b != 0 && distSqr_d != 0)
            {
                if (distSqr_b < distSqr_d)
                {
                    bestwalk = 2;
                    targetx = intersectx_b;
                    targety = intersecty_b;
                }
                else
                {
                    bestwalk = 4;
                    targetx = intersectx_d;
                    targety = intersecty_d;
                }
            }
            else if (distSqr_c != 0 && distSqr_d != 0)
            {
                if (distSqr_c < distSqr_d)
                {
                    bestwalk = 3;
                    targetx = intersectx_c;
                    targety = intersecty_c;
                }
                else
                {
                    bestwalk = 4;
                    targetx = intersectx_d;
                    targety = intersecty_d;
                }
            }
            else if (distSqr_a != 0)
            {
                bestwalk = 1;
                targetx = intersectx_a;
                targety = intersecty_a;
            }

            else if (distSqr_b != 0)
            {
                bestwalk = 2;
                targetx = intersectx_b;
                targety = intersecty_b;
            }
            else if (distSqr_c != 0)
            {
                bestwalk = 3;
                targetx = intersectx_c;
                targety = intersecty_c;
            }
            else if (distSqr_d != 0)
            {
                bestwalk = 4;
                targetx = intersectx_d;
                targety = intersecty_d;
            }

            return bestwalk;
        }

        /// <summary>
        /// Tests three 5 m rays from me (back, left, right) in that order against the segment from
        /// ball to the attacker point. It returns the first direction whose ray does not cross, as
        /// BackWalk, SideWalkLeft or SideWalkRight. If all three cross it returns WalkTo.
        /// </summary>
        public PlayerAction bestwalktoClearAttackerPath(Vector3 me, double my_orientation, Vector3 ball, Vector3 attacker)
        {
            int bestwalk = 0;
            double p1x = me.X + 5 * Math.Cos(my_orientation);
            double p1y = me.Y + 5 * Math.Sin(my_orientation);

            double p2x = me.X + 5 * Math.Cos(my_orientation + Math.PI / 2);
            double p2y = me.Y + 5 * Math.Sin(my_orientation + Math.PI / 2);

            double h1x = me.X + 5 * Math.Cos(my_orientation + Math.PI);
            double h1y = me.Y + 5 * Math.Sin(my_orientation + Math.PI);

            double p4x = me.X + 5 * Math.Cos(my_orientation - Math.PI / 2);
            double p4y = me.Y + 5 * Math.Sin(my_orientation - Math.PI / 2);

            double approachAngle = Utility.getAngle2(attacker, ball);

            double intersectx_a, intersecty_a, intersectx_b, intersecty_b, intersectx_c, intersecty_c;


            //======Find the points of intersection with the attacker's path to the ball
            //Backwards
            double denominator = (me.Y - ball.Y) * (attacker.X - ball.X) - (me.X - ball.X) * (attacker.Y - ball.Y);
            double temp2 = (h1x - me.X) * (attacker.Y - ball.Y) - (h1y - me.Y) * (attacker.X - ball.X);
            double s_a = 0;
            double r_a = 0;
            if (temp2 != 0)
            {
                s_a = denominator / temp2;
                denominator = (me.Y - ball.Y) * (h1x - me.X) - (me.X - ball.X) * (h1y - me.Y);

                r_a = denominator / temp2;
            }
            else
            {
                intersectx_a = -100;
                intersecty_a = -100;
            }
            // A backward ray that misses the segment returns at once, so the side rays are only
            // tested when walking back would still cross the path.
            if (s_a < 0 || s_a > 1 || r_a < 0 || r_a > 1)
            {
                intersectx_a = -100;
                intersecty_a = -100;
                return PlayerAction.BackWalk;
            }
            else
            {
                intersectx_a = me.X + (s_a * (h1x - me.X));
                intersecty_a = me.Y + (s_a * (h1y - me.Y));
            }

            //Left side
            denominator = (me.Y - ball.Y) * (attacker.X - ball.X) - (me.X - ball.X) * (attacker.Y - ball.Y);
            temp2 = (p2x - me.X) * (attacker.Y - ball.Y) - (p2y - me.Y) * (attacker.X - ball.X);
            if (temp2 != 0)
            {
                s_a = denominator / temp2;
                denominator = (me.Y - ball.Y) * (p2x - me.X) - (me.X - ball.X) * (p2y - me.Y);

                r_a = denominator / temp2;
            }
            else
            {
                intersectx_b = -100;
                intersecty_b = -100;
            }
            if (s_a < 0 || s_a > 1 || r_a < 0 || r_a > 1)
            {
                intersectx_b = -100;
                intersecty_b = -100;
                return PlayerAction.SideWalkLeft;
            }
            else
            {
                intersectx_b = me.X + (s_a * (p2x - me.X));
                intersecty_b = me.Y + (s_a * (p2y - me.Y));
            }

            //Right side
            denominator = (me.Y - ball.Y) * (attacker.X - ball.X) - (me.X - ball.X) * (attacker.Y - ball.Y);
            temp2 = (p4x - me.X) * (attacker.Y - ball.Y) - (p4y - me.Y) * (attacker.X - ball.X);
            if (temp2 != 0)
            {
                s_a = denominator / temp2;
                denominator = (me.Y - ball.Y) * (p4x - me.X) - (me.X - ball.X) * (p4y - me.Y);

                r_a = denominator / temp2;
            }
            else
            {
                intersectx_c = -100;
                intersecty_c = -100;
            }
            if (s_a < 0 || s_a > 1 || r_a < 0 || r_a > 1)
            {
                intersectx_c = -100;
                intersecty_c = -100;
                return PlayerAction.SideWalkRight;
            }
            else
            {
                intersectx_c = me.X + (s_a * (p4x - me.X));
                intersecty_c = me.Y + (s_a * (p4y - me.Y));
            }

            return PlayerAction.WalkTo;
        }

        /// <summary>
        /// Same four-ray intersection as bestwalktoBlockPath, but the segment runs from the fixed
        /// point (-1, 0) to (goalx, goaly), and the choice compares each crossing's distance to
        /// homePos rather than to me.
        /// </summary>
        public int bestwalktoGotoHomePosition(Vector3 me, Vector3 homePos, double my_orientation, out double targetx, out double targety, double goalx, double goaly)
        {

            int bestwalk = 0;
            targetx = 0;
            targety = 0;
            Vector3 attacker = new Vector3(-1, 0, 0);
            double approachAngle = Utility.getAngle2(new Vector3(-10.5, 0, 0), attacker);
            double p1x = me.X + 5 * Math.Cos(my_orientation);
            double p1y = me.Y + 5 * Math.Sin(my_orientation);

            double p2x = me.X + 5 * Math.Cos(my_orientation + Math.PI / 2);
            double p2y = me.Y + 5 * Math.Sin(my_orientation + Math.PI / 2);

            double h1x = me.X + 5 * Math.Cos(my_orientation + Math.PI);
            double h1y = me.Y + 5 * Math.Sin(my_orientation + Math.PI);

            double p4x = me.X + 5 * Math.Cos(my_orientation - Math.PI / 2);
            double p4y = me.Y + 5 * Math.Sin(my_orientation - Math.PI / 2);

            double intersectx_a, intersecty_a, intersectx_b, intersecty_b, intersectx_c, intersecty_c, intersectx_d, intersecty_d;


            //Each direction line r,(p-Position) is intersected with the line s,(goal-attacker); solve for r and s

            //======Find the points of intersection of each straight lines
            //For p1
            double denominator = (me.Y - attacker.Y) * (goalx - attacker.X) - (me.X - attacker.X) * (goaly - attacker.Y);
            double temp2 = (p1x - me.X) * (goaly - attacker.Y) - (p1y - me.Y) * (goalx - attacker.X);
            double s_a = 0;
            double r_a = 0;
            if (temp2 != 0)
            {
                s_a = denominator / temp2;
                denominator = (me.Y - attacker.Y) * (p1x - me.X) - (me.X - attacker.X) * (p1y - me.Y);

                r_a = denominator / temp2;
            }
            else
            {
                intersectx_a = -100;
                intersecty_a = -100;
            }
            if (s_a < 0 || s_a > 1 || r_a < 0 || r_a > 1)
            {
                intersectx_a = -100;
                intersecty_a = -100;
            }
            else
            {
                intersectx_a = me.X + (s_a * (p1x - me.X));
                intersecty_a = me.Y + (s_a * (p1y - me.Y));
            }

            //For p2
            denominator = (me.Y - attacker.Y) * (goalx - attacker.X) - (me.X - attacker.X) * (goaly - attacker.Y);
            temp2 = (p2x - me.X) * (goaly - attacker.Y) - (p2y - me.Y) * (goalx - attacker.X);
            if (temp2 != 0)
            {
                s_a = denominator / temp2;
                denominator = (me.Y - attacker.Y) * (p2x - me.X) - (me.X - attacker.X) * (p2y - me.Y);

                r_a = denominator / temp2;
            }
            else
            {
                intersectx_b = -100;
                intersecty_b = -100;
            }
            if (s_a < 0 || s_a > 1 || r_a < 0 || r_a > 1)
            {
                intersectx_b = -100;
                intersecty_b = -100;
            }
            else
            {
                intersectx_b = me.X + (s_a * (p2x - me.X));
                intersecty_b = me.Y + (s_a * (p2y - me.Y));
            }

            //For p3
            denominator = (me.Y - attacker.Y) * (goalx - attacker.X) - (me.X - attacker.X) * (goaly - attacker.Y);
            temp2 = (h1x - me.X) * (goaly - attacker.Y) - (h1y - me.Y) * (goalx - attacker.X);
            if (temp2 != 0)
            {
                s_a = denominator / temp2;
                denominator = (me.Y - attacker.Y) * (h1x - me.X) - (me.X - attacker.X) * (h1y - me.Y);

                r_a = denominator / temp2;
            }
            else
            {
                intersectx_c = -100;
                intersecty_c = -100;
            }
            if (s_a < 0 || s_a > 1 || r_a < 0 || r_a > 1)
            {
                intersectx_c = -100;
                intersecty_c = -100;
            }
            else
            {
                intersectx_c = me.X + (s_a * (h1x - me.X));
                intersecty_c = me.Y + (s_a * (h1y - me.Y));
            }

            //For p4
            denominator = (me.Y - attacker.Y) * (goalx - attacker.X) - (me.X - attacker.X) * (goaly - attacker.Y);
            temp2 = (p4x - me.X) * (goaly - attacker.Y) - (p4y - me.Y) * (goalx - attacker.X);

            if (temp2 != 0)
            {
                s_a = denominator / temp2;
                denominator = (me.Y - attacker.Y) * (p4x - me.X) - (me.X - attacker.X) * (p4y - me.Y);

                r_a = denominator / temp2;
            }
            else
            {
                intersectx_d = -100;
                intersecty_d = -100;
            }
            if (s_a < 0 || s_a > 1 || r_a < 0 || r_a > 1)
            {
                intersectx_d = -100;
                intersecty_d = -100;
            }
            else
            {
                intersectx_d = me.X + (s_a * (p4x - me.X));
                intersecty_d = me.Y + (s_a * (p4y - me.Y));
            }
            //======distances from the home position to each intersection
            double distSqr_a = 0;
            double distSqr_b = 0;
            double distSqr_c = 0;
            double distSqr_d = 0;
            double dist_a = 0;
            double dist_b = 0;
            double dist_c = 0;
            double dist_d = 0;
            double ballintdist_a = 0;
            double ballintdist_b = 0;
            double ballintdist_c = 0;
            double ballintdist_d = 0;
            // Here distSqr_* hold squared distances and dist_* their roots; the nonzero tests use
            // the squares and the comparisons use the roots, which order the same way.
            if (intersectx_a != 100 && intersecty_a != -100)
            {
                distSqr_a = Math.Pow(intersectx_a - homePos.X, 2) + Math.Pow(intersecty_a - homePos.Y, 2);
                dist_a = Math.Sqrt(distSqr_a);

                double ballintdistSqr_a = Math.Pow(intersectx_a - attacker.X, 2) + Math.Pow(intersecty_a - attacker.Y, 2);
                ballintdist_a = Math.Sqrt(ballintdistSqr_a);
            }
            if (intersectx_b != 100 && intersecty_b != -100)
            {
                distSqr_b = Math.Pow(intersectx_b - homePos.X, 2) + Math.Pow(intersecty_b - homePos.Y, 2);
                dist_b = Math.Sqrt(distSqr_b);

                double ballintdistSqr_b = Math.Pow(intersectx_b - attacker.X, 2) + Math.Pow(intersecty_b - attacker.Y, 2);
                ballintdist_b = Math.Sqrt(ballintdistSqr_b);
            }
            if (intersectx_c != 100 && intersecty_c != -100)
            {
                distSqr_c = Math.Pow(intersectx_c - homePos.X, 2) + Math.Pow(intersecty_c - homePos.Y, 2);
                dist_c = Math.Sqrt(distSqr_c);

                double ballintdistSqr_c = Math.Pow(intersectx_c - attacker.X, 2) + Math.Pow(intersecty_c - attacker.Y, 2);
                ballintdist_c = Math.Sqrt(ballintdistSqr_c);
            }
            if (intersectx_d != 100 && intersecty_d != -100)
            {
                distSqr_d = Math.Pow(intersectx_d - homePos.X, 2) + Math.Pow(intersecty_d - homePos.Y, 2);
                dist_d = Math.Sqrt(distSqr_d);

                double ballintdistSqr_d = Math.Pow(intersectx_d - attacker.X, 2) + Math.Pow(intersecty_d - attacker.Y, 2);
                ballintdist_d = Math.Sqrt(ballintdistSqr_d);
            }

            // Same fixed pair order as in bestwalktoBlockPath, so the first pair with both values
            // nonzero decides.
            if (distSqr_a != 0 && distSqr_b != 0)
            {
                if (dist_a < dist_b)
                {
                    bestwalk = 1;
                    targetx = intersectx_a;
                    targety = intersecty_a;
                }
                else
                {
                    bestwalk = 2;
                    targetx = intersectx_b;
                    targety = intersecty_b;
                }
            }
            else if (distSqr_a != 0 && distSqr_c != 0)
            {
                if (dist_a < dist_c)
                {
                    bestwalk = 1;
                    targetx = intersectx_a;
                    targety = intersecty_a;
                }
                else
                {
                    bestwalk = 3;
                    targetx = intersectx_c;
                    targety = intersecty_c;
                }
            }
            else if (distSqr_a != 0 && distSqr_d != 0)
            {
                if (dist_a < dist_d)
                {
                    bestwalk = 1;
                    targetx = intersectx_a;
                    targety = intersecty_a;
                }
                else
                {
                    bestwalk = 4;
                    targetx = intersectx_d;
                    targety = intersecty_d;
                }
            }
            else if (distSqr_b != 0 && distSqr_c != 0)
            {
                if (dist_b < dist_c)
                {
                    bestwalk = 2;
                    targetx = intersectx_b;
                    targety = intersecty_b;
                }
                else
                {
                    bestwalk = 3;
                    targetx = intersectx_c;
                    targety = intersecty_c;
                }
            }
            else if (distSqr_b != 0 && distSqr_d != 0)
            {
                if (dist_b < dist_d)
                {
                    bestwalk = 2;
                    targetx = intersectx_b;
                    targety = intersecty_b;
                }
                else
                {
                    bestwalk = 4;
                    targetx = intersectx_d;
                    targety = intersecty_d;
                }
            }
            else if (distSqr_c != 0 && distSqr_d != 0)
            {
                if (dist_c < dist_d)
                {
                    bestwalk = 3;
                    targetx = intersectx_c;
                    targety = intersecty_c;
                }
                else
                {
                    bestwalk = 4;
                    targetx = intersectx_d;
                    targety = intersecty_d;
                }
            }
            else if (distSqr_a != 0)
            {
                bestwalk = 1;
                targetx = intersectx_a;
                targety = intersecty_a;
            }

            else if (distSqr_b != 0)
            {
                bestwalk = 2;
                targetx = intersectx_b;
                targety = intersecty_b;
            }
            else if (distSqr_c != 0)
            {
                bestwalk = 3;
                targetx = intersectx_c;
                targety = intersecty_c;
            }
            else if (distSqr_d != 0)
            {
                bestwalk = 4;
                targetx = intersectx_d;
                targety = intersecty_d;
            }

            return bestwalk;
        }

        /// <summary>
        /// True when the ball lies in a strip ahead of the player, 30 m long and range to each
        /// side, or when worldModel.isAlignedWithBall accepts it with that range. The strip narrows
        /// as the ball nears: range 2 beyond 4 m, 1.5 beyond 3 m, 1 beyond 2 m, 0.3 beyond 1 m,
        /// 0.18 otherwise. A ball 2.5 m away gives a 2 m strip.
        /// </summary>
        public Boolean isAlignedwithBall()
        {
            double range = 0.2;
            double ball_dist = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);
            if (ball_dist > 4)
            {
                range = 2;
            }
            else if (ball_dist > 3)
            {
                range = 1.5;
            }
            else if (ball_dist > 2)
            {
                range = 1;
            }
            else if (ball_dist > 1)
            {
                range = 0.3;
            }
            else
            {
                range = 0.18;
            }
            // Corner 1 lies range to the left, 2 is 30 m ahead of it, 3 lies range to the right
            // and 4 ahead of 3; object_insquare receives them in the order 1, 2, 4, 3.
            double tar1x = localizer.Position.X + range * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            double tar1y = localizer.Position.Y + range * Math.Sin(localizer.Orientation2 + Math.PI / 2);
            double tar2x = tar1x + 30 * Math.Cos(localizer.Orientation2);
            double tar2y = tar1y + 30 * Math.Sin(localizer.Orientation2);

            double tar3x = localizer.Position.X + range * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            double tar3y = localizer.Position.Y + range * Math.Sin(localizer.Orientation2 - Math.PI / 2);
            double tar4x = tar3x + 30 * Math.Cos(localizer.Orientation2);
            double tar4y = tar3y + 30 * Math.Sin(localizer.Orientation2);

            if (worldModel.object_insquare(ballpos.Value, new Vector3(tar1x, tar1y, 0),
                new Vector3(tar2x, tar2y, 0), new Vector3(tar4x, tar4y, 0), new Vector3(tar3x, tar3y, 0)) || worldModel.isAlignedWithBall(ballpos.Value, this.ballPolar, this.Body.HJ1.Angle.Degrees, range))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Scores each walk type by where a walk of the straight-line distance in that direction
        /// would end: the miss distance to p1 divided by a speed, 0.7 forward and backward, 0.4
        /// sideways, lowest wins. Returns 1 forward, 2 backward, 3 side-left, 4 side-right; ties
        /// keep the earlier type because comparisons are strict.
        /// </summary>
        public int bestWalk(Vector3 p1)
        {
            int bestwalk = 1;
            double bestdist = 100;
            double distance_ptwotoPosition;
            // The straight-line distance to p1 is the length of every trial walk below.
            distance_ptwotoPosition = Utility.getEuclideanDistance(localizer.Position, new Vector3(p1.X, p1.Y, 0));
            double walk_x = distance_ptwotoPosition * Math.Cos(localizer.Orientation2);
            double walk_y = distance_ptwotoPosition * Math.Sin(localizer.Orientation2);
            double x_bladie, y_bladi, dx_bladie, dy_badie;
            x_bladie = localizer.Position.X + walk_x;
            y_bladi = localizer.Position.Y + walk_y;
            double tempdist = Utility.getEuclideanDistance(p1, new Vector3((x_bladie), (y_bladi), 0));
            tempdist = tempdist / 0.7; //previous forward walking speed
            // PlayerRole.Attacker always gets forward, after the forward score is computed.
            if (this.Role == PlayerRole.Attacker)
            {
                return 1;
            }
            // Beyond 15 m forward is forced; above 2 m only forward and backward compete; at 2 m
            // or less the backward and side trials run only when p1 is under 2 m away or behind in
            // x.
            if (distance_ptwotoPosition > 15)
            {
                bestwalk = 1;
            }
            else if (distance_ptwotoPosition > 2)
            {
                if (tempdist < bestdist)
                {
                    bestdist = tempdist;
                    bestwalk = 1;
                }

                walk_x = -1 * distance_ptwotoPosition * Math.Cos(localizer.Orientation2);
                walk_y = -1 * distance_ptwotoPosition * Math.Sin(localizer.Orientation2);
                dx_bladie = localizer.Position.X + walk_x;
                dy_badie = localizer.Position.Y + walk_y;
                tempdist = Utility.getEuclideanDistance(p1, new Vector3((dx_bladie), (dy_badie), 0));
                tempdist = tempdist / 0.7;
                if (tempdist < bestdist)
                {
                    bestdist = tempdist;
                    bestwalk = 2;
                }
            }

            else
            {
                if (tempdist < bestdist)
                {
                    bestdist = tempdist;
                    bestwalk = 1;
                }

                // Example: facing +x at (0, 0) with p1 (-1, 0): forward ends at (1, 0), miss 2,
                // score 2.86; backward ends at (-1, 0), score 0; side-left ends at (0, 1), score
                // 1.414/0.4 = 3.54. Result 2.
                if (distance_ptwotoPosition < 2 || p1.X < localizer.Position.X)
                {
                    walk_x = -1 * distance_ptwotoPosition * Math.Cos(localizer.Orientation2);
                    walk_y = -1 * distance_ptwotoPosition * Math.Sin(localizer.Orientation2);
                    dx_bladie = localizer.Position.X + walk_x;
                    dy_badie = localizer.Position.Y + walk_y;
                    tempdist = Utility.getEuclideanDistance(p1, new Vector3((dx_bladie), (dy_badie), 0));
                    tempdist = tempdist / 0.7;
                    if (tempdist < bestdist)
                    {
                        bestdist = tempdist;
                        bestwalk = 2;
                    }

                    // Side trials turn the heading by +π/2 for code 3 and −π/2 for code 4, and
                    // divide by the slower 0.4.
                    walk_x = distance_ptwotoPosition * Math.Cos(localizer.Orientation2 + Math.PI / 2);
                    walk_y = distance_ptwotoPosition * Math.Sin(localizer.Orientation2 + Math.PI / 2);
                    double x1_bladie = localizer.Position.X + walk_x;
                    double y1_badie = localizer.Position.Y + walk_y;
                    tempdist = Utility.getEuclideanDistance(p1, new Vector3((x1_bladie), (y1_badie), 0));
                    tempdist = tempdist / 0.4;
                    if (tempdist < bestdist)
                    {
                        bestdist = tempdist;
                        bestwalk = 3;
                    }

                    walk_x = distance_ptwotoPosition * Math.Cos(localizer.Orientation2 - Math.PI / 2);
                    walk_y = distance_ptwotoPosition * Math.Sin(localizer.Orientation2 - Math.PI / 2);
                    double x2_bladi = localizer.Position.X + walk_x;
                    double y2_badi = localizer.Position.Y + walk_y;
                    tempdist = Utility.getEuclideanDistance(p1, new Vector3((x2_bladi), (y2_badi), 0));
                    tempdist = tempdist / 0.4;
                    if (tempdist < bestdist)
                    {
                        bestdist = tempdist;
                        bestwalk = 4;
                    }
                }
            }

            return bestwalk;
        }

        /// <summary>
        /// Picks a point to move the ball toward: five points 2 m ahead of the ball in x at y -6,
        /// -3, 0, 3 and 6, plus one 2 m ahead along the heading. Each is scored on distance to (15,
        /// 0), turn needed and nearby opponents, each min-max normalised, plus 0.5 on the heading
        /// point; the lowest sum wins.
        /// </summary>
        public Vector3 findGap()
        {
            // Reference point for column 1 of the scores.
            Vector3 nullVector = new Vector3(15, 0, 0);

            Vector3 ballPos = ballpos.Value;
            List<Vector3> gaps = new List<Vector3>();
            int i = -2;
            double x = ballPos.X + 2;
            double y;

            // i runs from -2 to 2, so y = 3·i gives -6, -3, 0, 3 and 6.
            for (; i <= 2; i++)
            {
                y = i * 3;
                gaps.Add(new Vector3(x, y, 0));
            }

            gaps.Add(new Vector3(localizer.Position.X + 2 * Math.Cos(localizer.Orientation2), localizer.Position.Y + 2 * Math.Sin(localizer.Orientation2), 0));

            
            // Columns: 0 opponent count, 1 distance to (15, 0), 2 radians to turn from
            // getRadianstoMove, 3 fixed addend; column 4 stays 0.
            double[,] gapEval = new double[gaps.Count, 5];

            for (i = 0; i < gaps.Count; i++)
            {
                if (worldModel.colliding(ballPos, gaps[i], true))
                {
                    gapEval[i, 0] = 2;
                }
                else
                {
                    gapEval[i, 0] = 0;
                }

                gapEval[i, 1] = Utility.getEuclideanDistance(gaps[i], nullVector);
                gapEval[i, 2] = worldModel.getRadianstoMove(localizer.Position, gaps[i],localizer.Orientation2);
                // Column 0 ends up holding countNearbyOpponent, since this assignment comes after
                // the colliding test on the same cell.
                gapEval[i,0] = worldModel.countNearbyOpponent(gaps[i]);
            }
            
            // Only the last candidate, the heading point, gets 0.5; new arrays hold zeros, so the
            // others add nothing. Lower fitness wins, so this weighs against the heading point.
            gapEval[(gaps.Count - 1), 3] = 0.5;

            
            double min = 1000;
            double fitness;
            int bestGap = -1;

            double max_distToGoal = Utility.Max(gapEval, 1);
            double min_distToGoal = Utility.Min(gapEval, 1);
            double max_Radian = Utility.Max(gapEval, 2);
            double min_Radian = Utility.Min(gapEval, 2);
            double max_objErr = Utility.Max(gapEval, 0); 
            double min_objErr = Utility.Min(gapEval, 0);


            for (i = 0; i < gaps.Count; i++)
            {
                // Example: distances 10, 12 and 14 normalise to 0, 0.5 and 1. The opponent column
                // is added only when its values differ, which keeps its divisor nonzero.
                fitness = (gapEval[i, 1] - min_distToGoal) / (max_distToGoal - min_distToGoal) +
                    gapEval[i, 3] + (gapEval[i, 2] - min_Radian) / (max_Radian - min_Radian);

                if (max_objErr - min_objErr != 0)
                {
                    fitness += (gapEval[i, 0] - min_objErr) / (max_objErr - min_objErr);
                }

                // Strict < keeps the first candidate on ties; bestGap starts at -1 and takes the
                // first index whose fitness is below 1000.
                if (fitness < min)

                {
                    min = fitness;
                    bestGap = i;
                }
            }

            Vector3 gap = gaps[bestGap];

            return gap;
        }

        //PF functions
        public double[] potentialfieldgoal(Vector3 mycood, Vector3 mygoal)
        {
            // Goal term of the potential field. The vector points from mygoal to mycood with gain
            // h = 6: inside 1 m it is 6 times the offset, beyond that its length is fixed at 6.
            // Example: me (0, 0), goal (3, 4) gives (-3.6, -4.8), length 6. TotalPF3 moves against
            // the summed vector, i.e. toward the goal.
            double[] result = new double[3];
            double xgoal, ygoal;
            double dist = 1;
            int h = 6;


            double distance = Utility.getEuclideanDistance(mycood, mygoal);
            double ang = 0;
            if (dist >= distance)
            {
                xgoal = h * (mycood.X - mygoal.X);
                ygoal = h * (mycood.Y - mygoal.Y);
            }
            else
            {
                xgoal = dist * h * (mycood.X - mygoal.X) / distance;
                ygoal = dist * h * (mycood.Y - mygoal.Y) / distance;
            }
            // Math.Atan of y/x lies in -π/2..π/2; at zero distance the ratio is 0/0 and the angle
            // is NaN.
            ang = Math.Atan(ygoal / xgoal);
            // In the example above PFgoal becomes 6.
            PFgoal = Math.Sqrt(Math.Pow(xgoal, 2) + Math.Pow(ygoal, 2));

            result[0] = xgoal;
            result[1] = ygoal;
            result[2] = ang;

            return result;
        }

        public double[] potentialfieldteammate(Vector3 mycood, int playerNo, Vector3 teamma)
        {
            // Repulsion from one player within repmax = 2.5 m, with gain m = 12 and strength
            // m·(1/2.5 − 1/d)/d². Inside 2.5 m that factor is negative, so the vector points from
            // mycood toward the other player, and TotalPF3's step against it moves away. Beyond
            // 2.5 m the vector is (0, 0).
            double[] result = new double[3];
            double xteammate = 0;
            double yteammate = 0;
            double repmax = 2.5;
            int m = 12;

            double ang = 0;
            double distance = Utility.getEuclideanDistance(mycood, teamma);

            if (distance <= repmax)
            {
                // Example: me (0, 0), other (1, 0), d = 1: factor 12·(0.4 − 1)/1 = −7.2, times (0
                // − 1)/1 gives x = 7.2 and y = 0.
                xteammate = xteammate + m * (((1 / repmax) - (1 / distance)) * 1 / Math.Pow(distance, 2)) * (mycood.X - teamma.X) / distance;
                yteammate = yteammate + m * (((1 / repmax) - (1 / distance)) * 1 / Math.Pow(distance, 2)) * (mycood.Y - teamma.Y) / distance;
            }

            // With no repulsion both components are 0, so the ratio is 0/0 and ang is NaN.
            ang = Math.Atan(yteammate / xteammate);
            PFteammate = Math.Sqrt(Math.Pow(xteammate, 2) - Math.Pow(yteammate, 2));
            result[0] = xteammate;
            result[1] = yteammate;
            result[2] = ang;

            return result;
        }

        /// <summary>
        /// Turns a force vector into an angle relative to the current heading, split by heading
        /// quadrant and the sign of rads. Math.Atan of y/x only spans ±π/2, so opposite vectors
        /// give the same rads. In the cases where rads has the other sign, the sign of
        /// Body.HJ1.Angle.Radians picks between the two offsets.
        /// </summary>
        public double anglecalc(double forcex, double forcey)
        {
            double rads = 0;
            double newavoidanceangle = 0;

            rads = Math.Atan(forcey / forcex);

            // A heading of exactly 0 matches neither range, so the result stays 0. Example:
            // heading 45 degrees with force (1, 1) gives rads 0.785 and returns 0.
            if (localizer.Orientation2 * 180 / Math.PI > 0 && localizer.Orientation2 * 180 / Math.PI <= 180)
            {

                if (localizer.Orientation2 * 180 / Math.PI < 90)
                {
                    if (rads > 0)
                    {
                        newavoidanceangle = rads - localizer.Orientation2;
                    }
                    else
                    {
                        if(Body.HJ1.Angle.Radians<0)
                        {
                            newavoidanceangle = rads - localizer.Orientation2;
                        }
                        else
                        {
                            newavoidanceangle = Math.PI + rads - localizer.Orientation2;
                        }
                    }
                }
                else
                {
                    if (rads < 0)
                    {
                        newavoidanceangle = Math.PI - localizer.Orientation2 + (rads);
                    }
                    else
                    {
                        if(Body.HJ1.Angle.Radians>0)
                        {
                            newavoidanceangle = Math.PI - localizer.Orientation2 + (rads);
                        }
                        else
                        {
                            newavoidanceangle = localizer.Orientation2- rads;
                        }
                       
                    }
                }
            }
            else if (localizer.Orientation2 * 180 / Math.PI > 180 && localizer.Orientation2 * 180 / Math.PI <= 360)
            {
                // Above 270 degrees: 2π − heading + rads, or π − heading + rads when rads is not
                // negative and HJ1 not positive. From 180 to 270: π + rads − heading, or 2π + rads
                // − heading when rads is not positive and HJ1 not negative.
                if (localizer.Orientation2 * 180 / Math.PI > 270)
                {
                    if (rads < 0)
                    {
                        newavoidanceangle = 2 * Math.PI - localizer.Orientation2 + ((rads));
                    }
                    else
                    {
                        if (Body.HJ1.Angle.Radians > 0)
                        {
                            newavoidanceangle = 2 * Math.PI - localizer.Orientation2 + ((rads));
                        }
                        else
                        {
                            newavoidanceangle = Math.PI - localizer.Orientation2 + ((rads));
                        }
                    }

                }
                else
                {
                    if (rads > 0)
                    {
                        newavoidanceangle = Math.PI + rads - localizer.Orientation2;
                    }
                    else
                    {
                        if(Body.HJ1.Angle.Radians<0)
                        {
                            newavoidanceangle = Math.PI + rads - localizer.Orientation2;
                        }
                        else
                        {
                            newavoidanceangle = 2 * Math.PI + rads - localizer.Orientation2;
                        }

                    }
                }
            }
            return newavoidanceangle;
        }

        /// <summary>
        /// Avoidance heading. It adds the goal vector from potentialfieldgoal to repulsion from
        /// each teammate inside the 0.8 m by 2.5 m corridor toward the goal. It then takes a 0.1 m
        /// step against the sum and returns anglecalc of that step, rounded to two decimals. Any
        /// exception returns 0.
        /// </summary>
        public double TotalPF3(Vector3 goal, Vector3 myposition)
        {
            try {
            double potentialfieldvectorX = 0;
            double potentialfieldvectorY = 0;
            double newavoidanceangle = 0;
            double userangle;
            double potentialfieldvectormainX;
            double potentialfieldvectormainY;
            double potentialfieldvectorTeamX;
            double potentialfieldvectorTeamY;
            double fieldvect;
            double speed;
            Vector3 temp1 = new Vector3(0, 0, 0);
            double potentialfieldvectorTeam;
            Vector3 fieldtotalvect;
            double tot;
            Vector3 movehere = new Vector3(myposition.X, myposition.Y, myposition.Z);
            List<Vector3> teamvectors = new List<Vector3>();
            List<double> obstacledirections = new List<double>();

            // potentialfieldgoal is called once per component, and each call also rewrites PFgoal.
            potentialfieldvectormainX = potentialfieldgoal(localizer.Position, goal)[0];
            potentialfieldvectormainY = potentialfieldgoal(localizer.Position, goal)[1];
            userangle = potentialfieldgoal(localizer.Position, goal)[2];

            //Detect Obstacle upto bound of Risk area and output direction to move
            double tempangle4 = Utility.getAngle2(localizer.Position, goal);
            // Corridor toward the goal: 0.4 m either side of the player and 2.5 m long, the same
            // shape as ApproachPoint's forward corridor.
            double interx1target = localizer.Position.X + 0.4 * Math.Cos(tempangle4 + Math.PI / 2);
            double intery1target = localizer.Position.Y + 0.4 * Math.Sin(tempangle4 + Math.PI / 2);
            double interx2target = interx1target + 2.5 * Math.Cos(tempangle4);
            double intery2target = intery1target + 2.5 * Math.Sin(tempangle4);
            double interx3target = localizer.Position.X + 0.4 * Math.Cos(tempangle4 - Math.PI / 2);
            double intery3target = localizer.Position.Y + 0.4 * Math.Sin(tempangle4 - Math.PI / 2);
            double interx4target = interx3target + 2.5 * Math.Cos(tempangle4);
            double intery4target = intery3target + 2.5 * Math.Sin(tempangle4);

            //Repulsive force from teammates
            for (int i = 1; i <= WorldModel.noofPlayers; i++)
            {
                // Every teammate index except this player's own is examined.
                if (i != playerNo)
                {
                    PlayerSeen teammates = this.teammates[i];
                    double angletoTeam = Utility.getAngle2(localizer.Position, teammates.pos);
                    double playerOrientation = localizer.Orientation2;
                    if (angletoTeam < 0)
                    {
                        angletoTeam = Math.PI * 2 + angletoTeam;
                    }

                    double Fieldangle = angletoTeam - playerOrientation;
                    if (Fieldangle < -Math.PI)
                    {
                        Fieldangle = Fieldangle + Math.PI * 2;
                    }

                    if (Fieldangle > Math.PI)
                    {
                        Fieldangle = Fieldangle - Math.PI * 2;

                    }

                    // Only teammates inside the corridor add repulsion; a teammate outside it adds
                    // nothing even when closer than 2.5 m.
                    if (worldModel.object_insquare(teammates.pos, new Vector3(interx1target, intery1target, 0),
                        new Vector3(interx2target, intery2target, 0), new Vector3(interx4target, intery4target, 0), new Vector3(interx3target, intery3target, 0)))
                    {
                        potentialfieldvectorTeamX = potentialfieldteammate(localizer.Position, i, teammates.pos)[0];
                        potentialfieldvectorTeamY = potentialfieldteammate(localizer.Position, i, teammates.pos)[1];


                        teamvectors.Add(new Vector3(potentialfieldvectorTeamX, potentialfieldvectorTeamY, 0));
                    }

                }
            }

            // Several or one corridor teammate give the same kind of sum; with none, the field is
            // the goal term alone.
            if (teamvectors.Count > 1)
            {
                for (int i = 0; i < teamvectors.Count; i++)
                {
                    temp1 = new Vector3(temp1.X + teamvectors[i].X, temp1.Y + teamvectors[i].Y, 0);
                }
               fieldtotalvect = new Vector3(temp1.X + potentialfieldvectormainX, temp1.Y + potentialfieldvectormainY, 0);
               potentialfieldvectorTeam = anglecalc(temp1.X, temp1.Y);
            }
            else if (teamvectors.Count == 1)
            {
                temp1 = new Vector3(teamvectors[0].X, teamvectors[0].Y, 0);
                fieldtotalvect = new Vector3(temp1.X + potentialfieldvectormainX, temp1.Y + potentialfieldvectormainY, 0);
                potentialfieldvectorTeam = anglecalc(temp1.X, temp1.Y);
            }
            else
            {
                fieldtotalvect = new Vector3(potentialfieldvectormainX, potentialfieldvectormainY, 0);
            }
            // tot is the field's length; a zero length makes the step below NaN rather than
            // throwing, because double division does not raise an exception.
            tot = Math.Sqrt(Math.Pow(fieldtotalvect.X, 2) + (Math.Pow(fieldtotalvect.Y, 2)));
            // The result moves 0.1 m against the summed field, meaning toward the goal and away
            // from the repulsion. anglecalc then receives the offset from the current position to
            // that point, as a direction vector.
            movehere = new Vector3(movehere.X +( (-0.1 * fieldtotalvect.X) / tot), movehere.Y + ((-0.1 * fieldtotalvect.Y) / tot),0);
            newavoidanceangle = anglecalc(movehere.X - myposition.X, movehere.Y - myposition.Y);
            return  Math.Round(newavoidanceangle,2);
            }
            catch(Exception e)
            {
                return 0;
            }
        }

        /// <summary>
        /// Same computation as TotalPF3 with opponents in place of teammates. Only opponents inside
        /// the corridor with lastSeen other than -1 add repulsion, and the index equal to this
        /// player's own number is skipped.
        /// </summary>
        public double TotalPF32(Vector3 goal, Vector3 myposition)
        {
            try
            {
            double potentialfieldvectorX = 0;
            double potentialfieldvectorY = 0;
            double newavoidanceangle = 0;
            double userangle;
            double potentialfieldvectormainX;
            double potentialfieldvectormainY;
            double potentialfieldvectorTeamX;
            double potentialfieldvectorTeamY;
            double fieldvect;
            double speed;
            Vector3 temp1 = new Vector3(0, 0, 0);
            double potentialfieldvectorTeam;
            Vector3 fieldtotalvect;
            double tot;
            Vector3 movehere = new Vector3(myposition.X, myposition.Y, myposition.Z);
            List<Vector3> teamvectors = new List<Vector3>();
            List<double> obstacledirections = new List<double>();

            potentialfieldvectormainX = potentialfieldgoal(localizer.Position, goal)[0];
            potentialfieldvectormainY = potentialfieldgoal(localizer.Position, goal)[1];
            userangle = potentialfieldgoal(localizer.Position, goal)[2];

            //Detect Obstacle upto bound of Risk area and output direction to move
            double tempangle4 = Utility.getAngle2(localizer.Position, goal);
            double interx1target = localizer.Position.X + 0.4 * Math.Cos(tempangle4 + Math.PI / 2);
            double intery1target = localizer.Position.Y + 0.4 * Math.Sin(tempangle4 + Math.PI / 2);
            double interx2target = interx1target + 2.5 * Math.Cos(tempangle4);
            double intery2target = intery1target + 2.5 * Math.Sin(tempangle4);
            double interx3target = localizer.Position.X + 0.4 * Math.Cos(tempangle4 - Math.PI / 2);
            double intery3target = localizer.Position.Y + 0.4 * Math.Sin(tempangle4 - Math.PI / 2);
            double interx4target = interx3target + 2.5 * Math.Cos(tempangle4);
            double intery4target = intery3target + 2.5 * Math.Sin(tempangle4);

            //Repulsive force from opponents
            for (int i = 1; i <= WorldModel.noofPlayers; i++)
            {
                if (i != playerNo)
                {
                    PlayerSeen opponents = this.opponents[i];
                    double angletoTeam = Utility.getAngle2(localizer.Position, opponents.pos);
                    double playerOrientation = localizer.Orientation2;
                    if (angletoTeam < 0)
                    {
                        angletoTeam = Math.PI * 2 + angletoTeam;
                    }

                    double Fieldangle = angletoTeam - playerOrientation;
                    if (Fieldangle < -Math.PI)
                    {
                        Fieldangle = Fieldangle + Math.PI * 2;
                    }

                    if (Fieldangle > Math.PI)
                    {
                        Fieldangle = Fieldangle - Math.PI * 2;

                    }

                    // lastSeen equal to -1 keeps an opponent out of the sum even when its stored
                    // position lies in the corridor.
                    if (opponents.lastSeen != -1 && worldModel.object_insquare(opponents.pos, new Vector3(interx1target, intery1target, 0),
                        new Vector3(interx2target, intery2target, 0), new Vector3(interx4target, intery4target, 0), new Vector3(interx3target, intery3target, 0)))
                    {
                        potentialfieldvectorTeamX = potentialfieldteammate(localizer.Position, i, opponents.pos)[0];
                        potentialfieldvectorTeamY = potentialfieldteammate(localizer.Position, i, opponents.pos)[1];


                        teamvectors.Add(new Vector3(potentialfieldvectorTeamX, potentialfieldvectorTeamY, 0));
                    }

                }
            }

            if (teamvectors.Count > 1)
            {
                for (int i = 0; i < teamvectors.Count; i++)
                {
                    temp1 = new Vector3(temp1.X + teamvectors[i].X, temp1.Y + teamvectors[i].Y, 0);
                }
               fieldtotalvect = new Vector3(temp1.X + potentialfieldvectormainX, temp1.Y + potentialfieldvectormainY, 0);
               potentialfieldvectorTeam = anglecalc(temp1.X, temp1.Y);
            }
            else if (teamvectors.Count == 1)
            {
                temp1 = new Vector3(teamvectors[0].X, teamvectors[0].Y, 0);
                fieldtotalvect = new Vector3(temp1.X + potentialfieldvectormainX, temp1.Y + potentialfieldvectormainY, 0);
                potentialfieldvectorTeam = anglecalc(temp1.X, temp1.Y);
            }
            else
            {
                fieldtotalvect = new Vector3(potentialfieldvectormainX, potentialfieldvectormainY, 0);
            }
            tot = Math.Sqrt(Math.Pow(fieldtotalvect.X, 2) + (Math.Pow(fieldtotalvect.Y, 2)));
            // Same 0.1 m step against the summed field as in TotalPF3, then converted by
            // anglecalc.
            movehere = new Vector3(movehere.X +( (-0.1 * fieldtotalvect.X) / tot), movehere.Y + ((-0.1 * fieldtotalvect.Y) / tot),0);
            newavoidanceangle = anglecalc(movehere.X - myposition.X, movehere.Y - myposition.Y);
            return  Math.Round(newavoidanceangle,2);
            }
            catch (Exception e)
            {
                return 0;
            }
        }
    }
}
