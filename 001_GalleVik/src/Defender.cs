/*
 * Decides what a defending player does on each tick, through Think. The warm-up and stabilizing
 * phases of Attacker run first, using state inherited from Player. Then the defender kicks a ball
 * lying just in front of it. It goes for the ball only while the ball is in the zone X < -8, |Y| <
 * 3. Otherwise it back-walks to a home point at X -8.5, chosen by shirt number, and then turns to
 * face the ball. The fields turning and backwalking persist between ticks and add hysteresis to
 * the turn-then-walk and retreat-then-face choices.
 */
using TinMan;
using System;

namespace GalleVik
{
    /// <summary>
    /// Heading and mode state stay in this class's own fields across ticks, while action timing
    /// state comes from Player.
    /// </summary>
    class Defender : Player
    {
        /// <summary>
        /// Overwritten with the ball position at the end of each tick that reaches the decision
        /// step.
        /// </summary>
        private Vector3 previousPos;
        /// <summary>
        /// Angles are in radians; desiredOrient, ortDifference and acceptableRange are recomputed
        /// within a tick before they are read.
        /// </summary>
        private Double desiredOrient, ortDifference, acceptableRange, turnAngleDifference;
        /// <summary>
        /// Set once a turn toward the ball begins, and cleared only when the heading error falls
        /// below 0.20 rad, a tighter tolerance than the one that starts the walk.
        /// </summary>
        private Boolean turning;
        /// <summary>
        /// Starts true, so a new defender first retreats toward its home point. It is cleared on
        /// reaching X &lt; -8.5, and set again when the ball enters the goal zone or a retreat step
        /// is issued.
        /// </summary>
        private Boolean backwalking;

        public Defender(int unum)
            : base(unum) {
            previousPos = new Vector3(0, 0, 0);
            turning = false;
            backwalking = true;
        }

        /// <summary>
        /// Y-band test by player number: player 2 covers Y &gt; -2, player 3 covers Y &lt; 2, and
        /// any other number covers -2 &lt; Y &lt; 2. For example, ballY -3 gives true only for
        /// player 3, and ballY 0 gives true for all.
        /// </summary>
        public bool ballInMyRegion(int playerID, double ballY)
        {
            if (playerID == 2)
            {
                if (ballY > -2.0)
                    return true;
                return false;
            }
            else if (playerID == 3)
            {
                if (ballY < 2.0)
                    return true;
                return false;
            }
            else
                if (ballY > -2.0 && ballY < 2.0)
                    return true;
            return false;
        }

        /// <summary>
        /// interruptHandled is checked only after the warm-up and stabilizing phases, so those
        /// phases keep running while an interrupt is being handled.
        /// </summary>
        public override void Think(TinMan.PerceptorState state)
        {
            Boolean ee = true;
            try
            {
                base.Think(state);
                int stabilized = 0;

                if (!isKickedOff)
                    return;
                if (coming_in)
                    return;

                // stopCounter counts from 1 up to the locomotor warm-up time for currentAction,
                // reinitialising the matching gait each tick.
                if (stopCounter > 0 && stopCounter < locomotor.getWarmUpTime(currentAction))//Wait for the max prepare time
                {
                    if (currentAction == PlayerAction.WalkTo)//walkTo before the time expires
                    {
                        locomotor.initForwardWalk(1);
                    }
                    else if (currentAction == PlayerAction.BackWalk)
                    {
                        locomotor.initBackWalk(1);
                    }
                    else if (currentAction == PlayerAction.Sidewalk ||
                           currentAction == PlayerAction.SideStepLeft ||
                           currentAction == PlayerAction.SideStepRight)
                    {
                        locomotor.initSideWalk(2.0);
                    }
                    else if (currentAction == PlayerAction.Turn ||
                             currentAction == PlayerAction.dataTurn ||
                             currentAction == PlayerAction.TurnRight60)
                    {
                        locomotor.initTurn(2.0);
                    }
                    else
                    {
                        locomotor.initAgentPosture();
                    }
                    stopCounter += 1;
                    stabilized = 1;
                }
                else if (stopCounter == locomotor.getWarmUpTime(currentAction)) //locomotor is ready to do the action
                {
                    stopCounter = 0;
                    currentAction = PlayerAction.Idle;
                    counter = 0;
                    stabilized = 1;
                }
                else if (stabilizing == ee && !worldModel.isStable(perceptorState))
                {
                    if (currentAction == PlayerAction.WalkTo)
                        ExecuteAction(currentAction, target, null, false, "2", "0.35", reducedGain.ToString(), "false", "true");
                    else if (currentAction == PlayerAction.BackWalk)
                        ExecuteAction(currentAction, target, null, false, reducedGain.ToString(), ".44", "true");
                    else if (currentAction == PlayerAction.Sidewalk)
                        ExecuteAction(currentAction, target, null, false, "1", "0.44");
                    else if (currentAction == PlayerAction.Turn)
                        ExecuteAction(currentAction, target, null, false, "1", "0.35", "true");
                    stabilized = 1;
                }
                else if (stabilizing == ee && //checks the state whether it is stable, if stable it switches back to the normal state
                         worldModel.isStable(perceptorState))
                {
                    // Stable ticks lower reducedGain by one, down to 2, when more than 3 ticks
                    // separate them. WalkTo and BackWalk are reissued on up to six stable ticks
                    // before stabilizing ends with stopCounter 1, starting a new warm-up.
                    if (reducedGain > 2 && counter - previousStabilityCounter > 3)
                        reducedGain--;
                    previousStabilityCounter = counter;
                    if ((currentAction == PlayerAction.WalkTo && stabilityCounter < 6) ||
                        (currentAction == PlayerAction.BackWalk && stabilityCounter < 6))
                    {
                        if (currentAction == PlayerAction.WalkTo)
                            ExecuteAction(currentAction, target, null, false, "2", "0.35", reducedGain.ToString(), "false", "true");
                        else if (currentAction == PlayerAction.BackWalk)
                            ExecuteAction(currentAction, target, null, false, "2", ".44", "true");
                        else if (currentAction == PlayerAction.Sidewalk)
                            ExecuteAction(currentAction, target, null, false, "2", "0.44");
                        else if (currentAction == PlayerAction.Turn)
                            ExecuteAction(currentAction, target, null, false, "2", "0.35", "true");
                        stabilityCounter += 1;
                    }
                    else
                    {
                        stopCounter = 1;
                        stabilityCounter = 0;
                        stabilizing = false;
                        reducedGain = 8;
                    }
                    // Once reducedGain reaches 2, stabilizing ends at once, whatever
                    // stabilityCounter is.
                    if (reducedGain < 3)
                    {
                        stopCounter = 1;
                        stabilityCounter = 0;
                        stabilizing = false;
                        reducedGain = 8;
                    }
                    stabilized = 1;
                }
                else
                {
                    if (interruptHandled)
                        return;
                    if (currentAction != PlayerAction.GetupFromBack &&
                        currentAction != PlayerAction.GetupFromBelly)
                    {
                        // With ballpos null, .Value throws here and the catch at the end finishes
                        // the tick with no action.
                        if (Utility.getEuclideanDistance(localizer.Position, ballpos.Value) < 0.8)
                        {
                            HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(0), 2.0);
                            HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(-45), 2.0);
                        }
                        else
                        {
                            HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(-20), 2.0);
                        }

                        Polar direction;
                        // The far placeholder polar for an unseen ball keeps both kick tests
                        // false.
                        if (ballPolar == null)
                            direction = new Polar(1000,
                                Angle.FromDegrees(1000),
                                Angle.FromDegrees(1000));
                        else
                            direction = (Polar)ballPolar;

                        if (currentAction == PlayerAction.KickRight)
                        {
                            ExecuteAction(PlayerAction.KickRight);
                        }
                        else if (currentAction == PlayerAction.KickLeft)
                        {
                            ExecuteAction(PlayerAction.KickLeft);
                        }
                        else if (direction.Distance <= 0.43
                            && direction.Theta.Degrees < 0
                            && direction.Theta.Degrees > -9
                            && direction.Phi.Degrees < -15)
                        {
                            ExecuteAction(PlayerAction.KickLeft);
                        }
                        else if (direction.Distance <= 0.43
                              && direction.Theta.Degrees > 0
                              && direction.Theta.Degrees < 9
                              && direction.Phi.Degrees < -15)
                        {
                            ExecuteAction(PlayerAction.KickRight);
                        }
                        else if (ballpos != null)
                        {
                            // The heading to the ball is wrapped into 0 to 2π and compared with
                            // Orientation2 as an absolute difference. Differences just under 6.28
                            // therefore count as nearly aligned in the checks below.
                            desiredOrient = Utility.getAngle2(localizer.Position, ballpos.Value);
                            if (desiredOrient < 0)
                                desiredOrient = desiredOrient + (6.28318530717959);
                            ortDifference = Math.Abs(localizer.Orientation2 - desiredOrient);
                            Double translation = Utility.getEuclideanDistance((Vector3)ballpos, localizer.Position);
                            // The heading tolerance is one sixth of the ball distance, clamped to
                            // 0.2..0.9 rad. A ball 3.0 away gives 0.5, 0.6 away gives 0.2, and 7.2
                            // away gives 0.9.
                            acceptableRange = translation / 6;

                            if (acceptableRange < 0.2)  // (0.2) --> Accepted 
                                acceptableRange = 0.2;
                            if (acceptableRange > 0.9)
                                acceptableRange = 0.9;

                            // Ball in the goal zone: the robot walks at it only when not mid-turn
                            // and within acceptableRange of the ball heading. Otherwise it turns
                            // toward the ball.
                            if (ballpos.Value.X < -8.0
                                && Math.Abs(ballpos.Value.Y) < 3.0)
                            {
                                backwalking = true;
                                if (!turning &&
                                    (ortDifference < 0 + acceptableRange ||
                                        ((ortDifference > 6.28 - acceptableRange) && ortDifference < 6.28)))
                                {
                                    ExecuteAction(PlayerAction.WalkTo, ballpos, null, false, "2", "0.35", "8", "false", "false");
                                }
                                else
                                {
                                    // A turn in progress is cleared only under 0.20 rad (or above
                                    // 6.08), and the Turn is still sent that tick. For example,
                                    // with acceptableRange 0.5 and an error of 0.4, a robot that
                                    // is not turning walks. One already turning keeps turning
                                    // until the error drops below 0.2, then walks on the following
                                    // tick.
                                    if (turning &&
                                        (ortDifference < 0.20 || (ortDifference > 2 * 3.04) && ortDifference < 6.28))
                                        turning = false;
                                    else
                                        turning = true;
                                    ExecuteAction(PlayerAction.Turn, ballpos, null, false, "2", "0.35", "true");
                                }
                            }
                            else if (localizer.Position.X > -8.0 || backwalking) //if not in my goal area move back toward it
                            {
                                if (localizer.Position.X < -8.5)
                                {
                                    backwalking = false;
                                    // Stop is sent only once, because it is skipped while Stop is
                                    // already the current action.
                                    if (currentAction != PlayerAction.Stop)
                                    {
                                        ExecuteAction(PlayerAction.Stop);
                                    }
                                }
                                else
                                {
                                    // The home point is (-8.5, 0.7) for player 2, (-8.5, -0.7) for
                                    // player 3 and (-8.5, 0) otherwise. Adding π points
                                    // desiredOrient away from it, so the robot's back faces home
                                    // for BackWalk.
                                    if (playerNo == 2)
                                        desiredOrient = Utility.getAngle2(localizer.Position, new Vector3(-8.5, 0.7, 0.0));
                                    else if (playerNo == 3)
                                        desiredOrient = Utility.getAngle2(localizer.Position, new Vector3(-8.5, -0.7, 0.0));
                                    else
                                        desiredOrient = Utility.getAngle2(localizer.Position, new Vector3(-8.5, 0.0, 0.0));
                                    desiredOrient += Math.PI;
                                    // A point 2 along the reversed heading, used as the Turn
                                    // target so the turn ends with the back toward home.
                                    Double tempx = localizer.Position.X + 2 * Math.Cos(desiredOrient);
                                    Double tempy = localizer.Position.Y + 2 * Math.Sin(desiredOrient);
                                    ortDifference = Math.Abs(localizer.Orientation2 - desiredOrient);
                                    // Within 0.3 rad (or above 5.98) of the reversed heading the
                                    // robot back-walks to the home point; otherwise it turns
                                    // first.
                                    if ((ortDifference < 0.3 || ((ortDifference > 5.98) && ortDifference < 6.28)))
                                    {
                                        if (playerNo == 2)
                                            ExecuteAction(PlayerAction.BackWalk, new Vector3(-8.5, 0.7, 0), null, false, "6", "0.44", "false");
                                        else if (playerNo == 3)
                                            ExecuteAction(PlayerAction.BackWalk, new Vector3(-8.5, -0.7, 0), null, false, "6", "0.44", "false");
                                        else
                                            ExecuteAction(PlayerAction.BackWalk, new Vector3(-8.5, 0, 0), null, false, "6", "0.44", "false");
                                    }
                                    else
                                        ExecuteAction(PlayerAction.Turn, new Vector3(tempx, tempy, 0), null, false, "2", "0.35", "true");
                                    // Retreat mode stays on until X < -8.5 is reached.
                                    backwalking = true;
                                }
                            }
                            else
                            {
                                // With the retreat finished inside the band, the robot only faces
                                // the ball. It stops once within 0.20 rad (or above 6.08), and
                                // otherwise turns toward the ball.
                                desiredOrient = Utility.getAngle2(localizer.Position, (Vector3)ballpos);
                                if (desiredOrient < 0)
                                    desiredOrient = desiredOrient + (6.28318530717959);
                                ortDifference = Math.Abs(localizer.Orientation2 - desiredOrient);
                                if (ortDifference < 0.20 || (ortDifference > 6.08 && ortDifference < 6.28))
                                {
                                    ExecuteAction(PlayerAction.Stop);
                                }
                                else
                                {
                                    ExecuteAction(PlayerAction.Turn, ballpos, null, false, "2", "0.35", "true");
                                }
                            }
                        }
                    }
                    // A null ballpos makes this cast throw, and the catch below absorbs it.
                    previousPos = (Vector3)ballpos;
                }
            }
            catch (Exception) { }
        }
    }
}
