/*
 * Decides what an attacking field player does on each simulation tick, through Think, after
 * base.Think has run. Think follows a priority chain over state inherited from Player. First comes
 * a locomotor warm-up countdown in stopCounter. Next is a stabilizing mode that reissues the
 * current walk with lowered gain until the body is stable. Last comes the attacking logic: it
 * kicks when the ball lies just in front, and otherwise picks back-walking, side-walking, turning
 * or walking toward the ball. Each tick issues at most one ExecuteAction, and the choice carries
 * to the next tick through currentAction.
 */
using TinMan;
using System;

namespace GalleVik
{
    /// <summary>
    /// Passes the uniform number to Player; all per-tick behavior lives in Think, and its timing
    /// state lives in fields inherited from Player.
    /// </summary>
    class Attacker : Player
    {
        public Attacker(int unum)
            : base(unum) { }

        private Boolean backwalkDone;

        /// <summary>
        /// Stores state in perceptorState before base.Think, so the isStable checks below read this
        /// tick's perception. It then issues nothing before kick-off, while coming_in is set, or
        /// while interruptHandled is set.
        /// </summary>
        public override void Think(TinMan.PerceptorState state)
        {
            Boolean tr = true;
            try
            {
                perceptorState = state;
                base.Think(state);
                if (!isKickedOff)
                    return;
                if (coming_in)
                    return;
                if (interruptHandled)
                    return;
                // Warm-up phase: starting from stopCounter 1, each tick reinitialises the
                // locomotor for the family of the current action. That is forward, back, side or
                // turn, or a neutral posture for anything else. It counts up until stopCounter
                // reaches the warm-up time for currentAction.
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
                             currentAction == PlayerAction.TurnRight60 )
                    {
                        locomotor.initTurn(2.0);
                    }
                    else
                    {
                        locomotor.initAgentPosture();
                    }
                    stopCounter += 1;
                }
                else if (stopCounter == locomotor.getWarmUpTime(currentAction)) //locomotor is ready to do the action
                {
                    stopCounter = 0;
                    currentAction = PlayerAction.Idle;
                    counter = 0;
                }

                else if (stabilizing == tr && !worldModel.isStable(perceptorState))
                {
                    if (currentAction == PlayerAction.WalkTo)
                        ExecuteAction(currentAction, target, null, false, "2", "0.35", reducedGain.ToString(), "false", "true");
                    else if (currentAction == PlayerAction.BackWalk)
                        ExecuteAction(currentAction, target, null, false, reducedGain.ToString(), ".44", "true");
                    else if (currentAction == PlayerAction.Sidewalk)
                        ExecuteAction(currentAction, target, null, false, "1", "0.44");
                    else if (currentAction == PlayerAction.Turn)
                        ExecuteAction(currentAction, target, null, false, "1", "0.35", "false");
                }

                else if (stabilizing == tr && //checks the state whether it is stable, if stable it switches back to the normal state
                         worldModel.isStable(perceptorState))
                {
                    // reducedGain drops by one only when it is above 2 and more than 3 ticks have
                    // passed since the previous stable tick. For example, stable at counter 10 and
                    // again at 15 lowers 8 to 7, while back-to-back stable ticks leave it
                    // unchanged.
                    if (reducedGain > 2 && counter - previousStabilityCounter > 3)
                        reducedGain--;
                    previousStabilityCounter = counter;
                    // WalkTo and BackWalk are reissued on up to six stable ticks, counted by
                    // stabilityCounter. Any other action, or the seventh stable tick, ends
                    // stabilizing with stopCounter 1, so the warm-up phase runs next.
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
                            ExecuteAction(currentAction, target, null, false, "2", "0.35", "false");
                        stabilityCounter += 1;
                    }
                    else
                    {
                        stopCounter = 1;
                        stabilityCounter = 0;
                        stabilizing = false;
                        reducedGain = 8;
                    }
                    // Whatever stabilityCounter is, stabilizing ends with the gain reset to 8 and
                    // a new warm-up once reducedGain has fallen to 2.
                    if (reducedGain < 3)
                    {
                        stopCounter = 1;
                        stabilityCounter = 0;
                        stabilizing = false;
                        reducedGain = 8;
                    }
                }

                else if (currentAction != PlayerAction.GetupFromBack &&
                         currentAction != PlayerAction.GetupFromBelly)
                {
                    //Do attacking steps for field player
                    Polar direction;
                    // With no ball sighting, the polar is placed at distance 1000 with 1000-degree
                    // angles, so neither kick test below can match.
                    if (ballPolar == null)
                        direction = new Polar(1000,
                            Angle.FromDegrees(1000),
                            Angle.FromDegrees(1000));
                    else
                        direction = (Polar)ballPolar;

                    // A kick already in progress is reissued each tick while currentAction stays
                    // that kick, so the distance tests do not cut it short.
                    if (currentAction == PlayerAction.KickRight)
                    {
                        ExecuteAction(PlayerAction.KickRight);
                        return;
                    }
                    if (currentAction == PlayerAction.KickLeft)
                    {
                        ExecuteAction(PlayerAction.KickLeft);
                        return;
                    }
                    // A kick needs the ball within 0.46, with Theta just to one side and Phi below
                    // -15 degrees. For example, at 0.40 with Phi -20, Theta -5 picks KickLeft,
                    // Theta 5 picks KickRight, and Theta exactly 0 picks neither.
                    if (direction.Distance <= 0.46
                       && direction.Theta.Degrees < 0
                       && direction.Theta.Degrees > -10
                       && direction.Phi.Degrees < -15)
                    {
                        ExecuteAction(PlayerAction.KickLeft);
                        return;
                    }
                    if (direction.Distance <= 0.46
                        && direction.Theta.Degrees > 0
                        && direction.Theta.Degrees < 10
                        && direction.Phi.Degrees < -15)
                    {
                        ExecuteAction(PlayerAction.KickRight);
                        return;
                    }
                    Vector3 target;
                    // Without a ball position the attacking step issues nothing this tick.
                    if (ballpos != null)
                    {
                        target = (Vector3)ballpos;
                        // isBallinMyRegion is true for players 4, 5 and 6, so for them the target
                        // is the ball itself.
                        if (isBallinMyRegion())
                            target = (Vector3)ballpos;
                        else if (playerNo == 5)
                            target = new Vector3(ballpos.Value.X - 1, 1, 0);
                        else if (playerNo == 6)
                            target = new Vector3(ballpos.Value.X - 1, -1, 0);

                        // Distance from the robot to the chosen target; it selects counterVal and
                        // ballDist further down.
                        double ballDistAfterMoving = Utility.getEuclideanDistance(localizer.Position, target);
                        double distToPoint = Utility.getAngle2(localizer.Position, target);
                        Boolean ownGoalArea = true ? ballpos.Value.X < 0 : false;
                        Boolean isOffensive = false;
                        // isOffensive is set only for a ball beyond X = 4, and it gates the start
                        // of side-walking.
                        if (isBallinMyRegion() && ballpos.Value.X > 4)
                            isOffensive = true;

                        Vector3 pos = (Vector3)(ballpos);

                        // Another teammate may be listed as closest, with closestPlayerDistance
                        // under 0.4, while this robot is within 2.0 of the ball. Then the robot
                        // enters stabilizing mode and stops deciding, so the stabilizing branches
                        // above take over on the next tick.
                        if (closestTeamMateID != -1 &&
                            closestTeamMateID != playerNo &&
                            closestPlayerDistance < 0.4 &&
                            Utility.getEuclideanDistance(localizer.Position, ballpos.Value) < 2.0)
                        {
                            stabilizing = true;
                            return;
                        }

                        // Within 0.8 of the ball, HJ1 goes to 0 degrees and HJ2 to -45 degrees.
                        // Farther away only HJ2 moves, to -20 degrees, all at gain 2.0.
                        if (Utility.getEuclideanDistance(localizer.Position, ballpos.Value) < 0.8)
                        {
                            HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(0), 2.0);
                            HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(-45), 2.0);
                        }
                        else
                        {
                            HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(-20), 2.0);
                        }

                        Double ballDist;
                        Int32 counterVal;
                        // Farther targets allow more ticks before the forced WalkTo and a looser
                        // alignment tolerance. A target 0.8 away gives 100 ticks and 0.30, one 2.0
                        // away gives 200 and 0.60, and one 5.0 away gives 300 and 0.60.
                        if (ballDistAfterMoving < 1.0)
                        {
                            counterVal = 100;
                            ballDist = 0.30;
                        }
                        else if (ballDistAfterMoving < 3.0)
                        {
                            counterVal = 200;
                            ballDist = 0.60;
                        }
                        else
                        {
                            counterVal = 300;
                            ballDist = 0.60;
                        }
                                                
                        // A back-walk starts when the robot is 0.1 to 1.5 ahead of the target in X
                        // and faces within 50 degrees of +X (0.8727 and 5.4105 rad are 50 and 310
                        // degrees). An ongoing back-walk continues over the wider window -0.5 to
                        // 1.5.
                        Boolean backwalkCondition = (currentAction != PlayerAction.BackWalk) && (localizer.Position.X - target.X > 0.1) && (localizer.Position.X - target.X) < 1.5 && (localizer.Orientation2 < 0.8726646259971648 || localizer.Orientation2 > 5.410520681182422);
                        if (backwalkCondition || 
                            ((currentAction == PlayerAction.BackWalk) && (localizer.Position.X - target.X) > -0.5 && (localizer.Position.X - target.X) < 1.5) // if its behid the ball
                            )
                        {
                            // The goal point is 0.3 below the target in X. For example, robot X
                            // 3.5, target X 3.0 and heading 0.2 rad back-walk to X 2.7.
                            ExecuteAction(PlayerAction.BackWalk, new Vector3(target.X - 0.3, target.Y, 0), null, false, "6", "0.44", "false");
                        }
                        else 
                            if (isOffensive && 
                                (currentAction != PlayerAction.Sidewalk) &&
                                (ballpos.Value.X - localizer.Position.X) > 0 &&
                                (ballpos.Value.X - localizer.Position.X) < 1 &&
                                (Math.Abs(ballpos.Value.Y - localizer.Position.Y) > 0.5)
                              ||
                              ( (currentAction == PlayerAction.Sidewalk) &&
                                (Math.Abs(pos.Y - localizer.Position.Y) > 0.1)
                              )
                           )
                        {
                            // Before side-walking starts, a heading more than about 18 degrees off
                            // +X (cosine below 0.95) first turns the robot toward a point 3 ahead
                            // in X. Once side-walking, this check is skipped.
                            if ((currentAction != PlayerAction.Sidewalk) && Math.Cos(localizer.Orientation2) < 0.95)
                                ExecuteAction(PlayerAction.Turn, new Vector3(localizer.Position.X + 3, localizer.Position.Y, 0), null, false, "2", "0.35", "false");
                            else
                                ExecuteAction(PlayerAction.Sidewalk, target, null, false, "2", "0.44");
                        }
                        else if(worldModel.isAlignedWithBall(target, 0.3))
                        {
                            ExecuteAction(PlayerAction.WalkTo, target, null, false, "2", "0.35", "8", "true", "false"); 
                        }
                        else
                            if (counter > counterVal &&
                                !worldModel.isAlignedWithBall(target, ballDist))
                        {
                            ExecuteAction(PlayerAction.WalkTo, target, null, true, "2", "0.35", "8", "true", "false");
                        }
                        else if (currentAction == PlayerAction.BackWalk || currentAction == PlayerAction.Sidewalk)
                        {
                            ExecuteAction(PlayerAction.WalkTo, target, null, true, "2", "0.35", "8", "true", "false");
                        }
                        else
                        {
                            ExecuteAction(PlayerAction.WalkTo, target, null, false, "2", "0.35", "8", "true", "false"); 
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns true for players 4, 5 and 6 and false for any other number, whatever the ball
        /// position.
        /// </summary>
        private bool isBallinMyRegion()
        {
            if (playerNo == 4)
                return true;
            if (playerNo == 5)
                return true;
            if (playerNo == 6)
                return true;

            return false;
        }
    }
}
