/*
 * Chooses the goalkeeper's action each time Think is called with a perceptor state. Think first
 * returns early on ticks where the keeper should not act. It then refreshes ball flags, the home
 * and attacking latches, and five-slot histories of ball position and ball distance, and from
 * these predicts where the ball's path crosses the goal line and the keeper's own X. Next it
 * either continues a stop or stabilization phase for the motion under way, or picks one behavior
 * in priority order. The helper methods do the pose geometry from localizer: dive landing points,
 * line crossings and rectangle containment tests.
 */
using System;
using TinMan;

namespace GalleVik
{
    /// <summary>
    /// Keeps its prediction state in fields that persist between Think calls. Fields read inside
    /// Think are updated before the decision chain reads them in the same call.
    /// </summary>
    class Goalie : ExtendedPlayer
    {
        private int ball_position_index = -1;
        /// <summary>
        /// Position history filled by Think. After a consecutive-tick update, slots 0 to 3 hold the
        /// last four samples and slot 4 repeats slot 3. For example [b,c,d,e,e] after sample e, so
        /// slot 0 lags slot 4 by three ticks.
        /// </summary>
        private Vector3[] ball_postion = new Vector3[5];
        private Vector3? closestPlayerPos;
        private Vector3 targetPoint = new Vector3(0, 0, 0);
        /// <summary>
        /// Points 0.7 m to each side of the keeper, refreshed only when a ball trajectory is
        /// computed.
        /// </summary>
        private Vector3 XYafterDiveLeft, XYafterDiveRight;
        private Vector3? ClosestopponentPosToBall = new Vector3(0, 0, 0);
        private Vector3? ClosestPlayerPosToBall = new Vector3(0, 0, 0);
        private Vector3 Acclerometer_Apply = new Vector3(0, 0, 0);
        /// <summary>
        /// Counts consecutive Think calls whose raw state carried no ball position, and is cleared
        /// as soon as one does.
        /// </summary>
        private double ball_not_seen_counter = 0;
        /// <summary>
        /// Ball-distance history kept with the same shifting scheme as ball_postion, using polar
        /// distance instead of position.
        /// </summary>
        private double[] ballpolar_history = new double[5];
        private double ballangle;
        private double ball_velocity = -1;
        /// <summary>
        /// Positive when the ball distance shrinks. It is computed as (oldest − newest) / 0.1, so
        /// distances 3.0 and 2.7 give 3.0.
        /// </summary>
        private double ball_velocitypolar = -1;
        /// <summary>
        /// Both predicted crossing Ys start at 10. That fails every |Y| &lt; 1 shot test until a
        /// real trajectory has been computed.
        /// </summary>
        private double Y_tosave = 10;
        private double Y_atMyX = 10;
        private double ball_acceleration = -1;
        private double ball_accelerationpolar = -1;
        private double opponentID = -1;
        private double opponentBD = 100;
        private double ClosestDistanceOfHP;
        /// <summary>
        /// Each checker holds the globalCounter of the last history update. A gap other than one
        /// tick makes the next sample refill the whole array.
        /// </summary>
        private double BallpolarHistory_Checker = 0;
        private double BallposHistory_Checker = 0;
        private double AccX_Present, AccY_Present, AccZ_Present, AccX_Previous, AccY_Previous, AccZ_Previous;
        private double VelX,VelY,VelZ;
        private double ChangeVelX, ChangeVelY, ChangeVelZ;
        private double PreviousVelX, PreviousVelY, PreviousVelZ;
        private double counterNew;
        /// <summary>
        /// Latch for side-walking back toward centre. It is set beyond |Y| 1.3 and cleared within
        /// |Y| 0.8, so Y between them keeps the previous value.
        /// </summary>
        private bool sidewalk_homepos = false;
        /// <summary>
        /// Overwritten from the formation role on every tick that reaches the role lookup.
        /// </summary>
        private bool Goalie_Attacking = false;
        private bool Flag_IsBallInFront = true;
        private bool Flag_IsAllignedWhileBw = false;
        private bool Flag_IsBackWalkSafe = false;
        private bool ContinueBWK = false;
        /// <summary>
        /// Latched true when the keeper is far from home and from the ball. It is cleared only once
        /// within 0.5 m of the default position, or when the role is Attacker.
        /// </summary>
        private bool ComingHome = false;
        private int ClosestHP_ID;
        private double DistanceFromBall;
        private double DistanceFromDefaultPosition;


        public Goalie(int unum)
            : base(unum)
        {

        }

        public override void Think(TinMan.PerceptorState state)
        {
            // Constant true. The stabilizing comparisons below therefore reduce to testing
            // stabilizing == true.
            bool isPerceptorStable = true;
            try
            {
                // The inherited processing runs before any of the checks below, which read
                // inherited fields such as coming_in, ballpos and localizer.
                base.Think(state);
                if (coming_in == true)
                {
                    return;
                }

                if (interruptHandled == true)
                {
                    return;
                }

                if (isKickedOff == false)
                {
                    return;
                }

                // Nothing is decided during the first 100 ticks of globalCounter or while
                // reset_counter is positive.
                if (globalCounter < 100 || reset_counter > 0)
                {
                    return;
                }

                if (Math.Abs(localizer.Position.Y) <= 0.8)
                {
                    // Inside the centre band the side-walk latch is released; see the set
                    // condition at |Y| > 1.3 below.
                    sidewalk_homepos = false;
                }

                // ballpos.Value is read here only when a ball position estimate is available.
                if (ballpos != null && (ballpos.Value.X > WorldModel.ownDX || Math.Abs(ballpos.Value.Y) > 3))
                {
                    // At this point Goalie_Attacking still holds the value left by the previous
                    // tick's role assignment.
                    Goalie_Attacking = false;
                }
                if (Math.Abs(localizer.Position.Y) > 1.3 && Goalie_Attacking == false)
                {
                    sidewalk_homepos = true;
                }

                if (ballpos != null)
                {
                    // The flags and the closest teammate are refreshed only when a ball estimate
                    // exists. Otherwise they keep their last values. The helper methods read
                    // ballpos.Value, so this guard is required.
                    Flag_IsBallInFront = IsBallinFront();
                    Flag_IsAllignedWhileBw = IsinWayToBackwalk();
                    Flag_IsBackWalkSafe = IsBackwalkTowardsOpponent();
                    ClosestHP_ID = worldModel.GetPlayerClosesttoBall(ballpos.Value, out closestPlayerPos, out ClosestDistanceOfHP);                 
                }
                if (Flag_IsBallInFront == true)
                {
                    // A ball in front cancels any continuing back-walk.
                    ContinueBWK = false;
                }

                // Home spot 0.8 m in front of fieldXmin on the centre line, at ground height.
                Vector3 DefaultPosition = new Vector3(WorldModel.fieldXmin+0.8, 0, 0); 
                if (ballpos != null)
                {
                    // Without a ball estimate, DistanceFromBall keeps its previous value for the
                    // home test below.
                    DistanceFromBall = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);
                }
                DistanceFromDefaultPosition = Utility.getEuclideanDistance(localizer.Position, DefaultPosition);

                double d;
                Vector3? closestoppPos;
                // The ID is -1 when there is no ball, so the opponent query is never run without a
                // position.
                int closestopp_ID = ballpos != null ? worldModel.GetOpponentClosesttoBall(ballpos.Value, out closestoppPos, out d) : -1;

                // Example: 2 m from home, 2 m from the ball, with a teammate closest to it. The
                // keeper starts heading home and stops attacking.
                if (DistanceFromDefaultPosition > 1.5 && DistanceFromBall > 1.5 && ClosestHP_ID != playerNo)
                {
                    ComingHome = true;
                    Goalie_Attacking = false;
                }
                if (DistanceFromDefaultPosition < 0.5)
                {
                    // The 0.5 m release radius is smaller than the 1.5 m trigger, which keeps
                    // ComingHome from toggling near the boundary.
                    ComingHome = false;
                }

                
                // The role lookup happens after the home latch so that an Attacker role can cancel
                // it on the same tick.
                PlayerRole newRole = formation.getAssignedRole(this);
                // The role from the formation overrides every earlier assignment of
                // Goalie_Attacking on this tick. Only the Attacker role enables attacking, and it also
                // cancels the trip home.
                Goalie_Attacking = false;
                if (newRole == PlayerRole.Attacker)
                {
                    Goalie_Attacking = true;
                    ComingHome = false;
                }

                // CALCULATE BALL ANGLE AND VELOCITY
                ball_velocity = -1;
                
               

                if (ballpos != null)
                {
                    // A sample from the tick right after the last one is shifted in. Any gap,
                    // including the first sight after losing the ball, refills all five slots with
                    // the current position.
                    if ((globalCounter - BallposHistory_Checker) == 1)
                    {

                        ball_postion[4] = (Vector3)ballpos;
                        ball_postion[0] = ball_postion[1];
                        ball_postion[1] = ball_postion[2];
                        ball_postion[2] = ball_postion[3];
                        ball_postion[3] = ball_postion[4];
                    }
                    else
                    {
                        // After a refill slot 0 equals slot 4. The trajectory block below is then
                        // skipped until the ball has moved between samples.
                        ball_postion[0] = (Vector3)ballpos;
                        ball_postion[1] = (Vector3)ballpos;
                        ball_postion[2] = (Vector3)ballpos;
                        ball_postion[3] = (Vector3)ballpos;
                        ball_postion[4] = (Vector3)ballpos;

                    }
                    BallposHistory_Checker = globalCounter;
                }





                if (ballPolar != null)
                {
                    // Same consecutive-tick rule as the position history, applied to ball
                    // distance.
                    if ((globalCounter - BallpolarHistory_Checker) == 1)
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


                // Needs both estimates and nonzero movement across the history window. Otherwise
                // the angle, speed, crossing Ys and dive points keep their previous values.
                if (ballpos != null && ballPolar != null && Utility.getEuclideanDistance(ball_postion[4], ball_postion[0]) > 0)
                {
                    
                    
                    // The heading from the older to the newest sample, as returned by
                    // Utility.getAngle2. The crossing helpers use it as a slope through Math.Tan.
                    ballangle = Utility.getAngle2(ball_postion[0], ball_postion[4]);
                    ball_velocitypolar = ((ballpolar_history[0] - ballpolar_history[4]) / (0.1));
                  
                    // Y_tosave is the predicted Y at the goal line and Y_atMyX the predicted Y at
                    // the keeper's current X. The shot test requires both within 1.
                    Y_tosave = YatMygoalLineX(ballangle, ball_postion[4]);
                    Y_atMyX = YatMyX_After_YatMygoalLineX(ballangle, ball_postion[4]);

                    XYafterDiveLeft = YafterDiveLeft();
                    XYafterDiveRight = YafterDiveRight();


                }
                if (ballpos != null)
                {
                    // A null closest-opponent position is replaced by the origin, so the field is
                    // never left null after a query.
                    opponentID = worldModel.GetOpponentClosesttoBall((Vector3)ballpos, out ClosestopponentPosToBall, out opponentBD);
                    if (ClosestopponentPosToBall == null)
                    {
                        ClosestopponentPosToBall = new Vector3(0, 0, 0);
                    }

                }
                // static behavior
                if ((stopCounter > 0) && (stopCounter < locomotor.getWarmUpTime(currentAction)))
                {
                    // Stop phase: while stopCounter runs from 1 up to the warm-up time of
                    // currentAction, the matching initial posture for that motion is re-applied
                    // every tick and the counter advances.
                    if (currentAction == PlayerAction.WalkTo &&
                        currentSubAction != PlayerAction.Turn &&
                        currentSubAction != PlayerAction.SmallTurn)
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
                    else if (currentAction == PlayerAction.SmallTurnBP ||
                        currentAction == PlayerAction.SmallTurn ||
                        currentSubAction == PlayerAction.SmallTurn)
                    {
                        if (locomotor.direction == WalkDirection.Left)
                        {
                            locomotor.initSmallTurnLeft(2);
                        }
                        else if (locomotor.direction == WalkDirection.Right)
                        {
                            locomotor.initSmallTurnRight(2);
                        }
                        // The forward-walk init is applied after the small-turn init, whichever
                        // direction was set.
                        locomotor.initForwardWalk(2);
                    }
                    else if (currentAction == PlayerAction.Turn ||
                        currentSubAction == PlayerAction.Turn)
                    {
                        if (locomotor.direction == WalkDirection.Left)
                        {
                            locomotor.initSideWalkLeft(2);
                        }
                        else if (locomotor.direction == WalkDirection.Right)
                        {
                            locomotor.initSideWalkRight(2);
                        }

                        Angle toGoal = Angle.FromRadians(0);

                        // During a turn stop, hinges LLJ6 and RLJ6 are also driven toward zero
                        // radians with gain 2.
                        TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, toGoal, 2);
                        TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, toGoal, 2);
                    }
                    else if (currentAction == PlayerAction.TurnTowardsBall ||
                        currentAction == PlayerAction.TurnTowardsBall2)
                    {
                        locomotor.initTurnTowardsBall(2);
                    }
                    else
                    {
                        locomotor.initAgentPosture();
                    }
                    stopCounter++;
                }
                else if (stopCounter == locomotor.getWarmUpTime(currentAction))
                {
                    // When the counter reaches the warm-up time, the stop phase ends and the
                    // keeper goes Idle with the action counter cleared.
                    stopCounter = 0;
                    currentAction = PlayerAction.Idle;
                    currentSubAction = PlayerAction.Idle;
                    counter = 0;
                }
                else if (stabilizing == isPerceptorStable & worldModel.isStable(perceptorState) == false)
                {
                    // Stabilizing while the world model reports instability: the current motion is
                    // re-issued with its parameter strings as they stand, and WalkTo and BackWalk
                    // pass the current reducedGain.
                    if (currentAction == PlayerAction.WalkTo)
                    {
                        ExecuteAction(currentAction,
                                      target,
                                      null,
                                      false,
                                      new string[] { "8",
                                                     "0.45",
                                                     reducedGain.ToString(),
                                                     "false",
                                                     "true"
                                      });
                    }
                    else if (currentAction == PlayerAction.BackWalk)
                    {
                        ExecuteAction(currentAction,
                                      target,
                                      null,
                                      false,
                                      new string[] { reducedGain.ToString(),
                                                     ".44",
                                                     "true"
                                      });
                    }
                    else if (currentAction == PlayerAction.SideWalkLeft || currentAction == PlayerAction.SideWalkRight)
                    {
                        ExecuteAction(currentAction,
                                     target,
                                     null,
                                     false,
                                     new string[] { "2",
                                                            "0.45"
                                                         });
                    }
                    else if (currentAction == PlayerAction.Turn)
                    {
                        ExecuteAction(currentAction,
                                      target,
                                      null,
                                      false,
                                      new string[] { "8",
                                                     "0.45",
                                                     "true"
                                      });
                    }
                    else if (currentAction == PlayerAction.SmallTurn || currentAction == PlayerAction.SmallTurnBP)
                    {
                        ExecuteAction(currentAction,
                                     target,
                                     null,
                                     false,
                                     new string[] { "2",
                                                            "0.44",
                                                            "true"
                                                         });
                    }
                    else if (currentAction == PlayerAction.TurnTowardsBall)
                    {
                        ExecuteAction(currentAction,
                                      ballpos.Value,
                                      null,
                                      false,
                                      new string[] { "10.5","0"});
                    }
                }
                else if (stabilizing == isPerceptorStable & worldModel.isStable(perceptorState) == true)
                {
                   
                    // Gain steps down by one per stable tick but is pushed back to 2 while
                    // stabilityCounter < 6. For example 8, 7, …, 2, then 2 → 1 → 2 until six
                    // WalkTo or BackWalk ticks have passed, after which it settles at 1.
                    if (reducedGain > 1)
                    {
                        reducedGain--;
                    }
                    if (stabilityCounter < 6 && reducedGain < 2)
                    {
                        reducedGain++;
                    }

                    // The action counter is recorded here for base-class logic; nothing below
                    // reads previousStabilityCounter.
                    previousStabilityCounter = counter;
                    if (currentAction == PlayerAction.TurnTowardsBall ||
                            currentAction == PlayerAction.TurnTowardsBall2)
                    {
                        // Every exit from stabilizing resets reducedGain to 8 and clears
                        // stabilizing. With a pending Stop it enters the stop phase at stopCounter
                        // 1, otherwise it goes straight to Idle.
                        if (futureAction == PlayerAction.Stop)
                        {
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
                    else if (((currentAction == PlayerAction.WalkTo ||
                       currentAction == PlayerAction.BackWalk) &&
                       reducedGain > 1))
                    {
                        // WalkTo and BackWalk keep being re-issued while reducedGain > 1. Each
                        // such tick advances stabilityCounter, which eventually lets the gain fall
                        // to 1 and ends this branch.
                        if (currentAction == PlayerAction.WalkTo)
                        {
                            ExecuteAction(currentAction,
                                          target,
                                          null,
                                          false,
                                          new string[] { "8",
                                                         "0.45",
                                                         reducedGain.ToString(),
                                                         "false",
                                                         "true"
                                          });
                        }
                        else if (currentAction == PlayerAction.BackWalk)
                        {
                            ExecuteAction(currentAction,
                                          target,
                                          null,
                                          false,
                                          new string[] { reducedGain.ToString(),
                                                         ".44",
                                                         "true"
                                          });
                        }
                        stabilityCounter++;

                    }
                    else if (currentAction == PlayerAction.SideWalkLeft || currentAction == PlayerAction.SideWalkRight)
                    {
                        if (futureAction == PlayerAction.Stop)
                        {
                            ExecuteAction(currentAction,
                                         target,
                                         null,
                                         false,
                                         new string[] { "2",
                                                            "0.45"
                                                         });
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
                        if (futureAction == PlayerAction.Stop)
                        {

                            // The final small turn targets X 0 at the keeper's own Y before the
                            // stop phase starts.
                            ExecuteAction(currentAction,
                                            new Vector3(0, localizer.Position.Y, 0),
                                             null,
                                         false,
                                         new string[] { "2",
                                                            "0.44",
                                                            "true"
                                                         });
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

                            ExecuteAction(PlayerAction.SmallTurn,
                                            new Vector3(0, localizer.Position.Y, 0),
                                             null,
                                         false,
                                         new string[] { "2",
                                                            "0.44",
                                                            "true"
                                                         });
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
                            ExecuteAction(PlayerAction.Turn,
                                             new Vector3(0, localizer.Position.Y, 0),
                                              null,
                                          false,
                                          new string[] { "8",
                                                            "0.45",
                                                            "true"
                                                         });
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
                        // Other actions with a pending Stop only start the stop phase. WalkTo and
                        // BackWalk also reset their gait to the initial posture here.
                        stopCounter = 1;
                        stabilityCounter = 0;
                        stabilizing = false;
                        reducedGain = 8;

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
                        stopCounter = 0;
                        stabilityCounter = 0;
                        stabilizing = false;
                        reducedGain = 8;
                        currentAction = PlayerAction.Idle;
                        currentSubAction = PlayerAction.Idle;
                        counter = 0;
                    }
                }
                else if (currentAction != PlayerAction.GetupFromBack &&
                       currentAction != PlayerAction.GetupFromBelly)
                {
                    // The not-seen count reads the raw perceptor state rather than the ballpos
                    // estimate, so it measures missing observations, not missing estimates.
                    if (state.BallPosition == null)
                    {
                        ball_not_seen_counter++;
                    }
                    else
                    {
                        ball_not_seen_counter = 0;
                    }

                    Polar tempballPolar;
                    if (ballPolar == null)
                    {
                        tempballPolar = new Polar(1000, Angle.FromDegrees(1000), Angle.FromDegrees(1000));
                    }
                    else
                    {
                        tempballPolar = (Polar)ballPolar;
                    }

                    if (ballpos != null)
                    {
                        // Uses the polar distance when available and falls back to the Euclidean
                        // distance from the localized position.
                        double ballR = ballPolar == null ? Utility.getEuclideanDistance(localizer.Position, (Vector3)ballpos) : ((Polar)ballPolar).Distance;
                        //calculate agent's new action and subaction in this if and else if block

                        if (currentAction == PlayerAction.RightDeltaKick)
                        {
                            // A kick already under way is re-issued every tick, which keeps every
                            // other branch from running until currentAction changes.
                            ExecuteAction(PlayerAction.RightDeltaKick, null, null, false, new string[] { });
                        }
                        else if (currentAction == PlayerAction.LeftDeltaKick)
                        {
                            ExecuteAction(PlayerAction.LeftDeltaKick, null, null, false, new string[] { });
                        }
                        else if (currentAction == PlayerAction.KickRight)
                        {
                            ExecuteAction(PlayerAction.KickRight, null, null, false, new string[] { });
                        }
                        else if (currentAction == PlayerAction.KickLeft)
                        {
                            ExecuteAction(PlayerAction.KickLeft, null, null, false, new string[] { });
                        }






                        else if (Math.Abs(localizer.Position.Y) >= WorldModel.fieldYmax + 0.5 ||
                            Math.Abs(localizer.Position.X) >= WorldModel.fieldXmax + 0.5)
                        {
                            // More than 0.5 m beyond the field limits in either axis, the keeper
                            // heads to the field centre.
                            ApproachPointBehaviorArgs arg = new ApproachPointBehaviorArgs(new Vector3(0, 0, 0));
                            ExecuteBehavior(arg);

                        }
                        else if (localizer.Position.X < WorldModel.fieldXmin
                            && Math.Abs(localizer.Position.Y) < 1
                            && currentAction != PlayerAction.TurnTowardsBall
                            && (ballpos.Value.X >= (WorldModel.fieldXmin + 0.5) || !(Math.Abs(ballpos.Value.Y) < 1 && Math.Abs(localizer.Position.Y) < 1)))
                        {
                            // Behind the goal line near the centre, the keeper returns home unless
                            // the ball lies within 0.5 m of fieldXmin with |Y| < 1. The own-|Y|
                            // test already holds, so the last clause reduces to ball |Y| ≥ 1.
                            ApproachPointBehaviorArgs arg = new ApproachPointBehaviorArgs(DefaultPosition);
                            ExecuteBehavior(arg);

                        }
                        else if (ballpos.Value.X < WorldModel.fieldXmin + 3.5 && ball_velocitypolar > 2 && Math.Abs(Y_tosave) < 1
                            && Math.Abs(Y_atMyX) < 1 && IsBallApproaching(ball_postion[0], ball_postion[4]) ||
                                 ballpos.Value.X < WorldModel.fieldXmin + 2.5 && (ball_velocitypolar > 1.5) && Math.Abs(Y_tosave) < 1 && Math.Abs(Y_atMyX) < 1 && IsBallApproaching(ball_postion[0], ball_postion[4]) ||
                                 ballpos.Value.X < WorldModel.fieldXmin + 2 && (ball_velocitypolar > 1) && Math.Abs(Y_tosave) < 1 && Math.Abs(Y_atMyX) < 1 && IsBallApproaching(ball_postion[0], ball_postion[4]) ||
                                 ballpos.Value.X < WorldModel.fieldXmin + 1.5 && ballpos.Value.X > WorldModel.fieldXmin + 0.5 && (ball_velocitypolar > 0.5) && Math.Abs(Y_tosave) < 1 && Math.Abs(Y_atMyX) < 1 && IsBallApproaching(ball_postion[0], ball_postion[4]))
                        {

                            // Shot test with four bands, each needing a higher speed farther out:
                            // 3.5 m and > 2, 2.5 m and > 1.5, 2 m and > 1, or 0.5 to 1.5 m and >
                            // 0.5. Each band also needs both crossing Ys within 1 and the ball
                            // moving toward lower X. For example, a ball 1.8 m out at speed 1.2
                            // matches the third band.
                            if (WhereToDive(Y_atMyX, XYafterDiveLeft, XYafterDiveRight) == "DiveLeft")
                            {
                                if ((Math.Abs(localizer.Position.Y - Y_atMyX) >= 0.3) && (Math.Abs(localizer.Position.Y - Y_atMyX) <= 0.8))
                                {
                                    Console.WriteLine("InDiveLeft");
                                    ExecuteAction(PlayerAction.DiveLeft, null, null, false, new string[] { });
                                }
                            }
                            else if (WhereToDive(Y_atMyX, XYafterDiveLeft, XYafterDiveRight) == "DiveRight")
                            {
                                // A result matching none of the four strings issues no action for
                                // this tick.
                                if ((Math.Abs(localizer.Position.Y - Y_atMyX) >= 0.3) && (Math.Abs(localizer.Position.Y - Y_atMyX) <= 0.8))
                                {
                                    Console.WriteLine("InDiveRight");
                                    ExecuteAction(PlayerAction.DiveRight, null, null, false, new string[] { });
                                }
                            }
                            else if (WhereToDive(Y_atMyX, XYafterDiveLeft, XYafterDiveRight) == "CenterSplit")
                            {
                                Console.WriteLine("InCenterSplit");
                                ExecuteAction(PlayerAction.CenterSplit, null, null, false, new string[] { });
                            }
                            else if (WhereToDive(Y_atMyX, XYafterDiveLeft, XYafterDiveRight) == "SW")
                            {
                                Console.WriteLine("SideWalk In Dive Condition");
                                // A gap of 0.8 m or more with the keeper at the higher Y walks
                                // right, anything else walks left. For example, keeper Y 0.5 and
                                // predicted −0.6 give 1.1, so the keeper walks right.
                                if ((localizer.Position.Y - Y_atMyX) >= 0.8)
                                {
                                    ExecuteAction(PlayerAction.SideWalkRight, ballpos, null, false, new string[] { "10", "0.45" });
                                }
                                else
                                {
                                    ExecuteAction(PlayerAction.SideWalkLeft, ballpos, null, false, new string[] { "10", "0.45" });
                                }

                            }

                        }
                        else if (ComingHome == true)
                        {
                            // Going home comes after the shot test, so a shot on goal still takes
                            // priority over the trip home.
                            Console.WriteLine("Coming Home");
                            ApproachPointBehaviorArgs arg = new ApproachPointBehaviorArgs(DefaultPosition);
                            ExecuteBehavior(arg);
                        }
                        else if (Goalie_Attacking == true)
                        {
                            // Attacking is only reached when the keeper is not going home, and
                            // only with the Attacker role on this tick.
                            ExecuteBehavior(PlayerBehavior.ClearBallDefender);
                        }
                        
                        else if (localizer.Position.X > DefaultPosition.X)
                        {
                            // Any keeper ahead of the home X that reaches this branch is sent back
                            // toward the default position through the behind-ball behavior.
                            Console.WriteLine("Back Walk");
                            BehindBallBehaviorArgs arg = new BehindBallBehaviorArgs(DefaultPosition);

                            ExecuteBehavior(arg);
                        } 

                      
                        else if (ballpos.Value.X < WorldModel.fieldXmin / 4 && Math.Abs(ballpos.Value.Y - localizer.Position.Y) > 0.3)
                        {
                            // Blocks when the ball X is below a quarter of fieldXmin and the ball
                            // Y differs from the keeper's Y by more than 0.3.
                            Console.WriteLine("Block Goal Goalie");
                            ExecuteBehavior(PlayerBehavior.BlockGoalGoalie);

                        }
                        else if (sidewalk_homepos == true)
                        {
                            // Reached only at or behind the home X and after the blocking case, so
                            // the side-walk latch matters only when the ball is not in that zone.
                            Console.WriteLine("Side Walk to Home Position");
                            ExecuteBehavior(PlayerBehavior.SideWalkGoalie);

                        }
                        else if (((ball_not_seen_counter > 50) || ((ballpos.Value.X - localizer.Position.X) < 0.3)) && localizer.Position.X > (WorldModel.fieldXmin + 0.3))
                        {
                            // Facing the ball is also the fallback, so any ball state that passes
                            // the earlier branches ends in FaceBall.
                            Console.WriteLine("Ball not seen Faceball");
                            ExecuteBehavior(PlayerBehavior.FaceBall);
                        }
                        else
                        {
                            Console.WriteLine("ELSE - Faceball");
                            ExecuteBehavior(PlayerBehavior.FaceBall);
                        }
                    }

                }

            }
            catch (Exception e)
            {
                // Any exception is logged and swallowed, so Think returns normally and the next
                // call starts fresh from the fields as left.
                Console.WriteLine(" In Goalie Error:" + e.Message + " Source :" + e.Source + " All is due to: " + e.ToString());
            }

        }



        /// <summary>
        /// Decides from the lateral gap alone; the two dive-point arguments are not consulted. A
        /// gap up to 0.3 splits, a gap up to 0.8 dives toward the predicted side, and a wider gap
        /// side-walks. Example: keeper Y 0.1 with predicted Y 0.6 gives a gap of 0.5 and DiveLeft.
        /// </summary>
        public string WhereToDive(double ReceivedY, Vector3 F_XYAfterDiveLeft, Vector3 F_XYAfterDiveRight)
        {
            if (Math.Abs(ReceivedY - localizer.Position.Y) <= 0.3)
            {
                return "CenterSplit";
            }
            else if (Math.Abs(ReceivedY - localizer.Position.Y) <= 0.8)
            {
                if (localizer.Position.Y < ReceivedY)
                {
                    return "DiveLeft";
                }
                else if (localizer.Position.Y > ReceivedY)
                {
                    return "DiveRight";
                }
                else
                {
                    return "NODiveDoSW";
                }
            }
            else
            {

                return "SW";
            }

        }
        /// <summary>
        /// Offsets the keeper 0.7 m along orientation + π/2. At (x, 0) facing 0 rad the result is
        /// (x, 0.7, 0).
        /// </summary>
        public Vector3 YafterDiveLeft()
        {
            double x = localizer.Position.X + 0.7 * (Math.Cos(localizer.Orientation2 + Math.PI / 2));
            double y = localizer.Position.Y + 0.7 * (Math.Sin(localizer.Orientation2 + Math.PI / 2));
            return new Vector3(x, y, 0);

        }
        /// <summary>
        /// Mirror of the left dive along orientation − π/2. At (x, 0) facing 0 rad the result is
        /// (x, −0.7, 0).
        /// </summary>
        public Vector3 YafterDiveRight()
        {
            double x = localizer.Position.X + 0.7 * (Math.Cos(localizer.Orientation2 - Math.PI / 2));
            double y = localizer.Position.Y + 0.7 * (Math.Sin(localizer.Orientation2 - Math.PI / 2));
            return new Vector3(x, y, 0);
        }


        /// <summary>
        /// True only when the newer X is strictly smaller, meaning the ball moves toward fieldXmin,
        /// where the home spot sits. An unchanged X counts as not approaching.
        /// </summary>
        public bool IsBallApproaching(Vector3 ballpos_zero, Vector3 ballpos_nine)
        {
            if (ballpos_nine.X < ballpos_zero.X)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Extends the line through LastBallPos with slope tan(angle) to X = fieldXmin. Example: a
        /// ball 2 m in front of that line at Y 0.3 with angle 0.1 rad gives slope ≈ 0.1003 and a
        /// crossing Y ≈ 0.099.
        /// </summary>
        public double YatMygoalLineX(double angle, Vector3 LastBallPos)
        {
            double m = Math.Tan(angle);
            double constant = LastBallPos.Y - (m * LastBallPos.X);
            double Y_atGX = (m * (WorldModel.fieldXmin) + constant);


            return Y_atGX;
        }

        /// <summary>
        /// Same line as YatMygoalLineX, evaluated at the keeper's current X instead of the goal
        /// line, so the dive decision compares against where the ball passes the keeper.
        /// </summary>
        public double YatMyX_After_YatMygoalLineX(double angle, Vector3 LastBallPos)
        {
            double m = Math.Tan(angle);
            double constant = LastBallPos.Y - (m * LastBallPos.X);
            double Y_atMyX = (m * (localizer.Position.X) + constant);
            if (Math.Abs(Y_atMyX) < 1.05)
            {
                Y_atMyX = (m * (localizer.Position.X) + constant);
            }


            return Y_atMyX;
        }

        /// <summary>
        /// Projects 1.5 m from the ball along the keeper's facing and extends that line to X =
        /// −10.5. The slope 10000 marks a vertical facing. Returns true when the facing has a
        /// positive X component or the line meets X = −10.5 with |Y| &gt; 1.3. Example: facing 0
        /// rad gives true.
        /// </summary>
        public bool IswalkSafeTowardsBall(Vector3 LastBallPos)
        {
            double XCrossed = LastBallPos.X + 1.5 * Math.Cos(localizer.Orientation2);
            double YCrossed = LastBallPos.Y + 1.5 * Math.Sin(localizer.Orientation2);

            double m;
            if (((LastBallPos.X - XCrossed) == 0))
            {
                m = 10000;
            }
            else
            {
                m = (LastBallPos.Y - YCrossed) / (LastBallPos.X - XCrossed);
            }
            double constant = LastBallPos.Y - (m * LastBallPos.X);
            double Y_atEndX = (m * (-10.5) + constant);
            if (m == 10000)
            {
                Y_atEndX = LastBallPos.X;
            }
            if(XCrossed > LastBallPos.X || Math.Abs(Y_atEndX) > 1.3)
            return true;
            else return false;
        }
        /// <summary>
        /// Same test as IswalkSafeTowardsBall, run from the keeper's position along orientation +
        /// π, the back-walk direction, with a 1.2 Y limit. Example: facing π rad makes the backward
        /// point lie at larger X, so the result is true.
        /// </summary>
        public bool IsBackwalkTowardsOpponent()
        {
            double XCrossed = localizer.Position.X + 1.5 * Math.Cos(localizer.Orientation2 + Math.PI);
            double YCrossed = localizer.Position.Y + 1.5 * Math.Sin(localizer.Orientation2 + Math.PI);

            double m;
            if (((localizer.Position.X - XCrossed) == 0))
            {
                m = 10000;
            }
            else
            {
                m = (localizer.Position.Y - YCrossed) / (localizer.Position.X - XCrossed);
            }
            double constant = localizer.Position.Y - (m * localizer.Position.X);
            double Y_atEndX = (m * (-10.5) + constant);
            if (m == 10000)
            {
                Y_atEndX = localizer.Position.X;
            }
            if (XCrossed > localizer.Position.X || Math.Abs(Y_atEndX) > 1.2)
                return true;
            else return false;
        }

         /// <summary>
         /// Builds a rectangle from points 15 m to each side of the keeper, reaching 30 m along the
         /// facing, and tests the ball with four dot products whose boundaries count as inside.
         /// Example: keeper at the origin facing 0 rad; ball (2, 1) passes all four tests, ball
         /// (−1, 0) fails the first. Callers must have a ball estimate, because ballpos.Value is
         /// read.
         /// </summary>
         public bool IsBallinFront()
         {
             double distgoalie_ball = Utility.getEuclideanDistance(ballpos.Value,localizer.Position);
            double leftx, lefty, rightx, righty;
            double tleftx, tlefty, trightx, trighty;
            double bx, by;
            bx = localizer.Position.X;
            by = localizer.Position.Y;
            Vector3 OppBallPos = ballpos.Value;

            double dist = 15;

            leftx = bx + dist * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            lefty = by + dist * Math.Sin(localizer.Orientation2 - Math.PI / 2);
            rightx = bx + dist * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            righty = by + dist * Math.Sin(localizer.Orientation2 + Math.PI / 2);
            tleftx = leftx + 2 * dist * Math.Cos(localizer.Orientation2);
            tlefty = lefty + 2 * dist * Math.Sin(localizer.Orientation2);
            trightx = rightx + 2 * dist * Math.Cos(localizer.Orientation2);
            trighty = righty + 2 * dist * Math.Sin(localizer.Orientation2);
            double a1 = tleftx - leftx;
            double b1 = tlefty - lefty;
            double c1 = rightx - leftx;
            double d1 = righty - lefty;

            if (((OppBallPos.X - leftx) * a1 + (OppBallPos.Y - lefty) * b1) < 0)
                return false;
            if (((OppBallPos.X - tleftx) * a1 + (OppBallPos.Y - tlefty) * b1) > 0)
                return false;
            if (((OppBallPos.X - leftx) * c1 + (OppBallPos.Y - lefty) * d1) < 0)
                return false;
            if (((OppBallPos.X - rightx) * c1 + (OppBallPos.Y - righty) * d1) > 0)
                return false;

            return true;

      
        }

        /// <summary>
        /// Same rectangle test as IsBallinFront, but only 0.3 m to each side and 150 × 0.3 = 45 m
        /// long behind the keeper. It returns true when the ball lies in that narrow strip along
        /// the back-walk path. Callers must have a ball estimate.
        /// </summary>
        public bool IsinWayToBackwalk()
        {
            double distgoalie_ball = Utility.getEuclideanDistance(ballpos.Value, localizer.Position);
            double leftx, lefty, rightx, righty;
            double tleftx, tlefty, trightx, trighty;
            double bx, by;
            bx = localizer.Position.X;
            by = localizer.Position.Y;
            Vector3 OppBallPos = ballpos.Value;

            double dist = 0.3;

            leftx = bx + dist * Math.Cos(localizer.Orientation2 - Math.PI / 2);
            lefty = by + dist * Math.Sin(localizer.Orientation2 - Math.PI / 2);
            rightx = bx + dist * Math.Cos(localizer.Orientation2 + Math.PI / 2);
            righty = by + dist * Math.Sin(localizer.Orientation2 + Math.PI / 2);
            tleftx = leftx + 150 * dist * Math.Cos(localizer.Orientation2 + Math.PI);
            tlefty = lefty + 150 * dist * Math.Sin(localizer.Orientation2 + Math.PI);
            trightx = rightx + 150 * dist * Math.Cos(localizer.Orientation2 + Math.PI);
            trighty = righty + 150 * dist * Math.Sin(localizer.Orientation2 + Math.PI);
            double a1 = tleftx - leftx;
            double b1 = tlefty - lefty;
            double c1 = rightx - leftx;
            double d1 = righty - lefty;

            if (((OppBallPos.X - leftx) * a1 + (OppBallPos.Y - lefty) * b1) < 0)
                return false;
            if (((OppBallPos.X - tleftx) * a1 + (OppBallPos.Y - tlefty) * b1) > 0)
                return false;
            if (((OppBallPos.X - leftx) * c1 + (OppBallPos.Y - lefty) * d1) < 0)
                return false;
            if (((OppBallPos.X - rightx) * c1 + (OppBallPos.Y - righty) * d1) > 0)
                return false;

            return true;


        }


    }
}
