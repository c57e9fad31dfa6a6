/*
 * Plays a right-foot forward kick as a fixed series of keyframes, driven by a tick counter that
 * the caller passes in and advances on each call. Below tick 40 it keeps applying the initial
 * posture. From tick 40 it fires six keyframes, each one setting target angles and gains for the
 * leg hinges from its own 13-value slice of a local table. Each keyframe's tick is the previous
 * one plus a truncated delay read from that table, so all of the timing lives in the table. The
 * method keeps no progress of its own between calls: counter alone decides which step runs.
 */
using TinMan;

namespace GalleVik
{
    partial class Locomotor
    {
        /// <summary>
        /// Hinge handles that every keyframe block reads through this.Body, so the field must be
        /// assigned before counter reaches 40.
        /// </summary>
        public NaoBody Body;
        /// <summary>
        /// Returns Executing until counter reaches the final keyframe tick, then returns Completed
        /// from then on. Every check except the first is an exact equality, so the caller must
        /// raise counter by one per call. A skipped value silently skips that keyframe. A negative
        /// counter is handled like any tick below 40.
        /// </summary>
        public ActionStatus KickRightForward(int counter)
        {
            // Six slices of 13 values each, 78 in all. In each slice, entries 0 to 10 are hinge
            // angles in degrees, entry 11 scales the gains, and entry 12 is the delay in ticks to
            // the next slice. For example, slice 2 starts at index 13, its gain scale is at 24 and
            // its delay at 25.
            double[] kickRightForward = { 1.0, 0.0, -0.20000735820000, 5.540980497161380, 15.866180908300, -0.8663408476236930, -11.0644300054127, 16.8873854111356, -15.0, 0.0, -28.961713138511300, 3.0410411060352, 3.2178553046, 0.2508360409414560, -0.7361227790088680, -0.41807989516206100, 3.04462665552063, -16.6475970529, -0.02547008217412150, -11.9206597385182, 29.9991054609299, -18.3769896167045, -1.58659428992340, -38.8495754677724, 4.58882724982211, 19.3702533936, 0.8333888415978960, 0.04923899423841830, -0.491682262355593, 4.47406852593369, -23.8143809660344, 1.1630191622, -11.354842404496, -42.0239548757888, 1.0379902846097800, -1.13006768521610, -117.253487672353, 2.17126045666302, 19.4842438816575, -6.89741963516348, 0.747359130851471, -1.76050128122949, 0.4715791012, 48.0689463717885, 5.20062082128763, -12.1823140486, -38.6951809686754, -12.5164688241, 0.8467940171, -123.967685196485, 2.5169934386, 13.6220069702477, 0.40856048618589, -4.1325024535, 20.3248053679, -0.28891484083900600, 69.9390386845195, 20.0458674803482, -7.33553744730242, -43.5074121875114, -7.65909541475544, -64.3607679528253, 0.9421812970853320, 3.1590920557, 4.04718523195348, -1.15513782117289, 0.0, 20.5220774275, -2.90003650956789, 88.8458979832, 24.3286049139353, -9.98586409914115, -0.6061942580307280, -8.8270904565, -60.7799274287205, 0.8029736060663, 4.5714442309, 17.0723299743013 };
            double m_time = 3.0;
            // Tick of the first keyframe. Every later keyframe tick is built by adding table
            // delays to this base.
            int m_count = 40;
            // These ifs are independent, not else-if. If a delay truncated to zero, two keyframe
            // blocks would run on the same tick and the later block's targets would overwrite the
            // earlier ones.
            if (counter < m_count)
            {
                // Called again on every tick from 0 to 39, not just once.
                this.initAgentPosture1();
            }if (counter == m_count)
            {
                // Gain scale for this keyframe. It multiplies each joint's own factor, so here
                // LLJ1 gets 1.5 * kickRightForward[11].
                m_time = kickRightForward[11];
                // Only the first keyframe moves the arms. It uses a fixed -60 degrees and a fixed
                // gain of 6.0, not scaled by m_time, so later keyframes leave the arm targets
                // alone.
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-60.0), 6.0);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-60.0), 6.0);
                // LLJ1 and RLJ1 share one table entry in every keyframe, so both always get the
                // same target.
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(kickRightForward[0]), 1.5 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(kickRightForward[0]), 1.5 * m_time);
                // The table stores joints 2 and 6 of each leg with their sign reversed, so each of
                // these calls negates its entry before converting it. Editing those values means
                // keeping that convention.
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(-1 * (kickRightForward[1])), 1.5 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(kickRightForward[2]), 1.5 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(-1 * (kickRightForward[3])), 1.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(kickRightForward[4]), 1.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(kickRightForward[5]), 1.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(-1 * (kickRightForward[6])), 1.0 * m_time);
                // In this keyframe and the next, RLJ5 and RLJ6 get a factor of 5 on the gain while
                // most other joints get 1.
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(kickRightForward[7]), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(-1 * (kickRightForward[8])), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(kickRightForward[9]), 1.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(kickRightForward[10]), 1.0 * m_time);
            }if (counter == (m_count + ((int)kickRightForward[12])))
            {
                // Fires at 40 + (int)kickRightForward[12]. The cast truncates toward zero, so
                // 3.2178 becomes 3 and this block runs at tick 43.
                m_time = kickRightForward[24];
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(kickRightForward[13]), 3.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(kickRightForward[13]), 3.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(-1 * (kickRightForward[14])), 3.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(kickRightForward[15]), 3.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(-1 * (kickRightForward[16])), 1.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(kickRightForward[17]), 1.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(kickRightForward[18]), 1.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(-1 * (kickRightForward[19])), 1.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(kickRightForward[20]), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(-1 * (kickRightForward[21])), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(kickRightForward[22]), 1.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(kickRightForward[23]), 1.0 * m_time);
            }if (counter == ((m_count + ((int)kickRightForward[12])) + ((int)kickRightForward[25])))
            {
                // Runs at 43 + (int)kickRightForward[25], which is 43 + 19 = tick 62. Here the
                // knees (LLJ4, RLJ4) and RLJ3 get the largest gain factors, 6 to 8.
                m_time = kickRightForward[37];
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(kickRightForward[26]), 1.5 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(kickRightForward[26]), 1.5 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(-1 * (kickRightForward[27])), 1.5 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(kickRightForward[28]), 1.5 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(-1 * (kickRightForward[29])), 4.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(kickRightForward[30]), 8.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(kickRightForward[31]), 2.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(-1 * (kickRightForward[32])), 2.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(kickRightForward[33]), 2.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(-1 * (kickRightForward[34])), 2.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(kickRightForward[35]), 6.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(kickRightForward[36]), 8.0 * m_time);
            }if (counter == (((m_count + ((int)kickRightForward[12])) + ((int)kickRightForward[25])) + ((int)kickRightForward[38])))
            {
                // Runs at 62 + (int)kickRightForward[38], which is 62 + 19 = tick 81. The joint
                // gain factors are the same as in the previous keyframe except for the first four
                // hinges, which use 5.
                m_time = kickRightForward[50];
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(kickRightForward[39]), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(kickRightForward[39]), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(-1 * (kickRightForward[40])), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(kickRightForward[41]), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(-1 * (kickRightForward[42])), 4.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(kickRightForward[43]), 8.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(kickRightForward[44]), 2.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(-1 * (kickRightForward[45])), 2.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(kickRightForward[46]), 2.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(-1 * (kickRightForward[47])), 2.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(kickRightForward[48]), 6.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(kickRightForward[49]), 8.0 * m_time);
            }if (counter == ((((m_count + ((int)kickRightForward[12])) + ((int)kickRightForward[25])) + ((int)kickRightForward[38])) + ((int)kickRightForward[51])))
            {
                // Runs at 81 + (int)kickRightForward[51], which is 81 + 13 = tick 94.
                m_time = kickRightForward[63];
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(kickRightForward[52]), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(kickRightForward[52]), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(-1 * (kickRightForward[53])), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(kickRightForward[54]), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(-1 * (kickRightForward[55])), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(kickRightForward[56]), 6.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(kickRightForward[57]), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(-1 * (kickRightForward[58])), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(kickRightForward[59]), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(-1 * (kickRightForward[60])), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(kickRightForward[61]), 6.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(kickRightForward[62]), 6.0 * m_time);
            }if (counter == (((((m_count + ((int)kickRightForward[12])) + ((int)kickRightForward[25])) + ((int)kickRightForward[38])) + ((int)kickRightForward[51])) + ((int)kickRightForward[64])))
            {
                // Runs at 94 + (int)kickRightForward[64], which is 94 + 4 = tick 98. This is the
                // last keyframe read from the table.
                m_time = kickRightForward[76];
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(kickRightForward[65]), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(kickRightForward[65]), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(-1 * (kickRightForward[66])), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(kickRightForward[67]), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(-1 * (kickRightForward[68])), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(kickRightForward[69]), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(kickRightForward[70]), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(-1 * (kickRightForward[71])), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(kickRightForward[72]), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(-1 * (kickRightForward[73])), 5.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(kickRightForward[74]), 6.0 * m_time);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(kickRightForward[75]), 6.0 * m_time);
            }if (counter == (((((((m_count + ((int)kickRightForward[12])) + ((int)kickRightForward[25])) + ((int)kickRightForward[38])) + ((int)kickRightForward[51])) + ((int)kickRightForward[64])) + ((int)kickRightForward[77]))))
            {
                // The final tick, 98 + (int)kickRightForward[77] = 98 + 17 = 115, hands over to
                // forward walking. Because this check is an equality, the walk is started only
                // once, even if the caller keeps passing larger counters.
                this.initForwardWalk(2);
            }if (counter >= (((((((m_count + ((int)kickRightForward[12])) + ((int)kickRightForward[25])) + ((int)kickRightForward[38])) + ((int)kickRightForward[51])) + ((int)kickRightForward[64])) + ((int)kickRightForward[77]))))
            {
                // The threshold uses >= and is the same sum as the walk check above, so tick 115
                // both starts the walk and completes the kick. Every later tick returns Completed
                // without moving anything.
                return ActionStatus.Completed;
            }
            // Reached on every tick before 115, including the ticks that set keyframe targets.
            return ActionStatus.Executing;
        }
    }
}
