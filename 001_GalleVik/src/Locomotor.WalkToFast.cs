/*
 * Produces one control tick of a fixed sinusoidal gait toward a target point for a simulated
 * humanoid, and computes the per-phase swing and stance offsets of a parameterised walk.
 * walkToFast is called once per tick with a rising counter. On counter 1 it picks the turn size,
 * then hands each tick to turnToSmall while isTurnCompleted is false. After that it ramps the
 * gain, poses the arms, builds leg targets from the counter, biases the foot angles toward the
 * ball or the target heading, and drives each leg hinge with a proportional speed. It mirrors each
 * commanded and measured joint angle into the player's arrays, index 1 for targets and index 0 for
 * readings. walkEngineParameterSetting reads only shared fields such as phi, fs, fm, y_off and
 * t_off and writes its results back to fields, so the phase and parameters must be set before it
 * is called.
 */
using System;
using TinMan;
namespace GalleVik
{
	partial class Locomotor
	{
		/// <summary>
		/// Returns Executing on every path, the turn phase included, so the caller decides when to
		/// stop. The incoming t is discarded and replaced by counter/50, and distance_to_target is
		/// consulted only on counter 1 when typeofTurn is neither 1 nor 2.
		/// </summary>
		public ActionStatus walkToFast(ISimulationContext context, PerceptorState state,int counter, double t, Vector3 to, double turnGain, double turnT,double walkgain2,bool turnBeforeWalk, bool slowDown,int typeofTurn)
		{	
			// thresh is the gait period in units of t: 0.32 × 50 = 16 counter ticks per full
			// left-right cycle. It is also published to the player as FWD_CurrentT and G_T.
			double thresh=0.32;
			double a=0.0;
			ActionStatus status = ActionStatus.Executing;
			double distance_to_target = Utility.getEuclideanDistance(localizer.Position,to);
			t = (counter/50.0);
			// Set-up runs only when counter is exactly 1, so a caller starting from another value
			// keeps the previous bigTurn, walkstart and isTurnCompleted.
			if (counter == 1) {
				walkstart=0;
				isTurnCompleted = false;
				if (typeofTurn == 1) {
					bigTurn = true;
				} else if (typeofTurn == 2) {
					bigTurn = false;
				} else {
					// Auto mode: a target at distance 1.5 gives bigTurn true, one at 0.8 gives
					// false.
					if (distance_to_target > 1.0)
						bigTurn = true;
					else 
						bigTurn = false;
				}
			}
			// Both branches call turnToSmall with the same arguments and differ only in the
			// sub-action they publish. walkstart follows the last turning tick, and the early
			// return skips every arm and leg command during the turn.
			if (turnBeforeWalk && !isTurnCompleted) {
				if (bigTurn) {
					player.currentSubAction = PlayerAction.Turn;
					turnToSmall(context,state,counter,t,to,2,0.44,false);
				} else {
					player.currentSubAction = PlayerAction.SmallTurn;
					turnToSmall(context,state,counter,t,to,2,0.44,false);
				}
				walkstart = counter;
				return status;
			} else {
				// Clears a leftover turn sub-action once walking begins and leaves any other
				// sub-action untouched.
				if (player.currentSubAction == PlayerAction.Turn || player.currentSubAction == PlayerAction.SmallTurn)
					player.currentSubAction = PlayerAction.Idle;
			}
			// Without slowDown the gain steps up every 20 ticks: counter 35 gives 4, and counter
			// 100 or more holds at 8. a serves as both the arm gain here and the proportional leg
			// gain below.
			if (!slowDown) {
			if (counter < 20)
				a = walkgain = 2.0;
			else if (counter < 40)
				a = walkgain =4.0;
			else if (counter < 60)
				a = walkgain= 5.0;
			else if (counter < 80) {
				a = walkgain =  6.0;
			} else if (counter < 100){
				a = walkgain =  7.0;
			} else {
				a = walkgain = 8.0;
			}
				
			// Before tick 100 the shoulders are held at -60° with zero roll. From tick 100 they
			// take the same -2 rad, ±0.35 rad pose that the slowDown branch uses.
			if( counter < 100 ) {
				HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-60), a); //left hand
				HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-60), a);
				HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), a);
				HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), a);
			} else {
				HingeControlFunctions.MoveToWithGain( Body.LAJ1, Angle.FromRadians(-2), a ); //left hand
				HingeControlFunctions.MoveToWithGain( Body.RAJ1, Angle.FromRadians(-2), a );
				HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), a);
				HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), a);
			}
					
			HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), a);
			HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), a);
			HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), a);
			HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), a);
			} else {
				// slowDown ignores counter for the gain and uses walkgain2 from the first tick.
				a = walkgain = walkgain2;
				HingeControlFunctions.MoveToWithGain( Body.LAJ1, Angle.FromRadians(-2), a ); //left hand
				HingeControlFunctions.MoveToWithGain( Body.RAJ1, Angle.FromRadians(-2), a );
				HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0.35), a);
				HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(-0.35), a);			
				HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), a);
				HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), a);
				HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), a);
				HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), a);
			}
			// Measured angles are gathered in the same index order as targets so the loop below
			// can subtract them element by element; index 0 reads only the left hip yaw.
			angles[ 0] = Body.LLJ1.Angle.Radians; //hip yaw
			angles[ 1] = Body.LLJ3.Angle.Radians; //left hip roll
			angles[ 2] = Body.RLJ3.Angle.Radians; //right hip roll
			angles[ 3] = Body.LLJ2.Angle.Radians; //left hip pitch
			angles[ 4] = Body.RLJ2.Angle.Radians; //right hip pitch
			angles[ 5] = Body.LLJ4.Angle.Radians; //left knee pitch
			angles[ 6] = Body.RLJ4.Angle.Radians; //right knee pitch
			angles[ 7] = Body.LLJ5.Angle.Radians; //left ankle pitch
			angles[ 8] = Body.RLJ5.Angle.Radians; //right ankle pitch
			angles[ 9] = Body.LLJ6.Angle.Radians; //left ankle roll
			angles[10] = Body.RLJ6.Angle.Radians; //right ankle roll
			targets[ 0] = -0.02;	//hip yaw
			// Each oscillating target is offset + amplitude × sin(2πt/0.32 + phase), with left and
			// right phases π apart so the legs alternate. For example, at t=0 the left hip roll is
			// 0.382 + 0.75·sin(-π/2+1.165) ≈ 0.086.
			targets[ 1] = 0.382 + 0.75 * System.Math.Sin(t *   (2 * Math.PI / thresh) + -Math.PI*0.5+1.165); //left hip roll
			targets[ 2] = 0.382 + 0.72 * System.Math.Sin(t *   (2 * Math.PI / thresh) +  Math.PI*0.5+1.165); //right hip roll
			targets[ 3] =  0.02;	//left hip pitch
			targets[ 4] = -0.02;	//right hip pitch
			targets[ 5] =  -0.61 + 0.425 * System.Math.Sin(t *   (2 * Math.PI / thresh) + -Math.PI*0.5-1.115); //left knee pitch
			targets[ 6] =  -0.61+ 0.425 * System.Math.Sin(t *   (2 * Math.PI / thresh) +  Math.PI*0.5-1.115); //right knee pitch
			targets[ 7] =  0.465 + 0.425 * System.Math.Sin(t *   (2 * Math.PI / thresh) +  Math.PI*0.5-0.325); //left ankle pitch
			targets[ 8] =  0.465 + 0.425 * System.Math.Sin(t *   (2 * Math.PI / thresh) + -Math.PI*0.5-0.325); //right ankle pitch
			targets[ 9] =   -0.02;	//left ankle roll
			targets[10] =  0.02;	//right ankle roll
			// radianstoMove is the heading error, and only errors below -π are wrapped. Its sign
			// picks the steering side in the branches below.
			desiredOrient = Utility.getAngle2(localizer.Position, to);
			double orient3 = localizer.Orientation2;
			radianstoMove = desiredOrient - orient3;
			if (radianstoMove < -Math.PI) {
				radianstoMove = 2*Math.PI + radianstoMove;
			}
			
			// This remap to [0, 2π) happens after radianstoMove is computed, so it affects only
			// the closeness test below.
			if (desiredOrient < 0)
				desiredOrient = Math.PI + (Math.PI+desiredOrient);
			// A visible ball steers the gait instead of the target. Below gain 5, or with the ball
			// within 10°, the feet are held straight. Otherwise a -0.01 or +0.01 bias on hip pitch
			// and ankle roll leans the step toward the ball's side.
			if (player.ballPolar != null) {
				if (walkgain < 5 || System.Math.Abs(player.ballPolar.Value.Theta.Degrees) < 10) {
					targets[3] = 0.02;	//left hip pitch
					targets[4] = -0.02;	//right hip pitch
					targets[9] = -0.02;	//left ankle roll
					targets[10] = 0.02;
				} else if (player.ballPolar.Value.Theta.Degrees < 0) {
					targets[3] = 0.03 + 0.03 * System.Math.Sin(t *   (2 * Math.PI/thresh) +  -Math.PI*0.5-0.3)-0.01 ;	//left hip pitch
					targets[4] = -0.03 + 0.03 * System.Math.Sin(t *   (2 * Math.PI/thresh) + Math.PI*0.5-0.3)-0.01;	//right hip pitch
					targets[9] = -0.03 + 0.03 * System.Math.Sin(t *   (2 * Math.PI/thresh) + Math.PI*0.5-0.3)-0.01;	//left ankle roll
					targets[10] = 0.03 + 0.03 * System.Math.Sin(t *   (2 * Math.PI/thresh) + -Math.PI*0.5-0.3)-0.01;
				} else {
					targets[3] = 0.03 + 0.03 * System.Math.Sin(t *   (2 * Math.PI/thresh) +  -Math.PI*0.5-0.3)+0.01 ;	//left hip pitch
					targets[4] = -0.03 + 0.03 * System.Math.Sin(t *   (2 * Math.PI/thresh) + Math.PI*0.5-0.3)+0.01;	//right hip pitch
					targets[9] = -0.03 + 0.03 * System.Math.Sin(t *   (2 * Math.PI/thresh) + Math.PI*0.5-0.3)+0.01;	//left ankle roll
					targets[10] = 0.03 + 0.03 * System.Math.Sin(t *   (2 * Math.PI/thresh)  + -Math.PI*0.5-0.3)+0.01;
				}
			}  else if (System.Math.Abs(localizer.Orientation2 - desiredOrient) < 0.13 || System.Math.Abs(localizer.Orientation2 - desiredOrient) > 6.15	|| walkgain < 5) {
				// Reached when no ball is seen and the heading is aligned, or when the gain is
				// below 5. The heading counts as aligned when the gap is under 0.13 rad or over
				// 6.15 rad, about 2π - 0.13, which catches the same small error across the 0/2π
				// seam. In this case the feet oscillate with no bias.
				targets[3] = 0.03 + 0.03 * System.Math.Sin(t *   (2 * Math.PI/thresh) + -Math.PI*0.5-0.3);	//left hip pitch
				targets[4] =  -0.03 + 0.03 * System.Math.Sin(t *   (2 * Math.PI/thresh) + Math.PI*0.5-0.3);	//right hip pitch
				targets[9] =  -0.03 + 0.03 * System.Math.Sin(t *   (2 * Math.PI/thresh) + Math.PI*0.5-0.3);	//left ankle roll
				targets[10] = 0.03 + 0.03 * System.Math.Sin(t *   (2 * Math.PI/thresh) + -Math.PI*0.5-0.3);
			} else if (radianstoMove < 0) {
				// A negative heading error shifts the four foot targets by -0.01 and a positive
				// one by +0.01. An error of exactly zero outside the aligned case matches neither
				// branch and keeps the fixed values set earlier.
				targets[3] = 0.03 + 0.03 * System.Math.Sin(t *   (2 * Math.PI/thresh) +  -Math.PI*0.5-0.3)-0.01 ;	//left hip pitch
				targets[4] = -0.03 + 0.03 * System.Math.Sin(t *   (2 * Math.PI/thresh) + Math.PI*0.5-0.3)-0.01;	//right hip pitch
				targets[9] = -0.03 + 0.03 * System.Math.Sin(t *   (2 * Math.PI/thresh) + Math.PI*0.5-0.3)-0.01;	//left ankle roll
				targets[10] = 0.03 + 0.03 * System.Math.Sin(t *   (2 * Math.PI/thresh) + -Math.PI*0.5-0.3)-0.01;
			} else if (radianstoMove > 0) {
				targets[3] = 0.03 + 0.03 * System.Math.Sin(t *   (2 * Math.PI/thresh) +  -Math.PI*0.5-0.3)+0.01 ;	//left hip pitch
				targets[4] = -0.03 + 0.03 * System.Math.Sin(t *   (2 * Math.PI/thresh) + Math.PI*0.5-0.3)+0.01;	//right hip pitch
				targets[9] = -0.03 + 0.03 * System.Math.Sin(t *   (2 * Math.PI/thresh) + Math.PI*0.5-0.3)+0.01;	//left ankle roll
				targets[10] = 0.03 + 0.03 * System.Math.Sin(t *   (2 * Math.PI/thresh)  + -Math.PI*0.5-0.3)+0.01;
			}
			
			// Proportional control gives speed = gain × (target - angle); for example, gain 8,
			// target 0.5 and angle 0.3 give 1.6 rad/s.
			for( int i=0; i<11; ++i ) {
				velocities[i] = a * (targets[i] - angles[i]);
			}
			player.FWD_Gain = walkgain;
			player.FWD_CurrentT = thresh;
			player.G_Gain = walkgain;
			player.fwd_walk_gain = walkgain;
			player.G_T = thresh;
			player.G_TargetPoint = to;
			// The recorded shoulder target swings ±0.57 rad around -2 with the gait phase, with
			// left and right half a cycle apart.
			player.laj1[1] = -2 + 0.57 * System.Math.Sin(t * (2*Math.PI / thresh) + Math.PI*0.5 + 1.0);
			player.laj2[1] = 0.35;
			player.laj3[1] = -1.4;
			player.laj4[1] = -0.52;
			player.raj1[1] = -2 + 0.57 * System.Math.Sin(t * (2*Math.PI / thresh) +-Math.PI*0.5 + 1.0);
			player.raj2[1] = -0.35;
			player.raj3[1] = 1.4;
			player.raj4[1] =  0.52;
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
			// Both hip yaw joints take the speed computed from the left joint's angle. The other
			// joints are mapped back from the targets order to their joint names.
			Body.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[0]);
			Body.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[0]);
			Body.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[ 3]);
			Body.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[ 4]);
			Body.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[ 1]);
			Body.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[ 2]);
			Body.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[ 5]);
			Body.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[ 6]);
			Body.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[ 7]);
			Body.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[ 8]);
			Body.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[ 9]);
			Body.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(velocities[10]);
			// Index 0 of each player array holds the joint angle as read on this tick, after the
			// speeds were set.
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
		/// Reads phase and gait parameters from fields and writes every result to fields; nothing
		/// is returned.
		/// </summary>
		public void walkEngineParameterSetting()
		{
			// sign mirrors the lateral offsets: -1 when right is set, +1 otherwise.
			if (right) {
				sign = -1;
			} else {
				sign = 1;
			}
			// t is the normalised phase: phi halfway between phi_s and phi_e gives 0.5.
			t = (phi - phi_s) / (phi_e - phi_s);
			alpha = 6.0 - System.Math.Cosh(k - 0.5 * phi);
			// z_frac is a raised-cosine bump over [fg, fg+fa]. It is 0 at both ends, 1 at t = fg +
			// fa/2 and 0 elsewhere, and parameter[9] scales it into the swing value.
			if ((t>=fg) && (t<=fg+fa)) {
				z_frac = 0.5 * (1.0 - System.Math.Cos(2.0*Math.PI*(t-fg)/fa));
			} else {
				z_frac = 0.0;
			}
			z_stance = z_torso;
			z_swing = parameter[0]+parameter[9]*z_frac;
			// At phi = 0 cosh is 1, so y_stance = 0.5·y_sep - y_shift. It grows as |k·phi| grows.
			y_stance = 0.5*y_sep + y_shift*(-1.5+0.5*System.Math.Cosh(0.5*k*phi));
			
			// A negative y_off ramps the right leg's share from 0 to 1 and the left's from 1 to 0
			// over [fs, fs+fm), while a positive y_off swaps the legs and negates the shift. When
			// y_off is zero neither branch runs and y_stance_delta keeps its previous value.
			if (y_off < 0) {
				if (right) {
					if (t < fs)
						y_frac = 0.0;
					else if (t>=fs && t<fs+fm)
						y_frac = 0.5*(1.0-System.Math.Cos(Math.PI*(t-fs)/fm));
					else
						y_frac = 1.0;
					y_stance_delta = y_off*y_frac;
				} else {
					if (t < fs)
						y_frac = 1.0;
					else if (t>=fs && t<fs+fm)
						y_frac = 0.5*(1.0+System.Math.Cos(Math.PI*(t-fs)/fm));
					else
						y_frac = 0.0;
					y_stance_delta = y_off*y_frac;
				}
			} else if (y_off > 0) {
				if (!right) {
					if (t < fs)
						y_frac = 0.0;
					else if (t>=fs && t<fs+fm)
						y_frac = 0.5*(1.0-System.Math.Cos(Math.PI*(t-fs)/fm));
					else
						y_frac = 1.0;
					y_stance_delta = -y_off*y_frac;
				} else {
					if (t < fs)
						y_frac = 1.0;
					else if (t>=fs && t<fs+fm)
						y_frac = 0.5*(1.0+System.Math.Cos(Math.PI*(t-fs)/fm));
					else
						y_frac = 0.0;
					y_stance_delta =-y_off*y_frac;
				}
			}
			
			// The swing foot takes what is left of y_sep. The signs then mirror both feet for the
			// right or left leg, and the shift moves the two feet in opposite directions.
			y_swing = y_sep - y_stance;
			y_swing = sign*y_swing;
			y_stance = -sign*y_stance;
			y_stance+= sign*y_stance_delta;
			y_swing+= -sign*y_stance_delta;
			
			// s is a logistic curve with base e centred on the middle of [fs, fs+fm]. It is about
			// 0.0067 at t=fs, 0.5 at the midpoint and 0.9933 at fs+fm.
			s_var = 10*(-0.5+(t-fs)/fm);
			s_var = -s_var;
			s = 1.0/(1.0+Math.Pow(2.718281828459045,s_var));
			// x_frac falls linearly to -0.5 at fs, follows the sigmoid to about +0.5 during the
			// move window, then falls linearly again. As a result it jumps by only about 0.0067 at
			// each edge.
			if (t < fs)
				x_frac = -0.5-t+fs;
			else if (t>=fs && t<fs+fm)
				x_frac = -0.5+s;
			else
				x_frac = 0.5-t+fs+fm;
			// x_stance falls linearly from 0.5 + fs at t=0. The shared x_offset moves both feet
			// alike, while x_off·x_factor is added to stance and subtracted from swing.
			x_stance = 0.5-t+fs;
			x_swing = x_off*x_frac;
			x_delta = x_offset + x_off*x_factor;
			x_stance = x_stance + x_offset + x_off*x_factor;
			x_swing = x_swing + x_offset - x_off*x_factor;
			// groin ramps in the same pattern as y_frac, scaled by t_off, with its sign flipped
			// for positive t_off. When t_off is zero groin keeps its previous value.
			if (t_off < 0) {
				if (right) {
					if (t < fs)
						groin= 0.0;
					else if (t>=fs && t<fs+fm)
						groin = 0.5*t_off*(1.0-System.Math.Cos(Math.PI*(t-fs)/fm));
					else
						groin = t_off;
				} else {
					if (t < fs)
						groin = t_off;
					else if (t>=fs && t<fs+fm)
						groin = 0.5*t_off*(1.0+System.Math.Cos(Math.PI*(t-fs)/fm));
					else
						groin= 0.0;
				}
			} else if (t_off >0) {
				if (!right) {
					if (t < fs)
						groin= 0.0;
					else if (t>=fs && t<fs+fm)
						groin = 0.5*t_off*(1.0-System.Math.Cos(Math.PI*(t-fs)/fm));
					else
						groin = t_off;
					groin = -groin;
				} else {
					if (t < fs)
						groin = t_off;
					else if (t>=fs && t<fs+fm)
						groin = 0.5*t_off*(1.0+System.Math.Cos(Math.PI*(t-fs)/fm));
					else
						groin= 0.0;
					groin = -groin;
				}
			}
		}
	}
}
