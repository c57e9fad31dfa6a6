/*
 * Plays two scripted leg motions as keyframe sequences driven by a tick counter. Each method is
 * called once per tick with a rising counter. For the first 40 ticks it keeps applying a starting
 * posture. Then, at six counter values built from running sums, it sends a new target angle and
 * gain to each of the twelve leg hinges through HingeControlFunctions.MoveToWithGain. A local
 * table of 78 values holds six keyframes of 13 values each: eleven angles in degrees, a gain
 * factor and a delay in ticks to the next keyframe. After the last delay it starts a forward walk
 * once and reports Completed.
 */
using System;
using TinMan;

namespace GalleVik
{
	partial class Locomotor
	{
		/// <summary>
		/// Works out its result from the counter alone and keeps no state between calls, so the
		/// caller must pass 0, 1, 2 and so on without skipping. Each keyframe fires only when the
		/// counter equals its threshold exactly, so a skipped value loses that keyframe. With this
		/// table the keyframes fall on ticks 40, 58, 70, 84, 99 and 108, and the method completes
		/// at 133.
		/// </summary>
		public ActionStatus KickLeftSideRight(int counter)
		{
			// Keyframe k uses indices 13k to 13k+10 as hinge angles in degrees, 13k+11 as its gain
			// factor and 13k+12 as the tick delay before keyframe k+1. For example, keyframe 0
			// uses angles 0 to 10, factor 1.5 at index 11 and delay 18.127 at index 12. The array
			// is rebuilt on every call, so changing a value here affects only this method.
			double[] axisValues = new double[] {
				-3.8851679116,
				1.3252800709,
				0.7682222839,
				-1.5731355499,
				-5,
				1.3939887962,
				-13.4537029436,
				1.3860125734,
				11.7959432317,
				-1.9447904424,
				-4.6483549497,
				1.5,
				18.1272599004,
				-1.4168202772,
				-5.2430532096,
				-0.2862782461,
				20.159993576,
				-5,
				3.1296866253,
				-6.9296878935,
				23.456399543,
				-12.3159343737,
				-0.8710007131,
				-8.0078029214,
				1.5,
				12.9219608074,
				-0.8961035371,
				-2.1579268995,
				0,
				20,
				-4.0370264328,
				3.2731335216,
				-9.1120474241,
				29.7293433807,
				-15.3379970269,
				-3.29393932,
				-8.0497928141,
				2.6905956572,
				14.2992865663,
				0.8868600544,
				0.6231697819,
				-1.320442761,
				22.0023749331,
				20,
				0.7265833228,
				-8.1791822809,
				-40,
				30,
				-3.0761168632,
				-3.5443405004,
				2.9775597032,
				15,
				-0.3162253892,
				0,
				2.1631796649,
				30,
				50.8574206554,
				0,
				-8.8988648201,
				-42.4915375125,
				30.0748620145,
				-1.1804810824,
				0,
				4.1992400934,
				9.4797102807,
				0.8462789007,
				50,
				-1.1763450658,
				-25,
				51.0033692536,
				0,
				21.1547221565,
				-39.7956947907,
				10,
				-0.9200185374,
				-0.7134126074,
				8,
				25
			};

			double factor = 3;
			// Ticks before this value are spent holding the starting posture, and every later
			// threshold is offset from it.
			const int waitTime = 40;
			// initAgentPosture1 is called again on every tick from 0 to 39, not just once.
			if (counter < waitTime) {
				initAgentPosture1 ();
			}

			// First keyframe. Every block sets factor before its calls, so each keyframe's gains
			// come only from its own table entry.
			if (counter == waitTime) {
				// Each call's gain is a fixed per-joint multiplier times this factor. Here RLJ1
				// gets 1.5 × 1.5 = 2.25 and LLJ5 gets 5 × 1.5 = 7.5.
				factor = axisValues[11];
				// RLJ1 and LLJ1 both take index 0, so a keyframe has eleven angles for twelve
				// hinges.
				HingeControlFunctions.MoveToWithGain (Body.RLJ1, Angle.FromDegrees (axisValues [0]), 1.5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ1, Angle.FromDegrees (axisValues [0]), 1.5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ2, Angle.FromDegrees (axisValues [1]), 1.5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ3, Angle.FromDegrees (axisValues [2]), 1.5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ2, Angle.FromDegrees (axisValues [3]), 1 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ3, Angle.FromDegrees (axisValues [4]), 1 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ5, Angle.FromDegrees (axisValues [5]), 1 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ6, Angle.FromDegrees (axisValues [6]), 1 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ5, Angle.FromDegrees (axisValues [7]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ6, Angle.FromDegrees (axisValues [8]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ4, Angle.FromDegrees (axisValues [9]), 1 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ4, Angle.FromDegrees (axisValues [10]), 1 * factor);
			}
			// The (int) cast truncates the delay toward zero: 18.127 becomes 18, so this keyframe
			// fires at 40 + 18 = 58. If a delay ever truncated to 0, two blocks would match on the
			// same tick, and the later block's calls would be issued last.
			if (counter == (waitTime+(int)axisValues[12])) {
				factor = axisValues [24];
				HingeControlFunctions.MoveToWithGain (Body.RLJ1, Angle.FromDegrees (axisValues [13]), 3 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ1, Angle.FromDegrees (axisValues [13]), 3 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ2, Angle.FromDegrees (axisValues [14]), 3 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ3, Angle.FromDegrees (axisValues [15]), 3 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ2, Angle.FromDegrees (axisValues [16]), 1 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ3, Angle.FromDegrees (axisValues [17]), 1 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ5, Angle.FromDegrees (axisValues [18]), 1 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ6, Angle.FromDegrees (axisValues [19]), 1 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ5, Angle.FromDegrees (axisValues [20]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ6, Angle.FromDegrees (axisValues [21]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ4, Angle.FromDegrees (axisValues [22]), 1 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ4, Angle.FromDegrees (axisValues [23]), 1 * factor);
			}

			// Adds the delay at index 25, which is 12.92 truncated to 12, giving tick 70. Its
			// factor of about 2.69 makes the LLJ3 gain 6 × 2.69 ≈ 16.1.
			if (counter == (waitTime+(int)axisValues[12]+(int)axisValues[25])) {
				factor = axisValues [37];
				HingeControlFunctions.MoveToWithGain (Body.RLJ1, Angle.FromDegrees (axisValues [26]), 1.5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ1, Angle.FromDegrees (axisValues [26]), 1.5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ2, Angle.FromDegrees (axisValues [27]), 1.5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ3, Angle.FromDegrees (axisValues [28]), 1.5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ2, Angle.FromDegrees (axisValues [29]), 4 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ3, Angle.FromDegrees (axisValues [30]), 6 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ5, Angle.FromDegrees (axisValues [31]), 2 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ6, Angle.FromDegrees (axisValues [32]), 2 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ5, Angle.FromDegrees (axisValues [33]), 2 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ6, Angle.FromDegrees (axisValues [34]), 2 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ4, Angle.FromDegrees (axisValues [35]), 6 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ4, Angle.FromDegrees (axisValues [36]), 6 * factor);
			}

			// Adds index 38, which is 14.30 truncated to 14, giving tick 84.
			if (counter == (waitTime+(int)axisValues[12]+(int)axisValues[25]+(int)axisValues[38])) {
				factor = axisValues [50];
				HingeControlFunctions.MoveToWithGain (Body.RLJ1, Angle.FromDegrees (axisValues [39]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ1, Angle.FromDegrees (axisValues [39]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ2, Angle.FromDegrees (axisValues [40]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ3, Angle.FromDegrees (axisValues [41]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ2, Angle.FromDegrees (axisValues [42]), 4 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ3, Angle.FromDegrees (axisValues [43]), 6 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ5, Angle.FromDegrees (axisValues [44]), 2 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ6, Angle.FromDegrees (axisValues [45]), 2 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ5, Angle.FromDegrees (axisValues [46]), 2 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ6, Angle.FromDegrees (axisValues [47]), 2 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ4, Angle.FromDegrees (axisValues [48]), 6 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ4, Angle.FromDegrees (axisValues [49]), 6 * factor);
			}

			// Adds index 51, which is exactly 15, giving tick 99.
			if (counter == (waitTime+(int)axisValues[12]+(int)axisValues[25]+(int)axisValues[38]+(int)axisValues[51])) {
				factor = axisValues [63];
				HingeControlFunctions.MoveToWithGain (Body.RLJ1, Angle.FromDegrees (axisValues [52]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ1, Angle.FromDegrees (axisValues [52]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ2, Angle.FromDegrees (axisValues [53]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ3, Angle.FromDegrees (axisValues [54]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ2, Angle.FromDegrees (axisValues [55]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ3, Angle.FromDegrees (axisValues [56]), 6 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ5, Angle.FromDegrees (axisValues [57]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ6, Angle.FromDegrees (axisValues [58]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ5, Angle.FromDegrees (axisValues [59]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ6, Angle.FromDegrees (axisValues [60]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ4, Angle.FromDegrees (axisValues [61]), 6 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ4, Angle.FromDegrees (axisValues [62]), 6 * factor);
			}

			// Adds index 64, which is 9.48 truncated to 9, giving tick 108. This block's factor,
			// index 76, is 8, so most hinges get a gain of 5 × 8 = 40.
			if (counter == (waitTime+(int)axisValues[12]+(int)axisValues[25]+(int)axisValues[38]+(int)axisValues[51]+(int)axisValues[64])) {
				factor = axisValues [76];
				HingeControlFunctions.MoveToWithGain (Body.RLJ1, Angle.FromDegrees (axisValues [65]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ1, Angle.FromDegrees (axisValues [65]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ2, Angle.FromDegrees (axisValues [66]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ3, Angle.FromDegrees (axisValues [67]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ2, Angle.FromDegrees (axisValues [68]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ3, Angle.FromDegrees (axisValues [69]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ5, Angle.FromDegrees (axisValues [70]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ6, Angle.FromDegrees (axisValues [71]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ5, Angle.FromDegrees (axisValues [72]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ6, Angle.FromDegrees (axisValues [73]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ4, Angle.FromDegrees (axisValues [74]), 6 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ4, Angle.FromDegrees (axisValues [75]), 6 * factor);
			}

			// The final threshold adds index 77, which is 25, giving tick 133. Only the six delays
			// at indices 12, 25, 38, 51, 64 and 77 set timing, so changing any other entry never
			// moves the schedule.
			if (counter == (waitTime+(int)axisValues[12]+(int)axisValues[25]+(int)axisValues[38]+(int)axisValues[51]+(int)axisValues[64]+(int)axisValues[77])) {
				Console.WriteLine ("waitTime + 80");
				// Because of the equality test, the forward walk is started on that single tick
				// only.
				initForwardWalk (2);
			}

			// The >= test means every call at or past tick 133 returns Completed. None of the ==
			// blocks can match there, so no further hinge targets are sent.
			if (counter >= (waitTime+(int)axisValues[12]+(int)axisValues[25]+(int)axisValues[38]+(int)axisValues[51]+(int)axisValues[64]+(int)axisValues[77])) {
				return ActionStatus.Completed;
			}
			// Any counter below 133 reports Executing, including the posture-hold ticks.
			return ActionStatus.Executing;
		}

		/// <summary>
		/// Runs the same six-keyframe sequence as KickLeftSideRight with its own table. The timing
		/// code is identical, so it has the same requirement that the counter rises by exactly one
		/// per call. With this table the keyframes fall on ticks 40, 57, 77, 91, 112 and 120, and
		/// it completes at 146. The per-joint multipliers differ only in the third and fourth
		/// keyframes: LLJ3 and LLJ4 use 8 there instead of 6.
		/// </summary>
		public ActionStatus KickLeftBack(int counter){

			// Uses the same 13-value layout per keyframe as the table in KickLeftSideRight. Some
			// angles here exceed ±100 degrees, such as -123.99 at index 23, and are passed
			// unchanged to Angle.FromDegrees.
			double[] axisValues = new double[] {
				-0.1833650177,
				-1.0169176846,
				1.6207500415,
				6.8835952701,
				-20.0861037146,
				-0.5953366587,
				-11.5761595162,
				32.6343972658,
				-12.5797002695,
				-0.563769907,
				-40.2478785143,
				3.2666234576,
				17.2482318921,
				0.2152345442,
				-0.8448905525,
				-0.1408937784,
				-2.958080797,
				39.8364057838,
				0.2182674465,
				-5.858491376,
				28.6139949228,
				-15.1060973304,
				-0.2958144491,
				-123.9855483929,
				3.2297493453,
				20.3356779229,
				0.0356765213,
				1.8866541613,
				-0.9760648506,
				-4.5005741587,
				122.2294616821,
				1.3462502693,
				-10.4993720457,
				25.6950298127,
				1.1350383615,
				-1.0920530293,
				-124.2293836923,
				3.14263245,
				14.9455667929,
				0.0961467904,
				0.3056903576,
				-0.3985037773,
				1.2754278934,
				122.1989164493,
				1.4095617004,
				-11.022408227,
				26.8042268855,
				-1.759160377,
				-1.1765882341,
				-89.057374178,
				5.142699387,
				21.6346864689,
				-4.0451401924,
				3.4467996785,
				41.3833419892,
				-4.4368901627,
				117.1212947802,
				28.7245055697,
				-16.7661872798,
				-10.6352761661,
				0.1963777394,
				-59.4714175614,
				-1.9652580442,
				4.7661790605,
				8.4347509641,
				-2.2560561016,
				5.0324431476,
				42.2924038089,
				8.2739686557,
				-23.0527929659,
				-3.5382889833,
				-16.9674135907,
				-26.6207033659,
				-21.4259889263,
				-47.0360720218,
				-123.5107662675,
				10.3233777011,
				26.5866630923
			};

			double factor = 3;
			// Matches the 40-tick hold used by KickLeftSideRight.
			const int waitTime = 40;
			// Reapplies the starting posture on each of ticks 0 to 39.
			if (counter < waitTime) {
				initAgentPosture1 ();
			}

			// First keyframe at tick 40. Factor 3.27 from index 11 gives RLJ1 a gain of 1.5 × 3.27
			// ≈ 4.9.
			if (counter == waitTime) {
				factor = axisValues[11];
				HingeControlFunctions.MoveToWithGain (Body.RLJ1, Angle.FromDegrees (axisValues [0]), 1.5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ1, Angle.FromDegrees (axisValues [0]), 1.5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ2, Angle.FromDegrees (axisValues [1]), 1.5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ3, Angle.FromDegrees (axisValues [2]), 1.5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ2, Angle.FromDegrees (axisValues [3]), 1 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ3, Angle.FromDegrees (axisValues [4]), 1 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ5, Angle.FromDegrees (axisValues [5]), 1 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ6, Angle.FromDegrees (axisValues [6]), 1 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ5, Angle.FromDegrees (axisValues [7]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ6, Angle.FromDegrees (axisValues [8]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ4, Angle.FromDegrees (axisValues [9]), 1 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ4, Angle.FromDegrees (axisValues [10]), 1 * factor);
			}
			// Delay at index 12 is 17.25, truncated to 17, so this keyframe fires at tick 57.
			if (counter == (waitTime+(int)axisValues[12])) {
				factor = axisValues [24];
				HingeControlFunctions.MoveToWithGain (Body.RLJ1, Angle.FromDegrees (axisValues [13]), 3 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ1, Angle.FromDegrees (axisValues [13]), 3 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ2, Angle.FromDegrees (axisValues [14]), 3 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ3, Angle.FromDegrees (axisValues [15]), 3 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ2, Angle.FromDegrees (axisValues [16]), 1 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ3, Angle.FromDegrees (axisValues [17]), 1 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ5, Angle.FromDegrees (axisValues [18]), 1 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ6, Angle.FromDegrees (axisValues [19]), 1 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ5, Angle.FromDegrees (axisValues [20]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ6, Angle.FromDegrees (axisValues [21]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ4, Angle.FromDegrees (axisValues [22]), 1 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ4, Angle.FromDegrees (axisValues [23]), 1 * factor);
			}

			// Index 25 is 20.34, truncated to 20, giving tick 77. Its factor is about 3.14.
			if (counter == (waitTime+(int)axisValues[12]+(int)axisValues[25])) {
				factor = axisValues [37];
				HingeControlFunctions.MoveToWithGain (Body.RLJ1, Angle.FromDegrees (axisValues [26]), 1.5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ1, Angle.FromDegrees (axisValues [26]), 1.5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ2, Angle.FromDegrees (axisValues [27]), 1.5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ3, Angle.FromDegrees (axisValues [28]), 1.5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ2, Angle.FromDegrees (axisValues [29]), 4 * factor);
				// LLJ3 uses multiplier 8 here, where the matching KickLeftSideRight keyframe uses
				// 6. With factor 3.14 that gives about 25.1.
				HingeControlFunctions.MoveToWithGain (Body.LLJ3, Angle.FromDegrees (axisValues [30]), 8 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ5, Angle.FromDegrees (axisValues [31]), 2 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ6, Angle.FromDegrees (axisValues [32]), 2 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ5, Angle.FromDegrees (axisValues [33]), 2 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ6, Angle.FromDegrees (axisValues [34]), 2 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ4, Angle.FromDegrees (axisValues [35]), 6 * factor);
				// LLJ4 also uses multiplier 8 in this keyframe and the next, while RLJ4 stays at
				// 6.
				HingeControlFunctions.MoveToWithGain (Body.LLJ4, Angle.FromDegrees (axisValues [36]), 8 * factor);
			}

			// Index 38 is 14.95, truncated to 14, giving tick 91. Truncation, not rounding, is why
			// this is not 92.
			if (counter == (waitTime+(int)axisValues[12]+(int)axisValues[25]+(int)axisValues[38])) {
				factor = axisValues [50];
				HingeControlFunctions.MoveToWithGain (Body.RLJ1, Angle.FromDegrees (axisValues [39]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ1, Angle.FromDegrees (axisValues [39]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ2, Angle.FromDegrees (axisValues [40]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ3, Angle.FromDegrees (axisValues [41]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ2, Angle.FromDegrees (axisValues [42]), 4 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ3, Angle.FromDegrees (axisValues [43]), 8 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ5, Angle.FromDegrees (axisValues [44]), 2 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ6, Angle.FromDegrees (axisValues [45]), 2 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ5, Angle.FromDegrees (axisValues [46]), 2 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ6, Angle.FromDegrees (axisValues [47]), 2 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ4, Angle.FromDegrees (axisValues [48]), 6 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ4, Angle.FromDegrees (axisValues [49]), 8 * factor);
			}

			// Index 51 is 21.63, truncated to 21, giving tick 112. From here on, the per-joint
			// multipliers match KickLeftSideRight again.
			if (counter == (waitTime+(int)axisValues[12]+(int)axisValues[25]+(int)axisValues[38]+(int)axisValues[51])) {
				factor = axisValues [63];
				HingeControlFunctions.MoveToWithGain (Body.RLJ1, Angle.FromDegrees (axisValues [52]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ1, Angle.FromDegrees (axisValues [52]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ2, Angle.FromDegrees (axisValues [53]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ3, Angle.FromDegrees (axisValues [54]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ2, Angle.FromDegrees (axisValues [55]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ3, Angle.FromDegrees (axisValues [56]), 6 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ5, Angle.FromDegrees (axisValues [57]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ6, Angle.FromDegrees (axisValues [58]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ5, Angle.FromDegrees (axisValues [59]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ6, Angle.FromDegrees (axisValues [60]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ4, Angle.FromDegrees (axisValues [61]), 6 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ4, Angle.FromDegrees (axisValues [62]), 6 * factor);
			}

			// Index 64 is 8.43, truncated to 8, giving tick 120. Factor 10.32 from index 76 gives
			// most hinges a gain of about 51.6.
			if (counter == (waitTime+(int)axisValues[12]+(int)axisValues[25]+(int)axisValues[38]+(int)axisValues[51]+(int)axisValues[64])) {
				factor = axisValues [76];
				HingeControlFunctions.MoveToWithGain (Body.RLJ1, Angle.FromDegrees (axisValues [65]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ1, Angle.FromDegrees (axisValues [65]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ2, Angle.FromDegrees (axisValues [66]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ3, Angle.FromDegrees (axisValues [67]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ2, Angle.FromDegrees (axisValues [68]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ3, Angle.FromDegrees (axisValues [69]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ5, Angle.FromDegrees (axisValues [70]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ6, Angle.FromDegrees (axisValues [71]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ5, Angle.FromDegrees (axisValues [72]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ6, Angle.FromDegrees (axisValues [73]), 5 * factor);
				HingeControlFunctions.MoveToWithGain (Body.RLJ4, Angle.FromDegrees (axisValues [74]), 6 * factor);
				HingeControlFunctions.MoveToWithGain (Body.LLJ4, Angle.FromDegrees (axisValues [75]), 6 * factor);
			}

			// Index 77 is 26.59, truncated to 26, so the walk is started on tick 146 only.
			if (counter == (waitTime+(int)axisValues[12]+(int)axisValues[25]+(int)axisValues[38]+(int)axisValues[51]+(int)axisValues[64]+(int)axisValues[77])) {
				Console.WriteLine ("waitTime + 80");
				initForwardWalk (2);
			}

			// Every counter from 146 on returns Completed and sends no hinge targets.
			if (counter >= (waitTime+(int)axisValues[12]+(int)axisValues[25]+(int)axisValues[38]+(int)axisValues[51]+(int)axisValues[64]+(int)axisValues[77])) {
				return ActionStatus.Completed;
			}
			// Any counter below 146 reports Executing.
			return ActionStatus.Executing;

		}


	}
}
