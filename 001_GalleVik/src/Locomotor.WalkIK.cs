/*
 * Advances a biped walk toward the field point (targetX, targetY) by one control tick, and both
 * return paths report ActionStatus.Executing. When player.useExternalLoco is set, it only turns
 * the heading error into a three-value command for NaturalWalk. Otherwise it runs an
 * inverse-kinematics gait whose state lives in fields kept across calls: the phase phi, the
 * support-leg flag right, the turning flag, step counters and the parameter array. While counter
 * is below 20 it holds a fixed stance. Later ticks advance phi, and at each step boundary the
 * heading error picks a parameter set and step offsets before the foot transforms are solved into
 * twelve leg joint targets.
 */
using System;
using TinMan;
using GalleVik;

namespace GalleVik
{
	partial class Locomotor
	{
		/// <summary>
		/// counter selects the start-up behaviour: below 20 it holds a stance, and below 40 it uses
		/// a fixed gain of 4. walkgain2 replaces the gain only when slowDown is set, and rotate is
		/// forced on whenever the target is more than 3 m away.
		/// </summary>
		public ActionStatus walkIK(ISimulationContext context, PerceptorState state, int counter, double targetX, double targetY, double walkgain2, bool slowDown, bool rotate)
		{
			// The external-locomotion branch reuses the turning field, so its hysteresis state
			// carries over to and from the IK gait below.
			if(player.useExternalLoco)
			{

				// The layout is param[0] forward, param[1] sideways and param[2] turn, where the
				// turn is -1, 0 or +1.
				float[] param = new float[3];
				
				Vector3 targetVectorNatural = new Vector3(targetX, targetY, 0);
				// Check distance and if the robot faces towards the target
				double targetangleNatural = Utility.getAngle2(localizer.Position, targetVectorNatural);
				double currentAngleNatural = localizer.Orientation2;
				
				double radiansNatural = targetangleNatural - currentAngleNatural;
				
				// Only errors below -π are wrapped. For example, a target angle of -3.0 and an
				// orientation of 1.0 give -4.0, which becomes about 2.28.
				if (radiansNatural < -Math.PI)
				{
					radiansNatural = (2 * Math.PI) + radiansNatural;
				}

				// This is hysteresis: turning starts once the error exceeds 30° either way and
				// stops only below 20°. An error of 25° keeps whichever state the previous tick
				// left.
				if (turning && Math.Abs(radiansNatural) < 20*(Math.PI/180))
				{
					turning = false;
				}
				else if (!turning && radiansNatural < -30 * (Math.PI / 180))
				{
					turning = true;
				}
				else if (!turning && radiansNatural > 30 * (Math.PI / 180))
				{
					turning = true;
				}
				
				// While turning, the turn sign follows the error, and an error of exactly zero
				// takes the -1 branch.
				if (turning && radiansNatural <= 0)
				{
					param[0] = 0;
					param[1] = 0;
					param[2] = -1;
				}
				else if (turning && radiansNatural >= 0)
				{
					param[0] = 0;
					param[1] = 0;
					param[2] = 1;
				}
				else
				{
					// When not turning, the robot walks forward with a sideways share equal to the
					// sine of the error. For example, 10° gives about 0.17.
					param[0] = 1;
					param[1] = 1*(float)Math.Sin(radiansNatural);
					param[2] = 0;
				}
				
				
				
				NaturalWalk(param);

				return ActionStatus.Executing;
			}



			
			bool ballinzone = false;
			// The direction is the facing plus π, so the rectangle built below lies on the side
			// opposite the facing.
			double radianofvision = localizer.Orientation2 + Math.PI;
			// P1 and P3 sit 0.2 m to either side of the robot, and P2 and P4 lie 0.5 m further
			// along that direction. This gives a 0.4 m by 0.5 m area whose corners are passed in
			// perimeter order P1, P2, P4, P3.
			double P1_X = localizer.Position.X + 0.2 * Math.Cos(radianofvision + (Math.PI / 2)); ;
			double P1_Y = localizer.Position.Y + 0.2 * Math.Sin(radianofvision + (Math.PI / 2)); ;
			double P2_X = P1_X + 0.5 * Math.Cos(radianofvision);
			double P2_Y = P1_Y + 0.5 * Math.Sin(radianofvision);
			double P3_X = localizer.Position.X + 0.2 * Math.Cos(radianofvision - (Math.PI / 2));
			double P3_Y = localizer.Position.Y + 0.2 * Math.Sin(radianofvision - (Math.PI / 2));
			double P4_X = P3_X + 0.5 * Math.Cos(radianofvision);
			double P4_Y = P3_Y + 0.5 * Math.Sin(radianofvision);
			
			// The flag is set only for the Goal role, and it is read later to choose a backward
			// step.
			if (worldModel.object_insquare(player.ballpos.Value, new Vector3(P1_X, P1_Y, 0), new Vector3(P2_X, P2_Y, 0), new Vector3(P4_X, P4_Y, 0), new Vector3(P3_X, P3_Y, 0)) && player.Role == HelioPlayerPosition.Goal)
			{
				ballinzone = true;
			}
			
			
			Vector3 targetVector = new Vector3(targetX, targetY, 0);
			double disttogoal = Utility.getEuclideanDistance(targetVector, localizer.Position);
			double ballDistToRobot = Utility.getEuclideanDistance(player.ballpos.Value, localizer.Position);
			
			// Far targets always use the rotating step logic, whatever the caller passed.
			if (Utility.getEuclideanDistance(localizer.Position, targetVector) > 3)
			{
				rotate = true;
			}
			
			//****************  Double Support   *****************
			
			double globalSpeed;
			// Without slowDown the gain is 4 while counter is below 40, and parameter[10] after
			// that. parameter[10] is reassigned at each step boundary, so the current parameter
			// set also sets the speed.
			if(!slowDown)
			{
				if(counter<40)
				{
					globalSpeed = 4;
				}
				else if(counter<40)
				{
					globalSpeed = 6;
					
				}
				else
				{
					globalSpeed = parameter[10];
				}
			}
			else
			{
				globalSpeed = walkgain2;
			}

			// Start-up stance: both feet are placed 194 mm below the hip origin and 55 mm to
			// either side, with the forward offsets taken from the fields X and L. FWcounter is
			// held at zero so that forward ramping starts fresh.
			if(counter<20)
			{
				FWcounter = 0;
				HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-0.8), 5);
				HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-0.8), 5);
				TransformationMatrix ltransform = new TransformationMatrix(1.0,0,0,0,
				                                                           0,1.0,0,0,
				                                                           0,0,1.0,0,
				                                                           0,0,0,1.0);
				
				TransformationMatrix rtransform = new TransformationMatrix(1.0,0,0,0,
				                                                           0,1.0,0,0,
				                                                           0,0,1.0,0,
				                                                           0,0,0,1.0);
				
				ltransform = ltransform.Translate(X, -55 + 0 , -194 + 0 );
				rtransform = rtransform.Translate(L, 55 + 0 ,-194 + 0);
				
				// IK output indices 0–5 drive the right leg and 6–11 the left leg.
				jointAngles = inversekinematics.calLegJoints(rtransform, ltransform, WalkDirection.Straight);
				
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(jointAngles[0]), 1.5*globalSpeed);
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(jointAngles[1]), 1.5*globalSpeed);
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(jointAngles[2]), 1.5*globalSpeed);
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(jointAngles[3]), 1.5*globalSpeed);
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(jointAngles[4]), 1.5*globalSpeed);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(jointAngles[5]), 1.5*globalSpeed);
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(jointAngles[6]), 1.5*globalSpeed);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(jointAngles[7]*-1), 1.5*globalSpeed);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(jointAngles[8]), 1.5*globalSpeed);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(jointAngles[9]), 1.5*globalSpeed);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(jointAngles[10]), 1.5*globalSpeed);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(jointAngles[11]*-1), 1.5*globalSpeed);
			}
			else
			{
				//****************   DSP   *****************
				if (phi_check)
				{
					phi_check = false;
				}
				else
				{
					// The phase grows by 1/parameter[8] per tick. For example, with parameter[8] =
					// 4 it grows by 0.25 each tick, so a larger parameter[8] gives a slower step.
					phi = phi + 1.0/(parameter[8]*1);
				}
				
				// Step boundary: the phase resets, the support leg flips, and a pending shoot flag
				// for the side just finished is cleared while player.counter is set to -10.
				if (phi>=phi_e)
				{
					phi = phi_s;
					phi_check=true;
					if (right)
					{
						right = false;
						if (player.shootleft)
						{
							player.shootleft = false;
							player.counter = -10;
						}
					}
					else
					{
						right = true;
						if (player.shootright)
						{
							player.shootright = false;
							player.counter = -10;
						}
					}
					
					Vector3 target = new Vector3(targetX, targetY, 0);
					double targetangle = Utility.getAngle2(localizer.Position, target);

					double currentAngle = localizer.Orientation2;

					// The heading error is recomputed only once per step, and the gait keeps using
					// it until the next boundary.
					radianstoMove = targetangle - currentAngle;
					
					if (radianstoMove < -Math.PI)
					{
						radianstoMove = (2 * Math.PI) + radianstoMove;
					}
					// deltaRad is how far the heading error moved since the previous step, wrapped
					// the same way as above.
					double deltaRad = radianstoMove - prevAngle;
					if (deltaRad < -Math.PI)
					{
						deltaRad = (2.0 * Math.PI) + deltaRad;
					}
					
					// FWcounter counts consecutive steps taken straight with less than 45° of
					// error, and any other step resets it and advances SWcounter instead.
					if (Math.Abs(radianstoMove) < 45 * (Math.PI/180) && turnDirection == WalkDirection.Straight)
					{
						FWcounter = FWcounter + 1;
						SWcounter = 0;
					}
					else
					{
						FWcounter = 0;
						SWcounter = SWcounter + 1;
					}
					
					//********* switch parameters as needed **********
					
					if(rotate)
					{
						// Both rotate sets are identical except parameter[10]: 10.4 once more than
						// one straight step has been taken, and 8.4 otherwise, which becomes the
						// gain on later ticks.
						if (FWcounter > 1)
						{
							parameter = new double[] {-182.670334011807,0.145729014513745,49.436382610538,1.6146889945204,0.0247371590644525,0.192642944180507,0.07053205880147037,0.0329833536974661,4,30.9139906180132,10.405219798213,-28}; //parameter1
						}
						else
						{
							parameter = new double[] {-182.670334011807,0.145729014513745,49.436382610538,1.6146889945204,0.0247371590644525,0.192642944180507,0.07053205880147037,0.0329833536974661,4,30.9139906180132,8.405219798213,-28}; //parameter1
						}
					}
					else if ( Math.Abs(radianstoMove) < 45 * (Math.PI / 180) && FWcounter > 10 && player.currentBehavior != PlayerBehavior.PrepareForKick)
					{
						
						// This set is used after more than 10 aligned steps, unless the player is
						// preparing a kick.
						parameter = new double[] {-182.670334011807,0.145729014513745,49.436382610538,1.6146889945204,0.0247371590644525,0.192642944180507,0.07053205880147037,0.0329833536974661,4,30.9139906180132,10.405219798213,-28}; //parameter1
						newwalkSolution=1; //Smart Straight
					}
					else if(Math.Abs(radianstoMove) < 45 * (Math.PI / 180) || (Math.Abs(radianstoMove) > 135 * (Math.PI / 180) && FWcounter >= 50))
					{
						//Turntowards goal
						parameter = new double[] {-188.658971085651,0.0728137226285477,60.2274312163831,6.1782113316706,0.0162220443689588,0.0602535788693266,0.075850693210563,0.038080245961259,4.76,19.63195878,10.3033475226981,-15}; //parameter3
						// Sets 2 and 3 differ only in parameter[8], 4.76 against 5.76, so set 3
						// spends more ticks per step.
						newwalkSolution=2; //Normal+Kick
						
					}
					else
					{
						parameter = new double[] {-188.658971085651,0.0728137226285477,60.2274312163831,6.1782113316706,0.0162220443689588,0.0602535788693266,0.075850693210563,0.038080245961259,5.76,19.63195878,10.3033475226981,-15}; //parameter3
						newwalkSolution=3; //Slow&Safe
						
					}
					
					// maintaining minimum number of steps between solution changes
					if(prevwalkSolution==1 && newwalkSolution==3) 
					{
						walkChangeCounter++;
						if(walkChangeCounter>10)
						{
							prevwalkSolution=newwalkSolution;
							walkChangeCounter=0;
						}
					}
					else
					{
						prevwalkSolution = newwalkSolution;
						walkChangeCounter = 0;
					}
					//*********************************************
					
					Z = I = parameter[0];
					X = L = parameter[1];
					Y = -parameter[2];
					P = parameter[2];

					z_torso = parameter[0];
					y_shift = parameter[3];
					
					// k is sqrt(g/h), with g = 9806.65 mm/s² and the torso height negated. With
					// set 1 this gives sqrt(9806.65/182.67), about 7.33.
					k = Math.Sqrt(9806.65/-z_torso);
					
					// fg+fa and fs+fm each sum to 1. With set 1, fs = 0.0247 + 0.1926 = 0.2174, so
					// fm = 0.7826.
					fg = parameter[4];
					fa = 1.0-fg;
					fs = parameter[4]+parameter[5];
					fm = 1.0-fs;
					x_offset = parameter[11];
					x_factor = parameter[1];
					
					if (rotate)
					{
						if (slowDown)
						{// Cos is used to get the target travel distance predominantly in the direction of the target
							// Offsets are in millimetres. With set 1 and zero error, the full
							// forward step is 0.0705/1.3·1000, about 54.3 mm, and slowDown halves
							// both components.
							x_off = (10.0/20.0) * parameter[6]/1.3 * Math.Cos(radianstoMove) * 1000.0; //mag is dependant on target distance
							y_off = (10.0/20.0) * parameter[7] * Math.Sin(radianstoMove) * 1000.0;
						}
						else
						{
							if (turnDirection == WalkDirection.Straight && FWcounter < 10)
							{
								// During the first straight steps, the forward reach is scaled by
								// a factor of at least 0.7.
								x_off = Math.Max(FWcounter/10,0.7) * parameter[6]/1.3 * Math.Cos(radianstoMove) * 1000.0; //mag is dependant on target distance
								y_off = (10.0/20.0) * parameter[7] * Math.Sin(radianstoMove) * 1000.0;
							}
							else
							{
								x_off = parameter[6]/1.3 * Math.Cos(radianstoMove) * 1000.0; //mag is dependant on target distance
								y_off = parameter[7] * Math.Sin(radianstoMove) * 1000.0;
							}

						}
					}
					else
					{
						if (slowDown)
						{// Cos is used to get the target travel distance predominantly in the direction of the target
							x_off = (10.0/20.0) * parameter[6]/1.3 * Math.Cos(radianstoMove) * 1000.0; //mag is dependant on target distance
							y_off = (10.0/20.0) * parameter[7] * Math.Sin(radianstoMove) * 1000.0;
						}
						else if (ballinzone && player.ballpos.Value.X < 14 && ((player.ballpos.Value.X > 12) || (localizer.Orientation2 > 100*(Math.PI/180.0) && localizer.Orientation2 < 260*(Math.PI/180.0))))
						{
							x_off = -(parameter[6]/1.3) * 1000.0; //mag is dependant on target distance
							y_off = 0;
						}
						else if (Math.Abs(deltaRad) > 40 * (Math.PI/180) && (player.ballPolar != null || HelioPlayerPosition.Goal != player.Role)  && Math.Abs(prevAngle) < 2.6 && Math.Abs(radianstoMove) < 2.6)
						{
							if (deltaRad > 0)
							{
								radianstoMove = prevAngle + (50 * (Math.PI/180));
							}
							else if (deltaRad <= 0)
							{
								radianstoMove = prevAngle - (50 * (Math.PI/180));
							}
							
							x_off = parameter[6]/3.0 * Math.Cos(radianstoMove) * 1000.0; //mag is dependant on target distance
							y_off = parameter[7]/3.0 * Math.Sin(radianstoMove) * 1000.0;
							globalSpeed = parameter[10]-5;
						}
						else if (player.ballPolar != null && player.ballPolar.Value.Distance <= 0.25 && Math.Abs(radianstoMove) > 1.2 && Math.Abs(radianstoMove) < 1.8)
						{
							x_off = parameter[6]/1.3 * Math.Cos(radianstoMove) * 1000.0; //mag is dependant on target distance
							y_off = 1.5 * parameter[7] * Math.Sin(radianstoMove) * 1000.0;
						}
						else
						{
							x_off = parameter[6]/1.3 * Math.Cos(radianstoMove) * 1000.0; //mag is dependant on target distance
							y_off = parameter[7] * Math.Sin(radianstoMove) * 1000.0;
						}
					}
					
					if (rotate)
					{
						// In the rotate mode the hysteresis is tighter than the external path: it
						// starts above 30° and stops below 15°.
						if (turning && Math.Abs(radianstoMove) < 15*(Math.PI/180))
						{
							turning = false;
						}
						else if (!turning && radianstoMove < -30 * (Math.PI / 180))
						{
							turning = true;
						}
						else if (!turning && radianstoMove > 30 * (Math.PI / 180))
						{
							turning = true;
						}
						
						// Turning right and turning left both use t_off = -10, and the direction
						// reaches the IK through turnDirection. When the error is between 45° and
						// 135°, the sideways offset is the full negative parameter[7] step.
						if (turning && radianstoMove <= 0)
						{
							turnDirection = WalkDirection.Right;
							t_off = -10.0;
							if (Math.Abs(radianstoMove) > 45 * (Math.PI / 180.0) && Math.Abs(radianstoMove) < 135*(Math.PI/180.0))
							{
								x_off = Math.Abs(x_off);
								y_off = (-1*parameter[7]*1000.0);
							}
							else if (x_off < 0)
							{
								x_off = 0;
								y_off = -(Math.Abs(y_off)/2.0);
							}
							else
							{
								x_off = parameter[6]/1.3 * 1000;
								y_off = -(Math.Abs(y_off)/2.0);
							}

							
							// Within 0.8 m of the target the robot turns in place, with no
							// translation.
							if (Utility.getEuclideanDistance(new Vector3(targetX, targetY, 0), localizer.Position) < .8)
							{
								x_off = 0;
								y_off = 0;
							}
							
						}
						else if (turning && radianstoMove > 0)
						{
							turnDirection = WalkDirection.Left;
							t_off = -10.0;
							if (Math.Abs(radianstoMove) > 45 * (Math.PI / 180) && Math.Abs(radianstoMove) < 135*(Math.PI/180))
							{
								x_off = Math.Abs(x_off);
								y_off = (-1*parameter[7]*1000.0);
							}
							else if (x_off < 0)
							{
								x_off = 0;
								y_off = -(Math.Abs(y_off)/2.0);
							}
							else
							{
								x_off = parameter[6]/1.3 * 1000.0;
								y_off = -(Math.Abs(y_off)/2.0);
							}

							if (Utility.getEuclideanDistance(new Vector3(targetX, targetY, 0), localizer.Position) < .8)
							{
								x_off = 0;
								y_off = 0;
							}

						}
						else
						{
							t_off = 0;
							turnDirection = WalkDirection.Straight;
						}
					}
					else
					{
						// Without rotate, any turning state is dropped and the step is straight.
						turning = false;
						t_off = 0;
						turnDirection = WalkDirection.Straight;
					}
					
					// The swing and stance lateral offsets and groin are zeroed at each boundary.
					y_swing = 0;
					y_stance = 0;
					groin = 0;
					

					// prevAngle stores the possibly clamped heading, so the next boundary measures
					// its jump from what was actually commanded.
					prevAngle = radianstoMove;
				}// END OF PHI IF
				
				// The transforms below read x_swing, z_swing, x_stance, z_stance and groin after
				// this call, on every tick.
				walkEngineParameterSetting();
				
				TransformationMatrix ltransform = new TransformationMatrix(1.0,0,0,0,
				                                                           0,1.0,0,0,
				                                                           0,0,1.0,0,
				                                                           0,0,0,1.0);
				
				TransformationMatrix rtransform = new TransformationMatrix(1.0,0,0,0,
				                                                           0,1.0,0,0,
				                                                           0,0,1.0,0,
				                                                           0,0,0,1.0);
				// When right is true the left foot swings and the right foot stands. The feet sit
				// 55 − parameter[2] mm from the centre line, which is about 5.6 mm with set 1.
				if (right)
				{
					
					ltransform = ltransform.Translate(x_swing, (55-parameter[2])+y_swing,z_swing);
					rtransform = rtransform.Translate(x_stance, -(55-parameter[2])+y_stance, z_stance);
					if (rotate)
					{
						// The groin rotation goes only on the swinging foot, and only when rotate
						// is set.
						ltransform = ltransform.RotateZ(Angle.FromDegrees(groin));
					}

				}
				else
				{
					ltransform = ltransform.Translate(x_stance, (55-parameter[2])+y_stance, z_stance);
					rtransform = rtransform.Translate(x_swing, -(55-parameter[2])+y_swing, z_swing);
					if (rotate)
					{
						rtransform = rtransform.RotateZ(Angle.FromDegrees(groin));
					}

				}
				
				double turngoalAngle = Utility.getAngle2(localizer.Position, player.ballpos.Value);
				double currAngle = localizer.Orientation2;

				double radianstoObject = turngoalAngle - currAngle;
				
				if (radianstoObject < -Math.PI)
				{
					radianstoObject = (2 * Math.PI) + radianstoObject;
				}

				if (turngoalAngle < 0)
				{
					turngoalAngle = Math.PI + ((Math.PI) + (turngoalAngle));
				}
				
				// The measured joint angles are stored in the same index order as the IK output,
				// so each pair can be subtracted directly.
				angles[0] = Body.RLJ1.Angle.Radians;
				angles[1] = Body.RLJ2.Angle.Radians;
				angles[2] = Body.RLJ3.Angle.Radians;
				angles[3] = Body.RLJ4.Angle.Radians;
				angles[4] = Body.RLJ5.Angle.Radians;
				angles[5] = Body.RLJ6.Angle.Radians;
				angles[6] = Body.LLJ1.Angle.Radians;
				angles[7] = Body.LLJ2.Angle.Radians;
				angles[8] = Body.LLJ3.Angle.Radians;
				angles[9] = Body.LLJ4.Angle.Radians;
				angles[10] = Body.LLJ5.Angle.Radians;
				angles[11] = Body.LLJ6.Angle.Radians;
				
				double targetdist = Utility.getEuclideanDistance(new Vector3(targetX, targetY, 0), localizer.Position);
				
				// turnDirection is the value set at the latest boundary, so a turn stays in force
				// for the whole step.
				jointAngles  = inversekinematics.calLegJoints(rtransform,ltransform,   turnDirection);
				
				
				
				
				// The velocity is the angle error scaled by the gain. For example, a 0.1 rad error
				// at gain 10.4 gives 1.04.
				for (int i = 0; i < 12; i++)
				{
					velocities[i] = globalSpeed * (jointAngles[i] - angles[i]);
				}
				
				{
					// Each leg joint is driven toward its IK target with a gain of 1.5 ×
					// globalSpeed, so the clamped-jump case above also slows the motion.
					HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(jointAngles[0]), 1.5*globalSpeed);
					HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(jointAngles[1]), 1.5*globalSpeed);
					HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(jointAngles[2]), 1.5*globalSpeed);
					HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(jointAngles[3]), 1.5*globalSpeed);
					HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(jointAngles[4]), 1.5*globalSpeed);
					HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(jointAngles[5]), 1.5*globalSpeed);
					HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(jointAngles[6]), 1.5*globalSpeed);
					HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(jointAngles[7]), 1.5*globalSpeed);
					HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(jointAngles[8]), 1.5*globalSpeed);
					HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(jointAngles[9]), 1.5*globalSpeed);
					HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(jointAngles[10]), 1.5*globalSpeed);
					HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(jointAngles[11]), 1.5*globalSpeed);
					
				} // Normal Position
				
				// The arms are held at a fixed pose with a gain equal to globalSpeed, lower than
				// the shoulder setting used during the stance.
				HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromRadians(-1.5), 1*globalSpeed);
				HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromRadians(-1.5), 1*globalSpeed);
				HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromRadians(0), 1*globalSpeed);
				HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromRadians(0), 1*globalSpeed);
				HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromRadians(-1.4), 1*globalSpeed);
				HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromRadians(1.4), 1*globalSpeed);
				HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromRadians(-0.52), 1*globalSpeed);
				HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromRadians(0.52), 1*globalSpeed);
				
				// The centre-of-mass estimate uses the commanded joint angles, not the measured
				// ones.
				com_exp = com.getPosition(state, jointAngles, true);
				
			}
			
			return ActionStatus.Executing;
		}
	}
}
