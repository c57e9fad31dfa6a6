/*
 * Plays back a fixed keyframe sequence of hinge targets chosen only by the counter argument, and
 * reports Completed once the counter passes the last keyframe. On each call the counter is checked
 * against a set of tick values, and each match issues MoveToWithGain commands for a group of
 * joints. The early keyframes use literal angles and gains, while the later ones take their ticks,
 * angles and gain factors from the array p. The method keeps no state of its own, and all but the
 * first and last tests use equality, so a keyframe fires only if the counter takes its exact tick
 * value.
 */
using TinMan;

namespace GalleVik
{
    partial class Locomotor
    {
        /// <summary>
        /// Returns Executing for counter values up to 120 and Completed from 121 on; the end of the
        /// method shows how 121 is derived.
        /// </summary>
        public ActionStatus KickRightDiagonalLeft_New(int counter)
        {
            // Read by index: entries 12, 25, 38, 51, 64 and 77 are truncated to ints and summed
            // into keyframe ticks, entries 37, 50, 63 and 76 set each later keyframe's gain
            // factor, and most of the values between them are that keyframe's joint angles in
            // degrees.
            double [] p = new double[]{0.5750294903,0.0612122841,0.2683644152,8.440531261,-12.6455306288,0.4792204194,-11.6600042636,25.0917407792,-17.5980820351,-1.2450323437,-43.9049664121,3.3747457486,21.2798080143,0.2987420118,0.0807498559,0.2041779152,23.9084014794,-21.2908525431,0.7648441381,-7.4072758106,29.7869694055,-13.5857380836,-2.2674639347,-110,5.0770344106,21.5814711738,-2.6308736315,0.3138474544,0.1808348373,0.7112899072,76.4898557106,3.3529889227,-10.1774409787,-40,1.8849469786,0.3319841271,-90.3297176176,8.7396746072,10.2370546601,0.6528458575,-8.7214260123,5.2491681675,-0.638198797,49.4297556707,1.4533673252,-9.2996668291,-40.6098991896,0.2077488621,-3.8006137031,-1.2252571384,2.3232686759,1.5767132368,-1.5328145188,0.7682042479,0.4453474919,-1.8701422018,52.1882640748,3.0640971694,-4.2319941978,-43.7079746089,-2.2436772428,0.8987653632,-1.6547251817,2.1025832831,0.3989594562,0.7467150911,17.6134852565,-1.1270990414,-24.9572328999,121.3788635272,-7.1532438654,-6.305660613,17.2523678645,20.9546293155,-2.7627942091,-2.142533823,9.1033306718,22.2173160157};

			// fi is the per-keyframe gain factor and is reassigned inside each keyframe block
			// before use; n is the base tick from which the later keyframe ticks are offset.
			double fi=3; int n=68;
			//initial pose
			if(counter<20){
				// This block runs on every call below tick 20, negative counters included, and
				// drives all listed hinges toward 0 degrees with the same gain.
				double k=6;

				HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(0), k);
				HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(0), k);
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), k);
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), k);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), k);
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), k);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), k);
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), k);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), k);
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), k);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), k);
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), k);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), k);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), k);
				HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(0), k);
				HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(0), k);
				HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), k);
				HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), k);
				HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), k);
				HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), k);
				HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), k);
				HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), k);
			}


			if(counter==20){
				// In the tick 20 keyframe, fi of about 2.041 gives gain 1.5*fi ≈ 3.06 for LLJ1,
				// RLJ1, LLJ2 and LLJ3, 2*fi ≈ 4.08 for RLJ5 and RLJ6, and fi itself for the
				// remaining joints.
				fi=2.0410411060352;
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-0.2000073582), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5.54098049716138), 1*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(15.8661809083), 1*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-0.866340847623693), 1*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(11.0644300054127), 1*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(16.8873854111356), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(15), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-28.9617131385113), 1*fi);
			}


			if(counter==25){
				// With fi = 4 in the tick 25 keyframe, the gains are 12 for LLJ1, RLJ1, LLJ2 and
				// LLJ3, 8 for RLJ5 and RLJ6, and 4 for the rest.
				fi=4;
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0.250836040941456), 3*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0.250836040941456), 3*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0.736122779008868), 3*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-0.418079895162061), 3*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-3.04462665552063), 1*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-16.6475970529), 1*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-0.0254700821741215), 1*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(6.9206597385182), 1*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(29.9991054609299), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(18.3769896167045), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-1.5865942899234), 1*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-38.8495754677724), 1*fi);
			}
			// end of initial pose

			if(counter==43){
				// In the tick 43 keyframe, RAJ2 goes to -90 degrees with a literal gain of 10 that
				// does not depend on fi, while the leg gains are multiples of fi = 1, from 1.5 to
				// 3.
				fi=1;
				HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-90), 10);
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-0.0492389942384183), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(45), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-4.47406852593369), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-23.8143809660344), 3*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(1.1630191622), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(15.354842404496), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-45.0239548757888), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1.03799028460978), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-15), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-117.253487672353), 3*fi);
			}

			// The tick is computed from p as n + (int)p[12] + (int)p[25] - 22 = 68 + 21 + 21 - 22
			// = 88. The chained "- 10 - 5 - 5 - 2" sums to 22 and appears in every later tick, so
			// each later tick is 46 plus a running sum of truncated p entries. The casts truncate
			// toward zero, so only the integer part of each entry moves a tick.
			if(counter==(n+(int)p[12]+(int)p[25] - 10 - 5 - 5 - 2)){
				// fi = p[37] ≈ 8.74, so for example RLJ3 moves toward p[30] ≈ 76.5 degrees with
				// gain 8*fi ≈ 69.9.
				fi=p[37];
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(p[26]), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(p[26]), 1.5*fi);
				// Several targets here are negated p entries (p[27], p[29], p[32] and p[34]), so
				// changing the sign of one of those entries reverses that joint's target
				// direction.
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1*p[27]), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(p[28]), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1*p[29]), 4*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(p[30]), 8*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(p[31]), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1*p[32]), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(p[33]), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1*p[34]), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(p[35]), 6*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(p[36]), 8*fi);
			}

			// Adding (int)p[38] = 10 gives tick 98. The joint order and gain multipliers match the
			// previous keyframe, and this one reads the next run, p[39] to p[49], with fi = p[50]
			// ≈ 2.32.
			if(counter==(n+(int)p[12]+(int)p[25]+(int)p[38] - 10 - 5 - 5 - 2)){
				fi=p[50];
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(p[39]), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(p[39]), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1*p[40]), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(p[41]), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1*p[42]), 4*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(p[43]), 8*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(p[44]), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1*p[45]), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(p[46]), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1*p[47]), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(p[48]), 6*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(p[49]), 8*fi);
			}
			// Adding (int)p[51] = 1 gives tick 99, with angles read from p[52] onward and fi =
			// p[63] ≈ 2.10.
			if(counter==(n+(int)p[12]+(int)p[25]+(int)p[38]+(int)p[51] - 10 - 5 - 5 - 2)){
				fi=p[63];
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(p[52]), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(p[52]), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1*p[53]), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(p[54]), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1*p[55]), 4*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(p[56]), 8*fi);
				// Here LLJ5 takes a literal -25 degrees with gain 4*fi instead of a p entry.
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-25), 4*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1*p[58]), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(p[59]), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1*p[60]), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(p[61]), 6*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(p[62]), 8*fi);
			}
			// Adding (int)p[64] = 0 places this keyframe on tick 99 as well, so it runs in the
			// same call as the previous block and its commands for the same joints come second. It
			// uses fi = p[76] ≈ 9.10, so RLJ3, for example, gets target p[69] ≈ 121.4 degrees with
			// gain 8*fi ≈ 72.8.
			if(counter==(n+(int)p[12]+(int)p[25]+(int)p[38]+(int)p[51]+(int)p[64] - 10 - 5 - 5 - 2)){
				fi=p[76];
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(p[65]), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(p[65]), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1*p[66]), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(p[67]), 1.5*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1*p[68]), 4*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(p[69]), 8*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-25), 4*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1*p[71]), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(p[72]), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1*p[73]), 2*fi);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(p[74]), 6*fi);
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(p[75]), 8*fi);
			}

			// The completion tick adds (int)p[77] = 22 to the last keyframe tick, giving 99 + 22 =
			// 121. Because the test is >= and not ==, any counter at or past 121 reports Completed
			// even if tick 121 itself was skipped.
			if (counter >= (n+(int)p[12]+(int)p[25]+(int)p[38]+(int)p[51]+(int)p[64]+(int)p[77] - 10 - 5 - 5 - 2))
            {
                return ActionStatus.Completed;
            }

            // Every counter below 121 reports Executing, including ticks that match no keyframe
            // and issue no joint commands.
            return ActionStatus.Executing;
        }
    }
}
