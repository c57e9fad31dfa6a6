/*
 * Chooses, once per perception tick, what a ball-chasing player does. After the base Player
 * updates, Think runs a priority chain: finish a warm-up motion, keep re-issuing a move while the
 * body settles, and otherwise pick a fresh action from the ball's position. The fields
 * stopCounter, stabilizing, stabilityCounter, reducedGain and currentAction carry this mode across
 * ticks. Ending stabilization sets stopCounter to 1, which hands the next ticks to warm-up, and
 * finishing warm-up returns the action to Idle.
 */
using System;

namespace GalleVik
{
    class Chaser : Player
    {
        public Chaser(int unum)
            : base(unum)
        {
        }

        /// <summary>
        /// base.Think runs before every check. The early returns leave all chaser state untouched
        /// before kickoff and while coming_in or interruptHandled is set.
        /// </summary>
        public override void Think(TinMan.PerceptorState state)
        {

            try
            {
                base.Think(state);
                if (!isKickedOff)
                    return;
                if (coming_in)
                    return;
                if (interruptHandled)
                    return;

                // Player is executing the warmup lifting motion
                if (stopCounter > 0 && stopCounter < locomotor.getWarmUpTime(currentAction))
                {
                    // While stopCounter is between 1 and the action's warm-up length, the
                    // locomotor is re-initialised each tick for the interrupted motion: forward
                    // and back walks at 1, side steps and turns at 2, and any other action gets
                    // the default posture.
                    if (currentAction == PlayerAction.WalkTo)
                        locomotor.initForwardWalk(1);
                    else if (currentAction == PlayerAction.BackWalk)
                        locomotor.initBackWalk(1);
                    else if (currentAction == PlayerAction.Sidewalk || currentAction == PlayerAction.SideStepLeft || currentAction == PlayerAction.SideStepRight)
                        locomotor.initSideWalk(2);
                    else if (currentAction == PlayerAction.Turn || currentAction == PlayerAction.dataTurn || currentAction == PlayerAction.TurnRight60)
                        locomotor.initTurn(2);
                    else
                        locomotor.initAgentPosture();

                    // Starting from 1, a warm-up of length N uses N-1 ticks here before the
                    // completion branch fires.
                    stopCounter++;
                }

                // Warmup complete
                else if (stopCounter == locomotor.getWarmUpTime(currentAction))
                {
                    stopCounter = 0;
                    currentAction = PlayerAction.Idle;
                    counter = 0;

                }

                // Player will stabilize after certain movements
                else if (stabilizing == true && !worldModel.isStable(perceptorState))
                {
                    // The body is not yet stable, so the current move is re-issued. WalkTo and
                    // BackWalk carry the current reducedGain; actions other than these four send
                    // nothing this tick.
                    if (currentAction == PlayerAction.WalkTo)
                        ExecuteAction(currentAction, target, null, false, new string[] { "2", "0.35", reducedGain.ToString(), "false", "true" });
                    else if (currentAction == PlayerAction.BackWalk)
                        ExecuteAction(currentAction, target, null, false, new string[] { reducedGain.ToString(), ".44", "true" });
                    else if (currentAction == PlayerAction.Sidewalk)
                        ExecuteAction(currentAction, target, null, false, new string[] { "1", "0.44" });
                    else if (currentAction == PlayerAction.Turn)
                        ExecuteAction(currentAction, target, null, false, new string[] { "1", "0.35", "false" });
                }

                // Reinforced Stability check
                else if (stabilizing == true && worldModel.isStable(perceptorState))
                {

                    // The gain drops by one only while it is above 2 and more than 3 counter steps
                    // passed since the last stable tick. previousStabilityCounter is refreshed on
                    // every stable tick.
                    if (reducedGain > 2 && (counter - previousStabilityCounter) > 3)
                        reducedGain = reducedGain - 1;
                    previousStabilityCounter = counter;


                    // && binds tighter than ||, so this is (WalkTo and under 6) or (BackWalk and
                    // under 6). A walk is re-issued for up to six stable ticks before
                    // stabilization ends.
                    if (currentAction == PlayerAction.WalkTo && stabilityCounter < 6 || currentAction == PlayerAction.BackWalk && stabilityCounter < 6)
                    {
                        if (currentAction == PlayerAction.WalkTo)
                            ExecuteAction(currentAction, target, null, false, new string[] { "2", "0.35", reducedGain.ToString(), "false", "true" });
                        else if (currentAction == PlayerAction.BackWalk)
                            ExecuteAction(currentAction, target, null, false, new string[] { "2", ".44", "true" });
                        else if (currentAction == PlayerAction.Sidewalk)
                            ExecuteAction(currentAction, target, null, false, new string[] { "2", "0.44" });
                        else if (currentAction == PlayerAction.Turn)
                            ExecuteAction(currentAction, target, null, false, new string[] { "2", "0.35", "false" });
                        stabilityCounter++;

                    }
                    else
                    {
                        // Ending stabilization sets stopCounter to 1 so warm-up takes over next,
                        // and restores reducedGain to 8.
                        stopCounter = 1;
                        stabilityCounter = 0;
                        stabilizing = false;
                        reducedGain = 8.0;
                    }
                    // This is checked after the re-issue above. A gain that fell from 3 to 2 this
                    // tick also ends stabilization at once, even with fewer than six stable ticks.
                    if (reducedGain < 3)
                    {
                        stopCounter = 1;
                        stabilityCounter = 0;
                        stabilizing = false;
                        reducedGain = 8.0;
                    }
                }
                // Regular Action Selections
                else
                {
                    TinMan.Vector3 ballposition;
                    double dist;
                    int counterlimit;

                    TinMan.Vector3 position;

                    // This is the retreat spot when the ball is not chased: player 8 uses (-2, 1),
                    // any other player (-2, -1).
                    if (playerNo == 8)
                        position = new TinMan.Vector3(-2, 1, 0);
                    else
                        position = new TinMan.Vector3(-2, -1, 0);


                    if (!(currentAction == PlayerAction.GetupFromBack) && !(currentAction == PlayerAction.GetupFromBelly))
                    {
                        TinMan.Polar ballPolarValue;
                        // An unseen ball gets distance 1000, which fails every 0.43 kick test
                        // below. During a get-up motion nothing new is chosen.
                        if (!ballPolar.HasValue)
                            ballPolarValue = new TinMan.Polar(1000, TinMan.Angle.FromDegrees(1000), TinMan.Angle.FromDegrees(1000));
                        else
                            ballPolarValue = ballPolar.Value;

                        // A running kick is continued. A new kick needs the ball within 0.43 and
                        // Phi below -15 degrees; Theta in (-9, 0) picks left, (0, 9) right, and
                        // exactly 0 picks neither.
                        if (currentAction == PlayerAction.KickRight)
                            ExecuteAction(PlayerAction.KickRight);
                        else if (currentAction == PlayerAction.KickLeft)
                            ExecuteAction(PlayerAction.KickLeft);
                        // Chaser goes for kicking the ball
                        else if (ballPolarValue.Distance <= 0.43 && ballPolarValue.Theta.Degrees < 0 && ballPolarValue.Theta.Degrees > -9 && ballPolarValue.Phi.Degrees < -15)
                            ExecuteAction(PlayerAction.KickLeft);
                        else if (ballPolarValue.Distance <= 0.43 && ballPolarValue.Theta.Degrees > 0 && ballPolarValue.Theta.Degrees < 9 && ballPolarValue.Phi.Degrees < -15)
                            ExecuteAction(PlayerAction.KickRight);
                        // Chaser Logic
                        else if (ballpos != null && closestTeamMateID != -1 && closestTeamMateID != playerNo && closestPlayerDistance < 0.4 && Utility.getEuclideanDistance(localizer.Position, (TinMan.Vector3)ballpos) < 2)
                        {
                            // If another teammate is closest at under 0.4 and the ball is within
                            // 2, the chaser yields by returning with stabilizing set, which routes
                            // later ticks through the stability branches.
                            stabilizing = true;
                            return;
                        }
                        else if (ballpos != null)
                        {

                            // Within 0.8 of the ball, HJ1 goes to 0 and HJ2 to -45 degrees.
                            // Farther away, only HJ2 moves, to -20 degrees.
                            if (Utility.getEuclideanDistance(localizer.Position, (TinMan.Vector3)ballpos) < 0.8)
                            {
                                TinMan.HingeControlFunctions.MoveToWithGain(Body.HJ1, TinMan.Angle.FromDegrees(0), 2);
                                TinMan.HingeControlFunctions.MoveToWithGain(Body.HJ2, TinMan.Angle.FromDegrees(-45), 2);
                            }
                            else
                                TinMan.HingeControlFunctions.MoveToWithGain(Body.HJ2, TinMan.Angle.FromDegrees(-20), 2);
                            ballposition = (TinMan.Vector3)ballpos;

                            dist = Utility.getEuclideanDistance(localizer.Position, ballposition);
                            double angle = Utility.getAngle2(localizer.Position, ballposition);
                            // dist becomes the tolerance passed to isAlignedWithBall. Under 1
                            // gives tolerance 0.3 and counterlimit 100; anything farther gives 0.6
                            // and 150.
                            if (dist < 1)
                            {
                                counterlimit = 100;
                                dist = 0.3;
                            }
                            else if (dist < 3)
                            {
                                counterlimit = 150;
                                dist = 0.6;
                            }
                            else
                            {
                                counterlimit = 150;
                                dist = 0.6;
                            }

                            // Do not turn, back off, ball too close, want to turn though!
                            if (((currentAction != PlayerAction.BackWalk) && (localizer.Position.X - ballposition.X) > 0.1 && (localizer.Position.X - ballposition.X) < 1.5 && ((localizer.Orientation2 < (5.0 / 18 * Math.PI))
                                || (localizer.Orientation2 > (31.0 / 18 * Math.PI)))) ||
                                // Continue to turn if you are turning
                                ((currentAction == PlayerAction.BackWalk) && (localizer.Position.X - ballposition.X) > -0.5 && (localizer.Position.X - ballposition.X) < 1.5))
                            {
                                // Back off when 0.1 to 1.5 ahead of the ball in X while facing
                                // within 50 degrees of +X, and keep backing while the gap stays in
                                // (-0.5, 1.5). The target is 0.3 behind the ball: with the ball at
                                // X 0.5, the target is X 0.2.
                                ExecuteAction(PlayerAction.BackWalk, new TinMan.Vector3(ballposition.X - 0.3, ballposition.Y, 0d), null, false, new string[] { "6", "0.44", "false" });
                            }
                            else if (ballpos.Value.X < -1)
                            {
                                // Only a ball at X below -1 is walked to. Once counter exceeds
                                // counterlimit and isAlignedWithBall is false, the fourth argument
                                // becomes true.
                                if (counter > counterlimit && worldModel.isAlignedWithBall(ballposition, dist) == false)
                                    ExecuteAction(PlayerAction.WalkTo, ballposition, null, true, new string[] { "2", "0.35", "8", "true", "false" });
                                else
                                    ExecuteAction(PlayerAction.WalkTo, ballposition, null, false, new string[] { "2", "0.35", "8", "true", "false" });

                            }
                            else if (localizer.Orientation2 > 0.4 && localizer.Orientation2 < (2 * Math.PI - 0.4))
                            {
                                // Otherwise, facing more than 0.4 rad away from +X triggers a turn
                                // toward a point 3 ahead. When facing +X, the player backs to its
                                // retreat spot while X is -1 or more, and stops behind that line.
                                ExecuteAction(PlayerAction.Turn, new TinMan.Vector3(localizer.Position.X + 3, localizer.Position.Y, 0), null, false, new string[] { "2", "0.35", "false" });
                            }
                            else if (localizer.Position.X >= -1)
                                ExecuteAction(PlayerAction.BackWalk, position, null, false, new string[] { "6", "0.44", "false" });


                            else
                                ExecuteAction(PlayerAction.Stop);
                        }
                    }
                }
            }
            catch (Exception e)
            { }
        }

    }
}
