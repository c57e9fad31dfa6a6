/*
 * Plays a scripted motion one frame per call: the caller passes a frame counter, and the method
 * compares it against fixed and computed frame numbers and sends joint targets to the shared Body
 * at those frames. Frames below 20 drive every leg, arm and HJ1/HJ2 joint to zero; exact frames
 * 20, 25 and 43 apply hard-coded poses; four later poses read their angles, gains and spacing from
 * the param table. Because most phases test equality, the counter must step through each value in
 * order; a skipped value skips that pose. The call reports Completed from the computed last frame
 * onward and Executing before it.
 */
using TinMan;
namespace GalleVik
{
    class Locomotor
    {
		
		/// <summary>
		/// Joint handles for every command below; it must be assigned before the first call,
		/// because reading a joint from a null Body throws.
		/// </summary>
		public NaoBody Body;
		
		/// <summary>
		/// Returns Executing on every call below the final frame (121 with the current table) and
		/// Completed from then on. It keeps no state between calls, so every frame is decided by
		/// counter alone. On any counter that matches no phase, it sends no joint commands.
		/// </summary>
		public ActionStatus KickLeftDiagonalRight_New(int counter)
		{
			// Entries 12, 25, 38, 51, 64 and 77 are frame offsets, truncated toward zero by the
			// (int) casts. After each offset from 25 to 64, the next eleven entries are joint
			// angles in degrees, and the entry after those is that pose's base gain. For example,
			// 25 is followed by angles at 26 to 36 and gain 37.
			double[] param = new double[]{
			0.5750294903, 0.0612122841, 0.2683644152, 8.440531261, -12.6455306288, 0.4792204194,
			-11.6600042636, 25.0917407792, -17.5980820351, -1.2450323437, -43.9049664121, 3.3747457486,
			21.2798080143, 0.2987420118, 0.0807498559, 0.2041779152, 23.9084014794, -21.2908525431,
			0.7648441381, -7.4072758106, 29.7869694055, -13.5857380836, -2.2674639347, -110.0,
			5.0770344106, 21.5814711738, -2.6308736315, 0.3138474544, 0.1808348373, 0.7112899072,
			76.4898557106, 3.3529889227, -10.1774409787, -40.0, 1.8849469786, 0.3319841271,
			-90.3297176176, 8.7396746072, 10.2370546601, 0.6528458575, -8.7214260123, 5.2491681675,
			-0.638198797, 49.4297556707, 1.4533673252, -9.2996668291, -40.6098991896, 0.2077488621,
			-3.8006137031, -1.2252571384, 2.3232686759, 1.5767132368, -1.5328145188, 0.7682042479,
			0.4453474919, -1.8701422018, 52.1882640748, 3.0640971694, -4.2319941978, -43.7079746089,
			-2.2436772428, 0.8987653632, -1.6547251817, 2.1025832831, 0.3989594562, 0.7467150911,
			17.6134852565, -1.1270990414, -24.9572328999, 121.3788635272, -7.1532438654, -6.305660613,
			17.2523678645, 20.9546293155, -2.7627942091, -2.142533823, 9.1033306718, 22.2173160157
			};
			
			double gain = 3.0;
			// The constant "- 10 - 5 - 5 - 2" in each frame test subtracts 22, so the offsets are
			// added to a base of 46. With the current table, the first param pose falls on frame
			// 46 + 21 + 21 = 88.
			int start = 68;
			
			// put leg back together
			if (counter < 20)
			{
				
				// During this phase, every joint is commanded toward 0 degrees with the same gain
				// on each call. Any negative counter also lands here.
				double gain1 = 6.0;
				
				HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(0.0), gain1);
				HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(0.0), gain1);
				
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0.0), gain1);
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0.0), gain1);
				
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0.0), gain1);
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0.0), gain1);
				
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0.0), gain1);
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0.0), gain1);
				
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0.0), gain1);
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0.0), gain1);
				
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0.0), gain1);
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0.0), gain1);
				
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0.0), gain1);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0.0), gain1);
				
				//arms back
				HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(0.0), gain1);
				HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(0.0), gain1);
				
				HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0.0), gain1);
				HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0.0), gain1);
				
				HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0.0), gain1);
				HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0.0), gain1);
				
				HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0.0), gain1);
				HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0.0), gain1);			
				
			}
			
			if (counter == 20)
			{
				// From here through frame 43, each block runs on exactly one frame. Joint gains
				// are scaled from a per-block base, so the left ankle joints LLJ5/LLJ6 here get
				// 2.0410411060352 × 2 ≈ 4.08.
				gain = 2.0410411060352;
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0.0), gain*1.5);
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0.0), gain*1.5);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0.0), gain*1.5);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-0.2000073582), gain*1.5);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5.54098049716138), gain*1.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(15.8661809083), gain*1.0);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-0.866340847623693), gain*1.0);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-11.0644300054127), gain*1.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(16.8873854111356), gain*2.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-11.0), gain*2.0);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0.0), gain*1.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-28.9617131385113), gain*1.0);
				
			}
			
			// The base gain rises to 4, so RLJ1, LLJ1, RLJ2 and RLJ3 are driven at 12 while the
			// rest use 4 or 8.
			if (counter == 25)
			{
				gain = 4.0;
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0.250836040941456), gain*3.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0.250836040941456), gain*3.0);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-0.736122779008868), gain*3.0);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-0.418079895162061), gain*3.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(3.04462665552063), gain*1.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-16.6475970529), gain*1.0);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-0.0254700821741215), gain*1.0);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-6.9206597385182), gain*1.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(29.9991054609299), gain*2.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-18.3769896167045), gain*2.0);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-1.5865942899234), gain*1.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-38.8495754677724), gain*1.0);
				
				
			}
			
			// Only this block sets an arm joint other than zero: LAJ2 goes to 90 degrees at a
			// fixed gain of 10, which does not scale with the base gain.
			if (counter == 43)
			{
				gain = 1.0;
				
				HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(90.0), 10.0);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0.0), gain*1.5);
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0.0), gain*1.5);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0.0492389942384183), gain*1.5);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(45.0), gain*2.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(4.47406852593369), gain*2.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-23.8143809660344), gain*3.0);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(1.1630191622), gain*2.0);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-15.354842404496), gain*2.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-45.0239548757888), gain*2.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(1.03799028460978), gain*2.0);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-15), gain*2.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-117.253487672353), gain*3.0);
				
				
			}
			
			// With the current table this is frame 68 + 21 + 21 - 22 = 88, with base gain
			// param[37] ≈ 8.74. LLJ3 and LLJ4 are multiplied by 8, giving about 69.9.
			if (counter == start + (int)param[12] + (int)param[25] - 10 - 5 - 5 - 2)
			{
				gain = param[37];
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(param[26]), gain*1.5);
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(param[26]), gain*1.5);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(1.0*param[27]), gain*1.5);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(param[28]), gain*1.5);
				// In all four param poses, LLJ2 is scaled by 4, LLJ3 and LLJ4 by 8, and RLJ4 by 6,
				// on top of that pose's base gain.
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(1.0*param[29]), gain*4.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(param[30]), gain*8.0);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(param[31]), gain*2.0);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(1.0*param[32]), gain*2.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(param[33]), gain*2.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(1.0*param[34]), gain*2.0);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(param[35]), gain*6.0);
				
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(param[36]), gain*8.0);
			}
			
			// This frame adds (int)param[38] = 10 to the previous one, giving 98, and uses base
			// gain param[50] ≈ 2.32.
			if (counter == start + (int)param[12] + (int)param[25] + (int)param[38] - 10 - 5 - 5 - 2)
			{
				gain = param[50];
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(param[39]), gain*1.5);
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(param[39]), gain*1.5);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(1.0*param[40]), gain*1.5);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(param[41]), gain*1.5);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(1.0*param[42]), gain*4.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(param[43]), gain*8.0);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(param[44]), gain*2.0);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(1.0*param[45]), gain*2.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(param[46]), gain*2.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(1.0*param[47]), gain*2.0);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(param[48]), gain*6.0);
				
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(param[49]), gain*8.0);
			}
			
			// (int)param[51] = 1 makes this frame 99.
			if (counter == start + (int)param[12] + (int)param[25] + (int)param[38] + (int)param[51] - 10 - 5 - 5 - 2)
			{
				gain = param[63];
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(param[52]), gain*1.5);
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(param[52]), gain*1.5);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(1.0*param[53]), gain*1.5);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(param[54]), gain*1.5);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(1.0*param[55]), gain*4.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(param[56]), gain*8.0);
				
				// In this pose and the next, RLJ5 uses a fixed -25 degrees at 4× gain instead of a
				// table angle.
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-25.0), gain*4.0);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(1.0*param[58]), gain*2.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(param[59]), gain*2.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(1.0*param[60]), gain*2.0);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(param[61]), gain*6.0);
				
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(param[62]), gain*8.0);
			}
			
			// (int)param[64] truncates 0.399 to 0, so this test also evaluates to 99. On that call
			// this block runs, and its commands are sent after those of the block above.
			if (counter == start + (int)param[12] + (int)param[25] + (int)param[38] + (int)param[51] + (int)param[64] - 10 - 5 - 5 - 2)
			{
				gain = param[76];
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(param[65]), gain*1.5);
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(param[65]), gain*1.5);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(1.0*param[66]), gain*1.5);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(param[67]), gain*1.5);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(1.0*param[68]), gain*4.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(param[69]), gain*8.0);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-25.0), gain*4.0);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(1.0*param[71]), gain*2.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(param[72]), gain*2.0);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(1.0*param[73]), gain*2.0);
				
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(param[74]), gain*6.0);
				
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(param[75]), gain*8.0);
			}
			
			// The last offset, (int)param[77] = 22, puts completion at 99 + 22 = 121. Using >=
			// keeps returning Completed for every later counter, even if the caller skips frame
			// 121.
			if (counter >= start + (int)param[12] + (int)param[25] + (int)param[38] + (int)param[51] + (int)param[64] + (int)param[77] - 10 - 5 - 5 - 2)
			{
				return ActionStatus.Completed;
			}
			
			// Every counter below the completion frame ends here, whether or not a pose was sent
			// on this call.
			return ActionStatus.Executing;
		}	
		
    }
	
}
