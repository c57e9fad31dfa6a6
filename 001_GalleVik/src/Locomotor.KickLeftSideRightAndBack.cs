/*
 * Plays two scripted leg motions as tick-driven keyframe sequences: the caller passes a counter on
 * each call, and each method issues a fixed set of joint targets only on the exact ticks where a
 * phase starts. Both methods hold a 78-entry table split into six 13-entry phases (eleven angles
 * in degrees, a gain, and a duration in ticks). Phase start ticks are 40 plus the truncated
 * durations of all earlier phases. Before tick 40 they reissue initAgentPosture1 on each call; at
 * the end tick they call initForwardWalk(2) and from then on report Completed. Because every check
 * is an equality, the counter must advance by one per call, or a skipped tick skips its phase.
 */
namespace GalleVik
{
    #region Using Directives

    using TinMan;

    #endregion

    partial class Locomotor
    {

        #region Kicks

        /// <summary>
        /// Returns Executing until the counter reaches the end tick of the sixth phase, which is
        /// 133 here. The counter is read as an absolute tick count from the start of the kick, and
        /// the method keeps no state between calls, so its result depends only on that value.
        /// </summary>
        public ActionStatus KickLeftSideRight(int counter)
        {
            // The layout for phase p (0 to 5) starts at base b = 13p: entries b to b+10 are target
            // angles in degrees (RLJ1 and LLJ1 both take entry b), b+11 is that phase's gain, and
            // b+12 is the tick count until the next phase. For example, phase 0 uses angles 0 to
            // 10, gain params_[11] = 1.5 and duration params_[12] = 18.127…, which truncates to
            // 18.
            double[] params_ = new double[] { -3.8851679116, 1.3252800709, 0.7682222839, -1.5731355499, -5, 1.3939887962, -13.4537029436, 1.3860125734, 11.7959432317, -1.9447904424, -4.6483549497, 1.5, 18.1272599004, -1.4168202772, -5.2430532096, -0.2862782461, 20.159993576, -5, 3.1296866253, -6.9296878935, 23.456399543, -12.3159343737, -0.8710007131, -8.0078029214, 1.5, 12.9219608074, -0.8961035371, -2.1579268995, 0, 20, -4.0370264328, 3.2731335216, -9.1120474241, 29.7293433807, -15.3379970269, -3.29393932, -8.0497928141, 2.6905956572, 14.2992865663, 0.8868600544, 0.6231697819, -1.320442761, 22.0023749331, 20, 0.7265833228, -8.1791822809, -40, 30, -3.0761168632, -3.5443405004, 2.9775597032, 15, -0.3162253892, 0, 2.1631796649, 30, 50.8574206554, 0, -8.8988648201, -42.4915375125, 30.0748620145, -1.1804810824, 0, 4.1992400934, 9.4797102807, 0.8462789007, 50, -1.1763450658, -25, 51.0033692536, 0, 21.1547221565, -39.7956947907, 10, -0.9200185374, -0.7134126074, 8, 25 };
            double firstGain = 3;
            
            // Tick of the first phase; all later phase ticks are offsets from it.
            int XX = 40;

            // Below tick 40 the posture routine is reissued on every call, so the kick starts from
            // that posture. On tick 40 itself this block is skipped and phase 0 runs instead.
            if (counter < XX)
            {
                initAgentPosture1();
            }

            if (counter == XX)
            {
                // firstGain is replaced by the phase's own gain before any use, and each joint's
                // gain is a fixed per-joint multiplier times it. Here that gives 1.5 × 1.5 = 2.25
                // for the first four joints, 1 × 1.5 = 1.5 for the middle ones, and 5 × 1.5 = 7.5
                // for LLJ5 and LLJ6.
                firstGain = params_[11];
                // RLJ1 and LLJ1 get the same angle and gain, so the table holds one value for the
                // pair. That is why each phase has eleven angles for twelve joints.
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(params_[0]), 1.5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(params_[0]), 1.5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(params_[1]), 1.5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(params_[2]), 1.5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(params_[3]), 1 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(params_[4]), 1 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(params_[5]), 1 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(params_[6]), 1 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(params_[7]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(params_[8]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(params_[9]), 1 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(params_[10]), 1 * firstGain);
            }

            // Phase 1 starts after phase 0's duration, truncated toward zero by the int cast: 40 +
            // (int)18.127… = 58. If a duration ever truncated to zero, two phases would share a
            // tick, and both blocks would run in order on that call.
            if (counter == XX + (int)params_[12])
            {
                // This phase uses multiplier 3 on the first four joints instead of 1.5, so
                // params_[24] = 1.5 gives 4.5 there.
                firstGain = params_[24];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(params_[13]), 3 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(params_[13]), 3 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(params_[14]), 3 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(params_[15]), 3 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(params_[16]), 1 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(params_[17]), 1 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(params_[18]), 1 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(params_[19]), 1 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(params_[20]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(params_[21]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(params_[22]), 1 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(params_[23]), 1 * firstGain);
            }

            // Phase 2 fires at 58 + (int)12.92… = 70. From here the multipliers differ more
            // between joints: 4 and 6 on LLJ2 and LLJ3, 2 on RLJ5, RLJ6, LLJ5 and LLJ6, and 6 on
            // RLJ4 and LLJ4.
            if (counter == XX + (int)params_[12] + (int)params_[25])
            {
                firstGain = params_[37];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(params_[26]), 1.5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(params_[26]), 1.5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(params_[27]), 1.5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(params_[28]), 1.5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(params_[29]), 4 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(params_[30]), 6 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(params_[31]), 2 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(params_[32]), 2 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(params_[33]), 2 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(params_[34]), 2 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(params_[35]), 6 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(params_[36]), 6 * firstGain);
            }

            // Phase 3 fires at 70 + (int)14.299… = 84 with gain params_[50] ≈ 2.98, so RLJ1 and
            // LLJ1 get 5 × 2.98 ≈ 14.9.
            if (counter == XX + (int)params_[12] + (int)params_[25] + (int)params_[38])
            {
                firstGain = params_[50];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(params_[39]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(params_[39]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(params_[40]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(params_[41]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(params_[42]), 4 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(params_[43]), 6 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(params_[44]), 2 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(params_[45]), 2 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(params_[46]), 2 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(params_[47]), 2 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(params_[48]), 6 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(params_[49]), 6 * firstGain);
            }
            
            // Phase 4 fires at 84 + 15 = 99. Its gain params_[63] ≈ 4.2 is multiplied by 5 on most
            // joints and by 6 on LLJ3, RLJ4 and LLJ4.
            if (counter == XX + (int)params_[12] + (int)params_[25] + (int)params_[38] + (int)params_[51])
            {
                firstGain = params_[63];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(params_[52]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(params_[52]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(params_[53]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(params_[54]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(params_[55]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(params_[56]), 6 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(params_[57]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(params_[58]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(params_[59]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(params_[60]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(params_[61]), 6 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(params_[62]), 6 * firstGain);
            }

            // Phase 5 fires at 99 + (int)9.48 = 108 with gain params_[76] = 8, the largest of the
            // six phases. The 5× joints get 40 and the 6× joints get 48.
            if (counter == XX + (int)params_[12] + (int)params_[25] + (int)params_[38] + (int)params_[51] + (int)params_[64])
            {
                firstGain = params_[76];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(params_[65]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(params_[65]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(params_[66]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(params_[67]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(params_[68]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(params_[69]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(params_[70]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(params_[71]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(params_[72]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(params_[73]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(params_[74]), 6 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(params_[75]), 6 * firstGain);
            }
            // The end tick, 108 + 25 = 133, is the only call that starts the walk, so it relies on
            // the counter hitting 133 exactly.
            if (counter == XX + (int)params_[12] + (int)params_[25] + (int)params_[38] + (int)params_[51] + (int)params_[64] + (int)params_[77])
            {
                
                initForwardWalk(2);
            }
                // This check comes after the walk call, so the tick that starts the walk also
                // returns Completed. Every later tick returns Completed without issuing any
                // command. A counter that jumps past 133 reports Completed without initForwardWalk
                // having run.
                if (counter >= XX + (int)params_[12] + (int)params_[25] + (int)params_[38] + (int)params_[51] + (int)params_[64] + (int)params_[77])
            {
                
                return ActionStatus.Completed;
            }

            // Ticks from 40 to 132 that fall between phase starts issue no joint commands and only
            // report Executing.
            return ActionStatus.Executing;
        }
        /// <summary>
        /// Uses the same six-phase structure and return rules as KickLeftSideRight, with its own
        /// table and larger multipliers on two joints in phases 2 and 3. Its end tick is 146.
        /// </summary>
        public ActionStatus KickLeftBack(int counter)
        {
            // The phase durations here are params_[12], [25], [38], [51], [64] and [77] ≈ 17.25,
            // 20.34, 14.95, 21.63, 8.43 and 26.59. They truncate to 17, 20, 14, 21, 8 and 26,
            // giving phase ticks 40, 57, 77, 91, 112 and 120 and an end tick of 146.
            double[] params_ = new double[] { -0.1833650177, -1.0169176846, 1.6207500415, 6.8835952701, -20.0861037146, -0.5953366587, -11.5761595162, 32.6343972658, -12.5797002695, -0.563769907, -40.2478785143, 3.2666234576, 17.2482318921, 0.2152345442, -0.8448905525, -0.1408937784, -2.958080797, 39.8364057838, 0.2182674465, -5.858491376, 28.6139949228, -15.1060973304, -0.2958144491, -123.9855483929, 3.2297493453, 20.3356779229, 0.0356765213, 1.8866541613, -0.9760648506, -4.5005741587, 122.2294616821, 1.3462502693, -10.4993720457, 25.6950298127, 1.1350383615, -1.0920530293, -124.2293836923, 3.14263245, 14.9455667929, 0.0961467904, 0.3056903576, -0.3985037773, 1.2754278934, 122.1989164493, 1.4095617004, -11.022408227, 26.8042268855, -1.759160377, -1.1765882341, -89.057374178, 5.142699387, 21.6346864689, -4.0451401924, 3.4467996785, 41.3833419892, -4.4368901627, 117.1212947802, 28.7245055697, -16.7661872798, -10.6352761661, 0.1963777394, -59.4714175614, -1.9652580442, 4.7661790605, 8.4347509641, -2.2560561016, 5.0324431476, 42.2924038089, 8.2739686557, -23.0527929659, -3.5382889833, -16.9674135907, -26.6207033659, -21.4259889263, -47.0360720218, -123.5107662675, 10.3233777011, 26.5866630923 };

            double firstGain = 3;
            int XX = 40;
            
            if (counter < XX)
            {
                initAgentPosture1();
            }

            // Phase 0 runs at tick 40 with gain params_[11] ≈ 3.27. RLJ1 and LLJ1 get 1.5 × 3.27 ≈
            // 4.9, and LLJ5 and LLJ6 get about 16.3.
            if (counter == XX)
            {
                firstGain = params_[11];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(params_[0]), 1.5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(params_[0]), 1.5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(params_[1]), 1.5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(params_[2]), 1.5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(params_[3]), 1 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(params_[4]), 1 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(params_[5]), 1 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(params_[6]), 1 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(params_[7]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(params_[8]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(params_[9]), 1 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(params_[10]), 1 * firstGain);
            }

            // Phase 1 runs at 40 + 17 = 57, with the same multipliers as phase 1 of
            // KickLeftSideRight.
            if (counter == XX + (int)params_[12])
            {
                firstGain = params_[24];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(params_[13]), 3 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(params_[13]), 3 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(params_[14]), 3 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(params_[15]), 3 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(params_[16]), 1 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(params_[17]), 1 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(params_[18]), 1 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(params_[19]), 1 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(params_[20]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(params_[21]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(params_[22]), 1 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(params_[23]), 1 * firstGain);
            }
            // Phase 2 runs at 57 + 20 = 77. Unlike the other method, LLJ3 and LLJ4 use multiplier
            // 8 here and in phase 3, so with gain params_[37] ≈ 3.14 they get about 25.1.
            if (counter == XX + (int)params_[12] + (int)params_[25])
            {
                firstGain = params_[37];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(params_[26]), 1.5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(params_[26]), 1.5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(params_[27]), 1.5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(params_[28]), 1.5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(params_[29]), 4 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(params_[30]), 8 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(params_[31]), 2 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(params_[32]), 2 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(params_[33]), 2 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(params_[34]), 2 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(params_[35]), 6 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(params_[36]), 8 * firstGain);
            }

            // Phase 3 runs at 77 + 14 = 91, and gain params_[50] ≈ 5.14 makes the 8× joints about
            // 41.1.
            if (counter == XX + (int)params_[12] + (int)params_[25] + (int)params_[38])
            {
                firstGain = params_[50];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(params_[39]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(params_[39]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(params_[40]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(params_[41]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(params_[42]), 4 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(params_[43]), 8 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(params_[44]), 2 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(params_[45]), 2 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(params_[46]), 2 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(params_[47]), 2 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(params_[48]), 6 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(params_[49]), 8 * firstGain);
            }
            // Phase 4 runs at 91 + 21 = 112. From here the multipliers match KickLeftSideRight
            // again.
            if (counter == XX + (int)params_[12] + (int)params_[25] + (int)params_[38] + (int)params_[51])
            {
                firstGain = params_[63];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(params_[52]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(params_[52]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(params_[53]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(params_[54]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(params_[55]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(params_[56]), 6 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(params_[57]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(params_[58]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(params_[59]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(params_[60]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(params_[61]), 6 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(params_[62]), 6 * firstGain);
            }

            // Phase 5 runs at 112 + 8 = 120 with gain params_[76] ≈ 10.32, so the 6× joints get
            // about 61.9.
            if (counter == XX + (int)params_[12] + (int)params_[25] + (int)params_[38] + (int)params_[51] + (int)params_[64])
            {
                firstGain = params_[76];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(params_[65]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(params_[65]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(params_[66]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(params_[67]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(params_[68]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(params_[69]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(params_[70]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(params_[71]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(params_[72]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(params_[73]), 5 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(params_[74]), 6 * firstGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(params_[75]), 6 * firstGain);
            }
            // Tick 120 + 26 = 146 starts the walk, and only that exact tick does so.
            if (counter == XX + (int)params_[12] + (int)params_[25] + (int)params_[38] + (int)params_[51] + (int)params_[64] + (int)params_[77])
            {

                initForwardWalk(2);
            }
            // This holds from 146 onward, including the walk's own tick.
            if (counter >= XX + (int)params_[12] + (int)params_[25] + (int)params_[38] + (int)params_[51] + (int)params_[64] + (int)params_[77])
            {

                return ActionStatus.Completed;
            }

            // Any counter below 146 lands here, including the ticks below 40 where only the
            // posture call ran.
            return ActionStatus.Executing;
        }
        #endregion
    }
}
