/*
 * Runs two scripted right-foot kicks as open-loop keyframe sequences, timed by a cycle counter
 * that the caller passes in on each call. Before cycle 40 each method re-applies a starting
 * posture. At six exact counter values it then sends new target angles and gains to the twelve leg
 * hinges LLJ1–LLJ6 and RLJ1–RLJ6, and afterwards hands control back to forward walking. Every
 * angle, gain factor and delay comes from a 78-value array local to each method, laid out as six
 * blocks of thirteen. The methods keep no state between calls, so the counter must step through
 * every value, because each keyframe fires only on an exact match.
 */
using System;

namespace GalleVik
{
	partial class Locomotor
	{
		/// <summary>
		/// Kicks right foot to the left while ball is between the feet. Estimates starting from end of waiting phase.
		/// </summary>
		/// <param name="counter">The server cycle timer</param>
		/// <returns>the status of the action: executing or completed</returns>
		public ActionStatus KickRightDiagonalLeft(int counter)
		{
			// Parameter table read in blocks of thirteen: block k holds hinge angles in degrees at
			// 13k..13k+10, the block's kickTime at 13k+11, and at 13k+12 the number of cycles
			// until the next block (or, for the last block, until walking resumes). Each delay is
			// truncated by the (int) casts, so 21.2798080143 gives 21 cycles.
			double[] vec = { 
0.5750294903, 0.0612122841, 0.2683644152, 8.440531261, -12.6455306288, 0.4792204194, -11.6600042636, 25.0917407792, -17.5980820351, -1.2450323437, -43.9049664121, 3.3747457486, 21.2798080143, 0.2987420118, 0.0807498559, 0.2041779152, 23.9084014794, -21.2908525431, 0.7648441381, -7.4072758106, 29.7869694055, -13.5857380836, -2.2674639347, -110, 5.0770344106, 21.5814711738, -2.6308736315, 0.3138474544, 0.1808348373, 0.7112899072, 76.4898557106, 3.3529889227, -10.1774409787, -40, 1.8849469786, 0.3319841271, -90.3297176176, 8.7396746072, 10.2370546601, 0.6528458575, -8.7214260123, 5.2491681675, -0.638198797, 49.4297556707, 1.4533673252, -9.2996668291, -40.6098991896, 0.2077488621, -3.8006137031, -1.2252571384, 2.3232686759, 1.5767132368, -1.5328145188, 0.7682042479, 0.4453474919, -1.8701422018, 52.1882640748, 3.0640971694, -4.2319941978, -43.7079746089, -2.2436772428, 0.8987653632, -1.6547251817, 2.1025832831, 0.3989594562, 0.7467150911, 17.6134852565, -1.1270990414, -24.9572328999, 121.3788635272, -7.1532438654, -6.305660613, 17.2523678645, 20.9546293155, -2.7627942091, -2.142533823, 9.1033306718, 22.2173160157
			};
			// Every keyframe block assigns kickTime from its own slot before issuing any hinge
			// command, so a block's gains never depend on an earlier block's value.
			double kickTime = 3;
			
			// The whole schedule is counted from this cycle: the first keyframe fires at 40, and
			// every later trigger adds delays to it.
			int waitTime = 40; 	
			// On each call before the first keyframe the start posture is requested again, so the
			// agent keeps holding it until cycle 40.
			if (counter < waitTime)
				initAgentPosture1();	
			// basically the original hard-coded RightKickToRight
			if (counter == waitTime) {
							
				// First-block gain base, 3.3747457486; a factor of 1.5 gives about 5.06 for the
				// LJ1–LJ3 commands and a factor of 5 gives about 16.9 for RLJ5 and RLJ6.
				kickTime = vec[11];
		        // LLJ1 and RLJ1 always receive the same angle from one slot, which is why each
		        // block spends only eleven angle slots on twelve hinges.
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ1, TinMan.Angle.FromDegrees (vec[0]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ1, TinMan.Angle.FromDegrees (vec[0]), 1.5 * kickTime);
		        // The values for LJ2 and LJ6 hinges are stored with the opposite sign and negated
		        // here, so a change to those slots must keep that convention.
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[1]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ3, TinMan.Angle.FromDegrees (vec[2]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[3]), 1 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ3, TinMan.Angle.FromDegrees (vec[4]), 1 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ5, TinMan.Angle.FromDegrees (vec[5]), 1 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[6]), 1 * kickTime);
		        // Within this block the right-leg LJ5 and LJ6 hinges get five times the base gain,
		        // while the remaining leg hinges get 1 or 1.5 times.
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ5, TinMan.Angle.FromDegrees (vec[7]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[8]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ4, TinMan.Angle.FromDegrees (vec[9]), 1 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ4, TinMan.Angle.FromDegrees (vec[10]), 1 * kickTime);
	
    		}  // end first
    		
    		// hard-coded
    		if (counter == waitTime + (int)vec[12]) {
				// Second keyframe, at 40 + (int)21.2798080143 = 61; the gain base now comes from
				// slot 24, 5.0770344106.
				kickTime = vec[24];
				
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ1, TinMan.Angle.FromDegrees (vec[13]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ1, TinMan.Angle.FromDegrees (vec[13]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[14]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ3, TinMan.Angle.FromDegrees (vec[15]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[16]), 1 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ3, TinMan.Angle.FromDegrees (vec[17]), 1 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ5, TinMan.Angle.FromDegrees (vec[18]), 1 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[19]), 1 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ5, TinMan.Angle.FromDegrees (vec[20]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[21]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ4, TinMan.Angle.FromDegrees (vec[22]), 1 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ4, TinMan.Angle.FromDegrees (vec[23]), 1 * kickTime);
	
			} // end 2nd
			// Third trigger adds (int)21.5814711738 = 21, so it fires at cycle 82.
			if (counter == waitTime + (int)vec[12] + (int)vec[25]) {
            	// From this block on, the right-leg LJ2–LJ4 hinges take larger factors (4, 8 and
            	// 8) than the left-leg ones, as shown in the calls below.
            	kickTime = vec[37];
            	
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ1, TinMan.Angle.FromDegrees (vec[26]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ1, TinMan.Angle.FromDegrees (vec[26]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[27]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ3, TinMan.Angle.FromDegrees (vec[28]), 1.5 * kickTime);
		        // RLJ2 uses four times and RLJ3 eight times the block gain; with 8.7396746072 that
		        // is about 35 and 70.
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[29]), 4 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ3, TinMan.Angle.FromDegrees (vec[30]), 8 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ5, TinMan.Angle.FromDegrees (vec[31]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[32]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ5, TinMan.Angle.FromDegrees (vec[33]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[34]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ4, TinMan.Angle.FromDegrees (vec[35]), 6 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ4, TinMan.Angle.FromDegrees (vec[36]), 8 * kickTime);
	
			} // end 3rd
			// Fourth trigger adds (int)10.2370546601 = 10, giving cycle 92.
			if (counter == waitTime + (int)vec[12] + (int)vec[25] + (int)vec[38]) {
            	kickTime = vec[50];
            	
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ1, TinMan.Angle.FromDegrees (vec[39]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ1, TinMan.Angle.FromDegrees (vec[39]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[40]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ3, TinMan.Angle.FromDegrees (vec[41]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[42]), 4 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ3, TinMan.Angle.FromDegrees (vec[43]), 8 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ5, TinMan.Angle.FromDegrees (vec[44]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[45]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ5, TinMan.Angle.FromDegrees (vec[46]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[47]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ4, TinMan.Angle.FromDegrees (vec[48]), 6 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ4, TinMan.Angle.FromDegrees (vec[49]), 8 * kickTime);
	
			} // end 4th
			// Fifth trigger adds (int)1.5767132368 = 1, giving cycle 93.
			if (counter == waitTime + (int)vec[12] + (int)vec[25] + (int)vec[38] + (int)vec[51]) {
            	kickTime = vec[63];
            	
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ1, TinMan.Angle.FromDegrees (vec[52]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ1, TinMan.Angle.FromDegrees (vec[52]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[53]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ3, TinMan.Angle.FromDegrees (vec[54]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[55]), 4 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ3, TinMan.Angle.FromDegrees (vec[56]), 8 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ5, TinMan.Angle.FromDegrees (vec[57]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[58]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ5, TinMan.Angle.FromDegrees (vec[59]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[60]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ4, TinMan.Angle.FromDegrees (vec[61]), 6 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ4, TinMan.Angle.FromDegrees (vec[62]), 8 * kickTime);
	
			} // end 5th
			// Slot 64 is 0.3989594562, which truncates to 0, so this condition is met at cycle 93
			// as well; the fifth and sixth blocks then both run in the same call, in this order.
			if (counter == waitTime + (int)vec[12] + (int)vec[25] + (int)vec[38] + (int)vec[51] + (int)vec[64]) {
            	kickTime = vec[76];
            	
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ1, TinMan.Angle.FromDegrees (vec[65]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ1, TinMan.Angle.FromDegrees (vec[65]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[66]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ3, TinMan.Angle.FromDegrees (vec[67]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[68]), 4 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ3, TinMan.Angle.FromDegrees (vec[69]), 8 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ5, TinMan.Angle.FromDegrees (vec[70]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[71]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ5, TinMan.Angle.FromDegrees (vec[72]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[73]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ4, TinMan.Angle.FromDegrees (vec[74]), 6 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ4, TinMan.Angle.FromDegrees (vec[75]), 8 * kickTime);
	
			} // end 6th
			// Adds (int)22.2173160157 = 22 to the sixth trigger: walking is re-initialised at
			// cycle 115.
			if (counter == waitTime + (int)vec[12] + (int)vec[25] + (int)vec[38] + (int)vec[51] + (int)vec[64] + (int)vec[77]) {
				// Runs only when the counter equals the final cycle exactly; a caller that jumps
				// past 115 gets Completed without this call being made.
				initForwardWalk(2); 
			}  // back to walking
			// The same sum with >= means every counter at or after the end reports Completed,
			// including the call that restarts walking.
			if (counter >= waitTime + (int)vec[12] + (int)vec[25] + (int)vec[38] + (int)vec[51] + (int)vec[64] + (int)vec[77])			
				return ActionStatus.Completed;	

			// Any counter that is not past the end, including cycles between keyframes where no
			// command is sent, reports that the kick is still running.
			return ActionStatus.Executing;
			
		} // end KickRightDiagonalLeft
		
		
		/// <summary>
		/// Kicks right foot to the left side while waiting. Estimates starting from end of waiting phase.
		/// Assumptions: ball is to the right of the right foot and sticking away from the agent
		/// </summary>
		/// <param name="counter">The server cycle timer</param>
		/// <returns>the status of the action: executing or completed</returns>
		public ActionStatus KickRightSideLeft(int counter)
		{

			// Uses the same 78-slot layout as the other kick: eleven angles, one gain base and one
			// delay per block. Here the delays are 18, 12, 14, 15, 9 and 25 cycles after
			// truncation.
			double[] vec = { 
-3.8851679116, 1.3252800709, 0.7682222839, -1.5731355499, -5, 1.3939887962, -13.4537029436, 1.3860125734, 11.7959432317, -1.9447904424, -4.6483549497, 1.5, 18.1272599004, -1.4168202772, -5.2430532096, -0.2862782461, 20.159993576, -5, 3.1296866253, -6.9296878935, 23.456399543, -12.3159343737, -0.8710007131, -8.0078029214, 1.5, 12.9219608074, -0.8961035371, -2.1579268995, 0, 20.00, -4.0370264328, 3.2731335216, -9.1120474241, 29.7293433807, -15.3379970269, -3.29393932, -8.0497928141, 2.6905956572, 14.2992865663, 0.8868600544, 0.6231697819, -1.320442761, 22.0023749331, 20.00, 0.7265833228, -8.1791822809, -40, 30, -3.0761168632, -3.5443405004, 2.9775597032, 15, -0.3162253892, 0, 2.1631796649, 30, 50.8574206554, 0, -8.8988648201, -42.4915375125, 30.0748620145, -1.1804810824, 0, 4.1992400934, 9.4797102807, 0.8462789007, 50, -1.1763450658, -25, 51.0033692536, 0, 21.1547221565, -39.7956947907, 10, -0.9200185374, -0.7134126074, 8, 25 
							};						
			
			double kickTime = 3;
			
			// Same start cycle as the other kick, so both methods expect the same caller counter
			// convention.
			int waitTime = 40; 	
			// Re-requests the start posture on each early call until the first keyframe at cycle
			// 40.
			if (counter < waitTime)
				initAgentPosture1();
				
			// basically the original hard-coded KickRightToLeft
			if (counter == waitTime) {			
				// Gain base for the first block is 1.5, so LJ1–LJ3 commands get 2.25 and RLJ5 and
				// RLJ6 get 7.5.
				kickTime = vec[11];
		        // LLJ1 and RLJ1 share slot 0, and, as in the other kick, LJ2 and LJ6 values are
		        // negated before conversion.
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ1, TinMan.Angle.FromDegrees (vec[0]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ1, TinMan.Angle.FromDegrees (vec[0]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[1]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ3, TinMan.Angle.FromDegrees (vec[2]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[3]), 1 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ3, TinMan.Angle.FromDegrees (vec[4]), 1 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ5, TinMan.Angle.FromDegrees (vec[5]), 1 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[6]), 1 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ5, TinMan.Angle.FromDegrees (vec[7]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[8]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ4, TinMan.Angle.FromDegrees (vec[9]), 1 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ4, TinMan.Angle.FromDegrees (vec[10]), 1 * kickTime);
		    }
		    
		    // hard-coded
		    if (counter == waitTime + (int)vec[12]) {

				kickTime = vec[24];				
		        // Second keyframe at 40 + (int)18.1272599004 = 58; unlike the other kick, the
		        // left-leg LJ1–LJ3 hinges here use three times the base gain of 1.5, that is 4.5.
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ1, TinMan.Angle.FromDegrees (vec[13]), 3 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ1, TinMan.Angle.FromDegrees (vec[13]), 3 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[14]), 3 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ3, TinMan.Angle.FromDegrees (vec[15]), 3 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[16]), 1 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ3, TinMan.Angle.FromDegrees (vec[17]), 1 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ5, TinMan.Angle.FromDegrees (vec[18]), 1 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[19]), 1 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ5, TinMan.Angle.FromDegrees (vec[20]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[21]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ4, TinMan.Angle.FromDegrees (vec[22]), 1 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ4, TinMan.Angle.FromDegrees (vec[23]), 1 * kickTime);

    		} // end 2nd
			// Third trigger adds (int)12.9219608074 = 12, giving cycle 70.
			if (counter == waitTime + (int)vec[12] + (int)vec[25]) {
            	kickTime = vec[37];
            	
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ1, TinMan.Angle.FromDegrees (vec[26]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ1, TinMan.Angle.FromDegrees (vec[26]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[27]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ3, TinMan.Angle.FromDegrees (vec[28]), 1.5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[29]), 4 * kickTime);
		        // RLJ3 takes six times the block gain here, 6 × 2.6905956572 ≈ 16.1, where the
		        // other kick's third block uses eight.
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ3, TinMan.Angle.FromDegrees (vec[30]), 6 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ5, TinMan.Angle.FromDegrees (vec[31]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[32]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ5, TinMan.Angle.FromDegrees (vec[33]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[34]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ4, TinMan.Angle.FromDegrees (vec[35]), 6 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ4, TinMan.Angle.FromDegrees (vec[36]), 6 * kickTime);
	
			} // end 3rd
			// Fourth trigger adds (int)14.2992865663 = 14, giving cycle 84.
			if (counter == waitTime + (int)vec[12] + (int)vec[25] + (int)vec[38]) {
            	kickTime = vec[50];
            	
		        // From this block on, the left-leg LJ1–LJ3 hinges and RLJ1 use five times the base
		        // gain instead of 1.5.
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ1, TinMan.Angle.FromDegrees (vec[39]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ1, TinMan.Angle.FromDegrees (vec[39]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[40]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ3, TinMan.Angle.FromDegrees (vec[41]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[42]), 4 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ3, TinMan.Angle.FromDegrees (vec[43]), 6 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ5, TinMan.Angle.FromDegrees (vec[44]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[45]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ5, TinMan.Angle.FromDegrees (vec[46]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[47]), 2 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ4, TinMan.Angle.FromDegrees (vec[48]), 6 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ4, TinMan.Angle.FromDegrees (vec[49]), 6 * kickTime);
	
			} // end 4th
			// Fifth trigger adds the exact value 15, giving cycle 99; its gain base comes from
			// slot 63, 4.1992400934.
			if (counter == waitTime + (int)vec[12] + (int)vec[25] + (int)vec[38] + (int)vec[51]) {
            	kickTime = vec[63];
            	
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ1, TinMan.Angle.FromDegrees (vec[52]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ1, TinMan.Angle.FromDegrees (vec[52]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[53]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ3, TinMan.Angle.FromDegrees (vec[54]), 5 * kickTime);
		        // In this block nearly every hinge uses factor 5, and only RLJ3, LLJ4 and RLJ4 use
		        // 6.
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[55]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ3, TinMan.Angle.FromDegrees (vec[56]), 6 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ5, TinMan.Angle.FromDegrees (vec[57]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[58]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ5, TinMan.Angle.FromDegrees (vec[59]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[60]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ4, TinMan.Angle.FromDegrees (vec[61]), 6 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ4, TinMan.Angle.FromDegrees (vec[62]), 6 * kickTime);
	
			} // end 5th
			// Sixth trigger adds (int)9.4797102807 = 9, giving cycle 108; the gain base is the
			// exact value 8 from slot 76.
			if (counter == waitTime + (int)vec[12] + (int)vec[25] + (int)vec[38] + (int)vec[51] + (int)vec[64]) {
            	kickTime = vec[76];
            	
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ1, TinMan.Angle.FromDegrees (vec[65]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ1, TinMan.Angle.FromDegrees (vec[65]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[66]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ3, TinMan.Angle.FromDegrees (vec[67]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ2, TinMan.Angle.FromDegrees (-1.0 * vec[68]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ3, TinMan.Angle.FromDegrees (vec[69]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ5, TinMan.Angle.FromDegrees (vec[70]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[71]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ5, TinMan.Angle.FromDegrees (vec[72]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ6, TinMan.Angle.FromDegrees (-1.0 * vec[73]), 5 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.LLJ4, TinMan.Angle.FromDegrees (vec[74]), 6 * kickTime);
		        TinMan.HingeControlFunctions.MoveToWithGain (Body.RLJ4, TinMan.Angle.FromDegrees (vec[75]), 6 * kickTime);
			} // end 6th
			// Final cycle is 108 + 25 = 133, the single counter value at which walking is
			// re-initialised.
			if (counter == waitTime + (int)vec[12] + (int)vec[25] + (int)vec[38] + (int)vec[51] + (int)vec[64] + (int)vec[77]) {
				// Writes a fixed text line to the console each time the end cycle is reached; the
				// text is a literal and is not computed from the schedule.
				Console.WriteLine("waitTime + 80");
				initForwardWalk(2); 
			} // back to walking
			// Reports Completed from cycle 133 onward, whether or not the exact end cycle was
			// seen.
			if (counter >= waitTime + (int)vec[12] + (int)vec[25] + (int)vec[38] + (int)vec[51] + (int)vec[64] + (int)vec[77])			
				return ActionStatus.Completed;

			// Every counter below 133 falls through to here, including the idle cycles between
			// keyframes.
			return ActionStatus.Executing;
			
		} // end KickRightSideLeft
		
	}  // end Locomotor
} // end GalleVik
