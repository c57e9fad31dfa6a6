/*
 * Drives two scripted leg motions frame by frame from a counter argument, with the leg target
 * angles, gain scales and step delays read from a fixed table of 78 doubles. Each method re-sends
 * the posture from initAgentPosture1 while counter is below 40. It then fires six key-frames, each
 * a burst of MoveToWithGain commands sent only on the exact frame it is scheduled for, and it
 * issues nothing new between key-frames. Step frames are cumulative: each one is the previous
 * frame plus a truncated delay from the table. After the sixth step's delay the method calls
 * initForwardWalk(2.0) once and from then on returns Completed, with no state kept between calls.
 */
using TinMan;

namespace GalleVik
{
    internal partial class Locomotor
    {
        /// <summary>
        /// Runs one frame of a scripted leg motion. With this table the truncated delays are 16, 5,
        /// 1, 27, 5 and 2, so steps fire at counter 40, 56, 61, 62, 89 and 94, and the walk setup
        /// and first Completed come at 96.
        /// </summary>
        public ActionStatus KickLeftLong2(int counter)
        {
            // The table holds six blocks of 13 entries with base 13k. Entries base to base+10 are
            // target angles in degrees, base+11 is the step's gain scale inFrames, and base+12 is
            // the delay in frames to the next step. The array is a local built on each call, so
            // each method has its own table and changing one does not affect the other.
            double[] par = new double[] { -2.13817694743079, 7.30117206056658, -4.47484561823069, 4.39834874514414, -15.2403427400813, 12.2026172821423, -5.79344996986606, 40.2589800806059, -14.9602381381952, -1.66998308602254, -81.3339993848159, 11.0277421064804, 16.0377025101509, -2.75382235075991, 9.22630426158499, -0.484629569800859, 11.4485340637381, -18.2887954280193, 10.6922504895796, -10.2055061702642, 38.7466780444358, -9.71726017199331, -7.7796545381563, -67.5418546365303, 5.00713385735039, 5.28011642968292, -1.47085723489098, -4.77438103816211, 3.22743458171721, -11.6430287252382, 53.1739854580599, 6.55494617976013, -23.1759660179615, -38.5635008334944, 3.73031447256463, -15.7871123518735, -0.323215648216749, 7.11849420756026, 1.09824655861512, -4.54110561103612, -6.58607597583258, -22.0683395136467, -12.5267322927372, 66.2467590473807, 7.69043834819014, -9.76773155702642, -32.0131940697382, -1.34176453265444, -43.8874330906605, -9.72097094949375, 10.8776030991588, 27.4354245920831, -4.43315569098722, -1.78797107831946, -22.7049847192621, -9.59813292073011, 83.7283148894684, 8.26874714869482, -21.7273199244995, -22.9641695599837, -3.43066842641248, -40.1897861171466, -5.80940314792534, 8.84843038527687, 5.61715860460752, -5.92538568048058, -6.96563634600753, -21.1830302193682, -16.7442665015089, 78.8211205079317, 2.66471978354489, -20.6421538924995, -22.889658156731, -0.547509426506008, -37.2206134610905, -7.7042294399367, 1.90568895447332, 2.69497261321869 };

            double inFrames = 3.0;
            // Counter value of the first key-frame. The whole schedule is offset from it, so
            // changing it shifts every later step and the completion frame by the same amount.
            int APosture = 40;
            
            // This runs on every call below 40, not just once, so the starting posture is re-sent
            // each frame until the script begins; zero or negative counters also land here.
            if(counter < APosture)
            {
                initAgentPosture1();
            }
            // Each step tests with == so its commands go out on that single frame; if the caller's
            // counter skips this value, the step is never sent.
            if (counter == APosture)
            {
                // Gains below are inFrames times a fixed per-joint multiplier. Here inFrames =
                // par[11] ≈ 11.03, so RLJ1 gets 1.5 × 11.03 ≈ 16.54 and LLJ5 gets 5 × 11.03 ≈
                // 55.14.
                inFrames = par[11];
                // In every step of both methods, RLJ1 and LLJ1 receive the same angle from the
                // block's base entry, here par[0].
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(par[0]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(par[0]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(par[1]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(par[2]), 1.5 * inFrames);
                // In the first two steps LLJ2, LLJ3, RLJ5, RLJ6, RLJ4 and LLJ4 take inFrames
                // unscaled as their gain.
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(par[3]), 1 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(par[4]), 1 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(par[5]), 1 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(par[6]), 1 * inFrames);
                // LLJ5 and LLJ6 use multiplier 5 in the first two steps, against 1 or 1.5 for the
                // other leg joints.
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(par[7]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(par[8]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(par[9]), 1 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(par[10]), 1 * inFrames);
            }

            // Second step frame = 40 + (int)par[12]. The cast truncates toward zero, so 16.0377
            // gives 16 and this fires at 56; an entry that truncates to 0 would make this step
            // fire on the same call as the previous one, with both blocks run in source order.
            if (counter == APosture + (int)par[12])
            {
                // Block two uses angles par[13..23], gain scale par[24] ≈ 5.007, and delay par[25]
                // to the next step.
                inFrames = par[24];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(par[13]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(par[13]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(par[14]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(par[15]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(par[16]), 1 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(par[17]), 1 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(par[18]), 1 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(par[19]), 1 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(par[20]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(par[21]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(par[22]), 1 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(par[23]), 1 * inFrames);
            }

            // Third step at 56 + (int)5.28 = 61. Each condition repeats the whole sum rather than
            // storing it, so adding or removing a step means updating every later condition and
            // both final checks together.
            if (counter == APosture + (int)par[12] + (int)par[25])
            {
                inFrames = par[37];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(par[26]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(par[26]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(par[27]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(par[28]), 1.5 * inFrames);
                // From this step on, the multipliers follow a 1.5/4/8/2/6/8 pattern by joint
                // group. With inFrames = par[37] ≈ 7.118, LLJ2 gets 4 × 7.118 ≈ 28.47 and LLJ3
                // gets 8 × 7.118 ≈ 56.95.
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(par[29]), 4 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(par[30]), 8 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(par[31]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(par[32]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(par[33]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(par[34]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(par[35]), 6 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(par[36]), 8 * inFrames);
            }

            // Fourth step at 61 + (int)1.098 = 62, only one frame after the third, so the third
            // step's commands are followed by new ones on the very next call.
            if (counter == APosture + (int)par[12] + (int)par[25] + (int)par[38])
            {
                inFrames = par[50];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(par[39]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(par[39]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(par[40]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(par[41]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(par[42]), 4 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(par[43]), 8 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(par[44]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(par[45]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(par[46]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(par[47]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(par[48]), 6 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(par[49]), 8 * inFrames);
            }

            // Fifth step at 62 + (int)27.435 = 89, the longest gap in this table.
            if (counter == APosture + (int)par[12] + (int)par[25] + (int)par[38] + (int)par[51])
            {
                inFrames = par[63];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(par[52]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(par[52]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(par[53]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(par[54]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(par[55]), 4 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(par[56]), 8 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(par[57]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(par[58]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(par[59]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(par[60]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(par[61]), 6 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(par[62]), 8 * inFrames);
            }

            // Last key-frame, at 89 + (int)5.617 = 94; its delay entry par[77] sets how many
            // frames pass before the walk setup.
            if (counter == APosture + (int)par[12] + (int)par[25] + (int)par[38] + (int)par[51] + (int)par[64])
            {
                inFrames = par[76];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(par[65]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(par[65]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(par[66]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(par[67]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(par[68]), 4 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(par[69]), 8 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(par[70]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(par[71]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(par[72]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(par[73]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(par[74]), 6 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(par[75]), 8 * inFrames);
            }

            // Final frame is 94 + (int)2.695 = 96. This equality check sits before the >= check,
            // so initForwardWalk(2.0) runs exactly once, on the same call that first returns
            // Completed.
            if (counter == APosture + (int)par[12] + (int)par[25] + (int)par[38] + (int)par[51] + (int)par[64] + (int)par[77])
            {
                initForwardWalk(2.0);
            }

            // Any counter at or past 96 returns here without sending joint commands, so later
            // calls neither move the legs nor repeat the walk setup.
            if (counter >= APosture + (int)par[12] + (int)par[25] + (int)par[38] + (int)par[51] + (int)par[64] + (int)par[77])
            {
                return ActionStatus.Completed;
            }

            // Returned for every counter below 96, including the posture frames before 40 and the
            // idle frames between steps.
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Same frame-script structure as KickLeftLong2, with its own table and multipliers plus an
        /// arm command in the first step. Its truncated delays are 3, 19, 19, 13, 4 and 17, so
        /// steps fire at 40, 43, 62, 81, 94 and 98 and the script completes at 115.
        /// </summary>
        public ActionStatus KickLeftForward(int counter)
        {
            // Same 13-entry block layout as the table above. With this table the step gain scales
            // are par[11] ≈ 3.04, par[24] ≈ 4.59, par[37] ≈ 2.17, par[50] ≈ 2.52, par[63] ≈ 3.16
            // and par[76] ≈ 4.57.
            double[] par = new double[] { 1, 0, -0.2000073582, 5.54098049716138, 15.8661809083, -0.866340847623693, -11.0644300054127, 16.8873854111356, -15, 0, -28.9617131385113, 3.0410411060352, 3.2178553046, 0.250836040941456, -0.736122779008868, -0.418079895162061, 3.04462665552063, -16.6475970529, -0.0254700821741215, -11.9206597385182, 29.9991054609299, -18.3769896167045, -1.5865942899234, -38.8495754677724, 4.58882724982211, 19.3702533936, 0.833388841597896, 0.0492389942384183, -0.491682262355593, 4.47406852593369, -23.8143809660344, 1.1630191622, -11.354842404496, -42.0239548757888, 1.03799028460978, -1.1300676852161, -117.253487672353, 2.17126045666302, 19.4842438816575, -6.89741963516348, 0.747359130851471, -1.76050128122949, 0.4715791012, 48.0689463717885, 5.20062082128763, -12.1823140486, -38.6951809686754, -12.5164688241, 0.8467940171, -123.967685196485, 2.5169934386, 13.6220069702477, 0.40856048618589, -4.1325024535, 20.3248053679, -0.288914840839006, 69.9390386845195, 20.0458674803482, -7.33553744730242, -43.5074121875114, -7.65909541475544, -64.3607679528253, 0.942181297085332, 3.1590920557, 4.04718523195348, -1.15513782117289, 0, 20.5220774275, -2.90003650956789, 88.8458979832, 24.3286049139353, -9.98586409914115, -0.606194258030728, -8.8270904565, -60.7799274287205, 0.8029736060663, 4.5714442309, 17.0723299743013 };

            double inFrames = 3.0;
            int APosture = 40;

            // As in the other method, the starting posture is re-sent on every call until counter
            // reaches 40.
            if (counter < APosture)
            {
                initAgentPosture1();
            }
            if (counter == APosture)
            {
                inFrames = par[11];
                // LAJ1 and RAJ1 are commanded only here, with a fixed -60 degree target and gain 6
                // that do not come from the table; no later step sends them again.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-60), 6);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-60), 6);
                // Leg gains in this step use inFrames ≈ 3.041, so RLJ1 gets 1.5 × 3.041 ≈ 4.56 and
                // LLJ5 gets 5 × 3.041 ≈ 15.21.
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(par[0]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(par[0]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(par[1]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(par[2]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(par[3]), 1 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(par[4]), 1 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(par[5]), 1 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(par[6]), 1 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(par[7]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(par[8]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(par[9]), 1 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(par[10]), 1 * inFrames);
            }

            // Second step comes only three frames after the first, at 40 + (int)3.2178 = 43.
            if (counter == APosture + (int)par[12])
            {
                inFrames = par[24];
                // Unlike the matching step in KickLeftLong2, RLJ1, LLJ1, RLJ2 and RLJ3 use
                // multiplier 3 here, giving 3 × 4.589 ≈ 13.77 with inFrames = par[24].
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(par[13]), 3 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(par[13]), 3 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(par[14]), 3 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(par[15]), 3 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(par[16]), 1 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(par[17]), 1 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(par[18]), 1 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(par[19]), 1 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(par[20]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(par[21]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(par[22]), 1 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(par[23]), 1 * inFrames);
            }

            // Third step at 43 + (int)19.37 = 62, using the same 1.5/4/8/2/6/8 multipliers as the
            // later steps of KickLeftLong2.
            if (counter == APosture + (int)par[12] + (int)par[25])
            {
                inFrames = par[37];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(par[26]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(par[26]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(par[27]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(par[28]), 1.5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(par[29]), 4 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(par[30]), 8 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(par[31]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(par[32]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(par[33]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(par[34]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(par[35]), 6 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(par[36]), 8 * inFrames);

            }

            // Fourth step at 62 + (int)19.484 = 81. RLJ1, LLJ1, RLJ2 and RLJ3 switch to multiplier
            // 5, while the other joints keep the previous step's pattern.
            if (counter == APosture + (int)par[12] + (int)par[25] + (int)par[38])
            {
                inFrames = par[50];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(par[39]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(par[39]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(par[40]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(par[41]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(par[42]), 4 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(par[43]), 8 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(par[44]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(par[45]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(par[46]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(par[47]), 2 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(par[48]), 6 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(par[49]), 8 * inFrames);

            }

            // Fifth step at 81 + (int)13.622 = 94. Most joints use multiplier 5 here; LLJ3, RLJ4
            // and LLJ4 use 6.
            if (counter == APosture + (int)par[12] + (int)par[25] + (int)par[38] + (int)par[51])
            {
                inFrames = par[63];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(par[52]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(par[52]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(par[53]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(par[54]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(par[55]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(par[56]), 6 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(par[57]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(par[58]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(par[59]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(par[60]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(par[61]), 6 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(par[62]), 6 * inFrames);
            }

            // Sixth step at 94 + (int)4.047 = 98. Only RLJ4 and LLJ4 keep multiplier 6 and all
            // other leg joints use 5, for example 5 × 4.571 ≈ 22.86 with inFrames = par[76].
            if (counter == APosture + (int)par[12] + (int)par[25] + (int)par[38] + (int)par[51] + (int)par[64])
            {
                inFrames = par[76];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(par[65]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(par[65]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(par[66]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(par[67]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(par[68]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(par[69]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(par[70]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(par[71]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(par[72]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(par[73]), 5 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(par[74]), 6 * inFrames);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(par[75]), 6 * inFrames);
            }

            // Completion frame is 98 + (int)17.07 = 115. The walk setup fires once here, and the
            // >= test below returns Completed on this same call.
            if (counter == APosture + (int)par[12] + (int)par[25] + (int)par[38] + (int)par[51] + (int)par[64] + (int)par[77])
            {
                initForwardWalk(2.0);
            }

            // From 115 on, every call returns Completed and sends no joint commands.
            if (counter >= APosture + (int)par[12] + (int)par[25] + (int)par[38] + (int)par[51] + (int)par[64] + (int)par[77])
            {
                return ActionStatus.Completed;
            }

            // Returned for every counter below 115, including the idle frames between steps.
            return ActionStatus.Executing;
        }
    }
}
