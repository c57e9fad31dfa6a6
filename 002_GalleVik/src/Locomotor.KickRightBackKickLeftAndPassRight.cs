/*
 * Plays three scripted leg motions, one step per call, driven by an integer counter that the
 * caller passes in and must raise by one on each call. Each step either runs one of the class's
 * posture helpers or sends target angles in degrees, with a scaled gain, to the hinge joints
 * through HingeControlFunctions.MoveToWithGain. KickRightBack reads its angles, gains and step
 * delays from one table, while KickLeft and FPassRight use literal values. The first two methods
 * send a pose only when the counter equals an exact value, and FPassRight resends its poses on
 * every counter in a range. Each method returns Executing until its final threshold is reached and
 * Completed from then on.
 */
using System;
using TinMan;

namespace GalleVik
{
	/// <summary>
	/// Stores the functionality for walking.
	/// </summary>
	partial class Locomotor
	{
        /// <summary>
        /// Runs a seven-pose kick from a table. The first 40 counters repeat a start posture, and
        /// each later pose is sent once, at a counter equal to the sum of the delays before it.
        /// Because the test is for equality, skipping a counter value drops that pose.
        /// </summary>
        public ActionStatus KickRightBack(int counter)
        {
            // The table is read in blocks of 13: eleven joint angles, then a gain, then a delay in
            // counter steps before the next block fires. Block k starts at index 13*k. Poses 2
            // through 7 use blocks 0 through 5, and the last delay sits at index 77.
            double[] angs = new double[]{
			-0.1833650177,-1.0169176846,1.6207500415,6.8835952701,-20.0861037146,-0.5953366587,-11.5761595162,32.6343972658,-12.5797002695,-0.563769907,
			-40.2478785143,3.2666234576,
			17.2482318921,0.2152345442,-0.8448905525,-0.1408937784,-2.958080797,39.8364057838,
			0.2182674465,-5.858491376,28.6139949228,-15.1060973304,-0.2958144491,
			-123.9855483929,3.2297493453,20.3356779229,0.0356765213,1.8866541613,-0.9760648506,-4.5005741587,122.2294616821,
			1.3462502693,-10.4993720457,25.6950298127,1.1350383615,-1.0920530293,-124.2293836923,3.14263245,14.9455667929,
			0.0961467904,0.3056903576,-0.3985037773,1.2754278934,122.1989164493,1.4095617004,-11.022408227,26.8042268855,-1.759160377,-1.1765882341,
			-89.057374178,5.142699387,21.6346864689,-4.0451401924,3.4467996785,41.3833419892,-4.4368901627,117.1212947802,
			28.7245055697,-16.7661872798,-10.6352761661,0.1963777394,-59.4714175614,-1.9652580442,
			4.7661790605,8.4347509641,-2.2560561016,5.0324431476,42.2924038089,8.2739686557,
			-23.0527929659,-3.5382889833,-16.9674135907,-26.6207033659,-21.4259889263,-47.0360720218,
			-123.5107662675,10.3233777011,26.5866630923
		};
            double gain = 3.0;
            // The first pose fires at this counter. All later pose times are offsets from it.
            int waitTime = 40;

            //pos 1
            if (counter < waitTime)
                initAgentPosture1();
            //pos 2
            if (counter == waitTime)
            {
                // Replaces the initial 3.0 with the block's gain, about 3.27 here. Each joint then
                // scales it by its own factor, so RLJ5 gets 5 * 3.27 ≈ 16.3.
                gain = angs[11];
                // LLJ1 and RLJ1 always get the same angle. LLJ2, RLJ2, LLJ6 and RLJ6 get the
                // negated table value, and the other joints get it unchanged.
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(angs[0]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(angs[0]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * angs[1]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(angs[2]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * angs[3]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(angs[4]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(angs[5]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * angs[6]), 1 * gain);
                // RLJ5 and RLJ6 use five times the base gain in this pose, and every other joint
                // uses 1 or 1.5 times.
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(angs[7]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * angs[8]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(angs[9]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(angs[10]), 1 * gain);
            }

            //pos 3
            if (counter == (waitTime + (int)angs[12]))
            {
                // The delay at index 12 is 17.248…, which the int cast truncates to 17, so this
                // pose fires at counter 40 + 17 = 57 with a gain of about 3.23.
                gain = angs[24];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(angs[13]), 3 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(angs[13]), 3 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * angs[14]), 3 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(angs[15]), 3 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * angs[16]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(angs[17]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(angs[18]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * angs[19]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(angs[20]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * angs[21]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(angs[22]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(angs[23]), 1 * gain);
            }

            //pos 4
            if (counter == (waitTime + (int)angs[12] + (int)angs[25]))
            {
                // The delay at index 25 truncates to 20, so this pose fires at counter 77. The
                // block's gain is about 3.14, and RLJ3 and RLJ4 scale it by 8.
                gain = angs[37];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(angs[26]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(angs[26]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * angs[27]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(angs[28]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * angs[29]), 4 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(angs[30]), 8 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(angs[31]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * angs[32]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(angs[33]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * angs[34]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(angs[35]), 6 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(angs[36]), 8 * gain);
            }

            //pos 5
            if (counter == (waitTime + (int)angs[12] + (int)angs[25] + (int)angs[38]))
            {
                // The delay at index 38 truncates to 14, so this pose fires at counter 91. Its
                // gain is the entry at index 50, about 5.14.
                gain = angs[50];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(angs[39]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(angs[39]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * angs[40]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(angs[41]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * angs[42]), 4 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(angs[43]), 8 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(angs[44]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * angs[45]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(angs[46]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * angs[47]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(angs[48]), 6 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(angs[49]), 8 * gain);
            }

            //pos 6
            if (counter == (waitTime + (int)angs[12] + (int)angs[25] + (int)angs[38] + (int)angs[51]))
            {
                // The delay at index 51 truncates to 21, so this pose fires at counter 112 with a
                // gain of about 4.77.
                gain = angs[63];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(angs[52]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(angs[52]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * angs[53]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(angs[54]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * angs[55]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(angs[56]), 6 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(angs[57]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * angs[58]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(angs[59]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * angs[60]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(angs[61]), 6 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(angs[62]), 6 * gain);
            }

            //pos 7
            if (counter == (waitTime + (int)angs[12] + (int)angs[25] + (int)angs[38] + (int)angs[51] + (int)angs[64]))
            {
                // The delay at index 64 truncates to 8, so this pose fires at counter 120. Its
                // gain is about 10.3, so joints scaled by 5 get roughly 51.6.
                gain = angs[76];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(angs[65]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(angs[65]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * angs[66]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(angs[67]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * angs[68]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(angs[69]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(angs[70]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * angs[71]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(angs[72]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * angs[73]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(angs[74]), 6 * gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(angs[75]), 6 * gain);
            }

            //pos 8
            if (counter == (waitTime + (int)angs[12] + (int)angs[25] + (int)angs[38] + (int)angs[51] + (int)angs[64] + (int)angs[77]))
            {
                // Writes a fixed text line to the console when the final step is reached.
                Console.WriteLine("waitTime + 80");
                // Starts the forward-walk posture exactly once, at counter 146, which is 120 plus
                // the truncated final delay of 26.
                initForwardWalk(2);
            }
            // This uses the same sum as the final step, so the call that starts the walk posture
            // already returns Completed. Every later counter also returns Completed.
            if (counter >= (waitTime + (int)angs[12] + (int)angs[25] + (int)angs[38] + (int)angs[51] + (int)angs[64] + (int)angs[77]))
                return ActionStatus.Completed;
            // Counters below 146 that match no pose send nothing and only report Executing.
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Runs a three-pose kick with literal angles and a fixed base gain of 3.0. Poses fire at
        /// counters 10, 30 and 45, and the method reports Completed from counter 65 on.
        /// </summary>
        public ActionStatus KickLeft(int counter)
		{
			double gain = 3.0;
			int waitTime = 10;

			// For counters 0 through 9 the walk posture is reapplied on every call. Counter 10 is
			// no longer below the limit, so the first pose does not overlap this branch.
			if (counter < waitTime)
				initForwardWalk(8);

			//position 2
			if (counter == waitTime + 40 -40)
			{
				// 10 + 40 - 40 works out to 10, so this pose fires on the first counter after the
				// posture phase.
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5), 1 * gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-15), 1 * gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1 * gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), 1 * gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(30), 5 * gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-15), 5 * gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1 * gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-40), 1 * gain);	
			}

			//position 3
			if (counter == waitTime + 60 -40)
			{
				// Fires at counter 30. LLJ3 moves to 50 degrees with 8 × 3.0 = 24, the highest
				// gain in this pose, and LLJ4 and RLJ4 also use large factors.
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 4 * gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(50), 8 * gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 2 * gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), 2 * gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-40), 2 * gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 2 * gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 6 * gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 8 * gain);
			}

			//position 5
			if (counter == waitTime + 75 -40)
			{
                // Fires at counter 45. It logs a fixed text line and sends every listed joint to 0
                // degrees, with LLJ5 and LLJ6 at six times the base gain.
                Console.WriteLine("waitTime + 80");
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1.5 * gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1 * gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1 * gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 1 * gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 1 * gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 6 * gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 6 * gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1.5 * gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 3 * gain);
			}

			// From counter 65 on the method reports Completed. Counters 46 to 64 send no commands
			// and report Executing.
			if (counter >= waitTime + 95 -40)
				return ActionStatus.Completed;
			return ActionStatus.Executing;
		}

		/// <summary>
		/// Runs a pass motion with a base gain of 1.5 through one if-else chain over counter
		/// ranges. Exactly one branch runs per call, and the chosen pose is resent on every counter
		/// in its range rather than once.
		/// </summary>
		public ActionStatus FPassRight(int counter)
		{
			double gain = 1.5;

			// Any counter below 20, negative values included, reapplies the start posture.
			if (counter < 20)
				initAgentPosture();

			//position 2
			else
				if (counter < 24)
				{
					// This pose covers counters 20 to 23, four calls in all.
					HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * gain);
					HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.5 * gain);
					HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1 * gain);
					HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-5), 1 * gain);
					HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 1 * gain);
					HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(13), 1 * gain);
					HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 5 * gain);
					HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-13), 5 * gain);
					HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1 * gain);
					HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1 * gain);
				}

					//position 3
				else
					if (counter < 40)
					{
						// This pose covers counters 24 to 39. RLJ5 and RLJ6 use five times the
						// base gain, which is 7.5.
						HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * gain);
						HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.5 * gain);
						HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-20), 1 * gain);
						HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-5), 1 * gain);
						HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 1 * gain);
						HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), 1 * gain);
						HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(24), 5 * gain);
						HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(15), 5 * gain);
						HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1 * gain);
						HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-37), 1 * gain);
					}

						//position 4
					else
						if (counter < 60)
						{
							// This pose covers counters 40 to 59 and differs from the previous one
							// only in RLJ2, RLJ3, RLJ5 and RLJ4.
							HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * gain);
							HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.5 * gain);
							HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5), 1 * gain);
							HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-15), 1 * gain);
							HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 1 * gain);
							HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), 1 * gain);
							HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(30), 5 * gain);
							HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(15), 5 * gain);
							HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1 * gain);
							HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-40), 1 * gain);
						}

							//position 5
						else
							if (counter < 80)
							{
								// This pose covers counters 60 to 79. RLJ2 uses 4 × 1.5 = 6, and
								// LLJ4 and RLJ4 use 6 × 1.5 = 9.
								HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * gain);
								HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.5 * gain);
								HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 4 * gain);
								HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(20), 2 * gain);
								HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 2 * gain);
								HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), 2 * gain);
								HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-40), 2 * gain);
								HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 2 * gain);
								HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 6 * gain);
								HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 6 * gain);
							}

								//position 2
							else
								if (counter < 90)
								{
									// For counters 80 to 89 only RLJ2 gets a command. The other
									// joints get no new call in this range.
									HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-20), 6 * gain);
								}

									//position 3
								else
									if (counter < 95)
									{
										// For counters 90 to 94 only RLJ2 and RLJ3 are driven, at
										// gains of 12 and 9.
										HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(30), 8 * gain);
										HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(50), 6 * gain);
									}

										//position 6
									else
										if (counter < 105)
										{
											// For counters 95 to 104 every listed joint is sent to
											// 0 degrees. RLJ5 and RLJ6 use a gain of 9, and RLJ4
											// uses 4.5.
											HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * gain);
											HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), 1.5 * gain);
											HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1 * gain);
											HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), 1 * gain);
											HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), 1 * gain);
											HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), 1 * gain);
											HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), 6 * gain);
											HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), 6 * gain);
											HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1.5 * gain);
											HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 3 * gain);
										}
			// This check sits outside the chain, which has no branch for counters of 105 or more.
			// It reapplies the walk posture on each of the 21 counters from 105 to 125 inclusive.
			if (counter >= 105 && counter <= 125)
				initForwardWalk(2);
			// Only counters above 125 report Completed, so counter 125 still applies the walk
			// posture and returns Executing.
			if (counter > 125)
				return ActionStatus.Completed;
			return ActionStatus.Executing;
		}
	}
}
