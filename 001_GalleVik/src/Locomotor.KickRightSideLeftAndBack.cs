/*
 * Plays two scripted kicks as keyframe sequences driven by a tick counter that the caller passes
 * in. Each method holds a 78-value table made of six 13-value blocks: eleven joint angles in
 * degrees, a gain scale dt, and a delay in ticks until the next block. Before tick 40 it calls
 * initAgentPosture1 on every call. From tick 40 it sends one block's targets through
 * HingeControlFunctions.MoveToWithGain on each of six computed ticks, then calls
 * initForwardWalk(2.0) and reports Completed. Phases fire on exact counter values, so the caller
 * must raise counter by one per call.
 */
using TinMan;

namespace GalleVik
{
    partial class Locomotor
    {
        /// <summary>
        /// Runs one step of the side kick for the given tick and returns Executing until the final
        /// tick, then Completed; all timing comes from best_angles, so calling it again with a
        /// lower counter replays earlier phases.
        /// </summary>
        public ActionStatus KickRightSideLeft(int counter)
        {
            // Block k starts at index 13*k: offsets 0–10 are targets for LLJ1/RLJ1 (shared), LLJ2,
            // LLJ3, RLJ2, RLJ3, LLJ5, LLJ6, RLJ5, RLJ6, LLJ4 and RLJ4; offset 11 is dt; offset 12
            // is the delay to the next block. With these values phases fire at ticks 40, 58, 70,
            // 84, 99 and 108, and the sequence ends at 133.
            double[] best_angles = new double[] { -3.8851679116, 1.3252800709, 0.7682222839, -1.5731355499, -5, 1.3939887962, -13.4537029436, 1.3860125734, 11.7959432317, -1.9447904424, -4.6483549497, 1.5, 18.1272599004, -1.4168202772, -5.2430532096, -0.2862782461, 20.159993576, -5, 3.1296866253, -6.9296878935, 23.4563995430, -12.3159343737, -0.8710007131, -8.0078029214, 1.5, 12.9219608074, -0.8961035371, -2.15792689951460, 0, 20, -4.0370264328, 3.2731335216, -9.1120474241, 29.7293433807, -15.3379970269, -3.29393932, -8.0497928141, 2.6905956572, 14.2992865663, 0.8868600544, 0.6231697819, -1.320442761, 22.0023749331, 20, 0.7265833228, -8.1791822809, -40, 30, -3.0761168632, -3.5443405004, 2.9775597032, 15, -0.3162253892, 0, 2.16317966490000, 30, 50.8574206554, 0, -8.8988648201, -42.4915375125, 30.0748620145, -1.1804810824, 0, 4.1992400934, 9.47971028069862, 0.846278900650376, 50, -1.1763450658, -25, 51.0033692536272, 0, 21.1547221565, -39.7956947906561, 10, -0.92001853741802, -0.713412607431191, 8, 25};

            // Each phase block loads dt from its own table slot before it issues commands, so
            // phases never share a gain scale.
            double dt = 3.0;
            // Tick at which phase 0 fires; every later phase tick is this plus the truncated
            // delays summed so far.
            int start_time = 40;

            // While waiting, initAgentPosture1 is called on every tick, and control falls through
            // to the Executing return because no phase tick is below 40.
            if (counter < start_time)
            {
                initAgentPosture1();
            }
            // Phase 0 runs only when counter equals 40 exactly; a caller that skips tick 40 never
            // sends these targets.
            if (counter == start_time)
            {              
                // dt is 1.5 here, so the 1.5*dt joints get 2.25, the 1.0*dt joints get 1.5 and
                // RLJ5/RLJ6 get 7.5.
                dt = best_angles[11];
                // LLJ1 and RLJ1 always receive the same table value in every phase, so the layout
                // keeps only one slot for both.
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(best_angles[0]), 1.5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(best_angles[0]), 1.5 * dt);
                // LLJ2, RLJ2, LLJ6 and RLJ6 targets are negated before sending in every phase; a
                // table value of 1.3253 becomes −1.3253 degrees.
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees((-1) * best_angles[1]), 1.5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(best_angles[2]), 1.5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees((-1) * best_angles[3]), 1.0 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(best_angles[4]), 1.0 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(best_angles[5]), 1.0 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees((-1) * best_angles[6]), 1.0 * dt);
                // RLJ5 and RLJ6 get five times the phase scale in phases 0 and 1, while LLJ5 and
                // LLJ6 get only one times it.
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(best_angles[7]), 5.0 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees((-1) * best_angles[8]), 5.0 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(best_angles[9]), 1.0 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(best_angles[10]), 1.0 * dt);
            }

            //raise leg
            if (counter == start_time + (int)best_angles[12])
            {
                // Phase 1 fires at 40 + (int)18.127 = 58; its scale comes from index 24 (1.5), so
                // LLJ1–LLJ3 get 4.5.
                dt = best_angles[24];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(best_angles[13]), 3 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(best_angles[13]), 3 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees((-1) * best_angles[14]), 3 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(best_angles[15]), 3 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees((-1) * best_angles[16]), 1 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(best_angles[17]), 1 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(best_angles[18]), 1 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees((-1) * best_angles[19]), 1 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(best_angles[20]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees((-1) * best_angles[21]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(best_angles[22]), 1 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(best_angles[23]), 1 * dt);
            }

            // Each delay is cast to int on its own, so fractions are dropped rather than added up:
            // 12.92 adds 12, giving tick 70, not 71. Delays are only added, so a negative table
            // entry would move later phases earlier, and a zero delay would run two blocks in the
            // same call in source order.
            if (counter == start_time + (int)(best_angles[12]) + (int)(best_angles[25]))
            {
                // dt is 2.69 here; RLJ3, LLJ4 and RLJ4 use 6*dt ≈ 16.1 and RLJ2 uses 4*dt ≈ 10.8.
                dt = best_angles[37];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(best_angles[26]), 1.5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(best_angles[26]), 1.5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * best_angles[27]), 1.5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(best_angles[28]), 1.5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * best_angles[29]), 4 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(best_angles[30]), 6 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(best_angles[31]), 2 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * best_angles[32]), 2 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(best_angles[33]), 2 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * best_angles[34]), 2 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(best_angles[35]), 6 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(best_angles[36]), 6 * dt);
            }

            // Phase 3 fires at 70 + (int)14.299 = 84, and its scale comes from index 50.
            if (counter == start_time + (int)best_angles[12] + (int)best_angles[25] + (int)best_angles[38])
            {
                dt = best_angles[50];
                // The shared hip pair and LLJ2/LLJ3 switch to 5*dt from this phase on, ≈ 14.9 with
                // dt = 2.9776.
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(best_angles[39]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(best_angles[39]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees((-1) * best_angles[40]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(best_angles[41]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees((-1) * best_angles[42]), 4 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(best_angles[43]), 6 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(best_angles[44]), 2 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees((-1) * best_angles[45]), 2 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(best_angles[46]), 2 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees((-1) * best_angles[47]), 2 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(best_angles[48]), 6 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(best_angles[49]), 6 * dt);
            }

            // Phase 4 fires at 84 + 15 = 99, and its scale is index 63 (4.199).
            if (counter == start_time + (int)best_angles[12] + (int)best_angles[25] + (int)best_angles[38] + (int)best_angles[51])
            {
                dt = best_angles[63];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(best_angles[52]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(best_angles[52]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees((-1) * best_angles[53]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(best_angles[54]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees((-1) * best_angles[55]), 5 * dt);
                // RLJ3 keeps 6*dt here while the other leg joints use 5*dt, ≈ 25.2 against ≈ 21.0.
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(best_angles[56]), 6 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(best_angles[57]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees((-1) * best_angles[58]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(best_angles[59]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees((-1) * best_angles[60]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(best_angles[61]), 6 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(best_angles[62]), 6 * dt);
            }


            // Phase 5 fires at 99 + (int)9.4797 = 108 and uses dt = 8, so most joints get 40 and
            // LLJ4/RLJ4 get 48.
            if (counter == start_time + (int)best_angles[12] + (int)best_angles[25] + (int)best_angles[38] + (int)best_angles[51] + (int)best_angles[64])
            {
                dt = best_angles[76];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(best_angles[65]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(best_angles[65]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees((-1) * best_angles[66]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(best_angles[67]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees((-1) * best_angles[68]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(best_angles[69]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(best_angles[70]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees((-1) * best_angles[71]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(best_angles[72]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees((-1) * best_angles[73]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(best_angles[74]), 6 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(best_angles[75]), 6 * dt);
            }

            //finish one cycle
            if (counter == start_time + (int)best_angles[12] + (int)best_angles[25] + (int)best_angles[38] + (int)best_angles[51] + (int)best_angles[64] + (int)best_angles[77])
            {
                // initForwardWalk(2.0) runs only on the exact end tick (133 here), once per pass,
                // handing the body over to walking.
                initForwardWalk(2.0);
            }

            // The end tick is rebuilt with the same sum as above, so the two tests always agree;
            // using >= keeps Completed for every call after the end, including the end tick
            // itself.
            if (counter >= start_time + (int)best_angles[12] + (int)best_angles[25] + (int)best_angles[38] + (int)best_angles[51] + (int)best_angles[64] + (int)best_angles[77])
            {
                return ActionStatus.Completed;
            }


            // Every tick from 0 up to one before the end tick reports Executing, whether or not a
            // phase fired on it.
            return ActionStatus.Executing;

        }


        /// <summary>
        /// Runs the back kick with the same block layout, counter rules and finish step as
        /// KickRightSideLeft, but with its own table and larger RLJ3/RLJ4 multipliers in phases 2
        /// and 3.
        /// </summary>
        public ActionStatus KickRightBack(int counter)
        {
            // Traced schedule: 40, then 40+17 = 57, 57+20 = 77, 77+14 = 91, 91+21 = 112 and 112+8
            // = 120, with the end at 120+26 = 146. Targets reach much larger magnitudes than in
            // the side kick, up to about ±124 degrees on RLJ3 and RLJ4.
            double[] bestx = new double[]{-0.183365017678902,-1.01691768463495,1.62075004148178,6.88359527013471,-20.0861037145641,-0.595336658698187,-11.5761595161585,32.6343972657991,-12.5797002695144,-0.563769907021346,-40.2478785143191,3.26662345758191,17.2482318920588,0.215234544208299,-0.844890552517965,-0.14089377835399,-2.958080797001,39.8364057838283,0.218267446505126,-5.85849137601602,28.6139949227866,-15.1060973303994,-0.295814449097765,-123.985548392916,3.22974934527019,20.335677922901,0.0356765213012357,1.88665416130826,-0.976064850628995,-4.50057415868253,122.229461682089,1.34625026934435,-10.4993720457131,25.6950298127192,1.13503836145571,-1.09205302932436,-124.229383692299,3.14263245004406,14.9455667929027,0.096146790407111,0.305690357623554,-0.398503777257844,1.27542789338944,122.198916449281,1.40956170038377,-11.0224082269578,26.8042268855106,-1.75916037701068,-1.17658823414695,-89.0573741780344,5.14269938703127,21.6346864688687,-4.04514019239903,3.44679967854225,41.383341989218,-4.43689016272103,117.121294780222,28.7245055697361,-16.7661872798012,-10.6352761661385,0.196377739356943,-59.4714175613924,-1.96525804416605,4.76617906045446,8.43475096406373,-2.25605610163106,5.03244314761826,42.2924038089126,8.2739686556918,-23.0527929658784,-3.53828898328628,-16.9674135907203,-26.6207033659117,-21.4259889262737,-47.0360720218415,-123.510766267451,10.3233777011412,26.5866630922567};
            double dt = 3.0;
            int start_time = 40;

            // The waiting period is the same 40 ticks as in the side kick, so both kicks start
            // moving at the same counter value.
            if (counter < start_time)
            {
                initAgentPosture1();
            }
            if (counter == start_time)
            {
                // dt is 3.2666 here, so the 1.5*dt joints get ≈ 4.90 and RLJ5/RLJ6 get ≈ 16.33.
                dt = bestx[11];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(bestx[0]), 1.5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(bestx[0]), 1.5 * dt);
                // Negation follows the same four-joint rule as the side kick: LLJ2 receives
                // −(−1.0169) = +1.0169 degrees.
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees((-1) * bestx[1]), 1.5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(bestx[2]), 1.5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees((-1) * bestx[3]), 1.0 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(bestx[4]), 1.0 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(bestx[5]), 1.0 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees((-1) * bestx[6]), 1.0 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(bestx[7]), 5.0 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees((-1) * bestx[8]), 5.0 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(bestx[9]), 1.0 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(bestx[10]), 1.0 * dt);
            }

            //raise leg
            if (counter == start_time + (int)bestx[12])
            {
                // Phase 1 starts at tick 57 with dt = 3.2297; LLJ1–LLJ3 get ≈ 9.69, and RLJ5/RLJ6
                // get ≈ 16.15.
                dt = bestx[24];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(bestx[13]), 3 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(bestx[13]), 3 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees((-1) * bestx[14]), 3 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(bestx[15]), 3 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees((-1) * bestx[16]), 1 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(bestx[17]), 1 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(bestx[18]), 1 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees((-1) * bestx[19]), 1 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(bestx[20]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees((-1) * bestx[21]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(bestx[22]), 1 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(bestx[23]), 1 * dt);
            }

            // 17 + (int)20.3357 = 37 ticks after start, tick 77; dt comes from index 37 (3.1426).
            if (counter == start_time + (int)(bestx[12]) + (int)(bestx[25]))
            {
                dt = bestx[37];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(bestx[26]), 1.5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(bestx[26]), 1.5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * bestx[27]), 1.5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(bestx[28]), 1.5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * bestx[29]), 4 * dt);
                // RLJ3 and RLJ4 use 8*dt (≈ 25.1) in this phase and the next, where the side kick
                // uses 6*dt.
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(bestx[30]), 8 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(bestx[31]), 2 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * bestx[32]), 2 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(bestx[33]), 2 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * bestx[34]), 2 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(bestx[35]), 6 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(bestx[36]), 8 * dt);
            }

            // Phase 3 fires at 77 + (int)14.9456 = 91 and its scale is index 50 (5.1427).
            if (counter == start_time + (int)bestx[12] + (int)bestx[25] + (int)bestx[38])
            {
                dt = bestx[50];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(bestx[39]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(bestx[39]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees((-1) * bestx[40]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(bestx[41]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees((-1) * bestx[42]), 4 * dt);
                // With dt = 5.1427, 8*dt gives RLJ3 and RLJ4 ≈ 41.1, the largest gain this method
                // sends before its last phase.
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(bestx[43]), 8 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(bestx[44]), 2 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees((-1) * bestx[45]), 2 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(bestx[46]), 2 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees((-1) * bestx[47]), 2 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(bestx[48]), 6 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(bestx[49]), 8 * dt);
            }

            // Phase 4 fires at 91 + (int)21.6347 = 112, and its scale is index 63 (4.7662).
            if (counter == start_time + (int)bestx[12] + (int)bestx[25] + (int)bestx[38] + (int)bestx[51])
            {
                dt = bestx[63];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(bestx[52]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(bestx[52]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees((-1) * bestx[53]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(bestx[54]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees((-1) * bestx[55]), 5 * dt);
                // RLJ3 falls back to 6*dt (≈ 28.6) from this phase on, matching the side kick.
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(bestx[56]), 6 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(bestx[57]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees((-1) * bestx[58]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(bestx[59]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees((-1) * bestx[60]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(bestx[61]), 6 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(bestx[62]), 6 * dt);
            }

            // Phase 5 fires at 112 + (int)8.4348 = 120; dt = 10.3234 gives ≈ 51.6 for the 5*dt
            // joints and ≈ 61.9 for LLJ4/RLJ4.
            if (counter == start_time + (int)bestx[12] + (int)bestx[25] + (int)bestx[38] + (int)bestx[51] + (int)bestx[64])
            {
                dt = bestx[76];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(bestx[65]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(bestx[65]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees((-1) * bestx[66]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(bestx[67]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees((-1) * bestx[68]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(bestx[69]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(bestx[70]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees((-1) * bestx[71]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(bestx[72]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees((-1) * bestx[73]), 5 * dt);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(bestx[74]), 6 * dt);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(bestx[75]), 6 * dt);
            }

            //finish one cycle
            if (counter == start_time + (int)bestx[12] + (int)bestx[25] + (int)bestx[38] + (int)bestx[51] + (int)bestx[64] + (int)bestx[77])
            {
                // Walking starts on tick 146 only; a caller that passes 147 or more without ever
                // passing 146 gets Completed but no initForwardWalk call.
                initForwardWalk(2.0);
            }

            // The end test repeats the six-term sum above, so any change to a delay index must be
            // made in both places.
            if (counter >= start_time + (int)bestx[12] + (int)bestx[25] + (int)bestx[38] + (int)bestx[51] + (int)bestx[64] + (int)bestx[77])
            {
                return ActionStatus.Completed;
            }

            // This return covers the waiting ticks, the phase ticks and the ticks between them.
            return ActionStatus.Executing;

        }

    }
}
