/*
 * Generates joint commands for one control tick of a backward walk, a turn and a sideways walk.
 * The gait methods follow the same steps: pick a gain, read the current leg hinge angles into the
 * shared angles array, compute sinusoidal targets into targets, and set each hinge's desired speed
 * to gain times (target minus angle). The angles, targets and velocities arrays and the walkgain,
 * direction, walkstart and isTurnCompleted fields are shared class state. The callers are expected
 * to call the gait methods once per tick with a rising counter. The sideways-walk setup methods
 * only send fixed poses through MoveToWithGain.
 */
namespace GalleVik
{
    using System;
    using TinMan;

    partial class Locomotor
    {
        /// <summary>
        /// Backward-walk step for one tick. The incoming t is replaced by a value derived from
        /// counter. The gain ramps up with counter unless slowDown is set. The method also copies
        /// target and measured angles, gain and target point into the player record, and it always
        /// returns Executing.
        /// </summary>
        public ActionStatus backwalkTo(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to, double gain2, double T2, bool slowDown)
        {
            // Named gain, but this value is used as the period of every sine below: the phase term
            // is 2π·t/0.32. With t = counter/50, one full stride cycle takes 16 counts.
            double gain = 0.32;

            // The t argument is overwritten, so only counter sets the phase. For example, counter
            // 25 gives t = 0.5, which is 1.5625 periods of 0.32.
            t = (double)counter / (double)50;

            double max_gain = 0;
            // When slowDown is false, the gain comes from counter. It is 3 below 20 and rises by
            // one every 20 counts to 7 below 100, then stays at 8. For example, counter 45 falls
            // in the "< 60" band, so the gain is 5.
            if (slowDown == false)
            {
                if (counter < 20)
                    max_gain = 3;
                else if (counter < 40)
                    max_gain = 4;
                else if (counter < 60)
                    max_gain = 5;
                else if (counter < 80)
                    max_gain = 6;
                else if (counter < 100)
                    max_gain = 7;
                else
                    max_gain = 8;

                // Holds both arms in a fixed pose with the ramped gain. Left and right values are
                // mirrored in sign for the second to fourth joints.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2.0), max_gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2.0), max_gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), max_gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), max_gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), max_gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), max_gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), max_gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), max_gain);
            }
            else
            {
                // On slowDown, the caller's gain2 is used as is, and all eight arm hinges are
                // driven toward 0 rad instead of the walking pose.
                max_gain = gain2;
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(0), max_gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(0), max_gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0), max_gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(0), max_gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(0), max_gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(0), max_gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(0), max_gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0), max_gain);
            }
            // Stores the gain chosen for this tick in walkgain so other code in the class can read
            // it.
            this.walkgain = max_gain;

            // Index map for the 11-slot leg arrays: 0 is LLJ1, 1 and 2 are LLJ3 and RLJ3, 3 and 4
            // are LLJ2 and RLJ2, 5 and 6 are LLJ4 and RLJ4, 7 and 8 are LLJ5 and RLJ5, 9 and 10
            // are LLJ6 and RLJ6. The targets and velocities arrays use the same slots.
            angles[0] = Body.LLJ1.Angle.Radians;
            angles[1] = Body.LLJ3.Angle.Radians;
            angles[2] = Body.RLJ3.Angle.Radians;
            angles[3] = Body.LLJ2.Angle.Radians;
            angles[4] = Body.RLJ2.Angle.Radians;
            angles[5] = Body.LLJ4.Angle.Radians;
            angles[6] = Body.RLJ4.Angle.Radians;
            angles[7] = Body.LLJ5.Angle.Radians;
            angles[8] = Body.RLJ5.Angle.Radians;
            angles[9] = Body.LLJ6.Angle.Radians;
            angles[10] = Body.RLJ6.Angle.Radians;

            targets[0] = -0.02;
            // LLJ3 and RLJ3 follow the same wave with phases π apart, so the legs alternate. At
            // counter 0 the left target is 0.36 − 0.545·cos 0.07 ≈ −0.184 and the right is ≈
            // 0.904. Eight counts later (half a period) the two values swap.
            targets[1] = 0.36 + (0.545) * Math.Sin((2.0 * Math.PI) * t / gain - Math.PI / 2.0 + 0.07);
            targets[2] = 0.36 + (0.545) * Math.Sin((2.0 * Math.PI) * t / gain + Math.PI / 2.0 + 0.07);
            targets[3] = 0.03;
            targets[4] = -0.03;
            // LLJ4 and RLJ4 swing between −1.17 and −0.44 rad (−0.805 ± 0.365), also a half period
            // apart. The LLJ5 and RLJ5 targets below stay between 0.11 and 0.78 rad.
            targets[5] = -0.805 + (0.365) * Math.Sin((2.0 * Math.PI) * t / gain + 0.14);
            targets[6] = -0.805 + (0.365) * Math.Sin((2.0 * Math.PI) * t / gain + Math.PI + 0.14);
            targets[7] = 0.445 + (0.335) * Math.Sin((2.0 * Math.PI) * t / gain + Math.PI / 2.0 + 1.09);
            targets[8] = 0.445 + (0.335) * Math.Sin((2.0 * Math.PI) * t / gain - Math.PI / 2.0 + 1.09);
            targets[9] = -0.03;
            targets[10] = 0.03;

            // Proportional speed command: gain times the remaining error. For example, a gain of
            // 4, a target of 0.5 and a current angle of 0.3 give 0.8 rad/s. As the joint nears its
            // target the speed falls toward zero.
            for (int idl = 0; idl < 11; idl++)
            {
                velocities[idl] = max_gain * (targets[idl] - angles[idl]);
            }

            // Slot [1] of each player joint array holds the commanded target. The arm slots always
            // get the fixed walking pose values, whichever branch ran above.
            player.laj1[1] = -2.0;
            player.laj2[1] = 0.35;
            player.laj3[1] = -1.4;
            player.laj4[1] = -0.52;

            player.raj1[1] = -2.0;
            player.raj2[1] = -0.35;
            player.raj3[1] = 1.4;
            player.raj4[1] = 0.52;

            player.llj1[1] = targets[0];
            player.llj2[1] = targets[3];
            player.llj3[1] = targets[1];
            player.llj4[1] = targets[5];
            player.llj5[1] = targets[7];
            player.llj6[1] = targets[9];

            player.rlj1[1] = targets[0];
            player.rlj2[1] = targets[4];
            player.rlj3[1] = targets[2];
            player.rlj4[1] = targets[6];
            player.rlj5[1] = targets[8];
            player.rlj6[1] = targets[10];

            // Records the gain, the 0.32 period constant and the destination in player fields.
            // back_walk_gain holds the same value as G_Gain.
            player.G_Gain = max_gain;
            player.G_T = gain;
            player.back_walk_gain = max_gain;
            player.G_TargetPoint = to;

            // LLJ1 and RLJ1 both receive velocities[0]. That value is computed from LLJ1's angle
            // and the −0.02 target, so both hip hinges get the same speed.
            Body.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[0]);
            Body.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[0]);
            Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
            Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);
            Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[1]);
            Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
            Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
            Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);
            Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
            Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);
            Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
            Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);

            // Slot [0] of each player joint array receives the angle read from the body, next to
            // the target stored in slot [1].
            player.laj1[0] = Body.LAJ1.Angle.Radians;
            player.laj2[0] = Body.LAJ2.Angle.Radians;
            player.laj3[0] = Body.LAJ3.Angle.Radians;
            player.laj4[0] = Body.LAJ4.Angle.Radians;

            player.raj1[0] = Body.RAJ1.Angle.Radians;
            player.raj2[0] = Body.RAJ2.Angle.Radians;
            player.raj3[0] = Body.RAJ3.Angle.Radians;
            player.raj4[0] = Body.RAJ4.Angle.Radians;

            player.llj1[0] = Body.LLJ1.Angle.Radians;
            player.llj2[0] = Body.LLJ2.Angle.Radians;
            player.llj3[0] = Body.LLJ3.Angle.Radians;
            player.llj4[0] = Body.LLJ4.Angle.Radians;
            player.llj5[0] = Body.LLJ5.Angle.Radians;
            player.llj6[0] = Body.LLJ6.Angle.Radians;

            player.rlj1[0] = Body.RLJ1.Angle.Radians;
            player.rlj2[0] = Body.RLJ2.Angle.Radians;
            player.rlj3[0] = Body.RLJ3.Angle.Radians;
            player.rlj4[0] = Body.RLJ4.Angle.Radians;
            player.rlj5[0] = Body.RLJ5.Angle.Radians;
            player.rlj6[0] = Body.RLJ6.Angle.Radians;

            // The step never reports completion. Stopping the gait is up to the caller.
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Backward-walk variant whose ramped gain is offset from gain2. It sends the arm pose on
        /// every tick, drives the LLJ1 and RLJ1 hinges by position control, and writes nothing to
        /// the player record.
        /// </summary>
        public ActionStatus backwalkTo_replacing(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to, double gain2, double T2, bool slowDown)
        {
            double gain = 0.32;

            t = (double)counter / (double)50;

            double max_gain = 0;
            if (slowDown == false)
            {
                // The ramp is measured from gain2. With gain2 = 8, the bands give 3, 4, 5, 6 and
                // 7, then a fixed 6 from counter 100 on. Nothing clamps the result, so gain2 below
                // 5 gives a zero or negative gain in the first band.
                if (counter < 20)
                    max_gain = gain2 - 5;
                else if (counter < 40)
                    max_gain = gain2 - 4;
                else if (counter < 60)
                    max_gain = gain2 - 3;
                else if (counter < 80)
                    max_gain = gain2 - 2;
                else if (counter < 100)
                    max_gain = gain2 - 1;
                else
                    max_gain = 6;
            }
            else
            {
                // With slowDown set, gain2 is used directly. Unlike backwalkTo, the arms still go
                // to the walking pose below.
                max_gain = gain2;
            }
            this.walkgain = max_gain;

            angles[0] = Body.LLJ1.Angle.Radians;
            angles[1] = Body.LLJ3.Angle.Radians;
            angles[2] = Body.RLJ3.Angle.Radians;
            angles[3] = Body.LLJ2.Angle.Radians;
            angles[4] = Body.RLJ2.Angle.Radians;
            angles[5] = Body.LLJ4.Angle.Radians;
            angles[6] = Body.RLJ4.Angle.Radians;
            angles[7] = Body.LLJ5.Angle.Radians;
            angles[8] = Body.RLJ5.Angle.Radians;
            angles[9] = Body.LLJ6.Angle.Radians;
            angles[10] = Body.RLJ6.Angle.Radians;

            // The arm pose is sent here on every call with the chosen gain, whatever slowDown is.
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2.0), max_gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2.0), max_gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), max_gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), max_gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), max_gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), max_gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), max_gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), max_gain);

            targets[0] = -0.02;
            targets[1] = 0.36 + (0.545) * Math.Sin((2.0 * Math.PI) * t / gain - Math.PI / 2.0 + 0.07);
            targets[2] = 0.36 + (0.545) * Math.Sin((2.0 * Math.PI) * t / gain + Math.PI / 2.0 + 0.07);
            targets[3] = 0.03;
            targets[4] = -0.03;
            targets[5] = -0.805 + (0.365) * Math.Sin((2.0 * Math.PI) * t / gain + 0.14);
            targets[6] = -0.805 + (0.365) * Math.Sin((2.0 * Math.PI) * t / gain + Math.PI + 0.14);
            targets[7] = 0.445 + (0.335) * Math.Sin((2.0 * Math.PI) * t / gain + Math.PI / 2.0 + 1.09);
            targets[8] = 0.445 + (0.335) * Math.Sin((2.0 * Math.PI) * t / gain - Math.PI / 2.0 + 1.09);
            targets[9] = -0.03;
            targets[10] = 0.03;

            for (int idl = 0; idl < 11; idl++)
            {
                velocities[idl] = max_gain * (targets[idl] - angles[idl]);
            }

            // The two LLJ1 and RLJ1 hinges are held at −0.02 rad through MoveToWithGain rather
            // than a speed command. Each keeps its own feedback instead of sharing one velocity.
            HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(-0.02), max_gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(-0.02), max_gain);

            // The remaining ten leg hinges receive the proportional speeds, using the same slot
            // map as backwalkTo.
            Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
            Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);
            Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[1]);
            Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
            Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
            Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);
            Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
            Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);
            Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
            Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);

            return ActionStatus.Executing;
        }

        /// <summary>
        /// Backward-walk variant that keeps the t passed in by the caller instead of deriving it
        /// from counter. It uses a coarser gain ramp and a different set of leg wave parameters,
        /// always sends the arm walking pose, and writes nothing to the player record.
        /// </summary>
        public ActionStatus backwalkTo_preserved(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to, double gain2, double T2, bool slowDown)
        {
            double gain = 0.32;

            double max_gain = 0;
            if (slowDown == false)
            {
                // Gain is 4 below counter 40, 5 below 60, and 6 after that, unless slowDown
                // selects gain2.
                if (counter < 40)
                    max_gain = 4;
                else if (counter < 60)
                    max_gain = 5;
                else
                    max_gain = 6;
            }
            else
            {
                max_gain = gain2;
            }

            this.walkgain = max_gain;

            angles[0] = Body.LLJ1.Angle.Radians;
            angles[1] = Body.LLJ3.Angle.Radians;
            angles[2] = Body.RLJ3.Angle.Radians;
            angles[3] = Body.LLJ2.Angle.Radians;
            angles[4] = Body.RLJ2.Angle.Radians;
            angles[5] = Body.LLJ4.Angle.Radians;
            angles[6] = Body.RLJ4.Angle.Radians;
            angles[7] = Body.LLJ5.Angle.Radians;
            angles[8] = Body.RLJ5.Angle.Radians;
            angles[9] = Body.LLJ6.Angle.Radians;
            angles[10] = Body.RLJ6.Angle.Radians;

            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2.0), max_gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2.0), max_gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), max_gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), max_gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), max_gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), max_gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), max_gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), max_gain);

            targets[0] = -0.02;
            // Compared with backwalkTo, these waves have different offsets and amplitudes. LLJ3
            // and RLJ3 span −0.02 to 0.82 rad (0.4 ± 0.42), and LLJ5 and RLJ5 span 0.065 to 0.735
            // rad, with a 0.95 phase lead.
            targets[1] = 0.4 + (0.42) * Math.Sin((2.0 * Math.PI) * t / gain - Math.PI / 2.0 + 0.07);
            targets[2] = 0.4 + (0.42) * Math.Sin((2.0 * Math.PI) * t / gain + Math.PI / 2.0 + 0.07);
            targets[3] = 0.03;
            targets[4] = -0.03;
            targets[7] = 0.4 + (0.335) * Math.Sin((2.0 * Math.PI) * t / gain + Math.PI / 2.0 + 0.95);
            targets[8] = 0.4 + (0.335) * Math.Sin((2.0 * Math.PI) * t / gain - Math.PI / 2.0 + 0.95);
            targets[9] = -0.03;
            targets[10] = 0.03;
            // These slots are filled after the others, but all eleven targets are set before the
            // velocity loop reads them. LLJ4 and RLJ4 swing wider, between −1.33 and −0.28 rad,
            // with a −0.36 phase shift.
            targets[5] = -0.805 + (0.525) * Math.Sin((2.0 * Math.PI) * t / gain - 0.36);
            targets[6] = -0.805 + (0.525) * Math.Sin((2.0 * Math.PI) * t / gain + Math.PI - 0.36);

            for (int idl = 0; idl < 11; idl++)
            {
                velocities[idl] = max_gain * (targets[idl] - angles[idl]);
            }

            // As in backwalkTo, both LLJ1 and RLJ1 get velocities[0], which is derived from LLJ1's
            // angle.
            Body.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[0]);
            Body.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[0]);
            Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
            Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);
            Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[1]);
            Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
            Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
            Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);
            Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
            Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);
            Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
            Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);

            return ActionStatus.Executing;
        }
        /// <summary>
        /// Per-tick wrapper around turnTo. It resets its state on the first count, calls turnTo
        /// while isTurnCompleted is false, and returns Executing during that time.
        /// </summary>
        public ActionStatus turn(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to, double requiredG, double requiredT, bool noCheck)
        {
            double requiredGain = requiredG;
            double requiredT1 = requiredT;

            ActionStatus isSuccess = ActionStatus.Executing;
            // Counter 1 marks a fresh turn and clears walkstart and the completion flag. Calling
            // with a counter that never equals 1 leaves the state from the previous turn in place.
            if (counter == 1)
            {
                this.walkstart = 0;
                this.isTurnCompleted = false;
            }

            // Nothing in this method sets isTurnCompleted to true. Completed is returned only if
            // the flag was set between calls.
            if (this.isTurnCompleted == false)
            {
                // turnTo's return value is not used. walkstart tracks the last counter at which a
                // turn step was sent.
                turnTo(context, state, counter, t, to, requiredG, requiredT, noCheck);
                this.walkstart = counter;
                return isSuccess;
            }
            else
            {
                // Once the flag is set, later calls send no joint commands and only report
                // Completed.
                return ActionStatus.Completed;
            }
        }

        //For side walk calculation

        public void initSideWalkLeft(double gain)
        {
            // Sends one tick of position commands toward the stance used before a leftward side
            // step. The arms go to the walking pose. The legs go to a bent, mirrored stance: LLJ2
            // and RLJ2 at ±0.256, LLJ6 and RLJ6 at ∓0.256, LLJ3 and RLJ3 at 0.52, and LLJ4 and
            // RLJ4 at −0.95. Both LLJ1 and RLJ1 are set to −0.05.
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2.0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2.0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), gain);

            HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(-0.05), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(-0.05), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(0.256), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(-0.256), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(0.52), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(0.52), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(-0.95), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(-0.95), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(0.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(0.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(-0.256), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(0.256), gain);
        }

        /// <summary>
        /// Sends the same stance as initSideWalkLeft with the same gain handling. The only
        /// difference is that LLJ1 and RLJ1 are sent to 0 rad instead of −0.05.
        /// </summary>
        public void initSideWalkRight(double gain)
        {
            HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2.0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2.0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), gain);
            HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), gain);

            HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(0), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(0.256), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(-0.256), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(0.52), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(0.52), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(-0.95), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(-0.95), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(0.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(0.4), gain);
            HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(-0.256), gain);
            HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(0.256), gain);
        }

        /// <summary>
        /// Side step for one tick. The walk direction is chosen from the target's Y against the
        /// localizer's Y. The legs sway with a 0.44 period while the knees and ankles hold fixed
        /// bends, and the method always returns Executing.
        /// </summary>
        public ActionStatus walkSideways_Delta3D(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to, double gain2)
        {
            // Worked example: to.Y = 1.0 and position Y = 0.4 selects Left. An equal or smaller
            // target Y selects Right. The choice is stored in the direction field, so it is
            // re-decided on every tick.
            double dx = to.Y;
            Vector3 presentPosition = this.localizer.Position;
            if (dx > presentPosition.Y)
            { this.direction = WalkDirection.Left; }
            else
            { direction = WalkDirection.Right; }

            double privategain = gain2;

            // The period for the sideways sway. With t = counter/50, one cycle takes 22 counts.
            double T2 = 0.44;

            t = (double)counter / (double)50;

            // This method uses its own slot map. Slots 0 and 1 are the arm hinges, slot 2 is LLJ1
            // and slot 13 is RLJ1. Slots 3 to 12 hold the leg pairs in the order LLJ3/RLJ3,
            // LLJ2/RLJ2, LLJ4/RLJ4, LLJ5/RLJ5, LLJ6/RLJ6.
            angles[0] = Body.LAJ1.Angle.Radians;
            angles[1] = Body.RAJ1.Angle.Radians;

            angles[2] = Body.LLJ1.Angle.Radians;
            angles[13] = Body.RLJ1.Angle.Radians;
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

            // LLJ1 and RLJ1 oscillate between −0.15 and 0.05 rad, a half period apart.
            targets[2] = -0.05 - 0.1 * Math.Sin((2.0 * Math.PI) * t / T2 + Math.PI / 2.0 + 1);
            targets[13] = -0.05 - 0.1 * Math.Sin((2.0 * Math.PI) * t / T2 - Math.PI / 2.0 + 1);
            // The LLJ3/RLJ3, LLJ4/RLJ4 and LLJ5/RLJ5 pairs get constant targets: 0.615, −0.9 and
            // 0.3 rad. Those joints settle into a fixed crouch rather than swinging.
            targets[3] = 0.615;
            targets[4] = 0.615;
            targets[7] = -0.9;
            targets[8] = -0.9;
            targets[9] = 0.3;
            targets[10] = 0.3;
            // For a leftward step, the LLJ2/RLJ2 and LLJ6/RLJ6 pairs swing ±0.4 rad around the
            // ±0.256 stance offsets. LLJ6 and RLJ6 move opposite in sign to LLJ2 and RLJ2.
            if (this.direction == WalkDirection.Left)
            {
                targets[5] = 0.256 + (0.4) * Math.Sin((2.0 * Math.PI) * t / T2 + Math.PI / 2.0 - 1.5);
                targets[6] = -0.256 + (0.4) * Math.Sin((2.0 * Math.PI) * t / T2 - Math.PI + 1.5);
                targets[11] = -0.256 - (0.4) * Math.Sin((2.0 * Math.PI) * t / T2 + Math.PI / 2.0 - 0.3);
                targets[12] = 0.256 - (0.4) * Math.Sin((2.0 * Math.PI) * t / T2 - Math.PI + 0.3);
            }
            else if (this.direction == WalkDirection.Right)
            {
                // Mirror of the Left case. Each side computes the other side's left-walk formula,
                // and the line after flips all four signs. For example, RLJ2 ends as −(0.256 +
                // 0.4·sin(φ + π/2 − 1.5)), the negative of LLJ2's left-walk target.
                targets[6] = 0.256 + (0.4) * Math.Sin((2.0 * Math.PI) * t / T2 + Math.PI / 2.0 - 1.5);
                targets[5] = -0.256 + (0.4) * Math.Sin((2.0 * Math.PI) * t / T2 - Math.PI + 1.5);
                targets[12] = -0.256 - (0.4) * Math.Sin((2.0 * Math.PI) * t / T2 + Math.PI / 2.0 - 0.3);
                targets[11] = 0.256 - (0.4) * Math.Sin((2.0 * Math.PI) * t / T2 - Math.PI + 0.3);
                // The sign flip runs after all four assignments above, so each value is negated
                // exactly once.
                targets[5] = targets[5] * -1; targets[6] = targets[6] * -1; targets[11] = targets[11] * -1; targets[12] = targets[12] * -1;
            }

            // The loop covers 18 slots, so the angles, targets and velocities arrays must each
            // hold at least 18 entries or it throws IndexOutOfRangeException. Slots not written in
            // this call keep whatever values they already held.
            for (int idl = 0; idl < 18; idl++)
            {
                this.velocities[idl] = privategain * (targets[idl] - angles[idl]);
            }
            // During the side step the arms are held in a different pose from the backward walk.
            // Only LAJ1/RAJ1, LAJ2/RAJ2 and LAJ4/RAJ4 are commanded, and LAJ3 and RAJ3 are left as
            // they are.
            HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromRadians(-0.5), privategain);
            HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromRadians(-0.5), privategain);
            HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromRadians(0.8), privategain);
            HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromRadians(-0.8), privategain);
            HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromRadians(-1.2), privategain);
            HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromRadians(1.2), privategain);

            // The LLJ2/RLJ2 and LLJ6/RLJ6 pairs take their velocities from slots 5, 6, 11 and 12,
            // so they follow the direction-dependent waves chosen above.
            this.Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
            this.Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);
            this.Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[11]);
            this.Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[12]);

            // The knee-related pairs are driven toward their constant targets. With gain 5, an
            // LLJ3 angle of 0.5 gives 5·(0.615 − 0.5) = 0.575 rad/s.
            this.Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
            this.Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);
            this.Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
            this.Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);
            this.Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
            this.Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);

            // No arrival test is made against to. The step keeps reporting Executing until the
            // caller stops calling it.
            return ActionStatus.Executing;
        }
    }
}
