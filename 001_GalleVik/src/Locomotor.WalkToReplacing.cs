/*
 * Produces one control step of a sine-driven walk toward a target point, and sets a fixed starting
 * pose for that walk. walkTo_replacing reads the localizer pose and raises the gain step by step
 * as counter grows. It turns counter into a gait time and builds leg joint targets from
 * phase-shifted sine waves. Hip and ankle roll targets get a small bias to steer toward the target
 * or the ball. Each leg joint is given a speed of gain times the gap between its target and its
 * current angle, and the gains, targets and measured angles are copied into player fields. The
 * method uses the Locomotor fields angles, targets, velocities, walkgain, desiredOrient and
 * radianstoMove, and the gait phase moves forward only as the caller's counter grows.
 */
using System;
using TinMan;

namespace GalleVik
{
	partial class Locomotor
	{
		/// <summary>
		/// Runs one tick of the walk and always returns Executing, because it has no arrival test.
		/// The t argument is overwritten from counter. slowDown skips the gain ramp and puts a
		/// small offset on hip yaw pitch.
		/// </summary>
		public ActionStatus walkTo_replacing(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to, double turnGain, double turnT, double walkgain2, bool turnBeforeWalk, bool slowDown, int typeofTurn)
		{
			double x = localizer.Position.X;
			double y = localizer.Position.Y;
			double orient = localizer.Orientation2;

			double dist = Utility.getEuclideanDistance(localizer.Position, to);
			// stepLength is the gait period in units of t. It is 0.25 instead of 0.32 when
			// flag_ShouldGoForKick is set, so each step cycle is shorter.
			double stepLength = 0.32;
			if (player.flag_ShouldGoForKick)
				stepLength = 0.25;

			// There are 50 counts per unit of t. With stepLength 0.32, a full gait cycle takes 16
			// counts (t = 0.32), or 12.5 counts at 0.25.
			t = (double)counter / 50;
			double gain;
			// Without slowDown the gain rises one unit per 20 counts, from walkgain2 - 6 up to
			// walkgain2 - 0.5, then reaches walkgain2 from count 140 on. For example, walkgain2 =
			// 10 and counter = 45 give gain 6. Negative counters fall in the first band.
			if (!slowDown)
			{

				if (counter < 20)
				{
					gain = walkgain = walkgain2 - 6;
				}
				else if (counter < 40)
				{
					gain = walkgain = walkgain2 - 5;
				}
				else if (counter < 60)
				{
					gain = walkgain = walkgain2 - 4;
				}
				else if (counter < 80)
				{
					gain = walkgain = walkgain2 - 3;
				}
				else if (counter < 100)
				{
					gain = walkgain = walkgain2 - 2;
				}
				else if (counter < 120)
				{
					gain = walkgain = walkgain2 - 1;
				}
				else if (counter < 140)
				{
					gain = walkgain = walkgain2 - .5;
				}
				else
				{
					// From this band on, the ramp has ended and gain and walkgain both equal
					// walkgain2.
					gain = walkgain2;
					walkgain = walkgain2;
				}

			}
			else
			{
				// With slowDown the full gain applies at once, whatever the counter.
				gain = walkgain2;
				walkgain = walkgain2;
			}

			// HINGE POSITION SETTING


			angles[2] = Body.LLJ1.Angle.Radians;    // left hip yaw pitch
			// The angles array uses the same index layout as targets and velocities: 2 hip yaw
			// pitch, 3/4 hip pitch, 5/6 hip roll, 7/8 knee, 9/10 ankle pitch, 11/12 ankle roll.
			angles[3] = Body.LLJ3.Angle.Radians;    // left hip pitch
			angles[4] = Body.RLJ3.Angle.Radians;    // right hip pitch
			angles[5] = Body.LLJ2.Angle.Radians;    // left hip roll
			angles[6] = Body.RLJ2.Angle.Radians;    // right hip roll
			angles[7] = Body.LLJ4.Angle.Radians;    // left knee 
			angles[8] = Body.RLJ4.Angle.Radians;    // right knee
			angles[9] = Body.LLJ5.Angle.Radians;    // left ankle pitch
			angles[10] = Body.RLJ5.Angle.Radians;   // right ankle pitch
			angles[11] = Body.LLJ6.Angle.Radians;   // left ankle roll
			angles[12] = Body.RLJ6.Angle.Radians;   // right ankle roll



			// Both hips share targets[2]: 0 when walking normally, 0.1 when slowing down.
			if (!slowDown)

				targets[2] = 0;
			// left hip yaw pitch joint - Should remain zero
			else
				targets[2] = 0.1;

			// The left and right waves differ by π in phase, so the legs alternate. At t = 0 the
			// left hip target is 0.6 + 0.4·sin(-0.571) ≈ 0.38 and the right is 0.6 +
			// 0.4·sin(2.571) ≈ 0.82. Hips swing 0.6 ± 0.4, knees -0.9 ± 0.3 and ankles 0.6 ± 0.3.
			targets[3] = 0.6 + 0.4 * Math.Sin(2 * Math.PI * t / stepLength - Math.PI / 2 + 1);      //left hip pitch  
			targets[4] = 0.6 + 0.4 * Math.Sin(2 * Math.PI * t / stepLength + Math.PI / 2 + 1);      //right hip pitch  
			targets[7] = -0.9 + 0.3 * Math.Sin(2 * Math.PI * t / stepLength - Math.PI / 2 - 1);    // knee pitch
			targets[8] = -0.9 + 0.3 * Math.Sin(2 * Math.PI * t / stepLength + Math.PI / 2 - 1);
			// Each ankle's phase is the opposite of its own hip's phase (+π/2 on the left, -π/2 on
			// the right), plus a 0.1 shift.
			targets[9] = 0.6 + 0.3 * Math.Sin(2 * Math.PI * t / stepLength + Math.PI / 2 + 0.1);   // ankle pitch
			targets[10] = 0.6 + 0.3 * Math.Sin(2 * Math.PI * t / stepLength - Math.PI / 2 + 0.1);

			// radianstoMove is the heading error. It is taken from the raw desiredOrient, and only
			// values below -π are wrapped by adding 2π.
			desiredOrient = Utility.getAngle2(localizer.Position, to);
			radianstoMove = desiredOrient - localizer.Orientation2;

			if (radianstoMove < -Math.PI)
				radianstoMove = 2 * Math.PI + radianstoMove;

			// This remap comes after radianstoMove is set, so only the comparison against
			// Orientation2 further down sees desiredOrient in the 0 to 2π form (2π + angle).
			if (desiredOrient < 0)
				desiredOrient = Math.PI + (Math.PI + desiredOrient);

			// turning the body to stabilise

			if (player.ballPolar != null && player.ballpos != null && to == player.ballpos)
			{
				// When the target is the ball, the roll bias follows the ball's bearing instead of
				// the heading error. The sway stays symmetric while the gain is below 5 or while
				// the ball is within 10 degrees of straight ahead.
				if (walkgain < 5 || Math.Abs(player.ballPolar.Value.Theta.Degrees) < 10)
				{
					targets[5] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength - Math.PI / 2 - 0.3);
					targets[6] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength + Math.PI / 2 - 0.3);
					targets[11] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength + Math.PI / 2 - 0.3);
					targets[12] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength - Math.PI / 2 - 0.3);
				}
				else
				{
					// A negative ball bearing shifts all four roll targets by -0.01, and a zero or
					// positive bearing shifts them by +0.01.
					if (player.ballPolar.Value.Theta.Degrees< 0)
					{
						targets[5] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength - Math.PI / 2 - 0.3) - 0.01;
						targets[6] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength + Math.PI / 2 - 0.3) - 0.01;
						targets[11] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength + Math.PI / 2 - 0.3) - 0.01;
						targets[12] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength - Math.PI / 2 - 0.3) - 0.01;
					}
					else
					{
						targets[5] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength - Math.PI / 2 - 0.3) + 0.01;
						targets[6] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength + Math.PI / 2 - 0.3) + 0.01;
						targets[11] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength + Math.PI / 2 - 0.3) + 0.01;
						targets[12] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength - Math.PI / 2 - 0.3) + 0.01;
					}
				}
			}
			else if (Math.Abs(localizer.Orientation2 - desiredOrient) < 0.13 || Math.Abs(localizer.Orientation2 - desiredOrient) > 6.15 || walkgain < 5)
			{
				// There is no bias when the heading differs by less than 0.13 rad, or by more than
				// 6.15 rad (an error near 2π that wraps to almost zero), or while the gain is
				// below 5.
				targets[5] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength - Math.PI / 2 - 0.3);
				targets[6] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength + Math.PI / 2 - 0.3);
				targets[11] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength + Math.PI / 2 - 0.3);
				targets[12] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength - Math.PI / 2 - 0.3);
			}
			else if (radianstoMove < 0)
			{
				// A negative heading error shifts the rolls by -0.01. If radianstoMove is exactly
				// 0 but the branch above did not match, no branch runs and the roll targets keep
				// their values from the last call.
				targets[5] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength - Math.PI / 2 - 0.3) - 0.01;
				targets[6] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength + Math.PI / 2 - 0.3) - 0.01;
				targets[11] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength + Math.PI / 2 - 0.3) - 0.01;
				targets[12] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength - Math.PI / 2 - 0.3) - 0.01;
			}
			else if (radianstoMove > 0)
			{
				// A positive heading error shifts the rolls by +0.01.
				targets[5] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength - Math.PI / 2 - 0.3) + 0.01;
				targets[6] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength + Math.PI / 2 - 0.3) + 0.01;
				targets[11] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength + Math.PI / 2 - 0.3) + 0.01;
				targets[12] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * t / stepLength - Math.PI / 2 - 0.3) + 0.01;
			}

			//      initial speeds are directly proportional to walkgain
			for (int i = 0; i < 13; i++)
				velocities[i] = gain * (targets[i] - angles[i]);

			// These player fields let other code read the current walk gain, the period and the
			// target point.
			player.FWD_Gain = walkgain;
			player.FWD_CurrentT = stepLength;
			player.G_Gain = walkgain;
			player.fwd_walk_gain = walkgain;
			player.G_T = stepLength;
			player.G_TargetPoint = to;
			// arms movement

			player.laj1 [1] = -2.0 + 0.57 * Math.Sin (2 * Math.PI * t / stepLength + Math.PI / 2 + 1.0);

			// In the player joint arrays, slot 1 holds the recorded target and slot 0 holds the
			// measured angle, which is filled at the end of the method. The first arm joints
			// record a swinging value of -2.0 ± 0.57.
			player.laj2[1] = 0.35;
			player.laj3[1] = -1.4;
			player.laj4[1] = -0.52;


			player.raj1[1] = -2.0 + 0.57 * Math.Sin (2 * Math.PI * t / stepLength - Math.PI / 2 + 1.0);
			player.raj2[1] = -0.35;
			player.raj3[1] = 1.4;
			player.raj4[1] = 0.52;

			// The leg slots copy the sine targets. The two hip yaw pitch joints share targets[2].
			player.llj1 [1] = targets [2];
			player.llj2 [1] = targets [5];
			player.llj3 [1] = targets [3];
			player.llj4 [1] = targets [7];
			player.llj5 [1] = targets [9];
			player.llj6 [1] = targets [11];

			player.rlj1 [1] = targets [2];
			player.rlj2 [1] = targets [6];
			player.rlj3 [1] = targets [4];
			player.rlj4 [1] = targets [8];
			player.rlj5 [1] = targets [10];
			player.rlj6 [1] = targets [12];

			// arm movements
			HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2.0), gain);
			// The arm commands hold a fixed pose: -2.0, ±0.35, ∓1.4, ∓0.52, mirrored between left
			// and right, and driven with the ramped gain.
			HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2.0), gain);
			HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), gain);
			HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), gain);
			HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), gain);


			// leg movement

			Body.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
			// The hip yaw pitch joints get a speed from velocities[2], then a MoveToWithGain
			// toward 0, or 0.01 when slowing down, using walkgain.
			Body.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
			if(!slowDown)
				HingeControlFunctions.MoveToWithGain (Body.LLJ1, Angle.FromRadians (0), walkgain);
			else
				HingeControlFunctions.MoveToWithGain (Body.LLJ1, Angle.FromRadians (0.01), walkgain);
			if(!slowDown)
				HingeControlFunctions.MoveToWithGain (Body.RLJ1, Angle.FromRadians (0), walkgain);
			else
				HingeControlFunctions.MoveToWithGain (Body.RLJ1, Angle.FromRadians (0.01), walkgain);

			// The speeds for rolls, hip pitch, knees and ankles come from the velocities computed
			// above as gain·(target - angle). For example, gain 10, target 0.38 and angle 0.30
			// give 0.8 rad/s.
			Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
			Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);

			Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
			Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);

			Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
			Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);

			Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
			Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);

			Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[11]);
			Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[12]);

			// all arms and legs

			player.laj1 [0] = Body.LAJ1.Angle.Radians;
			// These are read after the new commands are set, so slot 0 holds the angles as
			// perceived on this tick.
			player.laj2 [0] = Body.LAJ2.Angle.Radians;
			player.laj3 [0] = Body.LAJ3.Angle.Radians;
			player.laj4 [0] = Body.LAJ4.Angle.Radians;

			player.raj1 [0] = Body.RAJ1.Angle.Radians;
			player.raj2 [0] = Body.RAJ2.Angle.Radians;
			player.raj3 [0] = Body.RAJ3.Angle.Radians;
			player.raj4 [0] = Body.RAJ4.Angle.Radians;

			player.llj1 [0] = Body.LLJ1.Angle.Radians; // left hip yaw pitch joint
			player.llj2 [0] = Body.LLJ2.Angle.Radians; // left hip roll joint
			player.llj3 [0] = Body.LLJ3.Angle.Radians; // left hip pitch joint
			player.llj4 [0] = Body.LLJ4.Angle.Radians; // left knee pitch joint
			player.llj5 [0] = Body.LLJ5.Angle.Radians; // left ankle pitch joint
			player.llj6 [0] = Body.LLJ6.Angle.Radians; // left ankle roll joint

			player.rlj1 [0] = Body.RLJ1.Angle.Radians; // right hip yaw pitch joint
			player.rlj2 [0] = Body.RLJ2.Angle.Radians; // right hip roll joint
			player.rlj3 [0] = Body.RLJ3.Angle.Radians; // right hip pitch joint
			player.rlj4 [0] = Body.RLJ4.Angle.Radians; // right knee pitch joint
			player.rlj5 [0] = Body.RLJ5.Angle.Radians; // right ankle pitch joint
			player.rlj6 [0] = Body.RLJ6.Angle.Radians; // right ankle roll joint

			// Stopping the walk is left to the caller.
			return ActionStatus.Executing;
		}

		/// <summary>
		/// Drives every arm and leg joint toward a fixed pose with one gain. The arm pose matches
		/// the one held during walkTo_replacing.
		/// </summary>
		public void initWalkToFast(double gain)
		{

			// arms
			HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-2.0), (gain));
			HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-2.0), (gain));
			HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), (gain));
			HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), (gain));
			HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), (gain));
			HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), (gain));
			HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), (gain));
			HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), (gain));

			// leg joints       

			HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(0.15), gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(0.15), gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(-0.212), gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(0.212), gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(0.382), gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(0.382), gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(-0.5), gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(-0.5), gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(0.465), gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(0.465), gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(0.212), gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(-0.212), gain);
		}

	}

}
