/*
 * Drives backward-walk and sideways-walk gaits. Each call converts a tick counter into time,
 * computes sinusoidal leg-joint targets, and sets each leg joint's desired speed to gain times the
 * gap between its target and its measured angle. All three backwalk variants and
 * walkSideways_Delta3D overwrite the shared Locomotor arrays angles, targets and velocities on
 * every call, so they are meant to run once per tick with an increasing counter. Arms go to fixed
 * poses through HingeControlFunctions.MoveToWithGain. turn wraps turnTo with a completion flag
 * that is reset when counter is 1, and the two initSideWalk methods drive every joint toward a
 * fixed sideways stance.
 */
using System;
using TinMan;

namespace GalleVik
{
	internal partial class Locomotor
	{
		/// <summary>
		/// One call is one control tick. It picks a gain, poses the arms, computes 11 leg targets,
		/// sets speeds proportional to the error, and records targets in slot [1] and measured
		/// angles in slot [0] of the player arrays. It always returns Executing, so the caller
		/// decides when to stop.
		/// </summary>
		public ActionStatus backwalkTo(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to, double gain2, double T2, bool slowDown) 
		{
			double a = 0.32;
			// The passed t is replaced by counter/50, so the period a = 0.32 s spans 16 ticks. For
			// example, counter 8 gives t = 0.16, which is half a cycle.
			t = counter/50.0;
			double gain = 0; 
			if(!slowDown)
			{
				// The gain rises by one every 20 ticks: counter 0–19 gives 3, counter 45 gives 5,
				// and counter 100 or more stays at 8. The same gain drives both the arm moves and
				// the leg velocities.
				if(counter<20){gain = 3;}
				else if(counter<40){gain = 4;}
				else if(counter<60){gain = 5;}
				else if(counter<80){gain = 6;}
				else if(counter<100){gain = 7;}
				else{gain = 8;}
				HingeControlFunctions.MoveToWithGain(Body.LAJ1,Angle.FromRadians(-2),gain);
				HingeControlFunctions.MoveToWithGain(Body.RAJ1,Angle.FromRadians(-2),gain);
				HingeControlFunctions.MoveToWithGain(Body.LAJ2,Angle.FromRadians(0.35),gain);
				HingeControlFunctions.MoveToWithGain(Body.RAJ2,Angle.FromRadians(-0.35),gain);
				HingeControlFunctions.MoveToWithGain(Body.LAJ3,Angle.FromRadians(-1.4),gain);
				HingeControlFunctions.MoveToWithGain(Body.RAJ3,Angle.FromRadians(1.4),gain);
				HingeControlFunctions.MoveToWithGain(Body.LAJ4,Angle.FromRadians(-0.52),gain);
				HingeControlFunctions.MoveToWithGain(Body.RAJ4,Angle.FromRadians(0.52),gain);
			}
			else
			{
				// With slowDown, the caller's gain is used and all eight arm joints are sent
				// toward 0 instead of the walking arm pose.
				gain = gain2;
				HingeControlFunctions.MoveToWithGain(Body.LAJ1,Angle.FromRadians(0),gain);
				HingeControlFunctions.MoveToWithGain(Body.RAJ1,Angle.FromRadians(0),gain);
				HingeControlFunctions.MoveToWithGain(Body.LAJ2,Angle.FromRadians(0),gain);
				HingeControlFunctions.MoveToWithGain(Body.RAJ2,Angle.FromRadians(0),gain);
				HingeControlFunctions.MoveToWithGain(Body.LAJ3,Angle.FromRadians(0),gain);
				HingeControlFunctions.MoveToWithGain(Body.RAJ3,Angle.FromRadians(0),gain);
				HingeControlFunctions.MoveToWithGain(Body.LAJ4,Angle.FromRadians(0),gain);
				HingeControlFunctions.MoveToWithGain(Body.RAJ4,Angle.FromRadians(0),gain);
			}	
			// walkgain keeps this tick's gain in a Locomotor field, where it outlasts the call.
			walkgain = gain;
			// Index layout in the backwalk methods: 0 is LLJ1 (shared by both sides), 1/2 are
			// LLJ3/RLJ3, 3/4 are LLJ2/RLJ2, 5/6 are LLJ4/RLJ4, 7/8 are LLJ5/RLJ5, and 9/10 are
			// LLJ6/RLJ6. RLJ1 is not read.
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
			// Slots 0, 3, 4, 9 and 10 are constants, so those joints are held rather than swung.
			targets[0] = -0.02 ;															
			// The LLJ3 and RLJ3 targets are π apart. At t = 0.16, targets[1] = 0.36 +
			// 0.545·cos(0.07) ≈ 0.904 and targets[2] = 0.36 − 0.545·cos(0.07) ≈ −0.184. Each
			// ranges from about −0.185 to 0.905.
			targets[1] = 0.36 + 0.545*(Math.Sin(2 * Math.PI * t / a - Math.PI/2 +  0.07));	
			targets[2] = 0.36 + 0.545*(Math.Sin(2 * Math.PI * t / a + Math.PI/2 +  0.07));	
			targets[3] = 0.03;								
			targets[4] = -0.03;	
			// LLJ4 and RLJ4 swing in antiphase between about −1.17 and −0.44. LLJ5 and RLJ5 swing
			// between about 0.11 and 0.78 with a 1.09 rad phase offset.
			targets[5] = -0.805 + 0.365*(Math.Sin(2 * Math.PI * t / a + 0.14));
			targets[6] = -0.805 + 0.365*(Math.Sin(2 * Math.PI * t / a + Math.PI + 0.14));
			targets[7] = 0.445 + 0.335*(Math.Sin(2 * Math.PI * t / a + Math.PI/2 + 1.09));
			targets[8] = 0.445 + 0.335*(Math.Sin(2 * Math.PI * t / a - Math.PI/2 + 1.09));
			targets[9] = -0.03;
			targets[10] = 0.03;
			
			for(int v = 0; v < 11; v++)
			{
				// Proportional control: with gain 5, target 0.904 and measured angle 0.5, the
				// speed is 5 × 0.404 ≈ 2.02 rad/s. Angles are read before targets, so the error
				// uses this tick's reading.
				velocities[v] = gain * (targets[v] - angles[v]);
			}
			// The arm targets written here are the walking-pose constants, written the same way
			// whatever slowDown is.
			player.laj1[1] = -2;
			player.laj2[1] = 0.35;
			player.laj3[1] = -1.4;
			player.laj4[1] = -0.52;
			player.raj1[1] = -2;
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
			// player also receives the gain, the period a and the destination `to`. Nothing else
			// in this method uses `to`.
			player.G_Gain = gain;
			player.G_T = a;
			player.back_walk_gain = gain;
			player.G_TargetPoint = to;
			
			Body.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[0]);
			// RLJ1 gets the speed computed from LLJ1's angle, so both joints move by the left
			// joint's error.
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

			// Slot [0] of each player array receives the angles as read during this call, next to
			// the targets in slot [1].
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
						
			return ActionStatus.Executing;
		}
		/// <summary>
		/// Runs the same leg targets as backwalkTo, with these differences: the gain ramps relative
		/// to gain2, the arms always take the walking pose, LLJ1 and RLJ1 are positioned with
		/// MoveToWithGain instead of a velocity, and nothing is written to player.
		/// </summary>
		public ActionStatus backwalkTo_replacing(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to, double gain2, double T2, bool slowDown) 
		{
			double a = 0.32;
			t = counter/50.0;
			double gain = 0; 
			if(!slowDown)
			{
				// The gain ramps from gain2 − 5 up to gain2 − 1 in 20-tick steps, then holds a
				// fixed 6 from counter 100 on, whatever gain2 is. With gain2 = 8, counter 30 gives
				// 4 and counter 120 gives 6. If gain2 is below 5, the first band's gain is
				// negative, which reverses the sign of every commanded speed.
				if(counter<20){gain = gain2-5;}
				else if(counter<40){gain = gain2-4;}
				else if(counter<60){gain = gain2-3;}
				else if(counter<80){gain = gain2-2;}
				else if(counter<100){gain = gain2-1;}
				else{gain = 6;}
			}
			else
			{
				// Here slowDown only changes the gain; the arms still go to the walking pose
				// below.
				gain = gain2;
			}
			walkgain = gain;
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
			HingeControlFunctions.MoveToWithGain(Body.LAJ1,Angle.FromRadians(-2),gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ1,Angle.FromRadians(-2),gain);
			HingeControlFunctions.MoveToWithGain(Body.LAJ2,Angle.FromRadians(0.35),gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ2,Angle.FromRadians(-0.35),gain);
			HingeControlFunctions.MoveToWithGain(Body.LAJ3,Angle.FromRadians(-1.4),gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ3,Angle.FromRadians(1.4),gain);
			HingeControlFunctions.MoveToWithGain(Body.LAJ4,Angle.FromRadians(-0.52),gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ4,Angle.FromRadians(0.52),gain);			
			targets[0] = -0.02 ;															
			targets[1] = 0.36 + 0.545*(Math.Sin(2 * Math.PI * t / a - Math.PI/2 +  0.07));	
			targets[2] = 0.36 + 0.545*(Math.Sin(2 * Math.PI * t / a + Math.PI/2 +  0.07));	
			targets[3] = 0.03;								
			targets[4] = -0.03;	
			targets[5] = -0.805 + 0.365*(Math.Sin(2 * Math.PI * t / a + 0.14));
			targets[6] = -0.805 + 0.365*(Math.Sin(2 * Math.PI * t / a + Math.PI + 0.14));
			targets[7] = 0.445 + 0.335*(Math.Sin(2 * Math.PI * t / a + Math.PI/2 + 1.09));
			targets[8] = 0.445 + 0.335*(Math.Sin(2 * Math.PI * t / a - Math.PI/2 + 1.09));
			targets[9] = -0.03;
			targets[10] = 0.03;
			
			for(int v = 0; v < 11; v++)
			{
				velocities[v] = gain * (targets[v] - angles[v]);
			}
			
			// LLJ1 and RLJ1 are sent straight to −0.02, the same value as targets[0], so
			// velocities[0] is computed but not applied in this method.
			HingeControlFunctions.MoveToWithGain(Body.LLJ1,Angle.FromRadians(-0.02),gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ1,Angle.FromRadians(-0.02),gain);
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
		/// This variant keeps the passed t instead of deriving it from counter, so the caller sets
		/// the phase. The gain is 4 below counter 40, 5 below 60, then 6, and the amplitudes differ
		/// from backwalkTo.
		/// </summary>
		public ActionStatus backwalkTo_preserved(ISimulationContext context, PerceptorState state, int counter, double t, Vector3 to, double gain2, double T2, bool slowDown) 
		{
			double a = 0.32;
			double gain = 0; 
			if(!slowDown)
			{
				if(counter<40){gain = 4;}
				else if(counter<60){gain = 5;}
				else{gain = 6;}
			}
			else
			{
				gain = gain2;
			}
			walkgain = gain;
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
			HingeControlFunctions.MoveToWithGain(Body.LAJ1,Angle.FromRadians(-2),gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ1,Angle.FromRadians(-2),gain);
			HingeControlFunctions.MoveToWithGain(Body.LAJ2,Angle.FromRadians(0.35),gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ2,Angle.FromRadians(-0.35),gain);
			HingeControlFunctions.MoveToWithGain(Body.LAJ3,Angle.FromRadians(-1.4),gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ3,Angle.FromRadians(1.4),gain);
			HingeControlFunctions.MoveToWithGain(Body.LAJ4,Angle.FromRadians(-0.52),gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ4,Angle.FromRadians(0.52),gain);			
			targets[0] = -0.02 ;															
			// LLJ3 and RLJ3 swing 0.4 ± 0.42, roughly −0.02 to 0.82, which is narrower than
			// backwalkTo's ±0.545.
			targets[1] = 0.4 + 0.42*( Math.Sin(2 * Math.PI * t / a - Math.PI/2 +  0.07));	
			targets[2] = 0.4 + 0.42*( Math.Sin(2 * Math.PI * t / a + Math.PI/2 +  0.07));	
			targets[3] = 0.03;								
			targets[4] = -0.03;	
			// LLJ5 and RLJ5 centre on 0.4 instead of 0.445 and use a 0.95 rad phase offset.
			targets[7] = 0.4 + 0.335*(Math.Sin(2 * Math.PI * t / a + Math.PI/2 + 0.95));
			targets[8] = 0.4 + 0.335*(Math.Sin(2 * Math.PI * t / a - Math.PI/2 + 0.95));
			targets[9] = -0.03;
			targets[10] = 0.03;
			
			// LLJ4 and RLJ4 get a wider 0.525 amplitude, about −1.33 to −0.28, with a −0.36 phase.
			// They are set after the other slots but before the velocity loop, so the order makes
			// no difference.
			targets[5] = -0.805 + 0.525*(Math.Sin(2 * Math.PI * t / a - 0.36 ));	
			targets[6] = -0.805 + 0.525*(Math.Sin(2 * Math.PI * t / a + Math.PI - 0.36 ));	
			
			for(int v = 0; v < 11; v++)
			{
				velocities[v] = gain * (targets[v] - angles[v]);
			}
			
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
		/// While isTurnCompleted is false, each tick delegates to turnTo and returns Executing.
		/// Completed is returned only once the flag is true. This method only ever clears the flag,
		/// so other code has to set it for a turn to finish.
		/// </summary>
		public ActionStatus turn(ISimulationContext context, PerceptorState state, int counter, double t , Vector3 to, double requiredG, double requiredT, bool noCheck){
			double gain = requiredG;
			double T = requiredT;	
			ActionStatus status = ActionStatus.Executing;
						
			// Only counter 1 resets the flag and walkstart. A new turn that starts at any other
			// counter inherits the old flag, and if the last turn had completed, it returns
			// Completed immediately.
			if(counter==1)
			{
				walkstart = 0;
				isTurnCompleted = false;
			}
			if(!isTurnCompleted)
			{	
				turnTo(context, state, counter, t, to, requiredG, requiredT, noCheck);
				// After completion, walkstart holds the last counter value that was spent turning.
				walkstart = counter;
				return status;
			}
			else
				return ActionStatus.Completed;
		}	
		/// <summary>
		/// Sends every arm and leg joint toward a fixed stance with one gain. The LLJ2/RLJ2 and
		/// LLJ6/RLJ6 pairs are mirrored (±0.256), while LLJ3, LLJ4 and LLJ5 match their right-side
		/// partners.
		/// </summary>
		public void initSideWalkLeft(double gain)
		{
			HingeControlFunctions.MoveToWithGain(Body.LAJ1,Angle.FromRadians(-2),gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ1,Angle.FromRadians(-2),gain);
			HingeControlFunctions.MoveToWithGain(Body.LAJ2,Angle.FromRadians(0.35),gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ2,Angle.FromRadians(-0.35),gain);
			HingeControlFunctions.MoveToWithGain(Body.LAJ3,Angle.FromRadians(-1.4),gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ3,Angle.FromRadians(1.4),gain);
			HingeControlFunctions.MoveToWithGain(Body.LAJ4,Angle.FromRadians(-0.52),gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ4,Angle.FromRadians(0.52),gain);
			
			HingeControlFunctions.MoveToWithGain(Body.LLJ1,Angle.FromRadians(-0.05),gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ1,Angle.FromRadians(-0.05),gain);
			
			HingeControlFunctions.MoveToWithGain(Body.LLJ2,Angle.FromRadians(0.256),gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ2,Angle.FromRadians(-0.256),gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ3,Angle.FromRadians(0.52),gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ3,Angle.FromRadians(0.52),gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ4,Angle.FromRadians(-0.95),gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ4,Angle.FromRadians(-0.95),gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ5,Angle.FromRadians(0.4),gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ5,Angle.FromRadians(0.4),gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ6,Angle.FromRadians(-0.256),gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ6,Angle.FromRadians(0.256),gain);
		}
		/// <summary>
		/// Gives the same stance as initSideWalkLeft except that LLJ1 and RLJ1 target 0.0 instead
		/// of −0.05.
		/// </summary>
		public void initSideWalkRight(double gain)
		{
			HingeControlFunctions.MoveToWithGain(Body.LAJ1,Angle.FromRadians(-2),gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ1,Angle.FromRadians(-2),gain);
			HingeControlFunctions.MoveToWithGain(Body.LAJ2,Angle.FromRadians(0.35),gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ2,Angle.FromRadians(-0.35),gain);
			HingeControlFunctions.MoveToWithGain(Body.LAJ3,Angle.FromRadians(-1.4),gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ3,Angle.FromRadians(1.4),gain);
			HingeControlFunctions.MoveToWithGain(Body.LAJ4,Angle.FromRadians(-0.52),gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ4,Angle.FromRadians(0.52),gain);
			
			HingeControlFunctions.MoveToWithGain(Body.LLJ1,Angle.FromRadians(0.0),gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ1,Angle.FromRadians(0.0),gain);
			
			HingeControlFunctions.MoveToWithGain(Body.LLJ2,Angle.FromRadians(0.256),gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ2,Angle.FromRadians(-0.256),gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ3,Angle.FromRadians(0.52),gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ3,Angle.FromRadians(0.52),gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ4,Angle.FromRadians(-0.95),gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ4,Angle.FromRadians(-0.95),gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ5,Angle.FromRadians(0.4),gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ5,Angle.FromRadians(0.4),gain);
			HingeControlFunctions.MoveToWithGain(Body.LLJ6,Angle.FromRadians(-0.256),gain);
			HingeControlFunctions.MoveToWithGain(Body.RLJ6,Angle.FromRadians(0.256),gain);
			
		}
		/// <summary>
		/// Takes one sideways step tick. The direction comes from comparing the target's Y with the
		/// localizer's Y, the period is T = 0.44 s (22 ticks of counter/50), and speeds follow the
		/// same proportional rule over a 14-slot layout.
		/// </summary>
		public ActionStatus walkSideways_Delta3D(ISimulationContext context, PerceptorState state, int counter, double t , Vector3 to, double gain2){
			double toY = to.Y;
			Vector3 locPos = localizer.Position;	
			// When the two Y values are equal, Right is chosen.
			if(toY > locPos.Y)
			{
				direction = WalkDirection.Left;
			}
			else
			{
				direction = WalkDirection.Right;
			}
			double gain = gain2;
			double T = 0.44;
			t = counter /50.0;
			
			// This layout differs from the backwalk methods: 0/1 are LAJ1/RAJ1, 2/13 are
			// LLJ1/RLJ1, 3/4 are LLJ3/RLJ3, 5/6 are LLJ2/RLJ2, 7/8 are LLJ4/RLJ4, 9/10 are
			// LLJ5/RLJ5, and 11/12 are LLJ6/RLJ6.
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
			
			// LLJ1 and RLJ1 swing between −0.15 and 0.05, half a cycle apart.
			targets[2] =  -0.05 - 0.1 * Math.Sin(2 * Math.PI * t / T + Math.PI/2 + 1);
			targets[13] = -0.05 - 0.1 * Math.Sin(2 * Math.PI * t / T - Math.PI/2 + 1);			
			
			// LLJ3 to LLJ5 and their partners are held at constants close to, but not equal to,
			// the initSideWalk stance (0.615 vs 0.52, −0.9 vs −0.95, 0.3 vs 0.4).
			targets[3] = 0.615;
			targets[4] = 0.615;
			targets[7] = -0.9;
			targets[8] = -0.9;
			targets[9] = 0.3;
			targets[10] = 0.3;
			if(direction == WalkDirection.Left)
			{
				// Worked example for Left at t = 0: targets[5] = 0.256 + 0.4·sin(0.0708) ≈ 0.284
				// and targets[6] = −0.256 − 0.4·sin(1.5) ≈ −0.655.
				targets[5] = 0.256 + 0.4*Math.Sin(2 * Math.PI * t / T + Math.PI/2 - 1.5);
				targets[6] = -0.256 + 0.4*Math.Sin(2 * Math.PI * t / T - Math.PI + 1.5);	
				targets[11] = -0.256 - 0.4*Math.Sin(2 * Math.PI * t / T + Math.PI/2 - 0.3);
				targets[12] = 0.256 - 0.4*Math.Sin(2 * Math.PI * t / T - Math.PI + 0.3);				
			}
			else if(direction == WalkDirection.Right)
			{
				// Right applies the Left formulas to the swapped slots and then negates all four,
				// which mirrors the pattern. At t = 0 this gives targets[6] ≈ −0.284 and
				// targets[5] ≈ 0.655, the Left values sign-flipped and swapped between sides.
				targets[6] = 0.256 + 0.4*Math.Sin(2 * Math.PI * t / T + Math.PI/2 - 1.5);
				targets[5] = -0.256 + 0.4*Math.Sin(2 * Math.PI * t / T - Math.PI + 1.5);	
				targets[12] = -0.256 - 0.4*Math.Sin(2 * Math.PI * t / T + Math.PI/2 - 0.3);
				targets[11] = 0.256 - 0.4*Math.Sin(2 * Math.PI * t / T - Math.PI + 0.3);
				targets[5] = targets[5]*-1;
				targets[6] = targets[6]*-1;
				targets[11] = targets[11]*-1;
				targets[12] = targets[12]*-1;
			}
			// The loop covers 18 slots, so the arrays must hold at least 18 entries. targets[0],
			// targets[1] and slots 14–17 are not written in this method, so their velocities come
			// from values left by earlier calls.
			for(int v = 0; v < 12 + 6; v++)
			{
				velocities[v] = gain * (targets[v] - angles[v]);
			}
			
			
			// The arms go to a sideways pose. LAJ3 and RAJ3 get no command in this method.
			HingeControlFunctions.MoveToWithGain(Body.LAJ1,Angle.FromRadians(-0.5),gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ1,Angle.FromRadians(-0.5),gain);
			HingeControlFunctions.MoveToWithGain(Body.LAJ2,Angle.FromRadians(0.8),gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ2,Angle.FromRadians(-0.8),gain);
			HingeControlFunctions.MoveToWithGain(Body.LAJ4,Angle.FromRadians(-1.2),gain);
			HingeControlFunctions.MoveToWithGain(Body.RAJ4,Angle.FromRadians(1.2),gain);
			
			
			// Only the lateral joints, hip-1 and the held joints get computed speeds here. Arm-1
			// speeds are computed but not applied in this block.
			Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[5]);
			Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[6]);	
			Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[11]);
			Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[12]);	
			Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[3]);
			Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[4]);	
			Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[7]);
			Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[8]);	
			Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[9]);
			Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);
			// Unlike backwalkTo, LLJ1 and RLJ1 each get a speed from their own target and angle.
			Body.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[2]);
			Body.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[13]);
			return ActionStatus.Executing;
		}
	}	
}
