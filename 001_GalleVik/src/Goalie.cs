/*
 * Drives a soccer goalkeeper agent one perception cycle at a time. Think calls the base update and
 * stops early during entry, interrupts, before kickoff or in the first 100 cycles. It then
 * refreshes position flags, keeps short histories of ball position and ball distance, and projects
 * the ball's path onto the goal line and onto the keeper's own X. From there it either steps a
 * stop-and-stabilise state machine for the current movement, or walks a priority chain: ongoing
 * kicks, goal kick, re-entering the field, diving or splitting, returning home, attacking,
 * blocking, facing the ball. The geometry helpers read the fields Think writes and the shared
 * localizer, and the two rectangle tests read ballpos.Value, so they need a ball position. Any
 * exception thrown during the cycle is caught and ignored, so that cycle ends with whatever was
 * last issued.
 */
using System;
using TinMan;

namespace GalleVik
{
    class Goalie : ExtendedPlayer
    {
        /// <summary>
        /// Five-slot ball position history filled by Think. After each consecutive-cycle shift,
        /// slots 3 and 4 both hold the newest sample and slot 0 holds the sample from three cycles
        /// earlier.
        /// </summary>
        Vector3[] ball_postion;
        /// <summary>
        /// Output slot for GetPlayerClosesttoBall; Think only passes it through.
        /// </summary>
        Vector3? closestPlayerPos;
        Vector3 targetPoint;
        /// <summary>
        /// Points 0.7 to the left and right of the keeper, recomputed whenever a ball trajectory is
        /// computed.
        /// </summary>
        Vector3 XYafterDiveLeft, XYafterDiveRight;
        /// <summary>
        /// Position of the opponent nearest the ball; reset to the origin when the lookup returns
        /// null.
        /// </summary>
        Vector3? ClosestopponentPosToBall;
        Vector3? ClosestPlayerPosToBall;
        Vector3 Acclerometer_Apply;
        double ball_not_seen_counter;
        /// <summary>
        /// Ball distance history with the same shift scheme as ball_postion; slot 0 minus slot 4
        /// gives the change over three cycles.
        /// </summary>
        double[] ballpolar_history;
        /// <summary>
        /// Closing speed toward the keeper, positive when the ball distance shrinks; starts at -1,
        /// so no speed threshold in the dive test is met until it is first computed.
        /// </summary>
        double ball_velocitypolar;
        /// <summary>
        /// Predicted ball Y at the goal line X (fieldXmin). It starts at 10 so the |Y| &lt; 1 dive
        /// check fails until a trajectory exists.
        /// </summary>
        double Y_tosave;
        /// <summary>
        /// Predicted ball Y at the keeper's current X. Like Y_tosave it starts at 10 so the dive
        /// check stays off at first.
        /// </summary>
        double Y_atMyX;
        double opponentID;
        double opponentBD;
        double ClosestDistanceOfHP;
        /// <summary>
        /// globalCounter values of the last cycle each history was updated. They tell whether the
        /// previous cycle also had a ball reading.
        /// </summary>
        double BallpolarHistory_Checker;
        double BallposHistory_Checker;
        double AccX_Present, AccY_Present, AccZ_Present, AccX_Previous, AccY_Previous;
        /// <summary>
        /// Results of the rectangle and backwalk tests, refreshed only on cycles with a ball
        /// position.
        /// </summary>
        bool Flag_IsBallInFront;
        bool Flag_IsAllignedWhileBw;
        bool Flag_IsBackWalkSafe;
        /// <summary>
        /// Set when the keeper has drifted more than 1.3 sideways without attacking, cleared within
        /// 0.8. Between those bands it keeps its previous value, so Y = 1.0 leaves it unchanged.
        /// </summary>
        bool sidewalk_homepos;
        bool Goalie_Attacking;
        /// <summary>
        /// Set when the keeper is far from both home and the ball and the closest-player lookup
        /// returns another player; cleared within 0.5 of home or when attacking.
        /// </summary>
        bool ComingHome;
        int ClosestHP_ID;
        
        /// <summary>
        /// Builds a NaoType4 player and seeds every field so the first cycles do not act on stale
        /// or zero trajectory values.
        /// </summary>
        public Goalie(int unum, bool hasExtLoco = false)
            : base(unum, PlayerType.NaoType4, hasExtLoco)
        {
            targetPoint = new Vector3(0, 0, 0);
            ClosestopponentPosToBall = new Vector3?(new Vector3(0, 0, 0));
            ClosestPlayerPosToBall = new Vector3?(new Vector3(0, 0, 0));
            Acclerometer_Apply = new Vector3(0, 0, 0);
            ball_not_seen_counter = 0;
            ball_postion = new Vector3[5];
            ballpolar_history = new double[5];
            ball_velocitypolar = -1;
            Y_tosave = 10;
            Y_atMyX = 10;
            opponentID = -1;
            opponentBD = 100.00;
            BallpolarHistory_Checker = 0;
            BallposHistory_Checker = 0;
            AccX_Present = AccY_Present = AccZ_Present = AccX_Previous = AccY_Previous = 0;
            sidewalk_homepos = false;
            Goalie_Attacking = false;
            Flag_IsBallInFront = true;
            Flag_IsAllignedWhileBw = false;
            Flag_IsBackWalkSafe = false;
            ComingHome = false;
        }
        
        /// <summary>
        /// Runs once per perception cycle. The shared prologue updates histories and predictions,
        /// then exactly one of four branches runs: the warm-up stop sequence, re-issuing while
        /// unstable, winding down after stability returns, or choosing a new action.
        /// </summary>
        public override void Think(PerceptorState state)
        {
            // Compared with the base field stabilizing. Because == binds tighter than the
            // non-short-circuit &, the later tests mean "stabilizing is true and the stability
            // check matches".
            bool stabilising = true;
            try
                {
            base.Think(state);

            if (coming_in)
                {
                return;
                }
            if (interruptHandled)
                {
                return;
                }
            if (!isKickedOff)
            {
                return;
            }
            if (globalCounter < 100 || reset_counter > 0)
            {
                return;
            }

            Vector3 myposition;
            myposition = localizer.Position;
            // Hysteresis on the return-home flag: cleared within 0.8 of the centre line, set
            // beyond 1.3.
            if (Math.Abs(myposition.Y) <= 0.8)
            {
                sidewalk_homepos = false;
            }
            Vector3 temp1;
            temp1 = ballpos.GetValueOrDefault();
            // Drops attacking once the ball passes ownDX or goes wide of |Y| 3.0.
            if (ballpos.HasValue && (temp1.X > WorldModel.ownDX || Math.Abs(ballpos.Value.Y) > 3.0))
            {
                Goalie_Attacking = false;
            }
            Vector3 temp2;
            temp2 = localizer.Position;
            // Goalie_Attacking still holds last cycle's role result here, possibly cleared just
            // above, because it is rewritten only after the role lookup.
            if ((Math.Abs(temp2.Y) > 1.3 && !Goalie_Attacking) == true)
            {
                sidewalk_homepos = true;
            }

            // The rectangle tests dereference ballpos.Value, so they run only when a ball position
            // exists.
            if (ballpos.HasValue)
            {
                Flag_IsBallInFront = IsBallinFront();
                Flag_IsAllignedWhileBw = IsinWayToBackwalk();
                Flag_IsBackWalkSafe = IsBackwalkTowardsOpponent();
                ClosestHP_ID = worldModel.GetPlayerClosesttoBall(ballpos.Value, out closestPlayerPos, out ClosestDistanceOfHP);
            }

            // Home spot, 0.8 in front of fieldXmin on the centre line; every return-home behaviour
            // aims here.
            Vector3 target_home = new Vector3(WorldModel.fieldXmin + 0.8, 0, 0);
            // With no ball the distance is 0, so the ComingHome test below cannot fire on a
            // missing ball.
            double dist_to_ball = ballpos.HasValue ? Utility.getEuclideanDistance(localizer.Position, ballpos.Value) : 0;
            double dist_to_home = Utility.getEuclideanDistance(localizer.Position, target_home);
            double opdist;
            Vector3? opos;
            int opid = ballpos.HasValue ? worldModel.GetOpponentClosesttoBall(ballpos.Value, out opos, out opdist) : -1;
            // Example: 2.0 m from home, 1.8 m from the ball, and another player returned as
            // closest, so the keeper heads home.
            if (ballpos.HasValue && dist_to_home > 1.5 && dist_to_ball > 1.5 && ClosestHP_ID != this.playerNo)
            {
                ComingHome = true;
                Goalie_Attacking = false;
            }
            if (dist_to_home < 0.5)
            {
                ComingHome = false;
            }
            PlayerRole role;
            role = this.formation.getAssignedRole(this);
            // Attacking is decided each cycle by role alone; role value 0 means attack and also
            // cancels the trip home.
            Goalie_Attacking = false;
            if ((int)role == 0)
            {
                Goalie_Attacking = true;
                ComingHome = false;
            }
            if (ballpos != null)
            {
                // A gap of exactly one cycle means the ball was seen last cycle, so the history
                // shifts. Trace after a restart at p0: next cycle gives [p0,p0,p0,p1,p1], then
                // [p0,p0,p1,p2,p2], then [p0,p1,p2,p3,p3].
                if (globalCounter - BallposHistory_Checker == 1)
                {
                    ball_postion[4] = ballpos.Value;
                    ball_postion[0] = ball_postion[1];
                    ball_postion[1] = ball_postion[2];
                    ball_postion[2] = ball_postion[3];
                    ball_postion[3] = ball_postion[4];
                }
                else
                {
                    // After a gap in sightings the history is refilled with the current sample.
                    // Slots 0 and 4 then match, so no trajectory is computed until the ball moves.
                    ball_postion[0] = ballpos.Value;
                    ball_postion[1] = ballpos.Value;
                    ball_postion[2] = ballpos.Value;
                    ball_postion[3] = ballpos.Value;
                    ball_postion[4] = ballpos.Value;
                }
                BallposHistory_Checker = globalCounter;
            }
            if (ballPolar != null)
            {
                // Same consecutive-cycle test as the position history, kept with its own checker
                // because ballPolar can be present when ballpos is not.
                if (globalCounter - BallpolarHistory_Checker == 1)
                {
                    ballpolar_history[4] = ballPolar.Value.Distance;
                    ballpolar_history[0] = ballpolar_history[1];
                    ballpolar_history[1] = ballpolar_history[2];
                    ballpolar_history[2] = ballpolar_history[3];
                    ballpolar_history[3] = ballpolar_history[4];
                }
                else
                {
                    ballpolar_history[4] = ballPolar.Value.Distance;
                    ballpolar_history[0] = ballPolar.Value.Distance;
                    ballpolar_history[1] = ballPolar.Value.Distance;
                    ballpolar_history[2] = ballPolar.Value.Distance;
                    ballpolar_history[3] = ballPolar.Value.Distance;
                }
                BallpolarHistory_Checker = globalCounter;
            }

            // Needs both readings; the previous predictions and dive points stay in place when
            // either is missing.
            if (ballpos != null && ballPolar != null)
            {
                // Skips the update when the oldest and newest samples coincide, leaving the
                // previous speed and predictions in force.
                if (Utility.getEuclideanDistance(ball_postion[4], ball_postion[0]) > 0.00)
                {
                    double temp_angle = Utility.getAngle2(ball_postion[0], ball_postion[4]);
                    // Example: distance 3.0 three cycles ago and 2.7 now gives (3.0 - 2.7) / 0.1 =
                    // 3.0.
                    ball_velocitypolar = (ballpolar_history[0] - ballpolar_history[4]) / 0.1;
                    // The angle from the oldest to the newest sample becomes a slope inside both
                    // projection helpers.
                    Y_tosave = YatMygoalLineX(temp_angle, ball_postion[4]);
                    Y_atMyX = YatMyX_After_YatMygoalLineX(temp_angle, ball_postion[4]);
                    XYafterDiveLeft = YafterDiveLeft();
                    XYafterDiveRight = YafterDiveRight();
                }
            }

            if (ballpos != null)
            {
                opponentID = worldModel.GetOpponentClosesttoBall(ballpos.Value, out ClosestopponentPosToBall, out opponentBD);
                // A null result is replaced by the origin so this field always holds a value after
                // a ball sighting.
                if (ClosestopponentPosToBall == null)
                {
                    ClosestopponentPosToBall = new Vector3?(new Vector3(0, 0, 0));
                }
            }
            // Warm-up stop sequence. While 0 < stopCounter < the action's warm-up time, each cycle
            // re-applies the posture or gait initialiser for the current action, then advances the
            // counter. Reaching the warm-up time returns to Idle.
            if (stopCounter > 0 && stopCounter < locomotor.getWarmUpTime(currentAction))
            {
                if (currentAction == PlayerAction.WalkTo && currentSubAction != PlayerAction.Turn && currentSubAction != PlayerAction.SmallTurn)
                {
                    locomotor.initAgentPosture2();
                }
                else if (currentAction == PlayerAction.BackWalk)
                {
                    locomotor.initBackWalk(1.0);
                }
                else if (currentAction == PlayerAction.SideWalkLeft)
                {
                    locomotor.initSideWalkLeft(2.0);
                }
                else if (currentAction == PlayerAction.SideWalkRight)
                {
                    locomotor.initSideWalkRight(2.0);
                }
                else if (currentAction == PlayerAction.SmallTurnBP || currentAction == PlayerAction.SmallTurn || currentSubAction == PlayerAction.SmallTurn)
                {
                    if (locomotor.direction == WalkDirection.Left)
                    {
                        locomotor.initSmallTurnLeft(2.0);
                    }
                    else if (locomotor.direction == WalkDirection.Right)
                    {
                        locomotor.initSmallTurnRight(2.0);
                    }
                    // Runs after either small-turn initialiser on every cycle of this branch, so
                    // forward-walk initialisation is the last call made.
                    locomotor.initForwardWalk(2.0);
                }
                else if (currentAction == PlayerAction.Turn || currentSubAction == PlayerAction.Turn)
                {
                    if (locomotor.direction == WalkDirection.Left)
                    {
                        locomotor.initSideWalkLeft(2.0);
                    }
                    else if (locomotor.direction == WalkDirection.Right)
                    {
                        locomotor.initSideWalkRight(2.0);
                    }
                    // After the side-walk initialiser, both joints are driven to zero angle with
                    // gain 2.0.
                    HingeControlFunctions.MoveToWithGain(base.Body.LLJ6, Angle.FromRadians(0.0), 2.0);
                    HingeControlFunctions.MoveToWithGain(base.Body.RLJ6, Angle.FromRadians(0.0), 2.0);
                }
                else if (currentAction == PlayerAction.TurnTowardsBall || currentAction == PlayerAction.TurnTowardsBall2)
                {
                    locomotor.initTurnTowardsBall(2.0);
                }
                else
                {
                    locomotor.initAgentPosture();
                }
                stopCounter++;
            }
            else if (stopCounter == locomotor.getWarmUpTime(currentAction))
            {
                // Warm-up done: clearing both actions and the counter lets the next cycle choose a
                // fresh action.
                stopCounter = 0;
                this.currentAction = PlayerAction.Idle;
                this.currentSubAction = PlayerAction.Idle;
                this.counter = 0;
            }
            else if (stabilizing == stabilising & !worldModel.isStable(perceptorState))
            {
                if (currentAction == PlayerAction.WalkTo)
                {
                    ExecuteAction(currentAction, target, null, false, new string[] { "8", "0.45", this.reducedGain.ToString(), "false", "true" });
                }
                else if (currentAction == PlayerAction.BackWalk)
                {
                    ExecuteAction(currentAction, target, null, false, new string[] { this.reducedGain.ToString(), ".44", "true" });
                }
                else if (currentAction == PlayerAction.SideWalkLeft || currentAction == PlayerAction.SideWalkRight)
                {
                    ExecuteAction(currentAction, target, null, false, new string[] { "2", "0.45" });
                }
                else if (currentAction == PlayerAction.Turn)
                {
                    ExecuteAction(currentAction, target, null, false, new string[] { "8", "0.45", "true" });
                }
                else if (currentAction == PlayerAction.SmallTurn || currentAction == PlayerAction.SmallTurnBP)
                {
                    ExecuteAction(currentAction, target, null, false, new string[] { "2", "0.44", "true" });
                }
                else if (currentAction == PlayerAction.TurnTowardsBall)
                {
                    // Turning toward the ball aims at the live ball position rather than the
                    // stored target.
                    ExecuteAction(currentAction, ballpos, null, false, new string[] { "10.5", "0" });
                }

            }
            else if (stabilizing == stabilising & worldModel.isStable(perceptorState))
            {
                // Gain ramp once stable. It drops by 1 per cycle but is pushed back to 2 while
                // stabilityCounter < 6. Starting from 8 with stabilityCounter 0 and only this code
                // changing it, WalkTo goes 7, 6, 5, 4, 3, 2 with the counter reaching 6, then
                // drops to 1 and takes the stop or idle path.
                if (this.reducedGain > 1)
                {
                    this.reducedGain--;
                }
                if (this.stabilityCounter < 6 && this.reducedGain < 2)
                {
                    this.reducedGain++;
                }
                this.previousStabilityCounter = this.counter;
                if (this.currentAction == PlayerAction.TurnTowardsBall || this.currentAction == PlayerAction.TurnTowardsBall2)
                {
                    // A pending Stop starts the warm-up stop sequence (stopCounter = 1). Otherwise
                    // the action goes straight to Idle. Both reset the gain to 8 and end
                    // stabilizing.
                    if (this.futureAction == PlayerAction.Stop)
                    {
                        this.stopCounter = 1;
                        this.stabilityCounter = 0;
                        this.stabilizing = false;
                        this.reducedGain = 8.0;
                    }
                    else
                    {
                        this.stopCounter = 0;
                        this.stabilityCounter = 0;
                        this.stabilizing = false;
                        this.reducedGain = 8.0;
                        currentAction = PlayerAction.Idle;
                        currentSubAction = PlayerAction.Idle;
                        this.counter = 0;
                    }
                }
                else
                {
                    if (currentAction == PlayerAction.WalkTo || currentAction == PlayerAction.BackWalk)
                    {
                        // Keep re-issuing the walk at the lowered gain until the ramp brings
                        // reducedGain down to 1.
                        if (reducedGain > 1)
                        {
                            if (currentAction == PlayerAction.WalkTo)
                            {
                                ExecuteAction(currentAction, target, null, false, new string[] { "8", "0.45", this.reducedGain.ToString(), "false", "true" });
                            }
                            else if (currentAction == PlayerAction.BackWalk)
                            {
                                ExecuteAction(currentAction, target, null, false, new string[] { this.reducedGain.ToString(), ".44", "true" });
                            }
                            this.stabilityCounter++;
                        }
                        else if (this.futureAction == PlayerAction.Stop)
                        {
                            this.stopCounter = 1;
                            this.stabilityCounter = 0;
                            this.stabilizing = false;
                            this.reducedGain = 8.0;
                            if (currentAction == PlayerAction.WalkTo)
                            {
                                // Starts the matching gait initialiser before the warm-up branch
                                // takes over on later cycles.
                                locomotor.initForwardWalk(1.0);
                            }
                            else if (currentAction == PlayerAction.BackWalk)
                            {
                                locomotor.initBackWalk(1.0);
                            }
                        }
                        else
                        {
                            this.stopCounter = 0;
                            this.stabilityCounter = 0;
                            this.stabilizing = false;
                            this.reducedGain = 8.0;
                            currentAction = PlayerAction.Idle;
                            currentSubAction = PlayerAction.Idle;
                            this.counter = 0;
                        }

                    }
                    else if (currentAction == PlayerAction.SideWalkLeft || currentAction == PlayerAction.SideWalkRight)
                    {
                        if (this.futureAction == PlayerAction.Stop)
                        {
                            // Sends one more side-walk command before the warm-up stop sequence
                            // begins.
                            ExecuteAction(currentAction, target, null, false, new string[] { "2", "0.45" });
                            this.stopCounter = 1;
                            this.stabilityCounter = 0;
                            this.stabilizing = false;
                            this.reducedGain = 8.0;
                        }
                        else
                        {
                            this.stopCounter = 0;
                            this.stabilityCounter = 0;
                            this.stabilizing = false;
                            this.reducedGain = 8.0;
                            currentAction = PlayerAction.Idle;
                            currentSubAction = PlayerAction.Idle;
                            this.counter = 0;
                        }
                    }
                    else if (currentAction == PlayerAction.SmallTurnBP)
                    {
                        if (this.futureAction == PlayerAction.Stop)
                        {
                            // The turn is re-issued toward X = 0 at the keeper's own Y before
                            // stopping.
                            ExecuteAction(currentAction, new Vector3(0, localizer.Position.Y, 0), null, false, new string[] { "2", "0.44", "true" });
                            this.stopCounter = 1;
                            this.stabilityCounter = 0;
                            this.stabilizing = false;
                            this.reducedGain = 8.0;
                        }
                        else
                        {
                            this.stopCounter = 0;
                            this.stabilityCounter = 0;
                            this.stabilizing = false;
                            this.reducedGain = 8.0;
                            currentAction = PlayerAction.Idle;
                            currentSubAction = PlayerAction.Idle;
                            this.counter = 0;
                        }
                    }
                    else if (currentAction == PlayerAction.SmallTurn)
                    {
                        if (this.futureAction == PlayerAction.Stop)
                        {
                            ExecuteAction(PlayerAction.SmallTurn, new Vector3(0, localizer.Position.Y, 0), null, false, new string[] { "2", "0.44", "true" });
                            this.stopCounter = 1;
                            this.stabilityCounter = 0;
                            this.stabilizing = false;
                            this.reducedGain = 8.0;
                        }
                        else
                        {
                            this.stopCounter = 0;
                            this.stabilityCounter = 0;
                            this.stabilizing = false;
                            this.reducedGain = 8.0;
                            currentAction = PlayerAction.Idle;
                            currentSubAction = PlayerAction.Idle;
                            this.counter = 0;
                        }
                    }
                    else if (currentAction == PlayerAction.Turn)
                    {
                        if (this.futureAction == PlayerAction.Stop)
                        {
                            ExecuteAction(PlayerAction.Turn, new Vector3(0, localizer.Position.Y, 0), null, false, new string[] { "8", "0.45", "true" });
                            this.stopCounter = 1;
                            this.stabilityCounter = 0;
                            this.stabilizing = false;
                            this.reducedGain = 8.0;
                        }
                        else
                        {
                            this.stopCounter = 0;
                            this.stabilityCounter = 0;
                            this.stabilizing = false;
                            this.reducedGain = 8.0;
                            currentAction = PlayerAction.Idle;
                            currentSubAction = PlayerAction.Idle;
                            this.counter = 0;
                        }
                    }
                    else
                    {
                        if (this.futureAction == PlayerAction.Stop)
                        {
                            this.stopCounter = 1;
                            this.stabilityCounter = 0;
                            this.stabilizing = false;
                            this.reducedGain = 8.0;
                        }
                        else
                        {
                            this.stopCounter = 0;
                            this.stabilityCounter = 0;
                            this.stabilizing = false;
                            this.reducedGain = 8.0;
                            currentAction = PlayerAction.Idle;
                            currentSubAction = PlayerAction.Idle;
                            this.counter = 0;
                        }
                    }
                }
            }
            else if (currentAction == PlayerAction.GetupFromBack == false && currentAction == PlayerAction.GetupFromBelly == false)
            {
                // Counts consecutive cycles without a raw ball perception; any sighting resets it
                // to 0.
                if (state.BallPosition == null)
                {
                    ball_not_seen_counter++;
                }
                else
                {
                    ball_not_seen_counter = 0;
                }
                Polar temp_poladr;
                // With no polar reading, a placeholder of 1000 is used for the distance and both
                // angles.
                if (ballPolar == null)
                    temp_poladr = new Polar(1000.000, Angle.FromDegrees(1000.000), Angle.FromDegrees(1000.000));
                else
                    temp_poladr = ballPolar.Value;
                if (ballpos != null)
                {
                    double distanceToball;
                    // Prefers the perceived polar distance and falls back to the localised
                    // Euclidean distance.
                    if (ballPolar != null)
                        distanceToball = ballPolar.Value.Distance;
                    else
                        distanceToball = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);
                    // A kick already under way is re-executed every cycle and outranks everything
                    // below, dives included.
                    if (currentAction == PlayerAction.RightDeltaKick)
                    {
                        ExecuteAction(PlayerAction.RightDeltaKick);
                    }
                    else if (currentAction == PlayerAction.LeftDeltaKick)
                    {
                        ExecuteAction(PlayerAction.LeftDeltaKick);
                    }
                    else if (currentAction == PlayerAction.KickRight)
                    {
                        ExecuteAction(PlayerAction.KickRight);
                    }
                    else if (currentAction == PlayerAction.KickLeft)
                    {
                        ExecuteAction(PlayerAction.KickLeft);
                    }
                    else if (currentAction == PlayerAction.KickLeftDiagonalRight)
                    {
                        ExecuteAction(PlayerAction.KickLeftDiagonalRight);
                    }
                    else if (currentAction == PlayerAction.KickRightDiagonalLeft)
                    {
                        ExecuteAction(PlayerAction.KickRightDiagonalLeft);
                    }
                    else if (currentAction == PlayerAction.LongestKickLeft)
                    {
                        ExecuteAction(PlayerAction.LongestKickLeft);
                    }
                    else if (currentAction == PlayerAction.LongestKickRight)
                    {
                        ExecuteAction(PlayerAction.LongestKickRight);
                    }
                    else if (TeamSide == FieldSide.LEFT && state.PlayMode == PlayMode.GoalKick_Left || TeamSide == FieldSide.RIGHT && state.PlayMode == PlayMode.GoalKick_Right)
                    {
                        ExecuteBehavior(PlayerBehavior.PrepareForKick);
                    }
                    else if (Math.Abs(localizer.Position.Y) >= WorldModel.fieldYmax + 0.5 || Math.Abs(localizer.Position.X) >= WorldModel.fieldXmax + 0.5)
                    {
                        ApproachPointBehaviorArgs toField = new ApproachPointBehaviorArgs(new Vector3(0, 0, 0));
                        ExecuteBehavior(toField);
                    }
                    else if (localizer.Position.X < WorldModel.fieldXmin && Math.Abs(localizer.Position.Y) < 1 && currentAction != PlayerAction.TurnTowardsBall
                        && !(ballpos.Value.X < WorldModel.fieldXmin + 0.5 && (Math.Abs(ballpos.Value.Y) < 1 && Math.Abs(localizer.Position.Y) < 1)))
                    {
                        ApproachPointBehaviorArgs toGoal = new ApproachPointBehaviorArgs(target_home);
                        ExecuteBehavior(toGoal);
                    }
                    else if ((ballpos.Value.X < WorldModel.fieldXmin + 3.5 && (ball_velocitypolar > 2) || (ballpos.Value.X < WorldModel.fieldXmin + 2.5 && ball_velocitypolar > 1.5) || (ballpos.Value.X < WorldModel.fieldXmin + 2.0 && ball_velocitypolar > 1.0) || (ballpos.Value.X < WorldModel.fieldXmin + 1.5 && ballpos.Value.X > WorldModel.fieldXmin + 0.5 && ball_velocitypolar > 0.5))
                        && Math.Abs(Y_tosave) < 1 && Math.Abs(Y_atMyX) < 1 && IsBallApproaching(ball_postion[0], ball_postion[4]))
                    {
                        // The 0.3–0.8 offset check repeats the band WhereToDive uses, so a dive is
                        // issued only for a lateral gap of that size.
                        if (WhereToDive(Y_atMyX, XYafterDiveLeft, XYafterDiveRight).Equals("DiveLeft") && (Math.Abs(localizer.Position.Y - Y_atMyX)) >= 0.3 && (Math.Abs(localizer.Position.Y - Y_atMyX) <= 0.8))
                        {
                            ExecuteAction(PlayerAction.DiveLeft);
                        }
                        else if (WhereToDive(Y_atMyX, XYafterDiveLeft, XYafterDiveRight).Equals("DiveRight") && (Math.Abs(localizer.Position.Y - Y_atMyX)) >= 0.3 && (Math.Abs(localizer.Position.Y - Y_atMyX) <= 0.8))
                        {
                            ExecuteAction(PlayerAction.DiveRight);
                        }
                        else if (WhereToDive(Y_atMyX, XYafterDiveLeft, XYafterDiveRight).Equals("CenterSplit"))
                        {
                            ExecuteAction(PlayerAction.CenterSplit);
                        }
                        else if (WhereToDive(Y_atMyX, XYafterDiveLeft, XYafterDiveRight).Equals("SW"))
                        {
                            // Beyond 0.8 lateral offset, the IK action receives the keeper's X and
                            // the ball's Y as strings instead of a dive.
                            ExecuteAction(PlayerAction.IK, ballpos.Value, null, false, new string[] { localizer.Position.X.ToString(), ballpos.Value.Y.ToString(), "9", "false" });
                        }
                    }
                    else if (ComingHome)
                    {
                        ApproachPointBehaviorArgs toGoal = new ApproachPointBehaviorArgs(target_home);
                        ExecuteBehavior(toGoal);
                    }
                    else if (Goalie_Attacking)
                    {
                        ExecuteBehavior(PlayerBehavior.DribbleTowardsGoal);
                    }
                    else if (localizer.Position.X > target_home.X)
                    {
                        ApproachPointBehaviorArgs toGoal = new ApproachPointBehaviorArgs(target_home);
                        ExecuteBehavior(toGoal);
                    }
                    else if (ballpos.Value.X < WorldModel.fieldXmin / 4 && Math.Abs(ballpos.Value.Y - localizer.Position.Y) > 0.3)
                    {
                        ExecuteBehavior(PlayerBehavior.BlockGoalGoalie);
                    }
                    else if (sidewalk_homepos)
                    {
                        ApproachPointBehaviorArgs toGoal = new ApproachPointBehaviorArgs(target_home);
                        ExecuteBehavior(toGoal);
                    }
                    else
                    {
                        // Default when nothing above applies: stay put and face the ball.
                        ExecuteBehavior(PlayerBehavior.FaceBall);
                    }
                }
            }
                }
            catch(Exception)
                {
                }
        }

        /// <summary>
        /// Chooses a save from the lateral gap between the predicted ball Y and the keeper's Y. A
        /// gap of 0.3 or less gives CenterSplit, up to 0.8 a dive toward the larger-Y or smaller-Y
        /// side, and anything wider "SW". Example: keeper Y 0.1 and ball Y 0.6 give a gap of 0.5
        /// and "DiveLeft".
        /// </summary>
        public string WhereToDive(double ReceivedY, Vector3 F_XYAfterDiveLeft, Vector3 F_XYAfterDiveRight)
        {
            if (Math.Abs(ReceivedY - localizer.Position.Y) <= 0.3)
            {
                return "CenterSplit";
            }
            else if (Math.Abs(ReceivedY - localizer.Position.Y) <= 0.8)
            {
                if (localizer.Position.Y < ReceivedY) return "DiveLeft"; else if (localizer.Position.Y > ReceivedY) return "DiveRight"; else return "NODiveDoSW";
            }
            else
            {
                return "SW";
            }
        }

        /// <summary>
        /// Landing point 0.7 from the keeper along its facing plus 90 degrees. With orientation 0
        /// at (x, y) it gives (x, y + 0.7).
        /// </summary>
        public Vector3 YafterDiveLeft()
        {
            double tempx, tempy;
            tempx = localizer.Position.X + (0.7) * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            tempy = localizer.Position.Y + (0.7) * Math.Sin(localizer.Orientation2 + Math.PI / 2);
            return (new Vector3(tempx, tempy, 0));
        }
        /// <summary>
        /// Mirror of the left dive point using facing minus 90 degrees. With orientation 0 it gives
        /// (x, y - 0.7).
        /// </summary>
        public Vector3 YafterDiveRight()
        {
            double tempx, tempy;
            tempx = localizer.Position.X + (0.7) * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            tempy = localizer.Position.Y + (0.7) * Math.Sin(localizer.Orientation2 - Math.PI / 2);
            return (new Vector3(tempx, tempy, 0));
        }
        /// <summary>
        /// True when the newer sample has a smaller X than the older one, meaning the ball moves
        /// toward fieldXmin. Think passes slots 0 and 4.
        /// </summary>
        public bool IsBallApproaching(Vector3 ballpos_zero, Vector3 ballpos_nine)
        {
            if (ballpos_nine.X < ballpos_zero.X)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Straight-line extrapolation: slope tan(angle) through the last ball position, evaluated
        /// at fieldXmin. Example: ball (-8, 0.5), slope 0.2 gives c = 2.1 and y = 0.2 × (-10.5) +
        /// 2.1 = 0.
        /// </summary>
        public double YatMygoalLineX(double angle, Vector3 LastBallPos)
        {
            double m = Math.Tan(angle);
            double c = LastBallPos.Y - m * LastBallPos.X;
            double y = m * WorldModel.fieldXmin + c;
            return y;
        }
        /// <summary>
        /// Same line as YatMygoalLineX but evaluated at the keeper's current X, giving the Y it
        /// must cover where it stands.
        /// </summary>
        public double YatMyX_After_YatMygoalLineX(double angle, Vector3 LastBallPos)
        {
            double m = Math.Tan(angle);
            double c = LastBallPos.Y - m * LastBallPos.X;
            double y = m * localizer.Position.X + c;
            if (Math.Abs(y) < 1.05)
            {
                y = m * localizer.Position.X + c;
            }
            return y;
        }
        public bool IswalkSafeTowardsBall(Vector3 LastBallPos)
        {
            double temp_margin1, temp_margin2;
            temp_margin1 = LastBallPos.X + (1.5) * Math.Cos(localizer.Orientation2);
            temp_margin2 = LastBallPos.Y + (1.5) * Math.Sin(localizer.Orientation2);
            double m;
            if ((LastBallPos.X - temp_margin1) == 0)
                m = 10000;
            else
                m = (LastBallPos.Y - temp_margin2) / (LastBallPos.X - temp_margin1);
            double c = LastBallPos.Y - m * LastBallPos.X;
            double y = (m) * -(10.5) + c;
            if (m == 10000)
            {
                y = LastBallPos.X;
            }
            if (temp_margin1 > LastBallPos.X || Math.Abs(y) > 1.3)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same test from the keeper's own position looking backward (facing plus 180 degrees),
        /// with a 1.2 margin. True when the backward direction points toward larger X or its line
        /// meets X = -10.5 beyond |Y| 1.2.
        /// </summary>
        public bool IsBackwalkTowardsOpponent()
        {
            double temp_margin1, temp_margin2;
            temp_margin1 = localizer.Position.X + (1.5) * Math.Cos(localizer.Orientation2 + Math.PI);
            temp_margin2 = localizer.Position.Y + (1.5) * Math.Sin(localizer.Orientation2 + Math.PI);
            double m;
            if ((localizer.Position.X - temp_margin1) == 0)
                m = 10000;
            else
                m = (localizer.Position.Y - temp_margin2) / (localizer.Position.X - temp_margin1);
            double c = localizer.Position.Y - m * localizer.Position.X;
            double y = (m) * -(10.5) + c;
            if (m == 10000)
            {
                y = localizer.Position.X;
            }
            if (temp_margin1 > localizer.Position.X || Math.Abs(y) > 1.2)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Builds a 30 × 30 rectangle in front of the keeper: one corner 15 to the right, the
        /// opposite 15 to the left, and a far edge 30 ahead. The ball counts as inside when its
        /// projections on both edges fall within them. Example: at origin facing 0, ball (1, 2)
        /// passes all four checks and ball (-1, 0) fails the first.
        /// </summary>
        public bool IsBallinFront()
        {
            double distanceToball = Utility.getEuclideanDistance(ballpos.Value, localizer.Position);
            double x_3, y_3, x_4, y_4, x_1, x_2, y_1, y_2;
            x_1 = localizer.Position.X;
            y_1 = localizer.Position.Y;
            Vector3 ballpos2 = ballpos.Value;
            double length = 15.00;
            x_3 = x_1 + length * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            y_3 = y_1 + length * Math.Sin(localizer.Orientation2 - Math.PI / 2);
            x_4 = x_1 + length * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            y_4 = y_1 + length * Math.Sin(localizer.Orientation2 + Math.PI / 2);
            x_2 = x_3 + 2 * length * Math.Cos(localizer.Orientation2);
            y_2 = y_3 + 2 * length * Math.Sin(localizer.Orientation2);
            double x_6 = x_4 + 2 * length * Math.Cos(localizer.Orientation2);
            double y_6 = y_4 + 2 * length * Math.Sin(localizer.Orientation2);
            double ABx = x_2 - x_3;
            double ABy = y_2 - y_3;
            double AMx = x_4 - x_3;
            double AMy = y_4 - y_3;
            // Each pair of dot products bounds the projection between the near and far ends of one
            // edge; a negative or overshooting value means outside.
            if (((ballpos2.X - x_3) * ABx + (ballpos2.Y - y_3) * ABy) < 0) return false;
            if (((ballpos2.X - x_2) * ABx + (ballpos2.Y - y_2) * ABy) > 0) return false;
            if (((ballpos2.X - x_3) * AMx + (ballpos2.Y - y_3) * AMy) < 0) return false;
            if (((ballpos2.X - x_4) * AMx + (ballpos2.Y - y_4) * AMy) > 0) return false;
            return true;
        }
        /// <summary>
        /// Same projection test as IsBallinFront on a strip 0.6 wide (±0.3 sideways) reaching 45
        /// behind the keeper (150 × 0.3). It reports whether the ball lies on the backward walking
        /// path.
        /// </summary>
        public bool IsinWayToBackwalk()
        {
            double distanceToball = Utility.getEuclideanDistance(ballpos.Value, localizer.Position);
            double x_3, y_3, x_4, y_4, x_1, x_2, y_1, y_2;
            x_1 = localizer.Position.X;
            y_1 = localizer.Position.Y;
            Vector3 ballpos2 = ballpos.Value;
            double length = 0.30;
            x_3 = x_1 + length * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            y_3 = y_1 + length * Math.Sin(localizer.Orientation2 - Math.PI / 2);
            x_4 = x_1 + length * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            y_4 = y_1 + length * Math.Sin(localizer.Orientation2 + Math.PI / 2);
            x_2 = x_3 + 150 * length * Math.Cos(localizer.Orientation2 + Math.PI);
            y_2 = y_3 + 150 * length * Math.Sin(localizer.Orientation2 + Math.PI);
            double x_6 = x_4 + 150 * length * Math.Cos(localizer.Orientation2 + Math.PI);
            double y_6 = y_4 + 150 * length * Math.Sin(localizer.Orientation2 + Math.PI);
            double ABx = x_2 - x_3;
            double ABy = y_2 - y_3;
            double AMx = x_4 - x_3;
            double AMy = y_4 - y_3;
            if (((ballpos2.X - x_3) * ABx + (ballpos2.Y - y_3) * ABy) < 0) return false;
            if (((ballpos2.X - x_2) * ABx + (ballpos2.Y - y_2) * ABy) > 0) return false;
            if (((ballpos2.X - x_3) * AMx + (ballpos2.Y - y_3) * AMy) < 0) return false;
            if (((ballpos2.X - x_4) * AMx + (ballpos2.Y - y_4) * AMy) > 0) return false;
            return true;
        }
    }
}
