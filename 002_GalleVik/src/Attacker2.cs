/*
 * Drives one soccer-playing agent, with Think run once per perception cycle. It first skips cycles
 * during start-up and interruptions, then runs a small state machine over the inherited fields
 * currentAction, stopCounter, stabilizing and reducedGain. That machine either lets a posture
 * settle, repeats a movement at a lower gain until the body is stable, or picks a new action. When
 * it picks, bestAttacker decides whether this agent chases the ball as main attacker (approach,
 * fine turn, delta kick) or takes a support spot offset from the ball. The other methods are
 * geometric tests over localizer position, Orientation2, ballpos and the teammate and opponent
 * lists, and every chosen move goes out through ExecuteAction with a per-action args object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TinMan;

namespace GalleVik
{
    /// <summary>
    /// Player subclass whose state between cycles lives mostly in inherited fields (currentAction,
    /// currentSubAction, stopCounter, stabilizing, reducedGain, counter); its own fields hold a
    /// slowdown flag, a goal target and a ball-stability count.
    /// </summary>
    class Attacker2 : Player
    {
        /// <summary>
        /// Cleared at the start of every decision cycle and set only when the main attacker is
        /// within 1 of a ball whose stability count exceeds 6; when set, the final approach walk
        /// uses speedKick as its gain and has SlowDown on.
        /// </summary>
        private bool slowdown;
        /// <summary>
        /// Overwritten with (10.5, 0, 0) on every decision cycle before any action is chosen;
        /// findGap uses its own local of the same value.
        /// </summary>
        private Vector3 targetPoint;

        private bool avoidingObstacle;
        private Vector3 avoidingFrom;
        /// <summary>
        /// Compared with 6 to derive isStableBall; only a value above 6 enables the slowed final
        /// approach.
        /// </summary>
        private int stabilityCounterBall;

        /// <summary>
        /// The player number is forwarded to the base constructor, and the avoidance fields start
        /// cleared.
        /// </summary>
        public Attacker2(int unum) : base(unum)
        {
            avoidingFrom = new Vector3(0.0, 0.0, 0.0);
            avoidingObstacle = false;
        }

        /// <summary>
        /// Runs one decision step per cycle. After the guard returns, stopCounter selects one of
        /// three exclusive phases: settling while 0 &lt; stopCounter &lt; warm-up time, a reset to
        /// Idle when it equals the warm-up time, and otherwise either stabilization (stabilizing
        /// set) or a fresh decision. Any exception, including reading ballpos.Value when no ball
        /// position is known, lands in the empty catch, so that cycle sends nothing while fields
        /// already changed keep their new values.
        /// </summary>
        public override void Think(PerceptorState state)
        {
            try
            {
                // perceptorState is stored before base.Think and before the isStable calls below,
                // which are given this state.
                perceptorState = state;
                base.Think(state);

                // counter is reset once it passes 1000, and also whenever an action ends below, so
                // the counter - previousStabilityCounter gap used in stabilization stays small.
                if (counter > 1000)
                {
                    counter = 0;
                }
                //don't send commands in the first 15 cycles this will help the agent in retaining its balance.
                if (globalCounter < 15 || reset_counter > 0)
                    return;
                //if kickoff did not occur then return
                if (!isKickedOff)
                    return;
                // Cycles in which coming_in or interruptHandled is set return before any state is
                // touched or any command is sent.
                if (coming_in)
                    return;
                if (interruptHandled)
                {
                    return;
                }
                //if the action is on executing the wait for few loops
                if ((stopCounter > 0) && stopCounter < locomotor.getWarmUpTime(currentAction))
                {
                    // Settling phase: each cycle re-applies the initial posture of the action just
                    // run, so the body holds that pose for getWarmUpTime(currentAction) cycles.
                    // Forward walking uses initAgentPosture2 unless a turn sub-action was active,
                    // in which case the turn branches below handle it.
                    if (currentAction == PlayerAction.WalkTo && currentSubAction != PlayerAction.Turn && currentSubAction != PlayerAction.SmallTurn)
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
                        // Small turns re-initialise toward the side held in locomotor.direction;
                        // with any other direction value nothing is re-initialised this cycle, but
                        // stopCounter still advances.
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
                        // A full turn settles through the side-walk posture of the same side as
                        // locomotor.direction.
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
                        // Idle, kicks and every other action fall back to the default posture.
                        locomotor.initAgentPosture();
                    }

                    // Advancing stopCounter is what ends this phase: once it reaches the warm-up
                    // time, the branch below resets to Idle. Example: warm-up 5 and stopCounter
                    // set to 1 give settling cycles at 1, 2, 3 and 4, then the reset on the fifth.
                    stopCounter++;
                }
                else
                {
                    //go back to idle state after the wait
                    if (stopCounter == locomotor.getWarmUpTime(currentAction))
                    {
                        // End of settling: action and sub-action return to Idle and counter
                        // restarts, so the next cycle makes a fresh decision.
                        stopCounter = 0;
                        currentAction = PlayerAction.Idle;
                        currentSubAction = PlayerAction.Idle;
                        counter = 0;
                    }
                    else
                    {
                        ActionArgs actionArgs;
                        // Stabilization while still unstable: the same action is reissued toward
                        // target with reducedGain for walks, or with a fixed low gain for side
                        // walks and turns, so the body can recover without changing plan.
                        if (stabilizing == true && !worldModel.isStable(perceptorState))
                        {

                            //redo the current action but with lesser gain

                            if (currentAction == PlayerAction.WalkTo)
                            {
                                // Same walk as the normal approach, but with TurnBeforeWalk off,
                                // SlowDown on and the gain taken from reducedGain.
                                WalkToActionArgs walkArgs = new WalkToActionArgs();
                                walkArgs.TurnGain = 8;
                                walkArgs.TimePeriod = 0.45;
                                walkArgs.Gain = reducedGain;
                                walkArgs.TurnBeforeWalk = false;
                                walkArgs.SlowDown = true;
                                actionArgs = walkArgs;
                                ExecuteAction(target, null, false, ref actionArgs);
                            }
                            else if (currentAction == PlayerAction.BackWalk)
                            {
                                // BackWalk uses the same reducedGain with the 0.44 period used for
                                // every back walk in this class.
                                BackWalkActionArgs backArgs = new BackWalkActionArgs();
                                backArgs.Gain = reducedGain;
                                backArgs.TimePeriod = 0.44;
                                backArgs.SlowDown = true;
                                actionArgs = backArgs;
                                ExecuteAction(target, null, false, ref actionArgs);
                            }
                            else if (currentAction == PlayerAction.SideWalkLeft || currentAction == PlayerAction.SideWalkRight)
                            {
                                // Side walks and turns ignore reducedGain and use fixed gains: 2
                                // for side walks and small turns, 8 for full turns.
                                if (currentAction == PlayerAction.SideWalkLeft)
                                {
                                    SideWalkLeftActionArgs leftArgs = new SideWalkLeftActionArgs();
                                    leftArgs.Gain = 2;
                                    leftArgs.TimePeriod = 0.45;
                                    actionArgs = leftArgs;
                                    ExecuteAction(target, null, false, ref actionArgs);
                                }
                                else
                                {
                                    SideWalkRightActionArgs rightArgs = new SideWalkRightActionArgs();
                                    rightArgs.Gain = 2;
                                    rightArgs.TimePeriod = 0.45;
                                    actionArgs = rightArgs;
                                    ExecuteAction(target, null, false, ref actionArgs);
                                }

                            }
                            else if (currentAction == PlayerAction.Turn)
                            {
                                TurnActionArgs turnArgs = new TurnActionArgs();
                                turnArgs.Gain = 8;
                                turnArgs.TimePeriod = 0.44;
                                turnArgs.CheckTurn = true;
                                actionArgs = turnArgs;

                                ExecuteAction(target, null, false, ref actionArgs);
                            }
                            else if (currentAction == PlayerAction.SmallTurn)
                            {
                                SmallTurnActionArgs turnArgs = new SmallTurnActionArgs();
                                turnArgs.Gain = 2;
                                turnArgs.TimePeriod = 0.44;
                                turnArgs.CheckTurn = true;
                                actionArgs = turnArgs;

                                ExecuteAction(target, null, false, ref actionArgs);
                            }
                            else if (currentAction == PlayerAction.SmallTurnBP)
                            {
                                SmallTurnBPActionArgs turnArgs = new SmallTurnBPActionArgs();
                                turnArgs.Gain = 2;
                                turnArgs.TimePeriod = 0.44;
                                turnArgs.CheckTurn = true;
                                actionArgs = turnArgs;
                                ExecuteAction(target, null, false, ref actionArgs);
                            }
                            else if (currentAction == PlayerAction.TurnTowardsBall)
                            {
                                TurnTowardsBallActionArgs turnArgs = new TurnTowardsBallActionArgs();
                                turnArgs.TargetX = 10.5;
                                turnArgs.TargetY = 0;
                                actionArgs = turnArgs;
                                // This action aims at the ball position itself rather than at
                                // target.
                                ExecuteAction(ballpos.Value, null, false, ref actionArgs);
                            }
                        }
                        else if (stabilizing == true && worldModel.isStable(perceptorState))
                        {

                            // Gain adaptation once stable: reducedGain drops by 1 when more than 2
                            // counter cycles passed since the previous stable cycle, and rises by
                            // 1 while fewer than 3 repeats were made and it is below 2. Example:
                            // reducedGain 6, counter 40, previousStabilityCounter 36: the gap of 4
                            // exceeds 2, so the gain becomes 5.
                            if (reducedGain > 1 && counter - previousStabilityCounter > 2)
                                reducedGain--;
                            if (stabilityCounter < 3 && reducedGain < 2)
                                reducedGain++;
                            // Recording this cycle lets the next stable cycle measure the gap used
                            // by the decrement rule.
                            previousStabilityCounter = counter;

                            // A stable TurnTowardsBall is treated as finished: stabilization state
                            // is cleared, reducedGain returns to 8 and the agent goes Idle with
                            // stopCounter 0, so no settling phase follows.
                            if (currentAction == PlayerAction.TurnTowardsBall)
                            {
                                stopCounter = 0;
                                stabilityCounter = 0;
                                stabilizing = false;
                                reducedGain = 8;
                                currentAction = PlayerAction.Idle;
                                currentSubAction = PlayerAction.Idle;
                                counter = 0;
                            }
                            else
                            {
                                //redo the action if the gain of the actions is larger than 1
                                if ((currentAction == PlayerAction.WalkTo || currentAction == PlayerAction.BackWalk) && reducedGain > 1)
                                {
                                    // Walks are reissued at reducedGain while it is above 1;
                                    // stabilityCounter counts these repeats and feeds the
                                    // increment rule above.
                                    if (currentAction == PlayerAction.WalkTo)
                                    {
                                        WalkToActionArgs walkArgs = new WalkToActionArgs();
                                        walkArgs.Gain = 8;
                                        walkArgs.TimePeriod = 0.45;
                                        walkArgs.Gain = reducedGain;
                                        walkArgs.TurnBeforeWalk = false;
                                        walkArgs.SlowDown = true;
                                        actionArgs = walkArgs;
                                        ExecuteAction(target, null, false, ref actionArgs);
                                    }
                                    else if (currentAction == PlayerAction.BackWalk)
                                    {
                                        BackWalkActionArgs backArgs = new BackWalkActionArgs();
                                        backArgs.Gain = reducedGain;
                                        backArgs.TimePeriod = 0.44;
                                        backArgs.SlowDown = true;
                                        actionArgs = backArgs;
                                        ExecuteAction(target, null, false, ref actionArgs);
                                    }
                                    stabilityCounter++;
                                }
                                else if (currentAction == PlayerAction.SideWalkLeft || currentAction == PlayerAction.SideWalkRight)
                                {
                                    if (currentAction == PlayerAction.SideWalkLeft)
                                    {
                                        SideWalkLeftActionArgs leftArgs = new SideWalkLeftActionArgs();
                                        leftArgs.Gain = 2;
                                        leftArgs.TimePeriod = 0.45;
                                        actionArgs = leftArgs;
                                        ExecuteAction(target, null, false, ref actionArgs);
                                    }
                                    else
                                    {
                                        SideWalkRightActionArgs rightArgs = new SideWalkRightActionArgs();
                                        rightArgs.Gain = 2;
                                        rightArgs.TimePeriod = 0.45;
                                        actionArgs = rightArgs;
                                        ExecuteAction(target, null, false, ref actionArgs);
                                    }
                                    // stopCounter = 1 hands control to the settling phase on the
                                    // next cycle, while stabilization is switched off and
                                    // reducedGain restored to 8.
                                    stopCounter = 1;
                                    stabilityCounter = 0;
                                    stabilizing = false;
                                    reducedGain = 8;
                                }
                                else if (currentAction == PlayerAction.SmallTurnBP)
                                {
                                    SmallTurnBPActionArgs turnArgs = new SmallTurnBPActionArgs();
                                    turnArgs.Gain = 2;
                                    turnArgs.TimePeriod = 0.44;
                                    turnArgs.CheckTurn = true;
                                    actionArgs = turnArgs;
                                    // Small turns here aim at (0, own Y, 0), a point on the x = 0
                                    // line level with the agent in Y.
                                    ExecuteAction(new Vector3(0, localizer.Position.Y, 0), null, false, ref actionArgs);

                                    stopCounter = 1;
                                    stabilityCounter = 0;
                                    stabilizing = false;
                                    reducedGain = 8;
                                }
                                else if (currentAction == PlayerAction.SmallTurn)
                                {
                                    SmallTurnActionArgs turnArgs = new SmallTurnActionArgs();
                                    turnArgs.Gain = 2;
                                    turnArgs.TimePeriod = 0.44;
                                    turnArgs.CheckTurn = true;
                                    actionArgs = turnArgs;

                                    ExecuteAction(new Vector3(0, localizer.Position.Y, 0), null, false, ref actionArgs);
                                    stopCounter = 1;
                                    stabilityCounter = 0;
                                    stabilizing = false;
                                    reducedGain = 8;
                                }
                                else if (currentAction == PlayerAction.Turn)
                                {
                                    TurnActionArgs turnArgs = new TurnActionArgs();
                                    turnArgs.Gain = 8;
                                    turnArgs.TimePeriod = 0.45;
                                    turnArgs.CheckTurn = true;
                                    actionArgs = turnArgs;
                                    // The full turn here uses gain 8 with period 0.45, against
                                    // 0.44 in the unstable branch.
                                    ExecuteAction(new Vector3(0, localizer.Position.Y, 0), null, false, ref actionArgs);
                                    stopCounter = 1;
                                    stabilityCounter = 0;
                                    stabilizing = false;
                                    reducedGain = 8;
                                }
                                else
                                {
                                    // Every other action ends stabilization at once and enters
                                    // settling next cycle.
                                    stopCounter = 1;
                                    stabilityCounter = 0;
                                    stabilizing = false;
                                    reducedGain = 8;
                                    if (currentAction == PlayerAction.WalkTo)
                                    {
                                        // A walk reaches here only when reducedGain is 1 or less,
                                        // so instead of being reissued at that gain its gait is
                                        // re-initialised.
                                        locomotor.initForwardWalk(1);
                                    }
                                    else if (currentAction == PlayerAction.BackWalk)
                                    {
                                        locomotor.initBackWalk(1);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Decision phase: slowdown is cleared each cycle and tempPoint
                            // defaults to the ball; with no known ball position, reading
                            // ballpos.Value throws and the cycle ends in the catch.
                            slowdown = false;
                            Vector3 tempPoint = ballpos.Value;

                            // While a get-up action is current, no new action is chosen.
                            if (currentAction != PlayerAction.GetupFromBack && currentAction != PlayerAction.GetupFromBelly)
                            {
                                Polar bPolar = new Polar();
                                if (ballPolar == null)
                                {
                                    bPolar = new Polar(1000, Angle.FromDegrees(1000), Angle.FromDegrees(1000));
                                }
                                else
                                {
                                    bPolar = ballPolar.Value;
                                }

                                if (ballpos != null)
                                {
                                    Vector3? opponentPos, opponentPos2;

                                    opponentPos2 = null;
                                    opponentPos = null;
                                    double distance = 100;
                                    double distance2 = 100;
                                    // closestPlayer_1 and distance feed the opponent-crowding
                                    // checks below, and distance2 feeds the orientation test that
                                    // clears isAckermanEnabled.
                                    int closestPlayer_1 = worldModel.GetOpponentClosesttoBall(ballpos.Value, out opponentPos, out distance);
                                    int closestPlayer_2 = worldModel.GetOpponentClosesttoBall(ballpos.Value, out opponentPos2, out distance2);

                                    bool isMainAttacker = true;
                                    // bestAttacker returns 8, 9, or this agent's own number when
                                    // neither candidate row scores below 1000; only an agent whose
                                    // number matches plays main attacker.
                                    int largest = bestAttacker();
                                    currentMainAttacker = largest;

                                    if (largest != playerNo)
                                    {
                                        isMainAttacker = false;
                                    }

                                    if (isMainAttacker)
                                    {
                                        tempPoint = ballpos.Value;
                                    }
                                    else
                                    {
                                        //Support attacker stands away from the desired target by 2 meters in the left up corner
                                        this.ballPolar = null;
                                        // The support target lies 1.5 back in X and 1.5 lower in Y
                                        // from the ball, and ballPolar is cleared for this agent.
                                        // Example: ball (3, 1) gives (1.5, -0.5).
                                        tempPoint = new Vector3(ballpos.Value.X - 1.5, ballpos.Value.Y - 1.5, 0);
                                        // When the ball is ahead in X but the offset point is
                                        // behind the agent, X is clamped to the agent's X so the
                                        // target is not behind it. Example: agent X 2, ball X 3,
                                        // offset X 1.5, so tempPoint X becomes 2.
                                        if (ballpos.Value.X > localizer.Position.X && tempPoint.X < localizer.Position.X)
                                        {
                                            tempPoint = tempPoint.WithX(localizer.Position.X);
                                        }
                                    }

                                    // Far on the negative-X side (ball X below -2.5 and agent X
                                    // below -2), stabilization is forced at the current walk gain,
                                    // so the next cycle takes the stabilization branch instead of
                                    // a fresh decision.
                                    if (ballpos.Value.X < -2.5 && localizer.Position.X < -2)
                                    {
                                        reducedGain = locomotor.walkgain;
                                        stabilizing = true;
                                    }

                                    double distBallAgent = Utility.getEuclideanDistance(localizer.Position, ballpos.Value);
                                    double angleBallAgent = Utility.getAngle2(localizer.Position, ballpos.Value);

                                    targetPoint = new Vector3(10.5, 0, 0);
                                    // isStableBall is true only when stabilityCounterBall is above
                                    // 6.
                                    bool isStableBall = (stabilityCounterBall > 6) ? true : false;

                                    // A delta kick already in progress is continued with no target
                                    // before anything else is considered, for either role.
                                    if (currentAction == PlayerAction.RightDeltaKick)
                                    {
                                        RightDeltaKickActionArgs rightDeltaArgs = new RightDeltaKickActionArgs();
                                        actionArgs = rightDeltaArgs;
                                        ExecuteAction(null, null, false, ref actionArgs);
                                    }
                                    else if (currentAction == PlayerAction.LeftDeltaKick)
                                    {
                                        LeftDeltaKickActionArgs leftDeltaArgs = new LeftDeltaKickActionArgs();
                                        actionArgs = leftDeltaArgs;
                                        ExecuteAction(null, null, false, ref actionArgs);
                                    }
                                    else if (isMainAttacker)
                                    {
                                        // robovizON gates only the debug label; no decision below
                                        // depends on it.
                                        if (robovizON)
                                        {
                                            broadcastMsg.Text = "main attacker";
                                            broadcastMsg.Position = new Vector3(localizer.Position.X, localizer.Position.Y, 1);
                                            broadcastMsg.IsVisible = true;
                                        }

                                        // The walkRange from this distance band becomes the
                                        // isAlignedWithBall tolerance below: 0.15 under 1, 0.4
                                        // under 2, 0.5 under 4, 0.6 beyond. Example: a ball 1.5
                                        // away gives 0.4.
                                        double distanceToFirst = 20;
                                        double walkRange = 0.35;
                                        if (distBallAgent < 1)
                                        {
                                            distanceToFirst = 50;
                                            walkRange = 0.15;
                                        }
                                        else if (distBallAgent < 2)
                                        {
                                            distanceToFirst = 200;
                                            walkRange = 0.4;
                                        }
                                        else if (distBallAgent < 4)
                                        {
                                            distanceToFirst = 200;
                                            walkRange = 0.5;
                                        }
                                        else
                                        {
                                            distanceToFirst = 300;
                                            walkRange = 0.6;
                                        }
                                        double kickerGain = 1;
                                        bool isAckermanEnabled = true;
                                        // isAckermanEnabled is cleared when distance2 is under 2
                                        // and Orientation2 lies strictly between π/3 and 4π/3 (60
                                        // and 240 degrees); then the turn, kick and walk block at
                                        // the end is skipped, and only the crowding and close-ball
                                        // rules can still act.
                                        if (distance2 < 2)
                                        {
                                            if ((localizer.Orientation2 > 1.0 * Math.PI / 3 && localizer.Orientation2 < 1.0 * Math.PI * 4 / 3))
                                            {
                                                isAckermanEnabled = false;
                                            }
                                        }

                                        if (isAckermanEnabled == true)
                                        {
                                            if (localizer.Position.X < 0)
                                            {
                                                kickerGain = 50;
                                            }
                                            else if (localizer.Position.X < 2)
                                            {
                                                kickerGain = 7;
                                            }
                                            else if (localizer.Position.X < 6)
                                            {
                                                kickerGain = 3;
                                            }
                                            else
                                            {
                                                kickerGain = 1;
                                            }
                                        }
                                        double speedKick = 10;
                                        // With a stable ball within 1, the final approach slows:
                                        // speedKick is 4 under 0.5 (with stabilization also forced
                                        // under 0.3 when walkgain exceeds 4) and 6 otherwise.
                                        // Example: a ball 0.4 away gives slowdown with gain 4.
                                        if (isStableBall && distBallAgent < 1)
                                        {
                                            slowdown = true;
                                            if (distBallAgent < 0.3 && locomotor.walkgain > 4)
                                            {
                                                stabilizing = true;
                                                reducedGain = locomotor.walkgain;
                                                speedKick = 4;
                                            }
                                            else if (distBallAgent < 0.5)
                                            {
                                                speedKick = 4;
                                            }
                                            else
                                            {
                                                speedKick = 6;
                                            }
                                        }
                                        // isBallInFront holds the negation of IsBallinFront, so it
                                        // is true when the ball is outside the forward rectangle,
                                        // that is beside or behind the agent's lateral line.
                                        bool isBallInFront = !IsBallinFront();
                                        // An opponent with distance below 0.5, while the ball is
                                        // within 1.5 of this agent, makes the agent stabilize
                                        // instead of choosing a move.
                                        if (closestPlayer_1 != playerNo && distance < 0.5 && Utility.getEuclideanDistance(localizer.Position, ballpos.Value) < (1.5))
                                        {
                                            stabilizing = true;
                                            reducedGain = locomotor.walkgain;
                                        }
                                        else if (distBallAgent < (1.0) && isBallInFront)
                                        {
                                            // Ball close and not in front: the move depends on
                                            // whether the ball lies in the narrow strip behind the
                                            // agent (IsinWayToBackwalk) and whether the agent
                                            // faces the negative-X half
                                            // (IsBackwalkTowardsOpponent).
                                            bool ballDirectionFront = IsBallinFront();
                                            bool ballDirectionBack = IsinWayToBackwalk();
                                            bool backWalkTowardsOpponent = IsBackwalkTowardsOpponent();
                                            // Facing the positive-X half with the ball in the
                                            // strip behind, the agent side-steps left instead of
                                            // backing into it.
                                            if (!backWalkTowardsOpponent && ballDirectionBack)
                                            {
                                                SideWalkLeftActionArgs leftArgs = new SideWalkLeftActionArgs();
                                                leftArgs.Gain = 8;
                                                leftArgs.TimePeriod = 0.45;
                                                actionArgs = leftArgs;
                                                ExecuteAction(ballpos.Value, null, false, ref actionArgs);
                                            }
                                            else if (!backWalkTowardsOpponent && !ballDirectionBack)
                                            {
                                                // Facing the positive-X half with the ball behind
                                                // but outside the strip, the agent back-walks toward
                                                // (-10, 0, 0).
                                                BackWalkActionArgs backArgs = new BackWalkActionArgs();
                                                backArgs.Gain = 6;
                                                backArgs.TimePeriod = 0.44;
                                                backArgs.SlowDown = false;
                                                actionArgs = backArgs;
                                                ExecuteAction(new Vector3(-10, 0, 0), null, false, ref actionArgs);
                                            }
                                            else if (backWalkTowardsOpponent && ballDirectionBack)
                                            {
                                                // Facing the negative-X half with the ball in the
                                                // strip behind, the same back walk is sent.
                                                BackWalkActionArgs backArgs = new BackWalkActionArgs();
                                                backArgs.Gain = 6;
                                                backArgs.TimePeriod = 0.44;
                                                backArgs.SlowDown = false;
                                                actionArgs = backArgs;
                                                ExecuteAction(new Vector3(-10, 0, 0), null, false, ref actionArgs);
                                            }
                                            else
                                            {
                                                // Remaining case, facing the negative-X half with
                                                // the ball outside the strip: walk to tempPoint,
                                                // turning first.
                                                WalkToActionArgs walkArgs = new WalkToActionArgs();
                                                walkArgs.TurnGain = 8;
                                                walkArgs.TimePeriod = 0.45;
                                                walkArgs.Gain = 10;
                                                walkArgs.TurnBeforeWalk = true;
                                                walkArgs.SlowDown = false;
                                                walkArgs.TurnType = 2;
                                                actionArgs = walkArgs;
                                                // tempPoint equals the ball here, since this branch
                                                // runs only for the main attacker.
                                                ExecuteAction(tempPoint, null, true, ref actionArgs);
                                            }
                                        }
                                        else
                                        {
                                            // When isAckermanEnabled is false, this branch sends
                                            // no command this cycle.
                                            if (isAckermanEnabled)
                                            {
                                                //turn towards the ball more precisely
                                                if (landmarkPolar != null && worldModel.inCircle(ballpos.Value, localizer.Position, localizer.Orientation2) && distBallAgent < 1 && !worldModel.AllPointsOnLine(landmarkPolar, ballpos.Value, ballPolar, base.Body.HJ1.Angle.Degrees, counter))
                                                {
                                                    // Fine turn to the ball when landmarks are visible,
                                                    // the ball is inside worldModel.inCircle's region
                                                    // and within 1, and worldModel.AllPointsOnLine
                                                    // rejects the current line-up.
                                                    TurnTowardsBallActionArgs turnTowardsBallArgs = new TurnTowardsBallActionArgs();
                                                    turnTowardsBallArgs.TargetX = 10.5;
                                                    turnTowardsBallArgs.TargetY = 0;
                                                    actionArgs = turnTowardsBallArgs;
                                                    ExecuteAction(ballpos.Value, null, false, ref actionArgs);
                                                }
                                                else if (largest == playerNo && ballPolar != null && ballPolar.Value.Distance <= 0.2 && ballPolar.Value.Theta.Degrees < 0 && ballPolar.Value.Theta.Degrees > -15 && worldModel.isForward_RightDeltaKick_Safe())
                                                {
                                                    // Delta kicks are chosen from ballPolar and need the
                                                    // matching worldModel safety check: right kick when
                                                    // the ball is within 0.2 at a bearing strictly
                                                    // between -15 and 0 degrees, or within 0.25 between
                                                    // -9 and 0; the left kicks mirror this with positive
                                                    // bearings. Example: 0.22 away at -5 degrees passes
                                                    // the second right-kick test; at -12 degrees neither
                                                    // passes.
                                                    RightDeltaKickActionArgs rightDeltaArgs = new RightDeltaKickActionArgs();
                                                    actionArgs = rightDeltaArgs;
                                                    ExecuteAction(null, null, false, ref actionArgs);
                                                }
                                                //kick the ball with delta if it's in a given range not to assure obtaining bigger speed before hitting the ball
                                                //kick with delta if the ball is directly in front of the agent
                                                else if (largest == playerNo && ballPolar != null && ballPolar.Value.Distance <= (0.25) && ballPolar.Value.Theta.Degrees < 0 && ballPolar.Value.Theta.Degrees > -9 && worldModel.isForward_RightDeltaKick_Safe())
                                                {
                                                    RightDeltaKickActionArgs rightDeltaArgs = new RightDeltaKickActionArgs();
                                                    actionArgs = rightDeltaArgs;
                                                    ExecuteAction(null, null, false, ref actionArgs);
                                                }
                                                else if (largest == playerNo && ballPolar != null && ballPolar.Value.Distance <= (0.2) && ballPolar.Value.Theta.Degrees > 0 && ballPolar.Value.Theta.Degrees < 15 && worldModel.isForward_LeftDeltaKick_Safe())
                                                {
                                                    // Every kick test uses strict bounds, so a bearing
                                                    // of exactly 0 matches neither side and the agent
                                                    // keeps walking.
                                                    LeftDeltaKickActionArgs leftDeltaArgs = new LeftDeltaKickActionArgs();
                                                    actionArgs = leftDeltaArgs;
                                                    ExecuteAction(null, null, false, ref actionArgs);
                                                }
                                                //kick the ball with delta if it's in a given range not to assure obtaining bigger speed before hitting the ball
                                                else if (largest == playerNo && ballPolar != null && ballPolar.Value.Distance <= (0.25) && ballPolar.Value.Theta.Degrees > 0 && ballPolar.Value.Theta.Degrees < 9 && worldModel.isForward_LeftDeltaKick_Safe())
                                                {
                                                    LeftDeltaKickActionArgs leftDeltaArgs = new LeftDeltaKickActionArgs();
                                                    actionArgs = leftDeltaArgs;
                                                    ExecuteAction(null, null, false, ref actionArgs);
                                                }
                                                else if (currentSubAction != PlayerAction.Turn && currentSubAction != PlayerAction.SmallTurn && !worldModel.isAlignedWithBall(walkRange))
                                                {
                                                    // Not aligned within walkRange and no turn in
                                                    // progress: walk at gain 10 when the ball is more
                                                    // than 0.5 away and not in front, and at gain 8
                                                    // otherwise.
                                                    if (distBallAgent > (0.5) && isBallInFront)
                                                    {
                                                        WalkToActionArgs walkArgs = new WalkToActionArgs();
                                                        walkArgs.TurnGain = 8;
                                                        walkArgs.TimePeriod = 0.45;
                                                        walkArgs.Gain = 10;
                                                        walkArgs.TurnBeforeWalk = true;
                                                        walkArgs.SlowDown = false;
                                                        walkArgs.TurnType = 2;
                                                        actionArgs = walkArgs;
                                                        ExecuteAction(tempPoint, null, true, ref actionArgs);
                                                    }
                                                    else
                                                    {
                                                        WalkToActionArgs walkArgs = new WalkToActionArgs();
                                                        walkArgs.TurnGain = 8;
                                                        walkArgs.TimePeriod = 0.45;
                                                        walkArgs.Gain = 8;
                                                        walkArgs.TurnBeforeWalk = true;
                                                        walkArgs.SlowDown = false;
                                                        walkArgs.TurnType = 2;
                                                        actionArgs = walkArgs;
                                                        ExecuteAction(tempPoint, null, true, ref actionArgs);
                                                    }
                                                }
                                                else
                                                {

                                                    // Aligned: slowdown selects a SlowDown walk at the
                                                    // speedKick gain of 4 or 6; otherwise a full gain-10
                                                    // walk is sent.
                                                    int turnType = 2;
                                                    if (slowdown)
                                                    {
                                                        WalkToActionArgs walkArgs = new WalkToActionArgs();
                                                        walkArgs.TurnGain = 8;
                                                        walkArgs.TimePeriod = 0.45;
                                                        walkArgs.Gain = speedKick;
                                                        walkArgs.TurnBeforeWalk = true;
                                                        walkArgs.SlowDown = true;
                                                        walkArgs.TurnType = 2;
                                                        actionArgs = walkArgs;
                                                        ExecuteAction(tempPoint, null, true, ref actionArgs);
                                                    }
                                                    else
                                                    {
                                                        WalkToActionArgs walkArgs = new WalkToActionArgs();
                                                        walkArgs.TurnGain = 8;
                                                        walkArgs.TimePeriod = 0.45;
                                                        walkArgs.Gain = 10;
                                                        walkArgs.TurnBeforeWalk = true;
                                                        walkArgs.SlowDown = false;
                                                        walkArgs.TurnType = turnType;
                                                        actionArgs = walkArgs;
                                                        ExecuteAction(tempPoint, null, true, ref actionArgs);
                                                    }
                                                }
                                            }//if isAckermanEnabled
                                        }
                                    }//if mainAttacker
                                    else
                                    {
                                        // Debug line from the agent to the support target, plus a
                                        // label, drawn only when robovizON is set.
                                        if (robovizON)
                                        {
                                            lines[0].End1 = localizer.Position;
                                            lines[0].End2 = tempPoint;
                                            lines[0].IsVisible = true;

                                            broadcastMsg.Text = "support attacker";
                                            broadcastMsg.Position = new Vector3(localizer.Position.X, localizer.Position.Y, 1);
                                            broadcastMsg.IsVisible = true;
                                        }
                                        // walkRange is 0.4 within 2 of the ball and 0.7 beyond; it
                                        // is the alignment tolerance of the final walk test.
                                        double distanceToFirst = 100;
                                        double walkRange = 0.4;

                                        if (distBallAgent < 2)
                                        {
                                            distanceToFirst = 100;
                                            walkRange = 0.4;
                                        }
                                        else
                                        {
                                            distanceToFirst = 300;
                                            walkRange = 0.7;
                                        }

                                        //if avoiding collision don't do another action this will also help to avoid oscilation around a point
                                        //though the alignment could get messed up
                                        if ((closestPlayer_1 != playerNo && distance < 0.5 && Utility.getEuclideanDistance(localizer.Position, ballpos.Value) < (1.5)))
                                        {
                                            // The first matching rule wins and sends at most one
                                            // command, so their order sets priority: crowding,
                                            // teammate collision, near-target alignment, back
                                            // walk, side walks, walk.
                                            stabilizing = true;
                                            reducedGain = locomotor.walkgain;
                                        }
                                        else if (collidingWithTeammate())
                                        {
                                            // When a teammate blocks the movement path, an agent
                                            // already aligned with the ball within 0.15 stabilizes
                                            // in place; otherwise it small-turns toward the ball.
                                            if (worldModel.isAlignedWithBall(0.15))
                                            {
                                                stabilizing = true;
                                                reducedGain = locomotor.walkgain;
                                            }
                                            else
                                            {
                                                SmallTurnActionArgs turnArgs = new SmallTurnActionArgs();
                                                turnArgs.Gain = 2;
                                                turnArgs.TimePeriod = 0.44;
                                                turnArgs.CheckTurn = true;
                                                actionArgs = turnArgs;
                                                ExecuteAction(ballpos.Value, null, false, ref actionArgs);
                                            }
                                        }
                                        else if (Utility.getEuclideanDistance(localizer.Position, tempPoint) < (0.5) && !worldModel.isAlignedWithBall(0.15))
                                        {
                                            // Within 0.5 of the support point, the agent only
                                            // turns to face the ball.
                                            SmallTurnActionArgs turnArgs = new SmallTurnActionArgs();
                                            turnArgs.Gain = 2;
                                            turnArgs.TimePeriod = 0.44;
                                            turnArgs.CheckTurn = true;
                                            actionArgs = turnArgs;
                                            ExecuteAction(ballpos.Value, null, false, ref actionArgs);
                                        }
                                        else if (localizer.Position.X - tempPoint.X > 0.1 && (localizer.Position.X - tempPoint.X) < 1.5 && (localizer.Orientation2 < 0.5 * Math.PI / 3 || localizer.Orientation2 > 9.0 * Math.PI / 3))
                                        {
                                            // Ahead of the support point by 0.1 to 1.5 in X, with
                                            // Orientation2 below π/6 or above 9π/3 (3π): back-walk
                                            // to the point.
                                            BackWalkActionArgs backArgs = new BackWalkActionArgs();
                                            backArgs.Gain = 6;
                                            backArgs.TimePeriod = 0.44;
                                            backArgs.SlowDown = false;
                                            actionArgs = backArgs;
                                            ExecuteAction(tempPoint, null, false, ref actionArgs);
                                        }
                                        else if (ballpos.Value.X > localizer.Position.X && tempPoint.Y >= localizer.Position.Y && (localizer.Orientation2 < 0.5 * Math.PI / 3 || localizer.Orientation2 > 9.0 * Math.PI / 3))
                                        {
                                            // Support point ahead by less than 2 in X and more
                                            // than 0.5 higher in Y: side-step left. If these inner
                                            // limits fail, no command is sent this cycle, because
                                            // the outer branch already matched.
                                            if ((tempPoint.X - localizer.Position.X) > 0 && (tempPoint.X - localizer.Position.X) < 2 && (tempPoint.Y - localizer.Position.Y) > 0.5)
                                            {
                                                SideWalkLeftActionArgs leftArgs = new SideWalkLeftActionArgs();
                                                leftArgs.Gain = 8;
                                                leftArgs.TimePeriod = 0.45;
                                                actionArgs = leftArgs;
                                                ExecuteAction(tempPoint, null, false, ref actionArgs);
                                            }
                                        }
                                        else if (ballpos.Value.X > localizer.Position.X && (localizer.Orientation2 < 0.5 * Math.PI / 3 || localizer.Orientation2 > 9.0 * Math.PI / 3))
                                        {
                                            // Mirror case for a support point more than 0.5 lower
                                            // in Y: side-step right, again sending nothing when
                                            // the inner limits fail.
                                            if ((tempPoint.X - localizer.Position.X) > 0 && (tempPoint.X - localizer.Position.X) < 2 && (localizer.Position.Y - tempPoint.Y) > 0.5)
                                            {
                                                SideWalkRightActionArgs rightArgs = new SideWalkRightActionArgs();
                                                rightArgs.Gain = 8;
                                                rightArgs.TimePeriod = 0.45;
                                                actionArgs = rightArgs;
                                                ExecuteAction(tempPoint, null, false, ref actionArgs);
                                            }
                                        }

                                        else if (currentSubAction != PlayerAction.Turn && currentSubAction != PlayerAction.SmallTurn && !worldModel.isAlignedWithBall(walkRange))
                                        {
                                            // Both remaining branches send the same gain-10 walk,
                                            // so a support agent reaching this point always walks
                                            // to tempPoint.
                                            WalkToActionArgs walkArgs = new WalkToActionArgs();
                                            walkArgs.TurnGain = 8;
                                            walkArgs.TimePeriod = 0.45;
                                            walkArgs.Gain = 10;
                                            walkArgs.TurnBeforeWalk = true;
                                            walkArgs.SlowDown = false;
                                            walkArgs.TurnType = 2;
                                            actionArgs = walkArgs;
                                            ExecuteAction(tempPoint, null, true, ref actionArgs);
                                        }
                                        else
                                        {
                                            WalkToActionArgs walkArgs = new WalkToActionArgs();
                                            walkArgs.TurnGain = 8;
                                            walkArgs.TimePeriod = 0.45;
                                            walkArgs.Gain = 10;
                                            walkArgs.TurnBeforeWalk = true;
                                            walkArgs.SlowDown = false;
                                            walkArgs.TurnType = 2;
                                            actionArgs = walkArgs;
                                            ExecuteAction(tempPoint, null, true, ref actionArgs);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Projects the heading as a line, intersects it with x = -10.5, and returns true when the
        /// crossing lies strictly between y -3 and 3 and Orientation2 is between π/2 and 3π/2
        /// (facing the negative-X half). Example: at (0, 1) facing π the line is flat and crosses
        /// at y 1, so the result is true.
        /// </summary>
        public bool isAlignedwithHomeGoal()
        {
            //line through body
            Vector3 position = localizer.Position;
            // A point 15 ahead on the heading gives the slope; a heading near ±π/2 makes X2 - X
            // nearly 0, the slope huge, and the intercept falls outside ±3.
            double X2 = position.X + 15.0 * Math.Cos(localizer.Orientation2);
            double Y2 = position.Y + 15.0 * Math.Sin(localizer.Orientation2);
            double slope = (Y2 - position.Y) / (X2 - position.X);
            double C = position.Y - slope * position.X;

            //find y intercept 
            double yintercept = (slope * (-10.5)) + C;
            bool yintersect = false;
            if (yintercept > -3 && yintercept < 3)
                yintersect = true;

            bool direction = false;
            if ((localizer.Orientation2 > 0.50 * Math.PI) && (localizer.Orientation2 < 1.5 * Math.PI))
                direction = true;

            return (yintersect && direction);
        }

        /// <summary>
        /// Centres a circle 0.4 ahead of the agent (0.05 back, then 0.45 forward), publishes it on
        /// TTBCircle, and returns true when the ball is within 0.4 of that centre. Example: agent
        /// at the origin facing 0 with the ball at (0.6, 0): centre (0.4, 0), distance 0.2, so
        /// true.
        /// </summary>
        public bool ballWithinCircle()
        {
            double offset;
            offset = localizer.Position.X - 0.05 * Math.Cos(localizer.Orientation2);
            double offset2;
            offset2 = localizer.Position.Y - 0.05 * Math.Sin(localizer.Orientation2);
            double radius = 0.45;
            double circleX = offset + radius * Math.Cos(localizer.Orientation2);
            double circleY = offset2 + radius * Math.Sin(localizer.Orientation2);
            // TTBCircle is updated and made visible on every call, without a robovizON check.
            TTBCircle.CenterX = circleX;
            TTBCircle.CenterY = circleY;
            TTBCircle.RadiusMetres = radius;
            TTBCircle.IsVisible = true;

            if (Utility.getEuclideanDistance(new Vector3(circleX, circleY, 0), ballpos.Value) > 0.4)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Counts opponents lying past the ball in X, within 3 of it, and within 1 in Y of the line
        /// through targetPoint and ball; any count above 0 gives true. With draw and robovizON set,
        /// each such opponent is marked in collisionDot at the opponent's index.
        /// </summary>
        public bool opponentAhead(Vector3 targetPoint, Vector3 ball, bool draw)
        {
            Vector3 a = targetPoint;
            Vector3 b = ball;
            // When targetPoint and ball share X the slope is infinite, the line value is not
            // finite, and no opponent passes the within-1 test, so the result is false.
            double slope = (b.Y - a.Y) / (b.X - a.X);
            double C = a.Y - slope * a.X;
            int opponentsAhead = 0;

            for (int i = 0; i < opponents.Count; i++)
            {
                if (opponents[i].pos.X > b.X && Utility.getEuclideanDistance(opponents[i].pos, b) < 3)
                {
                    double y1, y2;
                    // y1 is the line's Y at the opponent's X; comparing it with the opponent's Y
                    // measures vertical offset rather than perpendicular distance, so steep lines
                    // give a narrower band across them.
                    y1 = (slope * opponents[i].pos.X + C);
                    y2 = opponents[i].pos.Y;

                    //if difference is less than 1 it means the two points are in the same direction of the agent
                    if (Math.Abs(y1 - y2) < 1)
                    {
                        if (draw && robovizON)
                        {
                            collisionDot[i].CenterX = opponents[i].pos.X;
                            collisionDot[i].CenterY = opponents[i].pos.Y;
                            collisionDot[i].IsVisible = true;
                            collisionDot[i].Color = System.Drawing.Color.Red;
                        }
                        opponentsAhead++;
                    }
                }
            }

            if (opponentsAhead > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Returns true as soon as any entry of teammates is closer than range to P; entries are
        /// not filtered by lastSeen or by player number.
        /// </summary>
        public bool teammateAround(Vector3 P, double range, bool draw)
        {
            double dist;
            for (int i = 0; i < teammates.Count; i++)
            {
                dist = Utility.getEuclideanDistance(teammates[i].pos, P);
                if (dist < range)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Decides whether agent, ball and the GoalRight posts line up. When counter is above 300
        /// it accepts at once. With landmarks it checks the bearing of the nearer post; without
        /// them it checks where the agent-to-ball line crosses x = 10.5 and the agent's heading.
        /// </summary>
        public bool AllPointsOnLine(List<LandmarkPosition> lmarkPolar, Vector3 ball, Polar? ballPolar, double HJ1Degrees, int counter)
        {
            if (counter > 300)
                return true;

            bool onLine = false;
            bool vicinityCheck = false;
            bool diriectionCheck = false;

            double x1, y1, x2, y2;

            x1 = localizer.Position.X;
            y1 = localizer.Position.Y;

            x2 = ball.X;
            y2 = ball.Y;

            // 150 marks an unseen post: if neither post is seen, both distances stay 150, the
            // bottom-post branch runs with bearing 150, and onLine stays false.
            double defaultvalue = 150;

            double distanceRight = defaultvalue;
            double distanceBackRight = defaultvalue;
            double goaldistanceRight = defaultvalue;
            double goaldistanceBackRight = defaultvalue;

            if (lmarkPolar != null)
            {
                foreach (LandmarkPosition lmark in lmarkPolar)
                {
                    if (lmark.Landmark == Landmark.GoalRightTop)
                    {
                        goaldistanceRight = lmark.PolarPosition.Distance;
                        // A post's bearing is its Theta in degrees plus HJ1Degrees; the windows
                        // below are compared against that sum.
                        goaldistanceBackRight = lmark.PolarPosition.Theta.Degrees + HJ1Degrees;
                    }
                    if (lmark.Landmark == Landmark.GoalRightBottom)
                    {
                        distanceRight = lmark.PolarPosition.Distance;
                        distanceBackRight = lmark.PolarPosition.Theta.Degrees + HJ1Degrees;
                    }
                }
                // goaldistanceRight holds the top post's distance and distanceRight the bottom
                // post's, so this picks the nearer post (the bottom one on a tie). Near the goal
                // (|y| < 1.05, x > 8) the windows are wider: top -10..110 and bottom -110..10,
                // against -60..75 and -75..60 elsewhere.
                if (Math.Abs(goaldistanceRight) < Math.Abs(distanceRight))
                {

                    if (Math.Abs(y1) < 1.05 && x1 > 8)
                    {
                        if (goaldistanceBackRight > -10 && goaldistanceBackRight < 110)
                        {
                            onLine = true;
                        }
                    }

                    else
                    {
                        if (goaldistanceBackRight > -60 && goaldistanceBackRight < 75)
                        {
                            onLine = true;
                        }
                    }
                }
                else
                {
                    if (Math.Abs(y1) < 1.05 && x1 > 8)
                    {
                        if (distanceBackRight > -110 && distanceBackRight < 10)
                        {
                            onLine = true;
                        }
                    }
                    else
                    {
                        if (distanceBackRight > -75 && distanceBackRight < 60)
                        {
                            onLine = true;
                        }
                    }
                }
                // On the landmark path the vicinity test only requires ballPolar to have a value.
                if (ballPolar != null)
                    vicinityCheck = true;

                return (onLine && vicinityCheck);
            }
            else
            {
                // onLine requires the agent to be behind the ball in X, with 0.03 of slack.
                if (x1 < x2 + 0.03)
                {
                    onLine = true;
                }

                double angle;
                // angle is the Y where the agent-to-ball line crosses x = 10.5. Example: agent (0,
                // 0), ball (1, 0.5): slope 0.5, C 0, crossing 5.25. Nearly vertical lines (|dx| ≤
                // 0.04) use the heading sine instead when the ball is within 0.25 in Y, and 10
                // otherwise, which fails every window except the ±12.5 one.
                if (Math.Abs(x2 - x1) > 0.04)
                {
                    double slope = (y2 - y1) / (x2 - x1);

                    double C = y1 - slope * x1;
                    angle = slope * 10.5 + C;
                }
                else if (Math.Abs(y2 - y1) < 0.25)
                {
                    angle = Math.Abs(10.5 - x1) * Math.Sin(localizer.Orientation2);
                }
                else
                {
                    angle = 10;
                }

                // Windows tighten toward the goal end: x > 8 accepts ±1.05 when |y| < 2.5 and ±2.5
                // otherwise, x in (6, 8] accepts ±7, and anywhere else ±12.5; the heading must be
                // within π/2 of positive X, except at x ≤ 6, where any heading outside (0.75π,
                // 1.25π) passes.
                if (localizer.Position.X > 8)
                {
                    if (Math.Abs(localizer.Position.Y) < 2.5)
                    {
                        if (angle < 1.05 && angle > -1.05)
                            vicinityCheck = true;

                        if ((localizer.Orientation2 < 0.5 * Math.PI) || (localizer.Orientation2 > 1.5 * Math.PI))
                            diriectionCheck = true;
                    }
                    else
                    {
                        if (angle < 2.5 && angle > -2.5)
                            vicinityCheck = true;


                        if ((localizer.Orientation2 < 0.5 * Math.PI) || (localizer.Orientation2 > 1.5 * Math.PI))
                            diriectionCheck = true;
                    }
                }
                else if (localizer.Position.X > 6)
                {
                    if (angle < 7 && angle > -7)
                        vicinityCheck = true;
                    if ((localizer.Orientation2 < 0.5 * Math.PI) || (localizer.Orientation2 > 1.5 * Math.PI))
                        diriectionCheck = true;
                }
                else
                {
                    if (angle < 12.5 && angle > -12.5)
                        vicinityCheck = true;

                    if (localizer.Orientation2 >= 1.25 * Math.PI || localizer.Orientation2 <= 0.75 * Math.PI)
                        diriectionCheck = true;
                }

                return (onLine && vicinityCheck && diriectionCheck);
            }
        }

        /// <summary>
        /// Line-up test for any targetPoint: the agent-to-ball line must cross x = targetPoint.X
        /// strictly within range of targetPoint.Y, and the heading must be within π/2 of positive
        /// X. Example: agent (8, 0), ball (9, 0.2), target (10.5, 0), range 1: slope 0.2, C -1.6,
        /// crossing 0.5, so true when facing forward.
        /// </summary>
        public bool AllPointsOnLine2(Vector3 ball, Polar? ballPolar, int counter, Vector3 targetPoint, double range)
        {
            bool onLine = false;
            bool vicinityCheck = false;
            bool diriectionCheck = false;

            double x1, y1, x2, y2;

            x1 = localizer.Position.X;
            y1 = localizer.Position.Y;

            x2 = ball.X;
            y2 = ball.Y;

            if (x1 < x2 + 0.05)
            {
                onLine = true;
            }

            // Same intercept rule as in AllPointsOnLine, with targetPoint.X in place of 10.5; the
            // fallback value 10 fails the window whenever targetPoint.Y + range is at most 10.
            double angle;
            if (Math.Abs(x2 - x1) > 0.04)
            {
                double slope = (y2 - y1) / (x2 - x1);

                double C = y1 - slope * x1;
                angle = slope * targetPoint.X + C;
            }
            else if (Math.Abs(y2 - y1) < 0.25)
            {
                angle = Math.Abs(targetPoint.X - x1) * Math.Sin(localizer.Orientation2);
            }
            else
            {
                angle = 10;
            }

            if (angle < targetPoint.Y + range && angle > targetPoint.Y - range)
                vicinityCheck = true;

            if ((localizer.Orientation2 < 0.5 * Math.PI) || (localizer.Orientation2 > 1.5 * Math.PI))
                diriectionCheck = true;

            return (vicinityCheck && diriectionCheck);
        }

        /// <summary>
        /// Builds a rectangle in the agent's frame whose near edge sits 0.06 ahead of the agent,
        /// reaching the ball distance d to each side (width 2d) and d forward, and returns whether
        /// the ball is inside. Example: at the origin facing 0, ball (0.5, 0) gives an x span of
        /// 0.06 to 0.56, so true; ball (-0.5, 0) is behind the near edge, so false.
        /// </summary>
        public bool inSquare_BackWalk(Vector3 ball, Vector3 agent, double my_orientation)
        {
            double distance = Utility.getEuclideanDistance(ball, agent);

            double X1, Y1, X2, Y2, X3, Y3, X4, Y4;

            double offset_X = agent.X + 0.06 * Math.Cos(my_orientation);
            double offset_Y = agent.Y + 0.06 * Math.Sin(my_orientation);

            X1 = offset_X + (distance) * Math.Cos(my_orientation - (Math.PI / 2));
            Y1 = offset_Y + (distance) * Math.Sin(my_orientation - (Math.PI / 2));

            X2 = offset_X + (distance) * Math.Cos(my_orientation + (Math.PI / 2));
            Y2 = offset_Y + (distance) * Math.Sin(my_orientation + (Math.PI / 2));

            X3 = X2 + (distance) * Math.Cos(my_orientation);
            Y3 = Y2 + (distance) * Math.Sin(my_orientation);

            X4 = X1 + (distance) * Math.Cos(my_orientation);
            Y4 = Y1 + (distance) * Math.Sin(my_orientation);

            double ABX, ABY, ADX, ADY, APAB, BPAB, APAD, DPAD, e_ball_X, e_ball_Y;

            e_ball_X = ball.X;
            e_ball_Y = ball.Y;

            ABX = X2 - X1;
            ABY = Y2 - Y1;

            ADX = X4 - X1;
            ADY = Y4 - Y1;

            // Each dot product projects the ball's offset from a corner onto a side: with corner 1
            // as A, corner 2 as B and corner 4 as D, the ball is inside when AP·AB ≥ 0, BP·AB ≤ 0,
            // AP·AD ≥ 0 and DP·AD ≤ 0, and points exactly on an edge count as inside.
            APAB = (e_ball_X - X1) * ABX + (e_ball_Y - Y1) * ABY;
            BPAB = (e_ball_X - X2) * ABX + (e_ball_Y - Y2) * ABY;
            APAD = (e_ball_X - X1) * ADX + (e_ball_Y - Y1) * ADY;
            DPAD = (e_ball_X - X4) * ADX + (e_ball_Y - Y4) * ADY;

            if (APAB < 0.0)
                return (false);
            if (BPAB > 0.0)
                return (false);
            if (APAD < 0.0)
                return (false);
            if (DPAD > 0.0)
                return (false);

            return (true);
        }

        /// <summary>
        /// Scores seven candidate points 2 beyond the ball in X and returns the lowest score. A
        /// score is 3 when an opponent sits on the candidate-to-ball line and -1 when a teammate is
        /// within 1.5 of the candidate, plus the distance to (10.5, 0) and the turning radians,
        /// each divided by the largest value in its column.
        /// </summary>
        private Vector3 findGap()
        {
            double distRange = 2;
            Vector3 heuristicPos;
            List<Vector3> Gaps = new List<Vector3>();
            double[,] TotalHeuristics = new double[7, 5];
            //0: G_opp
            //1: H_col 
            //2: H_distGoal 
            //3: H_orientation
            //4: Heuristic
            heuristicPos = localizer.Position;
            Vector3 targetPoint = new Vector3(10.5, 0, 0);

            // Candidates sit at Y = 3i for i from -3 to 3. Example: ball X 4 gives (6, -9), (6,
            // -6) and so on up to (6, 9).
            for (int i = -3; i <= 3; i++)
            {
                double y, x;
                x = (ballpos.Value.X + distRange);
                y = 3 * i;
                Gaps.Add(new Vector3(x, y, 0));
            }
            for (int i = 0; i < Gaps.Count; i++)
            {
                if (opponentAhead(Gaps[i], ballpos.Value, false) == true)
                {
                    TotalHeuristics[i, 0] = 3;
                }
                else
                    TotalHeuristics[i, 0] = 0;


                // A nearby teammate subtracts 1, so it makes that candidate more likely to be
                // chosen, not less.
                if (teammateAround(Gaps[i], 1.5, true) == true)
                    TotalHeuristics[i, 1] = -1;
                else
                    TotalHeuristics[i, 1] = 0;


                TotalHeuristics[i, 2] = Utility.getEuclideanDistance(Gaps[i], targetPoint);
                TotalHeuristics[i, 3] = worldModel.getRadianstoMove(localizer.Position, Gaps[i], localizer.Orientation2);
            }

            //****getBestHeuristic
            double BestHeuristic = 1000;
            double TotalHeuristic;
            int id = -1;

            for (int i = 0; i < 7; i++)
            {
                // Example: a candidate with no opponent and no teammate, a distance ratio of 0.5
                // and an orientation ratio of 0.2 scores 0.7.
                double sum_distRange = Max(TotalHeuristics, 2);
                double sum_orient = Max(TotalHeuristics, 3);
                TotalHeuristic = TotalHeuristics[i, 0] + TotalHeuristics[i, 1] + TotalHeuristics[i, 2] / sum_distRange + TotalHeuristics[i, 3] / sum_orient;
                if (TotalHeuristic < BestHeuristic)
                {
                    BestHeuristic = TotalHeuristic;
                    id = i;
                }
            }
            // id stays -1 only if no score beats 1000, NaN scores included; Gaps[-1] then throws
            // ArgumentOutOfRangeException.
            return Gaps[id];
        }

        /// <summary>
        /// Chooses between teammates[8] and teammates[9] by a score where lower is better: 50 if
        /// never seen, +5 if its state is 1, +5 if this agent's own path is blocked, -0.2 if its
        /// state is 2, plus its ball distance over the larger of the two and 0.6 times its turning
        /// radians over the larger of the two.
        /// </summary>
        private int bestAttacker()
        {
            double[,] weightsForSupporter = new double[4, 8];
            int retVal;
            // retVal starts at playerNo - 8, so when no score is below 1000 the method returns
            // playerNo and the caller plays main attacker. Example: with both unseen, columns 1
            // and 2 stay 0, Max gives 0, 0/0 is NaN, no score compares below 1000, and this
            // agent's own number comes back.
            retVal = playerNo - 8;
            double tempDist;
            PlayerSeen player;


            for (int i = 0; i <= 1; i++)
            {
                // teammates must hold at least 10 entries; row i describes entry i + 8.
                player = teammates[i + 8];                  //if player seen?
                if (player.lastSeen == -1)
                {
                    weightsForSupporter[i, 3] = 50;
                    continue;
                }

                weightsForSupporter[i, 1] = Utility.getEuclideanDistance(player.pos, ballpos.Value);
                weightsForSupporter[i, 2] = worldModel.getRadianstoMove(player.pos, ballpos.Value, player.orientation);

                if (player.state == 1)
                    weightsForSupporter[i, 3] = 5;//ball far 

                // collidingWithTeammate checks this agent's own movement path, so it adds the same
                // 5 to both rows and redraws the collision dots on each call.
                if (collidingWithTeammate())
                    weightsForSupporter[i, 4] = 5;//coll

                if (player.state == 2)
                    weightsForSupporter[i, 5] = -0.2;//ball not fallen

            }
            double maxdis = Max(weightsForSupporter, 1);
            double maxorientation = Max(weightsForSupporter, 2);
            double minval = 1000;

            for (int i = 0; i <= 1; i++)
            {
                weightsForSupporter[i, 6] = weightsForSupporter[i, 1] / maxdis;
                weightsForSupporter[i, 7] = weightsForSupporter[i, 2] / maxorientation;

                // Example: teammate 8 at 2 needing 0.5 rad and teammate 9 at 4 needing 0.1 rad, no
                // flags: row 0 scores 2/4 + 0.6 × 0.5/0.5 = 1.1, row 1 scores 1 + 0.6 × 0.2 =
                // 1.12, so player 8 is chosen.
                tempDist = weightsForSupporter[i, 3] + weightsForSupporter[i, 4] + weightsForSupporter[i, 5] +
                weightsForSupporter[i, 6] + weightsForSupporter[i, 7] * 0.6;

                weightsForSupporter[i, 0] = tempDist;

                // The strict comparison means row 0, player 8, wins a tie.
                if (tempDist < minval)
                {
                    minval = tempDist;
                    retVal = i;
                }
            }


            return retVal + 8;
        }

        /// <summary>
        /// Returns true when a seen teammate other than this agent lies within 2 of p1, within 1 in
        /// Y of the line through p1 and p2, and strictly between p1 and p2 in both X and Y. Index 0
        /// of teammates is not checked. With draw and robovizON set, every collision dot is hidden
        /// first and each hit is marked in red.
        /// </summary>
        public bool colliding(Vector3 p1, Vector3 p2, bool draw)
        {
            // A horizontal segment returns false here; a vertical one can never have a teammate
            // strictly between its endpoints in X, so it gives false too.
            if (p2.Y - p1.Y == 0)
                return false;
            int i;
            if (draw && robovizON)
            {
                for (i = 0; i < collisionDot.Count(); i++)
                {
                    collisionDot[i].IsVisible = false;
                }
            }

            double slope = (p2.Y - p1.Y) / (p2.X - p1.X);
            double C = p1.Y - slope * p1.X;
            int collisions = 0;

            for (i = 1; i < teammates.Count; i++)
            {
                if (playerNo != teammates[i].playerNo)
                {
                    if (teammates[i].lastSeen != -1)
                    {
                        double lineY = slope * teammates[i].pos.X + C, teammateY = teammates[i].pos.Y;

                        //if difference is less than 1 it means the two points in question relative to the two positions
                        //and the orientation of the agent
                        //is either facing obstacle or not, if not and obsacle is behind then avoidance is not required.
                        if (Utility.getEuclideanDistance(p1, teammates[i].pos) < 2 && Math.Abs(lineY - teammateY) < 1)
                        {
                            // The inequalities are strict, so a teammate exactly level with an
                            // endpoint in X or Y is not counted.
                            if ((teammates[i].pos.X < p1.X && teammates[i].pos.X > p2.X) || (teammates[i].pos.X > p1.X && teammates[i].pos.X < p2.X))
                            {
                                if ((teammates[i].pos.Y < p1.Y && teammates[i].pos.Y > p2.Y) || (teammates[i].pos.Y > p1.Y && teammates[i].pos.Y < p2.Y))
                                {
                                    if (draw && robovizON)
                                    {
                                        // collisionDot is indexed by teammate index, so it needs
                                        // at least as many entries as teammates.
                                        collisionDot[i].CenterX = teammates[i].pos.X;
                                        collisionDot[i].CenterY = teammates[i].pos.Y;
                                        collisionDot[i].IsVisible = true;
                                        collisionDot[i].Color = System.Drawing.Color.Red;
                                    }
                                    collisions++;
                                }
                            }
                        }
                    }
                }
            }
            if (collisions > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Probes a 2-long segment from the agent in the direction the current action moves it:
        /// behind for BackWalk, to the left (+π/2) for SideWalkLeft, to the right (-π/2) for
        /// SideWalkRight and straight ahead otherwise, and passes it to colliding with drawing on.
        /// </summary>
        public bool collidingWithTeammate()
        {
            double X2, Y2;

            if (currentAction == PlayerAction.BackWalk)
            {
                // BackWalk subtracts the heading vector, which points the probe behind the agent.
                X2 = localizer.Position.X - 2.0 * Math.Cos(localizer.Orientation2);
                Y2 = localizer.Position.Y - 2.0 * Math.Sin(localizer.Orientation2);
            }
            else if (currentAction == PlayerAction.SideWalkLeft)
            {
                X2 = localizer.Position.X + 2.0 * Math.Cos(localizer.Orientation2 + Math.PI / 2);
                Y2 = localizer.Position.Y + 2.0 * Math.Sin(localizer.Orientation2 + Math.PI / 2);
            }
            else if (currentAction == PlayerAction.SideWalkRight)
            {
                X2 = localizer.Position.X + 2.0 * Math.Cos(localizer.Orientation2 - Math.PI / 2);
                Y2 = localizer.Position.Y + 2.0 * Math.Sin(localizer.Orientation2 - Math.PI / 2);
            }
            else
            {
                X2 = localizer.Position.X + 2.0 * Math.Cos(localizer.Orientation2);
                Y2 = localizer.Position.Y + 2.0 * Math.Sin(localizer.Orientation2);
            }
            return colliding(localizer.Position, new Vector3(X2, Y2, 0), true);
        }

        /// <summary>
        /// Column maximum over all rows, seeded with -1: a column whose entries are all -1 or lower
        /// returns -1, and an all-zero column returns 0, which callers then divide by.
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
        /// Builds a rectangle that starts at the agent's lateral line, reaches 15 to each side and
        /// 30 forward, and tests the ball with the same four projections as inSquare_BackWalk; at
        /// field scale this amounts to the ball not being behind the agent. Example: at the origin
        /// facing 0, ball (0.3, 5) is inside and ball (-0.1, 0) is not.
        /// </summary>
        public bool IsBallinFront()
        {
            double distanceToBall = Utility.getEuclideanDistance(ballpos.Value, localizer.Position);
            Vector3 ball = ballpos.Value;
            double X1, X2, X3, X4, Y1, Y2, Y3, Y4, x, y;
            x = localizer.Position.X;
            y = localizer.Position.Y;
            double verticalDist = 15;

            X1 = x + (verticalDist) * Math.Cos(localizer.Orientation2 - (Math.PI / 2));
            Y1 = y + (verticalDist) * Math.Sin(localizer.Orientation2 - (Math.PI / 2));

            X2 = x + (verticalDist) * Math.Cos(localizer.Orientation2 + (Math.PI / 2));
            Y2 = y + (verticalDist) * Math.Sin(localizer.Orientation2 + (Math.PI / 2));

            X3 = X2 + (2 * verticalDist) * Math.Cos(localizer.Orientation2);
            Y3 = Y2 + (2 * verticalDist) * Math.Sin(localizer.Orientation2);

            X4 = X1 + (2 * verticalDist) * Math.Cos(localizer.Orientation2);
            Y4 = Y1 + (2 * verticalDist) * Math.Sin(localizer.Orientation2);

            double ABX, ABY, ADX, ADY, APAB, BPAB, APAD, DPAD, e_ball_X, e_ball_Y;
            e_ball_X = ball.X;
            e_ball_Y = ball.Y;
            ABX = X2 - X1;
            ABY = Y2 - Y1;
            ADX = X4 - X1;
            ADY = Y4 - Y1;
            APAB = (e_ball_X - X1) * ABX + (e_ball_Y - Y1) * ABY;
            BPAB = (e_ball_X - X2) * ABX + (e_ball_Y - Y2) * ABY;
            APAD = (e_ball_X - X1) * ADX + (e_ball_Y - Y1) * ADY;
            DPAD = (e_ball_X - X4) * ADX + (e_ball_Y - Y4) * ADY;
            if (APAD < 0.0)
                return (false);
            if (DPAD > 0.0)
                return (false);
            if (APAB < 0.0)
                return (false);
            if (BPAB > 0.0)
                return (false);

            return (true);
        }

        /// <summary>
        /// Same projection test on a narrow strip 0.3 to each side and 45 (150 × 0.3) behind the
        /// agent, so it is true when the ball lies almost straight behind.
        /// </summary>
        public bool IsinWayToBackwalk()
        {
            double distanceToBall = Utility.getEuclideanDistance(ballpos.Value, localizer.Position);
            Vector3 ball = ballpos.Value;
            double X1, X2, X3, X4, Y1, Y2, Y3, Y4, x, y;
            x = localizer.Position.X;
            y = localizer.Position.Y;
            double verticalDist = 0.3;

            X1 = x + (verticalDist) * Math.Cos(localizer.Orientation2 - (Math.PI / 2));
            Y1 = y + (verticalDist) * Math.Sin(localizer.Orientation2 - (Math.PI / 2));

            X2 = x + (verticalDist) * Math.Cos(localizer.Orientation2 + (Math.PI / 2));
            Y2 = y + (verticalDist) * Math.Sin(localizer.Orientation2 + (Math.PI / 2));

            X3 = X2 + (150 * verticalDist) * Math.Cos(localizer.Orientation2 + (Math.PI));
            Y3 = Y2 + (150 * verticalDist) * Math.Sin(localizer.Orientation2 + (Math.PI));

            X4 = X1 + (150 * verticalDist) * Math.Cos(localizer.Orientation2 + (Math.PI));
            Y4 = Y1 + (150 * verticalDist) * Math.Sin(localizer.Orientation2 + (Math.PI));

            double ABX, ABY, ADX, ADY, APAB, BPAB, APAD, DPAD, e_ball_X, e_ball_Y;
            e_ball_X = ball.X;
            e_ball_Y = ball.Y;
            ABX = X2 - X1;
            ABY = Y2 - Y1;
            ADX = X4 - X1;
            ADY = Y4 - Y1;
            APAB = (e_ball_X - X1) * ABX + (e_ball_Y - Y1) * ABY;
            BPAB = (e_ball_X - X2) * ABX + (e_ball_Y - Y2) * ABY;
            APAD = (e_ball_X - X1) * ADX + (e_ball_Y - Y1) * ADY;
            DPAD = (e_ball_X - X4) * ADX + (e_ball_Y - Y4) * ADY;
            if (APAD < 0.0)
                return (false);
            if (DPAD > 0.0)
                return (false);
            if (APAB < 0.0)
                return (false);
            if (BPAB > 0.0)
                return (false);

            return (true);
        }
        /// <summary>
        /// The point 1.5 behind the agent has the larger X exactly when cos(Orientation2) is
        /// negative, so this returns true when the agent faces the negative-X half. Example:
        /// Orientation2 = π gives X1 = x + 1.5, so the result is true.
        /// </summary>
        public bool IsBackwalkTowardsOpponent()
        {
            double x = localizer.Position.X;
            double y = localizer.Position.Y;
            double X1, Y1;
            X1 = x + 1.5 * Math.Cos(localizer.Orientation2 + (Math.PI));
            Y1 = y + 1.5 * Math.Sin(localizer.Orientation2 + (Math.PI));
            if (X1 > localizer.Position.X)
            {
                return true;
            }
            return false;
        }
    }
}
