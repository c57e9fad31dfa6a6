/*
 * Scripted kicks and passes for the locomotor. Each method is called once per tick with a counter
 * the caller advances, returns Executing until a fixed counter threshold, and then returns
 * Completed. KickLeft, FPassRight and FPassLeft are keyframe scripts: they send fixed degree
 * targets through HingeControlFunctions.MoveToWithGain on chosen counter values or ranges, after a
 * setup phase that calls initForwardWalk or initAgentPosture. SKickRight and SKickLeft instead
 * build sinusoidal radian targets and turn each joint's error into a proportional DesiredSpeed.
 * For this they share the class-level angles, targets and velocities arrays, which must hold at
 * least 18 entries because the velocity loop indexes 0 to 17.
 */
using System;
using TinMan;

namespace GalleVik
{
    partial class Locomotor
    {
        /// <summary>
        /// Left kick as three single-tick keyframes. Walking setup runs while counter is below 10,
        /// then poses are sent on exactly counter 10, 30 and 45, and Completed is returned from 65
        /// on. Because each pose is issued on one exact counter value, a caller that skips one of
        /// those values never sends that pose. On every other tick this method sends no joint
        /// command and only returns Executing.
        /// </summary>
        public ActionStatus KickLeft(int counter)
        {
            // vm is 3.0, so each per-joint factor below is tripled: 1.5 * vm gives gain 4.5, 5.0 *
            // vm gives 15 and 8.0 * vm gives 24.
            double vm = 1.5 * 2;
            // x offsets the keyframe ticks: x + 40 - 40, x + 60 - 40, x + 75 - 40 and x + 95 - 40
            // evaluate to 10, 30, 45 and 65. Changing x moves all of them together.
            int x = 10;
            if (counter < x)
            {
                // Runs on every tick below 10, negative counters included, before any keyframe is
                // issued.
                initForwardWalk(8);
            }

            if (counter == x + 40 - 40)
            {
                // First keyframe at counter 10. The right leg is held near zero apart from RLJ6 at
                // -10 degrees. The left leg is set with LLJ4 at -40, LLJ5 at 30 and LLJ3 at -15,
                // and LLJ5 and LLJ6 get the highest gain here, 15.
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-15.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(30.0), 5.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-15.0), 5.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-40.0), 1.0 * vm);
            }

            if (counter == x + 60 - 40)
            {
                // Second keyframe at counter 30. LLJ3 goes to 50 degrees and LLJ4 straightens to
                // 0, both at gain 24, the largest in this method. LLJ5 reverses to -40 and RLJ4
                // gets gain 18.
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0.0), 4.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(50.0), 8.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0.0), 2.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10.0), 2.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-40.0), 2.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0.0), 2.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0.0), 6.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0.0), 8.0 * vm);
            }

            if (counter == x + 75 - 40)
            {
                // Third keyframe at counter 45 sends every listed leg joint back toward 0 degrees,
                // with LLJ5 and LLJ6 at gain 18 and LLJ4 at 9.
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0.0), 6.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0.0), 6.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0.0), 3.0 * vm);
            }

            // Counter 65 is not a keyframe, so for the 20 ticks after counter 45 the method issues
            // no new command before reporting completion.
            if (counter >= x + 95 - 40)
            {
                return ActionStatus.Completed;
            }

            return ActionStatus.Executing;
        }

        /// <summary>
        /// Right-leg pass as an else-if chain of counter ranges. In each range the same targets are
        /// re-sent on every tick. The order is: posture setup below 20, then 20–23, 24–39, 40–59,
        /// 60–79, 80–89, 90–94 and 95–104, then a walking shuffle on 105–125, and Completed after
        /// 125.
        /// </summary>
        public ActionStatus FPassRight(int counter)
        {
            // With vm at 1.5 the factors give gains of 2.25 (1.5), 7.5 (5.0), 9 (6.0) and 12
            // (8.0).
            double vm = 1.5;
            if (counter < 20)
            {
                // Also taken for negative counters, since only the upper bound is checked.
                initAgentPosture();
            }
            else if (counter < 24)
            {
                // Counter 20–23: LLJ6 and RLJ6 are set to 13 and -13 degrees and RLJ3 to -5, with
                // the right ankle pair RLJ5/RLJ6 driven at gain 7.5 against 1.5 on the left.
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-5.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(13.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0.0), 5.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-13.0), 5.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0.0), 1.0 * vm);
            }
            else if (counter < 40)
            {
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0.0), 1.5 * vm);
                // Counter 24–39: the right leg moves to RLJ2 -20, RLJ4 -37, RLJ5 24 and RLJ6 15
                // while the left leg stays near zero except LLJ6 at 10.
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-20.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-5.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(24.0), 5.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(15.0), 5.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-37.0), 1.0 * vm);
            }
            else if (counter < 60)
            {
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0.0), 1.5 * vm);
                // Counter 40–59 is the right-side mirror of KickLeft's first keyframe. Left and
                // right joints are swapped, and the joint-2 and joint-6 angles change sign, so
                // LLJ2 5 becomes RLJ2 -5 and LLJ6 -15 becomes RLJ6 15, while RLJ3 -15, RLJ4 -40
                // and RLJ5 30 keep their sign.
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-15.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(30.0), 5.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(15.0), 5.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-40.0), 1.0 * vm);
            }
            else if (counter < 80)
            {
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0.0), 1.5 * vm);
                // Counter 60–79 resembles KickLeft's second keyframe on the right side, with RLJ5
                // at -40 and both knees LLJ4/RLJ4 to 0 at gain 9. RLJ3 only goes to 20 at gain 3
                // rather than 50 at a high gain.
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0.0), 4.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(20.0), 2.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0.0), 2.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10.0), 2.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-40.0), 2.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0.0), 2.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0.0), 6.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0.0), 6.0 * vm);
            }
            else if (counter < 90)
            {
                // Counter 80–89 commands only RLJ2, to -20 at gain 9. In this range the method
                // sends nothing to the other joints.
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-20.0), 6.0 * vm);
            }
            else if (counter < 95)
            {
                // Counter 90–94 is the shortest and fastest step: RLJ2 swings from -20 to +30 at
                // gain 12 and RLJ3 goes to 50 at gain 9, over five ticks.
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(30.0), 8.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(50.0), 6.0 * vm);
            }
            else if (counter < 105)
            {
                // Counter 95–104 sends all leg joints back toward 0, with RLJ5/RLJ6 at gain 9.
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0.0), 6.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0.0), 6.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0.0), 3.0 * vm);
            }

            // This is a separate if, not part of the chain above. The chain matches nothing from
            // 105 on, and 105 is inclusive here, so the shuffle and the last pose range do not
            // overlap.
            if (counter >= 105 && counter <= 125)
            {
                //shuffle
                initForwardWalk(2);
            }

            // Counter 125 still shuffles and returns Executing. Completed starts at 126.
            if (counter > 125)
            {
                return ActionStatus.Completed;
            }

            return ActionStatus.Executing;
        }

        /// <summary>
        /// Left-leg pass, the mirror of FPassRight, with the same phase sequence but different
        /// range lengths. The ranges are: posture below 20, then 20–40, 41–60, 61–80, 81–90,
        /// 91–100, 101–105 and 106–110, a shuffle on 111–129, and Completed from 130. Mirroring
        /// swaps left and right joints and flips the sign of joint-2 and joint-6 targets, so RLJ2
        /// -20 there becomes LLJ2 20 here and RLJ2 30 becomes LLJ2 -30. Joints 3, 4 and 5 keep
        /// their sign.
        /// </summary>
        public ActionStatus FPassLeft(int counter)
        {
            // The gains match FPassRight, since vm is also 1.5 here.
            double vm = 1.5;
            if (counter < 20)
            {
                // Also taken for negative counters.
                initAgentPosture();
            }
            else if (counter >= 20 && counter <= 40)
            {
                // Counter 20–40 mirrors FPassRight's 20–23 step but lasts 21 ticks, with LLJ5/LLJ6
                // at gain 7.5.
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-5.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-13.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0.0), 5.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(13.0), 5.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0.0), 1.0 * vm);
            }
            else if (counter > 40 && counter <= 60)
            {
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0.0), 1.5 * vm);
                // Counter 41–60: LLJ2 20, LLJ4 -37, LLJ5 24 and LLJ6 -15, the sign-mirrored form
                // of FPassRight's 24–39 pose.
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(20.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-5.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(24.0), 5.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-15.0), 5.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-37.0), 1.0 * vm);
            }

            else if (counter > 60 && counter <= 80)
            {
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0.0), 1.5 * vm);
                // Counter 61–80 uses exactly the angles and per-joint factors of KickLeft's
                // counter-10 keyframe. Because vm is 1.5 instead of 3, every gain is half as
                // large, and the pose is re-sent on each of 20 ticks instead of once.
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-15.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(30.0), 5.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-15.0), 5.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-40.0), 1.0 * vm);
            }

            else if (counter > 80 && counter <= 90)
            {
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0.0), 1.5 * vm);
                // Counter 81–90 is like KickLeft's counter-30 keyframe, except that LLJ3 goes to
                // 20 at gain 3 instead of 50 at gain 24, and LLJ4 uses factor 6 instead of 8.
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0.0), 4.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(20.0), 2.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0.0), 2.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10.0), 2.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-40.0), 2.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0.0), 2.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0.0), 6.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0.0), 6.0 * vm);
            }

            else if (counter <= 100)
            {
                // The earlier branches already cover every counter up to 90, so this bare counter
                // <= 100 only matches 91–100. Only LLJ2 is commanded, to 20 at gain 9.
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(20.0), 6.0 * vm);
            }

            else if (counter <= 105)
            {
                // Counter 101–105: LLJ2 swings to -30 at gain 12 and LLJ3 to 50 at gain 9, the
                // mirror of FPassRight's 90–94 step.
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-30.0), 8.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(50.0), 6.0 * vm);
            }

            else if (counter <= 110)
            {
                // Counter 106–110 sends all leg joints back toward 0.
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0.0), 1.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0.0), 6.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0.0), 6.0 * vm);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0.0), 1.5 * vm);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0.0), 3.0 * vm);
            }
            else if (counter > 110 && counter < 130)
            {
                //shuffle
                initForwardWalk(2);
            }

            else if (counter >= 130)
            {
                // This branch is the end of the else-if chain, so it returns Completed only when
                // no earlier branch matches. If a new range is added that covers counters from 130
                // up, completion is never reported.
                return ActionStatus.Completed;
            }

            return ActionStatus.Executing;
        }




        /// <summary>
        /// Right kick driven by a sinusoid-and-proportional-speed scheme instead of keyframes.
        /// Counters 2–19 run walking setup and return early, and counters from 50 return Completed.
        /// On counters 0, 1 and 20–49 the method reads joint angles, computes radian targets, and
        /// sets each leg joint's DesiredSpeed to vm times (target − angle). The arms are sent to a
        /// fixed pose each tick through MoveToWithGain.
        /// </summary>
        public ActionStatus SKickRight(int counter)
        {
            //members for the equation
            double tbeat = -0.26;
            // vm is both the MoveToWithGain gain for the arms and the proportional factor that
            // turns a radian error into rad/s for the legs.
            double vm = 25;
            // t grows by 0.02 per counter step, so counter 25 gives t = 0.5.
            double t = ((double)counter) / 50.0;

            // Both bounds are strict, so counters 0 and 1 skip this block and run the sinusoid
            // below before the walking phase starts.
            if (counter > 1 && counter < 20)
            {
                initForwardWalk(2);
                return ActionStatus.Executing;
            }
            // After the walking phase, the formula runs on counters 20 through 49, 30 ticks in
            // all.
            if (counter >= 50)
            {
                return ActionStatus.Completed;
            }

            // The same index scheme is used for angles, targets and velocities: 2 LLJ1, 3 LLJ3, 4
            // RLJ3, 5 LLJ2, 6 RLJ2, 7 LLJ4, 8 RLJ4, 9 LLJ5, 10 RLJ5, 11 LLJ6, 12 RLJ6. Entries 0,
            // 1, 13, 14 and 17 are filled too but are not turned into joint speeds in this method.
            angles[0] = Body.LAJ1.Angle.Radians;
            angles[1] = Body.RAJ1.Angle.Radians;
            angles[2] = Body.LLJ1.Angle.Radians;
            angles[3] = Body.LLJ3.Angle.Radians;
            angles[4] = Body.RLJ3.Angle.Radians;
            angles[5] = Body.LLJ2.Angle.Radians;
            angles[6] = Body.RLJ2.Angle.Radians;
            angles[7] = Body.LLJ4.Angle.Radians;
            angles[8] = Body.RLJ4.Angle.Radians;
            angles[9] = Body.LLJ5.Angle.Radians;
            angles[10] = Body.RLJ5.Angle.Radians;
            angles[11] = Body.LLJ6.Angle.Radians;
            angles[12] = Body.RLJ6.Angle.Radians;
            angles[13] = Body.LAJ2.Angle.Radians;
            angles[14] = Body.RAJ2.Angle.Radians;
            angles[17] = Body.LLJ1.Angle.Radians;

            // The arms get the same fixed radian targets on every formula tick at gain 25, so they
            // hold this pose while the legs follow the formula.
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2.0), vm);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2.0), vm);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), vm);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), vm);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), vm);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), vm);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), vm);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), vm);

            //find targets

            targets[2] = -0.05 - 0.18 * Math.Sin(2 * Math.PI * t / tbeat + 2.575);
            // Each sinusoidal target has the form offset + amplitude * sin(2π t / tbeat + phase).
            // With tbeat at -0.26, the period is 0.26 s, which is 13 counter steps, and the
            // negative sign runs the phase backwards as t grows. LLJ1/RLJ1, LLJ2, RLJ2, LLJ6, RLJ6
            // and RLJ4 oscillate, while RLJ3 0.4, LLJ3 0.515, LLJ4 -0.71, RLJ5 0.255 and LLJ5 0.4
            // are held constant.
            targets[4] = 0.4;
            targets[3] = 0.515;
            // Worked example at counter 20 (t = 0.4): 2π·0.4/−0.26 ≈ −9.666, minus 0.370 gives ≈
            // −10.036, and sin of that ≈ 0.574. So RLJ4's target is ≈ −0.39 + 0.265·0.574 ≈ −0.238
            // rad.
            targets[8] = -0.39 + 0.265 * Math.Sin(2 * Math.PI * t / tbeat - 0.370);
            targets[7] = -0.71;
            targets[10] = 0.255;
            targets[9] = 0.4;
            targets[5] = 0.126 + 0.4 * Math.Sin(2 * Math.PI * t / tbeat + 0.435);
            targets[6] = -0.2 + 0.4 * Math.Sin(2 * Math.PI * t / tbeat - 1.700);
            targets[11] = (-0.015) - 0.25 * Math.Sin(2 * Math.PI * t / tbeat + 2.215);
            targets[12] = 0.675 + 0.56 * Math.Sin(2 * Math.PI * t / tbeat - 1.69);

            //find velocities
            for (int i = 0; i < 18; i++)
            {
                // This is a proportional speed. For example, RLJ3 targeted at 0.4 while reading
                // 0.3 gives 25 · 0.1 = 2.5 rad/s, and RLJ4 at −0.5 with the −0.238 target above
                // gives ≈ 6.55 rad/s. The loop covers all 18 entries, including ones whose targets
                // this method never sets, but only entries 2 to 12 are applied below.
                velocities[i] = vm * (targets[i] - angles[i]);
            }

            //put the velocities to the joints
            Body.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
            // RLJ1 gets velocities[2], which comes from LLJ1's angle, so both joints receive the
            // same speed and RLJ1's own angle is never read.
            Body.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
            Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
            Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);
            Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
            Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);
            Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[11]);
            Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[12]);
            Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
            Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);
            Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
            Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);

            // Every formula tick returns Executing. Completion comes only from the counter check
            // above.
            return ActionStatus.Executing;

        }
        /// <summary>
        /// Left kick, the mirror of SKickRight, with the same timing, arm pose, vm and sinusoids.
        /// The left and right target indices are swapped (3↔4, 5↔6, 7↔8, 9↔10, 11↔12), and the
        /// joint-2 and joint-6 entries 5, 6, 11 and 12 are then negated. targets[2] for LLJ1/RLJ1
        /// keeps the same formula and sign.
        /// </summary>
        public ActionStatus SKickLeft(int counter)
        {
            //members for the equation
            double tbeat = -0.26;
            double vm = 25;
            double t = ((double)counter) / 50.0;

            // Same strict bounds as SKickRight: counters 0 and 1 fall through to the formula.
            if (counter > 1 && counter < 20)
            {
                initForwardWalk(2);
                return ActionStatus.Executing;
            }


            if (counter >= 50)
            {
                return ActionStatus.Completed;
            }


            angles[0] = Body.LAJ1.Angle.Radians;
            angles[1] = Body.RAJ1.Angle.Radians;
            angles[2] = Body.LLJ1.Angle.Radians;
            angles[3] = Body.LLJ3.Angle.Radians;
            angles[4] = Body.RLJ3.Angle.Radians;
            angles[5] = Body.LLJ2.Angle.Radians;
            angles[6] = Body.RLJ2.Angle.Radians;
            angles[7] = Body.LLJ4.Angle.Radians;
            angles[8] = Body.RLJ4.Angle.Radians;
            angles[9] = Body.LLJ5.Angle.Radians;
            angles[10] = Body.RLJ5.Angle.Radians;
            angles[11] = Body.LLJ6.Angle.Radians;
            angles[12] = Body.RLJ6.Angle.Radians;
            angles[13] = Body.LAJ2.Angle.Radians;
            angles[14] = Body.RAJ2.Angle.Radians;
            angles[17] = Body.LLJ1.Angle.Radians;

            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2.0), vm);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2.0), vm);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), vm);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), vm);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), vm);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), vm);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), vm);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), vm);

            //find targets

            targets[2] = -0.05 - 0.18 * Math.Sin(2 * Math.PI * t / tbeat + 2.575);
            // These are SKickRight's assignments with left and right swapped: LLJ3 now holds 0.4,
            // RLJ3 0.515, RLJ4 -0.71, LLJ5 0.255, RLJ5 0.4, and LLJ4 carries the sinusoid.
            targets[3] = 0.4;
            targets[4] = 0.515;
            targets[7] = -0.39 + 0.265 * Math.Sin(2 * Math.PI * t / tbeat - 0.370);
            targets[8] = -0.71;
            targets[9] = 0.255;
            targets[10] = 0.4;
            targets[6] = 0.126 + 0.4 * Math.Sin(2 * Math.PI * t / tbeat + 0.435);
            targets[5] = -0.2 + 0.4 * Math.Sin(2 * Math.PI * t / tbeat - 1.700);
            targets[12] = (-0.015) - 0.25 * Math.Sin(2 * Math.PI * t / tbeat + 2.215);
            targets[11] = 0.675 + 0.56 * Math.Sin(2 * Math.PI * t / tbeat - 1.69);

            //target for the left leg
            targets[5] = -1.0 * targets[5];
            // After the swap, targets[5] holds SKickRight's RLJ2 formula. Negating it gives LLJ2 a
            // target of 0.2 − 0.4·sin(2π t / tbeat − 1.700), the sign-flipped mirror. The same
            // applies to RLJ2 and the joint-6 pair.
            targets[6] = -1.0 * targets[6];
            targets[11] = -1.0 * targets[11];
            targets[12] = -1.0 * targets[12];

            //find velocities
            for (int i = 0; i < 18; i++)
            {
                // Same proportional conversion as SKickRight, reading the angles just captured
                // above.
                velocities[i] = vm * (targets[i] - angles[i]);
            }

            //put the velocities to the joints
            Body.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
            // As in SKickRight, both LLJ1 and RLJ1 are driven from LLJ1's error alone.
            Body.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
            Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
            Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);
            Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
            Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);
            Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[11]);
            Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[12]);
            Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
            Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);
            Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
            Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);

            return ActionStatus.Executing;

        }





    }
}
