/*
 * Two scripted kick motions for the Locomotor partial class, each a fixed sequence of six hinge
 * postures read from a 78-value table of doubles. The caller invokes a method once per tick with a
 * rising counter. Until counter 40 the method re-applies initAgentPosture1. After that, at
 * counters found by adding the truncated delays stored in the table, it sends one batch of target
 * angles in degrees and gains to the Body hinges through HingeControlFunctions.MoveToWithGain.
 * After the last delay it calls initForwardWalk(2.0) once and reports Completed for that and every
 * later counter. No state is kept between calls, so the whole schedule follows from the counter
 * value passed in.
 */
using TinMan;
using System.Drawing;
using Vector = System.Drawing.PointF;

namespace GalleVik
{
    partial class Locomotor
    {
        /// <summary>
        /// Plays the first table on the counter schedule. Its delays truncate to 16, 5, 1, 27, 5
        /// and 2, so postures fire at counters 40, 56, 61, 62, 89 and 94, and the method returns
        /// Completed from 96 on.
        /// </summary>
        public ActionStatus KickLeftLong2(int counter)
        {
            // The layout follows from the indices read below. Block k starts at 13*k. Offset 0 is
            // the angle shared by RLJ1 and LLJ1. Offsets 1 to 10 are the angles for RLJ2, RLJ3,
            // LLJ2, LLJ3, RLJ5, RLJ6, LLJ5, LLJ6, RLJ4 and LLJ4, in that order. Offset 11 is the
            // gain base and offset 12 is the number of frames to the next step, giving six blocks
            // in all. The array is a local built anew on each call.
            double[] kickBall = { -2.13817694743079, 7.30117206056658, -4.47484561823069, 4.39834874514414, -15.2403427400813, 12.2026172821423,
-5.79344996986606, 40.2589800806059, -14.9602381381952, -1.66998308602254, -81.3339993848159, 11.0277421064804,
16.0377025101509, -2.75382235075991, 9.22630426158499, -0.484629569800859, 11.4485340637381, -18.2887954280193,
10.6922504895796, -10.2055061702642, 38.7466780444358, -9.71726017199331, -7.7796545381563, -67.5418546365303,
5.00713385735039, 5.28011642968292, -1.47085723489098, -4.77438103816211, 3.22743458171721, -11.6430287252382,
53.1739854580599, 6.55494617976013, -23.1759660179615, -38.5635008334944, 3.73031447256463, -15.7871123518735,
-0.323215648216749, 7.11849420756026, 1.09824655861512, -4.54110561103612, -6.58607597583258, -22.0683395136467,
-12.5267322927372, 66.2467590473807, 7.69043834819014, -9.76773155702642, -32.0131940697382, -1.34176453265444,
-43.8874330906605, -9.72097094949375, 10.8776030991588, 27.4354245920831, -4.43315569098722, -1.78797107831946,
-22.7049847192621, -9.59813292073011, 83.7283148894684, 8.26874714869482, -21.7273199244995, -22.9641695599837,
-3.43066842641248, -40.1897861171466, -5.80940314792534, 8.84843038527687, 5.61715860460752, -5.92538568048058,
-6.96563634600753, -21.1830302193682, -16.7442665015089, 78.8211205079317, 2.66471978354489, -20.6421538924995,
-22.889658156731, -0.547509426506008, -37.2206134610905, -7.7042294399367, 1.90568895447332, 2.69497261321869 };
            double speed = 3.0;
            // Counters below this value form the settling phase, and every posture time and the
            // completion threshold are offsets added to it.
            int firstPosture = 40;
            // This runs on every call below 40, not just once, so the start posture is re-sent
            // each tick until the first kick posture.
            if (counter < firstPosture)
                initAgentPosture1();
            if (counter == firstPosture)
            {
                // The gain base here is about 11.03, so the multipliers below give about 16.54 for
                // the 1.5 joints, 11.03 for the 1.0 joints and 55.14 for LLJ5 and LLJ6.
                speed = kickBall[11];
                // In every step RLJ1 and LLJ1 receive the same angle and the same gain, so one
                // table value at block offset 0 drives both.
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(kickBall[0]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(kickBall[0]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(kickBall[1]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(kickBall[2]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(kickBall[3]), 1.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(kickBall[4]), 1.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(kickBall[5]), 1.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(kickBall[6]), 1.0 * speed);
                // In the first two steps LLJ5 and LLJ6 take multiplier 5, the highest in those
                // steps, while the remaining joints take 1.0 or 1.5.
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(kickBall[7]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(kickBall[8]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(kickBall[9]), 1.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(kickBall[10]), 1.0 * speed);
            }
            // The cast truncates toward zero, so 16.0377 becomes a delay of 16 and this step fires
            // only at counter 56. Because the test is equality, a caller whose counter jumps past
            // 56 never sends this posture. If a truncated delay were 0, two blocks would match the
            // same counter, and the later block's calls, which run after the earlier ones, would
            // be the last targets sent.
            if (counter == (firstPosture + (int)kickBall[12]))
            {
                // The gain base for this step is about 5.01, so the 1.0 joints get about 5.01 and
                // LLJ5 and LLJ6 get about 25.04.
                speed = kickBall[24];
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(kickBall[13]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(kickBall[13]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(kickBall[14]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(kickBall[15]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(kickBall[16]), 1.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(kickBall[17]), 1.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(kickBall[18]), 1.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(kickBall[19]), 1.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(kickBall[20]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(kickBall[21]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(kickBall[22]), 1.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(kickBall[23]), 1.0 * speed);
            }
            // Each step adds one more truncated delay to the previous threshold: 40 + 16 + 5 = 61
            // here, with gain base kickBall[37] of about 7.12.
            if (counter == (firstPosture + (int)kickBall[12] + (int)kickBall[25]))
            {
                speed = kickBall[37];
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(kickBall[26]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(kickBall[26]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(kickBall[27]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(kickBall[28]), 1.5 * speed);
                // From this step on, the multipliers change to 4 for LLJ2, 8 for LLJ3 and LLJ4, 6
                // for RLJ4 and 2 for RLJ5, RLJ6, LLJ5 and LLJ6. With base 7.1185, LLJ3 gets about
                // 56.95 while RLJ1 gets about 10.68.
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(kickBall[29]), 4.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(kickBall[30]), 8.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(kickBall[31]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(kickBall[32]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(kickBall[33]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(kickBall[34]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(kickBall[35]), 6.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(kickBall[36]), 8.0 * speed);
            }
            // The delay before this step is 1 (1.098 truncated), so it fires at counter 62, the
            // tick right after the previous step, and replaces the targets sent at 61.
            if (counter == (firstPosture + (int)kickBall[12] + (int)kickBall[25] + (int)kickBall[38]))
            {
                // The gain base of about 10.88 is the second largest in this table, so LLJ3 and
                // LLJ4 get about 87.0 and RLJ4 about 65.3.
                speed = kickBall[50];
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(kickBall[39]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(kickBall[39]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(kickBall[40]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(kickBall[41]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(kickBall[42]), 4.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(kickBall[43]), 8.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(kickBall[44]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(kickBall[45]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(kickBall[46]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(kickBall[47]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(kickBall[48]), 6.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(kickBall[49]), 8.0 * speed);
            }
            // Fires at 62 + 27 = 89, the longest gap in this table.
            if (counter == (firstPosture + (int)kickBall[12] + (int)kickBall[25] + (int)kickBall[38] + (int)kickBall[51]))
            {
                // The gain base here is about 8.85, used with the same multiplier set as the two
                // steps before.
                speed = kickBall[63];
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(kickBall[52]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(kickBall[52]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(kickBall[53]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(kickBall[54]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(kickBall[55]), 4.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(kickBall[56]), 8.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(kickBall[57]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(kickBall[58]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(kickBall[59]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(kickBall[60]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(kickBall[61]), 6.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(kickBall[62]), 8.0 * speed);
            }
            // The last posture fires at 89 + 5 = 94. Its gain base kickBall[76], about 1.91, is
            // the smallest of the six blocks in this table.
            if (counter == (firstPosture + (int)kickBall[12] + (int)kickBall[25] + (int)kickBall[38] + (int)kickBall[51] + (int)kickBall[64]))
            {
                speed = kickBall[76];
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(kickBall[65]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(kickBall[65]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(kickBall[66]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(kickBall[67]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(kickBall[68]), 4.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(kickBall[69]), 8.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(kickBall[70]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(kickBall[71]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(kickBall[72]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(kickBall[73]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(kickBall[74]), 6.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(kickBall[75]), 8.0 * speed);
            }
            // The final delay, 2.69497 truncated to 2, puts the hand-off at 94 + 2 = 96.
            if (counter == (firstPosture + (int)kickBall[12] + (int)kickBall[25] + (int)kickBall[38] + (int)kickBall[51] + (int)kickBall[64] + (int)kickBall[77]))
            {
                // This is reached only on the exact completion counter, so the walk set-up runs
                // once rather than on every later tick.
                initForwardWalk(2.0);
            }
            // This test uses >= with the same sum as the test above. So counter 96 both starts the
            // walk and reports Completed, and every later counter reports Completed without
            // matching any posture test.
            if (counter >= (firstPosture + (int)kickBall[12] + (int)kickBall[25] + (int)kickBall[38] + (int)kickBall[51] + (int)kickBall[64] + (int)kickBall[77]))
            {
                return ActionStatus.Completed;
            }
            // Returned for every counter below the completion threshold, including the settling
            // phase and the ticks between postures, when no new hinge targets are sent.
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Applies the same schedule logic to a second table. Its delays truncate to 3, 19, 19, 13,
        /// 4 and 17, placing postures at counters 40, 43, 62, 81, 94 and 98, with Completed from
        /// 115 on. Unlike KickLeftLong2, its first step also sets LAJ1 and RAJ1, and its later
        /// steps use different joint multipliers.
        /// </summary>
        public ActionStatus KickLeftForward(int counter)
        {
            // Uses the same 13-value block layout as the first table, with six blocks. The
            // duration entries at offset 12 of each block (indices 12, 25, 38, 51, 64 and 77)
            // truncate to 3, 19, 19, 13, 4 and 17.
            double[] kickLong = { 1, 0, -0.2000073582, 5.54098049716138, 15.8661809083, -0.866340847623693, -11.0644300054127,
                16.8873854111356, -15.000, 0, -28.9617131385113, 3.0410411060352, 3.2178553046,
                0.250836040941456, -0.736122779008868, -0.418079895162061, 3.04462665552063, -16.6475970529,
                -0.0254700821741215, -11.9206597385182, 29.9991054609299, -18.3769896167045, -1.5865942899234,
                -38.8495754677724, 4.58882724982211, 19.3702533936,
                0.833388841597896, 0.0492389942384183, -0.491682262355593, 4.47406852593369, -23.8143809660344,
                1.1630191622, -11.354842404496, -42.0239548757888, 1.03799028460978, -1.1300676852161,
                -117.253487672353, 2.17126045666302, 19.4842438816575,
                -6.89741963516348, 0.747359130851471, -1.76050128122949, 0.4715791012, 48.0689463717885,
                5.20062082128763, -12.1823140486, -38.6951809686754, -12.5164688241, 0.8467940171,
                -123.967685196485, 2.5169934386, 13.6220069702477,
                0.40856048618589, -4.1325024535, 20.3248053679, -0.288914840839006, 69.9390386845195,
                20.0458674803482, -7.33553744730242, -43.5074121875114, -7.65909541475544, -64.3607679528253,
                0.942181297085332, 3.1590920557, 4.04718523195348,
                -1.15513782117289, 0.000, 20.5220774275, -2.90003650956789, 88.8458979832, 24.3286049139353,
                -9.98586409914115, -0.606194258030728, -8.8270904565, -60.7799274287205, 0.8029736060663,
                4.5714442309, 17.0723299743013 };
            double speed = 3.0;
            int firstPosture = 40;
            // This is the same settling phase: initAgentPosture1 is re-applied on each tick before
            // 40.
            if (counter < firstPosture)
                initAgentPosture1();
            if (counter == firstPosture)
            {
                // The gain base is about 3.041 here, so RLJ1 gets 1.5 × 3.041 ≈ 4.56 and LLJ5 gets
                // 5 × 3.041 ≈ 15.2.
                speed = kickLong[11];
                // The two arm hinges get a fixed -60 degree target with fixed gain 6.0, which does
                // not scale with the table's gain base. No later step in this method sends new
                // targets to them.
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-60.0), 6.0);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-60.0), 6.0);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(kickLong[0]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(kickLong[0]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(kickLong[1]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(kickLong[2]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(kickLong[3]), 1.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(kickLong[4]), 1.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(kickLong[5]), 1.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(kickLong[6]), 1.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(kickLong[7]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(kickLong[8]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(kickLong[9]), 1.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(kickLong[10]), 1.0 * speed);
            }
            // Fires at 40 + 3 = 43 (3.2178 truncated), only three ticks after the first posture.
            if (counter == (firstPosture + (int)kickLong[12]))
            {
                speed = kickLong[24];
                // This step uses multiplier 3 rather than 1.5 for RLJ1, LLJ1, RLJ2 and RLJ3,
                // giving 3 × 4.5888 ≈ 13.77. The other joints keep the first step's multipliers.
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(kickLong[13]), 3.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(kickLong[13]), 3.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(kickLong[14]), 3.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(kickLong[15]), 3.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(kickLong[16]), 1.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(kickLong[17]), 1.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(kickLong[18]), 1.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(kickLong[19]), 1.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(kickLong[20]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(kickLong[21]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(kickLong[22]), 1.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(kickLong[23]), 1.0 * speed);
            }
            // Fires at 43 + 19 = 62 with a gain base of about 2.17. Its multipliers match those of
            // the third step in KickLeftLong2.
            if (counter == (firstPosture + (int)kickLong[12] + (int)kickLong[25]))
            {
                speed = kickLong[37];
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(kickLong[26]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(kickLong[26]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(kickLong[27]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(kickLong[28]), 1.5 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(kickLong[29]), 4.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(kickLong[30]), 8.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(kickLong[31]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(kickLong[32]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(kickLong[33]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(kickLong[34]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(kickLong[35]), 6.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(kickLong[36]), 8.0 * speed);
            }
            // Fires at 62 + 19 = 81. RLJ1, LLJ1, RLJ2 and RLJ3 now use multiplier 5, so with base
            // 2.517 they get about 12.58, while LLJ3 and LLJ4 keep 8.
            if (counter == (firstPosture + (int)kickLong[12] + (int)kickLong[25] + (int)kickLong[38]))
            {
                speed = kickLong[50];
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(kickLong[39]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(kickLong[39]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(kickLong[40]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(kickLong[41]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(kickLong[42]), 4.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(kickLong[43]), 8.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(kickLong[44]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(kickLong[45]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(kickLong[46]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(kickLong[47]), 2.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(kickLong[48]), 6.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(kickLong[49]), 8.0 * speed);
            }
            // Fires at 81 + 13 = 94 with a gain base of about 3.16.
            if (counter == (firstPosture + (int)kickLong[12] + (int)kickLong[25] + (int)kickLong[38] + (int)kickLong[51]))
            {
                speed = kickLong[63];
                // In this step almost every joint uses multiplier 5, with LLJ3, RLJ4 and LLJ4 at
                // 6, replacing the mixed 2, 4 and 8 set of the previous two steps.
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(kickLong[52]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(kickLong[52]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(kickLong[53]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(kickLong[54]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(kickLong[55]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(kickLong[56]), 6.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(kickLong[57]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(kickLong[58]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(kickLong[59]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(kickLong[60]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(kickLong[61]), 6.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(kickLong[62]), 6.0 * speed);
            }
            // The last posture fires at 94 + 4 = 98. Every joint uses 5 except RLJ4 and LLJ4 at 6,
            // so with base 4.571 most gains are about 22.86.
            if (counter == (firstPosture + (int)kickLong[12] + (int)kickLong[25] + (int)kickLong[38] + (int)kickLong[51] + (int)kickLong[64]))
            {
                speed = kickLong[76];
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(kickLong[65]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(kickLong[65]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(kickLong[66]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(kickLong[67]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(kickLong[68]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(kickLong[69]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(kickLong[70]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(kickLong[71]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(kickLong[72]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(kickLong[73]), 5.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(kickLong[74]), 6.0 * speed);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(kickLong[75]), 6.0 * speed);
            }
            // The final delay of 17 (17.072 truncated) puts the hand-off at 98 + 17 = 115.
            if (counter == (firstPosture + (int)kickLong[12] + (int)kickLong[25] + (int)kickLong[38] + (int)kickLong[51] + (int)kickLong[64] + (int)kickLong[77]))
            {
                initForwardWalk(2.0);
            }
            // This test uses the same sum as the hand-off test. So counter 115 both calls
            // initForwardWalk(2.0) and returns Completed, and no posture test matches any later
            // counter.
            if (counter >= (firstPosture + (int)kickLong[12] + (int)kickLong[25] + (int)kickLong[38] + (int)kickLong[51] + (int)kickLong[64] + (int)kickLong[77]))
            {
                return ActionStatus.Completed;
            }
            // Returned for counters below 115, including the ticks between postures when nothing
            // new is sent.
            return ActionStatus.Executing;
        }
    }
}
