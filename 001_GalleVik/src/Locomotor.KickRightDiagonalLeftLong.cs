/*
 * Drives a timed sequence of joint targets for one kick, with one call per tick, the caller
 * passing a tick counter, and the shared Body field supplying the joints. Before tick 40 all 22
 * joints named there are pulled toward zero; ticks 40, 45 and 75 apply fixed leg poses; four more
 * leg poses are read from the array p at ticks found by adding truncated entries of p to a base of
 * 68. Each pose is a batch of MoveToWithGain calls, each giving a target angle in degrees and a
 * gain. The method returns Executing until tick 163 and Completed from then on.
 */
using TinMan;

namespace GalleVik {
	/// <summary>
	/// Holds the kick routine and the body handle it drives; Body must be assigned before any kick
	/// method is called, since each call reads joints through it.
	/// </summary>
	class Locomotor {
        /// <summary>
        /// Joint handles that every MoveToWithGain call in the kick reads; a null value makes the
        /// first command throw.
        /// </summary>
        public NaoBody Body;

        // Right Kick
        // ------------------------------------------------------------
        public ActionStatus KickRightDiagonalLeft_Long(int counter) {

            #region Parameter vector setup

            // Read by 0-based index. p[12] and p[25] are tick offsets; from p[26] on, each
            // 13-entry group holds 11 joint angles in degrees, a gain factor and the next tick
            // offset (p[37] gain, p[38] offset; p[50], p[51]; p[63], p[64]; p[76], p[77]). The
            // array is rebuilt on every call, so edits here take effect on the next tick.
            double[] p;

            // 78 parameters
            // 1  - 12    (int) Right leg initial moving time [20 ms]
            // 13 - 25  (degree) Right leg initial moving time gain
            // 26 - 37    (int) Left leg moving time [20 ms]
            // 38 - 50    (int) Let the center of gravity to shift right hand side
            // 51 - 63    (int) Left leg ground standing [20 ms]
            // 64 - 76    (int) Left leg lifting up [20 ms]
            // 77       (sec.) The speed of kicking

            #region Standing initialial pose

            p = new[] {
                // 1st motion: Right foot slightly move to hand side
                0.5750294903,0.0612122841,0.2683644152,
                // RHJ1     RHJ2      RHJ3        RHJ4      RHJ5      RHJ6      LHJ1       LHJ2       LHJ3         LHJ4      LHJ5         LHJ6      RAJ1      RAJ2      RAJ3      RAJ4      LAJ1      LAJ2      LAJ3      LAJ4
                8.440531261,-12.6455306288,0.4792204194,-11.6600042636,25.0917407792,-17.5980820351,-1.2450323437,-43.9049664121,3.3747457486,21.2798080143,0.2987420118,0.0807498559,0.2041779152,23.9084014794,-21.2908525431,0.7648441381,-7.4072758106,29.7869694055,-13.5857380836,-2.2674639347,


                // 2nd motion: Right foot move to the left in order to kick the ball
                -110d,5.0770344106,21.5814711738,-2.6308736315,0.3138474544,0.1808348373,0.7112899072,
                // LAJ1     LAJ2      LAJ3       LAJ4     RAJ1       RAJ2     LAJ3       LAJ4      RAJ1     RAJ2

                76.4898557106,3.3529889227,-10.1774409787,-40d,1.8849469786,0.3319841271,-90.3297176176,
                // LHJ1                LHJ4       LHJ5         LHJ6        RAJ1      RAJ2      RAJ3       RAJ4

                8.7396746072,10.2370546601,0.6528458575,-8.7214260123,5.2491681675,-0.638198797,49.4297556707,
                // RHJ1      RHJ2       RHJ3       RHJ4      RHJ5      RHJ6      LHJ1      LHJ2      LHJ3        LHJ4


                // 3rd motion: Support foot: bend the knee
                1.4533673252,-9.2996668291,-40.6098991896,0.2077488621,-3.8006137031,-1.2252571384,
                // BLJ1     BLJ2       BLJ3      BLJ4      BLJ5      BLJ6

                2.3232686759,1.5767132368,-1.5328145188,0.7682042479,0.4453474919,-1.8701422018,52.1882640748,3.0640971694,
                // RLJ1       RLJ2       RLJ3     RLJ4    RLJ5       RLJ6       BLJ1      BLJ2   

                -4.2319941978,-43.7079746089,-2.2436772428,0.8987653632,-1.6547251817,2.1025832831,0.3989594562,0.7467150911,
                // BLJ3     BLJ4     BLJ5       BLJ6       BLJ1     BLJ2      BLJ3     BLJ4

                17.6134852565,-1.1270990414,-24.9572328999,121.3788635272,-7.1532438654,-6.305660613,
                // RJ5        RJ6       LJ4      LJ5       RJ4       LJ4

				17.2523678645,20.9546293155,-2.7627942091,-2.142533823,9.1033306718,22.2173160157

            };
            #endregion

            #endregion

            // Each scheduled block assigns its own value before use, and the per-joint multipliers
            // then scale it.
            double timeGain = 3;
			// Base tick for the parameter-driven poses; every later threshold is this plus 20 plus
			// a running sum of truncated offsets from p.
			int firstMotion = 68;

            // Runs on every call with a counter below 40, negative values included, so the robot
            // is pulled toward a zero pose for the whole lead-in rather than on a single tick.
            if (counter < 40) {

                #region Standing initialial pose

                // One shared gain for all 22 zeroing commands in this phase.
                var g = 4;

                HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(0), g);
                HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(0), g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), g);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), g);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), g);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(0), g);
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(0), g);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), g);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), g);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), g);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), g);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), g);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), g);
                

                #endregion
            }
            // First fixed leg pose, issued once. With timeGain 2.041, the multipliers give gains
            // of about 3.06 (1.5×), 2.04 (1×) and 4.08 (2×); no arm joints are commanded here.
            if (counter == 40) {
                timeGain = 2.0410411060352;
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), 1.5 * timeGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), 1.5 * timeGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-0.2000073582), 1.5 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5.54098049716138), 1.0 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(15.8661809083), 1.0 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-0.866340847623693), 1.0 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(11.0644300054127), 1.0 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(16.8873854111356), 2.0 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(15.0), 2.0 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1.0 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-28.9617131385113), 1.0 * timeGain);
            }
            // Second fixed pose five ticks later; timeGain 4 gives gains of 12, 4 and 8, so LLJ1,
            // RLJ1, LLJ2 and LLJ3 move fastest.
            if (counter == 45) {
                timeGain = 4;
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0.250836040941456), 3 * timeGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0.250836040941456), 3 * timeGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0.736122779008868), 3 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-0.418079895162061), 3 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-3.04462665552063), 1.0 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-16.6475970529), 1.0 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-0.0254700821741215), 1.0 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(6.9206597385182), 1.0 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(29.9991054609299), 2.0 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(18.3769896167045), 2.0 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-1.5865942899234), 1.0 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-38.8495754677724), 1.0 * timeGain);
            }
			// Third fixed pose with timeGain 1, so the gains equal the multipliers (1.5 to 3).
			// LLJ3 goes to 45° and RLJ4 to about -117°. No further commands are issued until tick
			// 130.
			if (counter == 75) {
				timeGain = 1;
				HingeControlFunctions.MoveToWithGain (Body.LLJ1, Angle.FromDegrees (0), 1.5 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ1, Angle.FromDegrees (0), 1.5 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.LLJ2, Angle.FromDegrees (-0.0492389942384183), 1.5 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.LLJ3, Angle.FromDegrees (45), 2 * timeGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-4.47406852593369), 2.0 * timeGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-23.8143809660344), 3.0 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.LLJ5, Angle.FromDegrees (1.1630191622), 2 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.LLJ6, Angle.FromDegrees (15.354842404496), 2 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ5, Angle.FromDegrees (-45.0239548757888), 2 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ6, Angle.FromDegrees (-1.03799028460978), 2 * timeGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-15.0), 2.0 * timeGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-117.253487672353), 3.0 * timeGain);
            }
			// (int)p[12] is 21 and (int)p[25] is 21, so this fires at 68 + 21 + 21 + 20 = 130.
			// LLJ2, RLJ2, LLJ6 and RLJ6 take the negated parameter; for example, p[29] = 0.711
			// sends RLJ2 to -0.711° with gain 4 × 8.74 ≈ 35.
			if (counter == firstMotion + (int)p [12] + (int)p [25] + 20) {
				// p[37] ≈ 8.74, so gains here range from about 13 (1.5×) to about 70 (8×).
				timeGain = p [37];
				HingeControlFunctions.MoveToWithGain (Body.LLJ1, Angle.FromDegrees (p [26]), 1.5 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ1, Angle.FromDegrees (p [26]), 1.5 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.LLJ2, Angle.FromDegrees (-p [27]), 1.5 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.LLJ3, Angle.FromDegrees (p [28]), 1.5 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ2, Angle.FromDegrees (-p [29]), 4 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ3, Angle.FromDegrees (p [30]), 8 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.LLJ5, Angle.FromDegrees (p [31]), 2 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.LLJ6, Angle.FromDegrees (-p [32]), 2 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ5, Angle.FromDegrees (p [33]), 2 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ6, Angle.FromDegrees (-p [34]), 2 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.LLJ4, Angle.FromDegrees (p [35]), 6 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ4, Angle.FromDegrees (p [36]), 8 * timeGain);
			}
			// (int)p[38] is 10, so this fires at 140. timeGain p[50] ≈ 2.32; for example, RLJ3
			// goes to p[43] ≈ 49.4° with gain 8 × 2.32 ≈ 18.6. The (double) casts leave the values
			// unchanged.
			if (counter == firstMotion + (int)p [12] + (int)p [25] + (int)p [38] + 20) {
				timeGain = p [50];
				HingeControlFunctions.MoveToWithGain (Body.LLJ1, Angle.FromDegrees ((double)p [39]), 1.5 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ1, Angle.FromDegrees ((double)p [39]), 1.5 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.LLJ2, Angle.FromDegrees ((double)-p [40]), 1.5 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.LLJ3, Angle.FromDegrees ((double)p [41]), 1.5 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ2, Angle.FromDegrees ((double)-p [42]), 4 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ3, Angle.FromDegrees ((double)p [43]), 8 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.LLJ5, Angle.FromDegrees ((double)p [44]), 2 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.LLJ6, Angle.FromDegrees ((double)-p [45]), 2 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ5, Angle.FromDegrees ((double)p [46]), 2 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ6, Angle.FromDegrees ((double)-p [47]), 2 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.LLJ4, Angle.FromDegrees ((double)p [48]), 6 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ4, Angle.FromDegrees ((double)p [49]), 8 * timeGain);
			}
			// (int)p[51] is 1, so this fires at 141. Because these are equality tests, every
			// integer counter value must be passed in turn; a skipped value skips its pose.
			if (counter == firstMotion + (int)p [12] + (int)p [25] + (int)p [38] + (int)p [51] + 20) {
				timeGain = p [63];
				HingeControlFunctions.MoveToWithGain (Body.LLJ1, Angle.FromDegrees ((double)p [52]), 1.5 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ1, Angle.FromDegrees ((double)p [52]), 1.5 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.LLJ2, Angle.FromDegrees ((double)-p [53]), 1.5 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.LLJ3, Angle.FromDegrees ((double)p [54]), 1.5 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ2, Angle.FromDegrees ((double)-p [55]), 4 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ3, Angle.FromDegrees ((double)p [56]), 8 * timeGain);
				// LLJ5 is set to a literal -25° rather than p[57], with gain 4 × p[63] ≈ 8.4.
				HingeControlFunctions.MoveToWithGain (Body.LLJ5,Angle.FromDegrees (-25), 4 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.LLJ6, Angle.FromDegrees ((double)-p [58]), 2 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ5, Angle.FromDegrees ((double)p [59]), 2 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ6, Angle.FromDegrees ((double)-p [60]), 2 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.LLJ4, Angle.FromDegrees ((double)p [61]), 6 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ4, Angle.FromDegrees ((double)p [62]), 8 * timeGain);
			}
			// (int)p[64] is 0, so this threshold is also 141, and both this block and the previous
			// one run in the same call, this block's twelve commands being issued after the
			// previous block's. timeGain p[76] ≈ 9.10; for example, RLJ3 goes to p[69] ≈ 121.4°
			// with gain 8 × 9.10 ≈ 72.8.
			if (counter == firstMotion + (int)p [12] + (int)p [25] + (int)p [38] + (int)p [51] + (int)p [64] + 20) {
				timeGain = p [76];
				HingeControlFunctions.MoveToWithGain (Body.LLJ1, Angle.FromDegrees ((double)p [65]), 1.5 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.RLJ1, Angle.FromDegrees ((double)p [65]), 1.5 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.LLJ2, Angle.FromDegrees ((double)-p [66]), 1.5 * timeGain);
				HingeControlFunctions.MoveToWithGain (Body.LLJ3, Angle.FromDegrees ((double)p [67]), 1.5 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees ((double)-p [68]), 4 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees ((double)p [69]), 8 * timeGain);
				// As in the previous pose, LLJ5 is a literal -25° instead of p[70], here with gain
				// 4 × 9.10 ≈ 36.4.
				HingeControlFunctions.MoveToWithGain (Body.LLJ5, Angle.FromDegrees (-25), 4 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees ((double)-p [71]), 2 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees ((double)p [72]), 2 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees ((double)-p [73]), 2 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees ((double)p [74]), 6 * timeGain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees ((double)p [75]), 8 * timeGain);
			}
			// (int)p[77] is 22, so the end tick is 141 + 22 = 163. This test uses >= rather than
			// ==, so every call at or past 163 lands here, even if 163 itself was skipped.
			if (counter >= firstMotion + (int)p [12] + (int)p [25] + (int)p [38] + (int)p [51] + (int)p [64] + (int)p [77] + 20) {
				// Sent again on each call from tick 163 on; no other arm joint is commanded after
				// the lead-in phase.
				HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), 10.0);

				// Completed is returned on every call from tick 163 on; the equality blocks above
				// can no longer match, because all their ticks are 141 or lower.
				return ActionStatus.Completed;
            }
			// Also returned on ticks that issue no commands, such as 41 to 44 and 46 to 74.
			return ActionStatus.Executing;
		}

		/// <summary>
		/// Virtual entry point that issues no joint commands and returns Executing for any counter,
		/// so a caller waiting for Completed never gets it from this body unless a subclass
		/// overrides it.
		/// </summary>
		public virtual ActionStatus KickRightDiagonalLeft(int counter) {
			return ActionStatus.Executing;
		}

	}
}
