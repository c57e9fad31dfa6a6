using GalleVik;
using System;
using TinMan;

namespace GalleVik
{
    partial class Locomotor
    {
        /// <summary>
        /// Runs one kick with the right leg, driven by a step counter the caller supplies. Each
        /// pose is sent only on the tick where counter equals its value exactly, so counter must
        /// rise by one per call. A tick that is skipped loses its pose, and the motion goes on
        /// without it.
        /// </summary>
        public ActionStatus KickRight(int counter)
        {
            // This is the base gain for every target below. Each joint scales it by its own
            // factor, so 8 * gain gives 24 here while 1 * gain gives 3.
            double gain = 3;
            // With waitTime 10 the phases fall on ticks 10, 30 and 45, and the kick completes at
            // tick 60 or later.
            int waitTime = 10;
            
            // While counter is below waitTime, the walking start posture is reapplied on every
            // tick. It stops at tick 10, the same tick the buildup pose is sent.
            if (counter < waitTime)
            {
                initForwardWalk(8);
            }

            // Buildup
            if (counter == waitTime + 40-40)
            {
                // Body
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * gain); // start to unwind so its not facing left
                // The left hip pair is driven at a higher factor (1.5) than the right pair, so it
                // settles first.
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-15), 1 * gain);
                // left
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 1 * gain); //lean left
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), 1 * gain); // lean left a bit
                // right
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(30), 5 * gain); // more gentle lean right
                // RLJ5 and RLJ6 use a factor of 5 (gain 15), which makes them much stiffer than
                // the other joints in this phase.
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(15), 5 * gain); // more gentle lean left
                // knees
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1 * gain); // knee goes back
                // The right knee is bent to -40 during buildup and is released to 0 at tick 30.
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-40), 1 * gain); // knee goes forward
            }

            // Forward: body then right shin then right thigh
            if (counter == waitTime + 60-40)
            {
                // Body
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * gain); // start to unwind so its not facing left
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 4 * gain);
                // On tick 30, RLJ3 swings from -15 to 50 at the highest gain in the method (8 * 3
                // = 24). This is the main forward swing of the kick.
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(50), 8 * gain);
                // left
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 2 * gain); // unwind lean to left
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), 2 * gain); // lean left a bit
                // right
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-40), 2 * gain); // lean right
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 2 * gain); // straighten out the yaw
                // knees
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 6 * gain); // knee goes back
                // Both knees are straightened hard on the same tick as the swing.
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 8 * gain); // knee goes forward
            }

            // right shin backthighwards (90 degrees), lean yaw to right
            if (counter == waitTime + 75-40)
            {
                // This only prints a trace line. The text does not match the tick it runs on (45).
                Console.WriteLine("waitTime + 80");
                // Body
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * gain); // start to unwind so its not facing left
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1 * gain);
                // left
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 1 * gain); // unwind lean to left
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 1 * gain); // lean left a bit
                // right
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 6 * gain); // lean right
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 6 * gain); // straighten out the yaw
                // knees
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1.5 * gain); // knee goes back
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 3 * gain); // knee goes forward
            }
            // done  
            else if (counter >= waitTime + 90-40)
            {
                // The else binds only to the tick-45 block. On tick 45 that pose is sent and
                // Executing is returned. From tick 60 on, Completed is returned on every call, and
                // no pose is sent after that.
                return ActionStatus.Completed;
            }
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Left-leg kick with the right-leg roles mirrored. waitTime 40 puts the phases on ticks
        /// 42, 60, 80, 100, 110, 115 and 120, and it completes at tick 140 or later. Gain is 1.5,
        /// so the factors here give half the stiffness they give in KickRight.
        /// </summary>
        public ActionStatus KickLeft_old(int counter)
        {
            double gain = 1.5;
            int waitTime = 40;

            if (counter < waitTime)
            {
                // The posture reset used here is initAgentPosture, not the walking start that
                // KickRight uses.
                initAgentPosture();
            }

            // 1. Buildup
            if (counter == waitTime + 2)
            {
                // Body
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-5), 1 * gain);
                // right
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1 * gain); //lean left
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-13), 1 * gain); // lean left a bit
                // left
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 5 * gain); // more gentle lean right
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(13), 5 * gain); // more gentle lean left
                // knees
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1 * gain); // knee goes back
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1 * gain); // knee goes forward
            }

            // 2. Forward: body then right shin then right thigh
            if (counter == waitTime + 20)
            {
                // Body
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(20), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-5), 1 * gain);
                // right
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1 * gain); //lean left
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), 1 * gain); // lean left a bit
                // left
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(24), 5 * gain); // more gentle lean right
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-15), 5 * gain); // more gentle lean left
                // knees
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1 * gain); // knee goes back
                // The left knee bends to -37 here, deepens to -40 on tick 80, and is released on
                // tick 100.
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-37), 1 * gain); // knee goes forward
            }

            // 3. Forward: body then right shin then right thigh
            if (counter == waitTime + 40)
            {
                // Body
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-15), 1 * gain);
                // right
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1 * gain); // start moving towards the right a bit
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), 1 * gain); // lean left a bit
                // left
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(30), 5 * gain); // more gentle lean right
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-15), 5 * gain); // more gentle lean left
                // knees
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1 * gain); // knee goes back
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-40), 1 * gain); // knee goes forward
            }

            // 4. Forward: body then right shin then right thigh
            if (counter == waitTime + 60)
            {
                // Body
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain); // hips back
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 4 * gain);
                // On tick 100 the left thigh swings to 20 at factor 8 (gain 12).
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(20), 8 * gain);
                // right
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 2 * gain); // start moving towards the right a bit
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), 2 * gain); // lean left a bit
                // left
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-40), 2 * gain); // lean right
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 2 * gain); // straighten out the yaw
                // knees
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 6 * gain); // knee goes back
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 6 * gain); // knee goes forward
            }

            // 5.1
            if (counter == waitTime + 70)
            {
                // On tick 110, LLJ2 alone is pushed to 20. On tick 115 it is reversed to -30, at
                // the same moment LLJ3 goes to 50.
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(20), 6 * gain);
            }
            // 5.2
            if (counter == waitTime + 75)
            {
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-30), 8 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(50), 6 * gain);
            }
            // 5. move to side
            if (counter == waitTime + 80)
            {
                // Body
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1 * gain);
                // right
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1 * gain); // start moving towards the right a bit
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 1 * gain); // lean left a bit
                // left
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 6 * gain); // lean right
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 6 * gain); // straighten out the yaw
                // knees
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1.5 * gain); // knee goes forward
                // The final pose on tick 120 sets every joint back to 0.
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 3 * gain); // knee goes back
            }
            // done  
            else if (counter >= waitTime + 100)
            {
                // The else belongs only to the tick-120 check, so Completed is returned from tick
                // 140 on. Between ticks 121 and 139 the last targets are held and Executing is
                // returned.
                return ActionStatus.Completed;
            }
            return ActionStatus.Executing;
        }

        /// <summary>
        /// This is the same sequence as KickLeft_old but with gain 3 and waitTime 20. The phases
        /// fall on ticks 22, 40, 60, 80 and 95, and it completes at tick 115 or later. It has no
        /// 5.1/5.2 sub-steps, and the thigh swing on tick 80 goes to 50 instead of 20.
        /// </summary>
        public ActionStatus KickLeft_till3may2012(int counter)
        {
            double gain = 3;
            int waitTime = 20;

            if (counter < waitTime)
            {
                initAgentPosture();
            }

            // 1. Buildup
            if (counter == waitTime + 2)
            {
                // Body
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-5), 1 * gain);
                // right
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1 * gain); //lean left
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-13), 1 * gain); // lean left a bit
                // left
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 5 * gain); // more gentle lean right
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(13), 5 * gain); // more gentle lean left
                // knees
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1 * gain); // knee goes back
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1 * gain); // knee goes forward
            }

            // 2. Forward: body then right shin then right thigh
            if (counter == waitTime + 20)
            {
                // Body
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(20), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-5), 1 * gain);
                // right
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1 * gain); //lean left
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), 1 * gain); // lean left a bit
                // left
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(24), 5 * gain); // more gentle lean right
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-15), 5 * gain); // more gentle lean left
                // knees
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1 * gain); // knee goes back
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-37), 1 * gain); // knee goes forward
            }

            // 3. Forward: body then right shin then right thigh
            if (counter == waitTime + 40)
            {
                // Body
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-15), 1 * gain);
                // right
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1 * gain); // start moving towards the right a bit
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), 1 * gain); // lean left a bit
                // left
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(30), 5 * gain); // more gentle lean right
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-15), 5 * gain); // more gentle lean left
                // knees
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1 * gain); // knee goes back
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-40), 1 * gain); // knee goes forward
            }

            // 4. Forward: body then right shin then right thigh
            if (counter == waitTime + 60)
            {
                // Body
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain); // hips back
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 4 * gain);
                // LLJ3 swings to 50 at factor 8, which gives a gain of 24.
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(50), 8 * gain);
                // right
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 2 * gain); // start moving towards the right a bit
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), 2 * gain); // lean left a bit
                // left
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-40), 2 * gain); // lean right
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 2 * gain); // straighten out the yaw
                // knees
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 6 * gain); // knee goes back
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 8 * gain); // knee goes forward
            }
            // 5. move to side
            if (counter == waitTime + 75)
            {
                // This prints a trace only. The text does not match the tick it runs on (95).
                Console.WriteLine("waitTime + 80");
                // Body
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1 * gain);
                // right
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1 * gain); // start moving towards the right a bit
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 1 * gain); // lean left a bit
                // left
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 6 * gain); // lean right
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 6 * gain); // straighten out the yaw
                // knees
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1.5 * gain); // knee goes forward
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 3 * gain); // knee goes back
            }
            // done  
            else if (counter >= waitTime + 95)
            {
                // Completed is returned from tick 115 on. Between ticks 96 and 114, Executing is
                // returned while the zero pose settles.
                return ActionStatus.Completed;
            }
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Left kick built from a table of 26 tuned values. The table holds the joint targets, two
        /// gains and two tick offsets, so every phase depends on its index layout.
        /// </summary>
        public ActionStatus KickLeft_for02m(int counter)
        {

            // Index layout: 0-10 are buildup targets, 11 is the buildup gain, and 12 is the offset
            // to the swing tick. 13-23 are swing targets, 24 is the swing gain, and 25 is the
            // offset from the swing to the reset. A new array is built on every call.
            double[] walkParams = new double[] { 
                -7.5603299497442, 
                0.4867018100278, 
                5.96503322709587, 
                7.68792464290184, 
                -14.4838070629554, 
                3.56080131957345, 
                -9.24338623892676, 
                28.1320931567495, 
                -13.0311413584422, 
                -5.76006507117305, 
                -46.9388018934703, 
                3.3938890241058, 
                15.8527505769641, 
                -4.45172550876241, 
                -0.267501890783895, 
                -7.58708822056049, 
                6.94186825209385, 
                45.1028123102629, 
                1.21633333070964, 
                -8.08190208770423, 
                -33.1432107696978, 
                2.4852045273805, 
                -3.46981122925403, 
                0.776768731315049, 
                8.50283908913975, 
                18.2698805929487 
            };

            // This value is overwritten inside each phase block before it is used, so 3 has no
            // effect on the motion.
            double gain = 3;
            // With waitTime 30, the buildup is on tick 30, the swing on tick 45 and the reset on
            // tick 63. It completes at tick 125 or later.
            int waitTime = 30;

            if (counter < waitTime)
            {
                // The walking start posture is held until tick 30.
                initForwardWalk(8);
            }

            // 1. Buildup
            if (counter == waitTime )
            {
                // The buildup gain is walkParams[11], about 3.39. A factor of 1.5 then gives about
                // 5.09, and a factor of 5 gives about 16.97.
                gain = walkParams[11];
                // Body
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(walkParams[0]), 1.5 * gain);
                // Both LLJ1 and RLJ1 get the same target, walkParams[0] (about -7.56), so they
                // move together.
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(walkParams[0]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(walkParams[1]), 1.5 * gain);
                // Fixed offsets are added to some table values. For example, -5 + 5.965 gives
                // about 0.97 degrees for RLJ3. Changing either the offset or the table entry
                // shifts the target.
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-5+walkParams[2]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(walkParams[3]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(walkParams[4]), 1 * gain);
                // right
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(5+walkParams[5]), 1 * gain); //lean left
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(walkParams[6]), 1 * gain); // lean left a bit
                // left
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(walkParams[7]), 5 * gain); // more gentle lean right
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(walkParams[8]), 5 * gain); // more gentle lean left
                // knees
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(walkParams[9]), 1 * gain); // knee goes back
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(walkParams[10]), 1 * gain); // knee goes forward
            }

            // 2. Forward: body then right shin then right thigh
            if (counter == waitTime + (int)walkParams[12])
            {
                // The swing gain is walkParams[24], about 8.5. LLJ3 at factor 8 then gets about
                // 68, which makes it the stiffest drive in the kick.
                gain = walkParams[24];
                // Body
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(walkParams[13]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(walkParams[13]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(walkParams[14]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-15+walkParams[15]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(walkParams[16]), 4 * gain);
                // LLJ3 is the kicking thigh swing, targeted at about 45.1 degrees.
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(walkParams[17]), 8 * gain);
                // right
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(15+walkParams[18]), 2 * gain); // start moving towards the right a bit
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(walkParams[19]), 2 * gain); // lean left a bit
                // left
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(walkParams[20]), 2 * gain); // lean right
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(walkParams[21]), 2 * gain); // straighten out the yaw
                // knees
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(walkParams[22]), 6 * gain); // knee goes back
                // The left knee goes from about -46.9 in the buildup to about -33.1 here.
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(walkParams[23]), 8 * gain); // knee goes forward
            }

            // 5. move to side
            if (counter == waitTime + (int)walkParams[12] + (int)walkParams[25])
            {
                System.Console.WriteLine("waitTime + 80");
                // The reset uses initForwardWalk with argument 2, not the 8 used during the wait.
                initForwardWalk(2);
            }
            // done  
            else if (counter >= waitTime + 95)
            {                
                // The else binds only to the tick-63 check. From tick 125 on, Completed is
                // returned, and until then Executing is returned.
                return ActionStatus.Completed;
            }
            return ActionStatus.Executing;
        }

    }
}
