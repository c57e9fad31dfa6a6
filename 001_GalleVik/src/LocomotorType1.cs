/*
 * Scripts a get-up motion and four kicks as functions of a tick counter. Each returns
 * ActionStatus.Executing until the counter reaches its end threshold, and ActionStatus.Completed
 * from then on. Apart from overwriting the inherited jointAngles, these methods keep no state of
 * their own between calls; each call works out the phase from counter and reissues that phase's
 * targets. Every motion sends HingeControlFunctions.MoveToWithGain targets to the Body hinges. The
 * targets come as fixed degrees, as entries of a keyframe table, or as leg angles from
 * inversekinematics.calLegJoints. Several motions also call inherited posture routines at their
 * start or end.
 */
using TinMan;

namespace GalleVik
{
    /// <summary>
    /// Locomotor subclass whose overrides all follow one contract. Each is called repeatedly with a
    /// counter, picks the phase or phases that counter falls in, issues their targets, and reports
    /// Completed once the counter passes its last threshold. The mirrored pairs, the two diagonal
    /// kicks and the fixed-degree parts of the two longest kicks, hold the same numbers with left
    /// and right leg joints swapped and the second and sixth leg joints negated. A change on one
    /// side must therefore be repeated on the other to keep the pair symmetric.
    /// </summary>
    class LocomotorType1 : Locomotor
    {
        /// <summary>
        /// Passes every argument to Locomotor unchanged, including the optional useExtLoco flag,
        /// which defaults to false. The class declares no fields of its own, so Body,
        /// inversekinematics and the jointAngles field it writes all come from the base.
        /// </summary>
        public LocomotorType1(NaoBody body, Localizer lc, Logger lg, Player p, bool useExtLoco = false)
            : base(body, lc, lg, p, useExtLoco)
        {

        }

        /// <summary>
        /// Drives the whole body through five overlapping poses keyed on counter and reports
        /// Completed from counter 53 on. The blocks are tested independently with a strict
        /// greater-than, so each later block's condition implies the earlier ones' (except the
        /// first, which needs counter below 10). At counter 30, for example, the blocks for &gt;
        /// 10, &gt; 18 and &gt; 28 all run, and the &gt; 28 block issues its targets last for every
        /// joint. Counter 10 falls in no block, so on that tick no joint command is issued.
        /// </summary>
        public override ActionStatus getupFromBack(int counter, FallDirection fallOn)
        {
            // gain is the base factor passed to every MoveToWithGain call in this method. Only the
            // first phase departs from it, using gain + 5 = 10 on LAJ1, LAJ2, RAJ1 and RAJ2 while
            // the other joints keep 5.
            int gain = 5;
            int gain2 = 2;
            // start anchors every threshold below: the phases begin after 10, 18, 28 and 41.
            // Completion is reached at 10 + 8 + 10 + 13 + 10 + 2 = 53, so the last pose is
            // targeted on ticks 42 to 52 before Completed is first returned.
            int start = 10;

            // Phase for counters below 10, including negative ones. Every leg joint goes to 0
            // degrees. Both arms go to AJ1 -90 with opposite-signed AJ2 (+90 left, -90 right), and
            // AJ3 and AJ4 go to 0. This condition excludes all later blocks, so these are the only
            // targets issued on these ticks.
            if (counter < start)
            {
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-90), gain + 5);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromDegrees(90), gain + 5);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromDegrees(0), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-90), gain + 5);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromDegrees(-90), gain + 5);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromDegrees(0), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(0), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(0), gain);



            }

            // Phase for counters 11 to 18. The arms come to AJ1 -70 with AJ2 at +45 and -45. Both
            // legs get LJ3 20 and LJ4 -20, with the remaining leg joints at 0. From counter 19 on,
            // this block still runs, but the blocks below reissue the same joints after it in the
            // same call.
            if (counter > start)
            {
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-70), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromDegrees(45), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromDegrees(00), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromDegrees(0), gain);

                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-70), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromDegrees(0), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(0), gain);
                // Left and right legs receive identical values here because every target on the
                // second and sixth leg joints is 0. In the later phases those two joints are given
                // opposite signs on the two sides.
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(20), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(-20), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(0), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(20), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(-20), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(0), gain);


            }

            // Phase for counters 19 to 28. Only LAJ1 and RAJ1 change, from -70 to -120; every
            // other target repeats the previous phase. The net effect of this block over the one
            // above is therefore confined to those two joints.
            if (counter > start + 8)
            {
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-120), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromDegrees(45), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromDegrees(0), gain);

                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-120), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromDegrees(0), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(20), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(-20), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(0), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(20), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(-20), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(0), gain);


            }

            // Phase for counters 29 to 41. The arms keep AJ1 at -120 and add AJ3 and AJ4 targets
            // of ±45, with signs opposite between left and right. The legs get large targets: LJ1
            // -75, LJ3 100, LJ4 -60 and LJ5 -30 on both sides. This is the first phase whose leg
            // targets differ between sides, and only on LJ2 and LJ6.
            if (counter > start + 8 + 10)
            {
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-120), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromDegrees(45), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromDegrees(45), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromDegrees(-45), gain);

                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-120), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromDegrees(45), gain);


                // Left and right LJ1, LJ3, LJ4 and LJ5 share one value. LJ2 (30 against -30) and
                // LJ6 (-20 against 20) flip sign, the same mirroring the kick pairs in this class
                // use, so retune the two sides together.
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(-75), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(100), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(-60), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(-20), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(-75), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(100), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(-60), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(20), gain);

            }

            // Final pose, for counters 42 onward. AJ1 returns to 0, and AJ2 and AJ3 ease to ±25
            // and ±20. LJ4 deepens from -60 to -90 and LJ5 from -30 to -40, while LJ1, LJ2, LJ3
            // and LJ6 keep the previous phase's values. The block has no upper bound, so it is
            // still issued on the completing call and on any call after it.
            if (counter > start + 8 + 10 + 13)
            {
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromDegrees(25), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromDegrees(20), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromDegrees(-45), gain);

                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromDegrees(-25), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromDegrees(-20), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromDegrees(45), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(-75), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(100), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(-40), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(-20), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(-75), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(100), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(-40), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(20), gain);

            }

            // Returns Completed for counter 53 and above. The phase checks above have already run,
            // so even the completing call issues the final pose. Counters 42 to 52 give eleven
            // ticks with that pose targeted before completion.
            if (counter >= start + 8 + 10 + 13 + 10 + 2)
            {
                return ActionStatus.Completed;
            }



            // Any counter below 53 reports Executing, including negative counters, which take the
            // first phase, and counter 10, which issues nothing.
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Plays a six-keyframe leg motion from actionPose after a 40-tick start pose, then calls
        /// initForwardWalk(2) and reports Completed. Keyframes fire only when counter equals a
        /// precomputed tick exactly, so skipping a counter value skips that keyframe. On ticks
        /// between keyframes no leg command is issued and the method only returns Executing. With
        /// the table's truncated durations, the keyframes fire at counters 40, 61, 82, 92, 93 and
        /// 93, and the motion ends at 115.
        /// </summary>
        public override ActionStatus KickLeftDiagonalRight(int counter)
        {
            // Flat keyframe table of 6 × 13 = 78 values. Keyframe k (0 to 5) uses entries 13k to
            // 13k + 10 as eleven target angles in degrees, entry 13k + 11 as its gain, and entry
            // 13k + 12 as the number of ticks until the next keyframe. That tick count is cast to
            // int, which truncates toward zero. The same literal appears in KickRightDiagonalLeft,
            // and the two copies must change together to keep the kicks mirrored.
            double[] actionPose = { 0.5750294903, 0.0612122841, 0.2683644152, 8.440531261, -12.6455306288, 0.4792204194, -11.6600042636, 25.0917407792, -17.5980820351, -1.2450323437, -43.9049664121, 3.3747457486, 21.2798080143, 0.2987420118, 0.0807498559, 0.2041779152, 23.9084014794, -21.2908525431, 0.7648441381, -7.4072758106, 29.7869694055, -13.5857380836, -2.2674639347, -110, 5.0770344106, 21.5814711738, -2.6308736315, 0.3138474544, 0.1808348373, 0.7112899072, 76.4898557106, 3.3529889227, -10.1774409787, -40, 1.8849469786, 0.3319841271, -90.3297176176, 8.7396746072, 10.2370546601, 0.6528458575, -8.7214260123, 5.2491681675, -0.638198797, 49.4297556707, 1.4533673252, -9.2996668291, -40.6098991896, 0.2077488621, -3.8006137031, -1.2252571384, 2.3232686759, 1.5767132368, -1.5328145188, 0.7682042479, 0.4453474919, -1.8701422018, 52.1882640748, 3.0640971694, -4.2319941978, -43.7079746089, -2.2436772428, 0.8987653632, -1.6547251817, 2.1025832831, 0.3989594562, 0.7467150911, 17.6134852565, -1.1270990414, -24.9572328999, 121.3788635272, -7.1532438654, -6.305660613, 17.2523678645, 20.9546293155, -2.7627942091, -2.142533823, 9.1033306718, 22.2173160157 };
            double gain = 3;
            // Length of the start-pose phase: counters below 40 run the start pose, and the first
            // keyframe fires exactly at 40. gain starts at 3, but each keyframe block reloads it
            // from the table before using it.
            int startPosDuration = 40;

            //start position
            if (counter < startPosDuration)
            {
                // initAgentPosture1 is reissued on every start-pose tick. The two arm calls after
                // it come later in the same tick, so LAJ1 and RAJ1 end each call with a -55 degree
                // target at gain 5, whatever that routine sent them.
                initAgentPosture1();
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-55), 5);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-55), 5);
            }

            //motion
            if (counter == startPosDuration)
            {
                // Keyframe 0, at counter 40. Its gain comes from entry 11 (about 3.37), and each
                // joint scales it by a fixed multiplier. The multiplier is 1.5 for both LJ1 and
                // the right LJ2 and LJ3; 1 for the left LJ2 and LJ3, RLJ5, RLJ6 and both LJ4; and
                // 5 for LLJ5 and LLJ6. LLJ5 therefore moves with gain 5 × 3.37 ≈ 16.9.
                gain = actionPose[11];
                // A single entry drives both RLJ1 and LLJ1, which is why each keyframe stores
                // eleven angles for twelve leg joints. The mirrored kick also sends this shared
                // value to both sides unchanged.
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(actionPose[0]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(actionPose[0]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(actionPose[1]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(actionPose[2]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(actionPose[3]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(actionPose[4]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(actionPose[5]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(actionPose[6]), 1 * gain);
                // The 5 × multiplier makes LLJ5 and LLJ6 the fastest-driven joints in the first
                // two keyframes; only these two slots use it.
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(actionPose[7]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(actionPose[8]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(actionPose[9]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(actionPose[10]), 1 * gain);
            }
            // Keyframe 1 fires at 40 + (int)21.28 = 61. It uses entries 13 to 25 in the same slot
            // order and with the same multipliers as keyframe 0.
            if (counter == startPosDuration + (int)actionPose[12])
            {
                gain = actionPose[24];
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(actionPose[13]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(actionPose[13]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(actionPose[14]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(actionPose[15]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(actionPose[16]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(actionPose[17]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(actionPose[18]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(actionPose[19]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(actionPose[20]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(actionPose[21]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(actionPose[22]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(actionPose[23]), 1 * gain);
            }
            // Keyframe 2 fires at 61 + (int)21.58 = 82. From here on the multipliers change: 1.5
            // for LJ1 and the right LJ2 and LJ3, 4 for LLJ2, 8 for LLJ3 and LLJ4, 6 for RLJ4, and
            // 2 for both LJ5 and LJ6. With entry 37 ≈ 8.74, LLJ3 gets a gain near 69.9.
            if (counter == startPosDuration + (int)actionPose[12] + (int)actionPose[25])
            {
                gain = actionPose[37];
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(actionPose[26]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(actionPose[26]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(actionPose[27]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(actionPose[28]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(actionPose[29]), 4 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(actionPose[30]), 8 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(actionPose[31]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(actionPose[32]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(actionPose[33]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(actionPose[34]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(actionPose[35]), 6 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(actionPose[36]), 8 * gain);
            }
            // Keyframe 3 fires at 82 + (int)10.24 = 92. It uses entries 39 to 51 with the same
            // multipliers as keyframe 2.
            if (counter == startPosDuration + (int)actionPose[12] + (int)actionPose[25] + (int)actionPose[38])
            {
                gain = actionPose[50];
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(actionPose[39]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(actionPose[39]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(actionPose[40]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(actionPose[41]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(actionPose[42]), 4 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(actionPose[43]), 8 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(actionPose[44]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(actionPose[45]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(actionPose[46]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(actionPose[47]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(actionPose[48]), 6 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(actionPose[49]), 8 * gain);
            }
            // Keyframe 4 fires at 92 + (int)1.58 = 93, one tick after keyframe 3, using entries 52
            // to 64.
            if (counter == startPosDuration + (int)actionPose[12] + (int)actionPose[25] + (int)actionPose[38] + (int)actionPose[51])
            {
                gain = actionPose[63];
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(actionPose[52]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(actionPose[52]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(actionPose[53]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(actionPose[54]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(actionPose[55]), 4 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(actionPose[56]), 8 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(actionPose[57]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(actionPose[58]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(actionPose[59]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(actionPose[60]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(actionPose[61]), 6 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(actionPose[62]), 8 * gain);
            }
            // Keyframe 5's offset is (int)0.399 = 0, so its condition also holds at 93. On that
            // tick both this block and the previous one run. This block's targets, entries 65 to
            // 75 with gain from entry 76, are issued after keyframe 4's for every leg joint.
            if (counter == startPosDuration + (int)actionPose[12] + (int)actionPose[25] + (int)actionPose[38] + (int)actionPose[51] + (int)actionPose[64])
            {
                gain = actionPose[76];
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(actionPose[65]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(actionPose[65]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(actionPose[66]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(actionPose[67]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(actionPose[68]), 4 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(actionPose[69]), 8 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(actionPose[70]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(actionPose[71]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(actionPose[72]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(actionPose[73]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(actionPose[74]), 6 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(actionPose[75]), 8 * gain);
            }
            // Entry 77 truncates to 22, so the end tick is 93 + 22 = 115. initForwardWalk(2) runs
            // only on that exact tick. The completion check below uses the same sum with >=, so
            // the call that first returns Completed is also the call that runs initForwardWalk.
            if (counter == startPosDuration + (int)actionPose[12] + (int)actionPose[25] + (int)actionPose[38] + (int)actionPose[51] + (int)actionPose[64] + (int)actionPose[77])
            {
                initForwardWalk(2);
            }
            //final
            if (counter >= startPosDuration + (int)actionPose[12] + (int)actionPose[25] + (int)actionPose[38] + (int)actionPose[51] + (int)actionPose[64] + (int)actionPose[77])
            {
                // Every counter from 115 up reports Completed. Calls above 115 issue no commands,
                // because every earlier block tests for an exact counter or for counter below 40.
                return ActionStatus.Completed;
            }

            // Counters below 115 that are not keyframe ticks still return Executing; after the
            // start pose they issue no joint command.
            return ActionStatus.Executing;
        }


        /// <summary>
        /// Mirror image of KickLeftDiagonalRight with the same table and timing: keyframes at 40,
        /// 61, 82, 92, 93 and 93, then initForwardWalk(2) and Completed at 115. Each left leg joint
        /// takes the entry and multiplier its right counterpart uses in the other kick, and vice
        /// versa, with second and sixth joint values negated.
        /// </summary>
        public override ActionStatus KickRightDiagonalLeft(int counter)
        {
            // Identical to the table in KickLeftDiagonalRight. The mirroring comes entirely from
            // the joint mapping and sign flips below, so any retuned value must be copied into
            // both tables.
            double[] actionPose = { 0.5750294903, 0.0612122841,  0.2683644152,  8.440531261, -12.6455306288,  0.4792204194,-11.6600042636,  25.0917407792, -17.5980820351, -1.2450323437,  -43.9049664121,  3.3747457486,  21.2798080143,  0.2987420118,  0.0807498559,  0.2041779152,  23.9084014794,  -21.2908525431,  0.7648441381, -7.4072758106, 29.7869694055, -13.5857380836, -2.2674639347, -110,  5.0770344106,  21.5814711738,  -2.6308736315,  0.3138474544,  0.1808348373,  0.7112899072,  76.4898557106, 3.3529889227, -10.1774409787, -40, 1.8849469786,  0.3319841271, -90.3297176176,  8.7396746072, 10.2370546601, 0.6528458575, -8.7214260123,  5.2491681675, -0.638198797, 49.4297556707, 1.4533673252, -9.2996668291, -40.6098991896,  0.2077488621, -3.8006137031, -1.2252571384,  2.3232686759,  1.5767132368, -1.5328145188, 0.7682042479, 0.4453474919, -1.8701422018,  52.1882640748,  3.0640971694, -4.2319941978, -43.7079746089, -2.2436772428, 0.8987653632, -1.6547251817, 2.1025832831, 0.3989594562, 0.7467150911, 17.6134852565, -1.1270990414, -24.9572328999, 121.3788635272, -7.1532438654, -6.305660613, 17.2523678645, 20.9546293155, -2.7627942091, -2.142533823, 9.1033306718, 22.2173160157 };
            double gain = 3;
            int startPosDuration = 40;

            //start position
            if (counter < startPosDuration)
            {
                // The start pose is the same as in the other diagonal kick, since
                // initAgentPosture1 and the -55 degree arm targets do not depend on the kicking
                // side.
                initAgentPosture1();
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-55), 5);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-55), 5);
            }

            //motion
            if (counter == startPosDuration)
            {
                // Keyframe 0 with the sides swapped. Entry 2 now goes to LLJ3 at 1.5 × gain and
                // entry 4 to RLJ3 at 1 × gain. LLJ5 and LLJ6 drop to 1 ×, while RLJ5 and RLJ6 take
                // the 5 × multiplier.
                gain = actionPose[11];
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(actionPose[0]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(actionPose[0]), 1.5 * gain);
                // Entries for the second and sixth leg joints (1, 3, 6 and 8 here, and the
                // matching slots in later keyframes) are negated when moved to the other side. The
                // third, fourth and fifth joints take the stored value unchanged. With entry 3 ≈
                // 8.44, RLJ2 targets about -8.44 degrees where the other kick sends +8.44 to LLJ2.
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(-1 * actionPose[1]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(actionPose[2]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(-1 * actionPose[3]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(actionPose[4]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(actionPose[5]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(-1 * actionPose[6]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(actionPose[7]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(-1 * actionPose[8]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(actionPose[9]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(actionPose[10]), 1 * gain);
            }
            // Keyframe 1, at counter 61, follows the same swapped mapping and multipliers as
            // keyframe 0.
            if (counter == startPosDuration + (int)actionPose[12])
            {
                gain = actionPose[24];
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(actionPose[13]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(actionPose[13]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(-1 * actionPose[14]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(actionPose[15]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(-1 * actionPose[16]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(actionPose[17]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(actionPose[18]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(-1 * actionPose[19]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(actionPose[20]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(-1 * actionPose[21]), 5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(actionPose[22]), 1 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(actionPose[23]), 1 * gain);
            }
            // From keyframe 2 (counter 82) the larger multipliers follow the swap as well: RLJ2
            // takes 4 ×, RLJ3 and RLJ4 take 8 ×, and LLJ4 takes 6 ×.
            if (counter == startPosDuration + (int)actionPose[12] + (int)actionPose[25])
            {
                gain = actionPose[37];
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(actionPose[26]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(actionPose[26]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(-1 * actionPose[27]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(actionPose[28]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(-1 * actionPose[29]), 4 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(actionPose[30]), 8 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(actionPose[31]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(-1 * actionPose[32]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(actionPose[33]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(-1 * actionPose[34]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(actionPose[35]), 6 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(actionPose[36]), 8 * gain);
            }
            if (counter == startPosDuration + (int)actionPose[12] + (int)actionPose[25] + (int)actionPose[38])
            {
                gain = actionPose[50];
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(actionPose[39]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(actionPose[39]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(-1 * actionPose[40]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(actionPose[41]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(-1 * actionPose[42]), 4 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(actionPose[43]), 8 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(actionPose[44]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(-1 * actionPose[45]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(actionPose[46]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(-1 * actionPose[47]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(actionPose[48]), 6 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(actionPose[49]), 8 * gain);
            }
            if (counter == startPosDuration + (int)actionPose[12] + (int)actionPose[25] + (int)actionPose[38] + (int)actionPose[51])
            {
                gain = actionPose[63];
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(actionPose[52]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(actionPose[52]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(-1 * actionPose[53]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(actionPose[54]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(-1 * actionPose[55]), 4 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(actionPose[56]), 8 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(actionPose[57]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(-1 * actionPose[58]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(actionPose[59]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(-1 * actionPose[60]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(actionPose[61]), 6 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(actionPose[62]), 8 * gain);
            }
            // Entry 64 truncates to 0, so this block shares counter 93 with the previous one, and
            // its targets are issued second on that tick.
            if (counter == startPosDuration + (int)actionPose[12] + (int)actionPose[25] + (int)actionPose[38] + (int)actionPose[51] + (int)actionPose[64])
            {
                gain = actionPose[76];
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(actionPose[65]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(actionPose[65]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(-1 * actionPose[66]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(actionPose[67]), 1.5 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(-1 * actionPose[68]), 4 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(actionPose[69]), 8 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(actionPose[70]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(-1 * actionPose[71]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(actionPose[72]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(-1 * actionPose[73]), 2 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(actionPose[74]), 6 * gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(actionPose[75]), 8 * gain);
            }
            if (counter == startPosDuration + (int)actionPose[12] + (int)actionPose[25] + (int)actionPose[38] + (int)actionPose[51] + (int)actionPose[64] + (int)actionPose[77])
            {
                // Same hand-off as the other diagonal kick: initForwardWalk(2) runs only at
                // counter 115, the tick that first returns Completed.
                initForwardWalk(2);
            }
            //final
            if (counter >= startPosDuration + (int)actionPose[12] + (int)actionPose[25] + (int)actionPose[38] + (int)actionPose[51] + (int)actionPose[64] + (int)actionPose[77])
            {
                return ActionStatus.Completed;
            }

            return ActionStatus.Executing;
        }

        /// <summary>
        /// Kick whose first part places both legs by inverse kinematics from a torso frame and a
        /// leg frame, then switches to fixed degree targets. Below 30 it holds a standing IK pose,
        /// and from 31 to 75 it steps through shifted IK poses. Fixed poses start at 76, 86, 96,
        /// 136 and 141, Completed is returned from 180 on, and initGetupAgentPosture3 is called
        /// above 180. Counter 30 matches no block, so that tick issues no commands.
        /// </summary>
        public override ActionStatus LongestKickRight(int counter)
        {
            // gain drives most fixed-degree targets. gain2 = 20 is used for LLJ3 and RLJ3 to RLJ5
            // in the last fixed pose, and gain3 = 2 slows LLJ4 and LLJ5 in the pose from 86. The
            // IK phases use their own local gain21 = 5.
            int gain = 5;
            int gain2 = 20;
            int gain3 = 2;
            int keyframe1 = 30;
            int custom_count = counter;
            // Thresholds below are built from keyframe1 and action_len4 plus literal lengths. The
            // first fixed pose starts after 30 + 10 + 5 + 5 + 25 = 75, which leaves counters 61 to
            // 75 on the last IK branch. custom_count is a plain copy of counter.
            int action_len4 = 25;

            // Standing phase, for counters below 30. The leg frame is offset by y -55 and the
            // torso frame by y +55, both at x = 5 and z = -210 with no rotation. The resulting
            // joint angles are sent to all twelve leg joints, and the first arm joints go to -65
            // degrees.
            if (custom_count < keyframe1)
            {
                // The sixteen arguments form a 4 × 4 identity matrix, with ones on the diagonal,
                // so after Translate the frame holds only the given offset. Translate and RotateZ
                // are used by assigning their result back, so each change lives in the returned
                // matrix.
                TransformationMatrix pLeg = new TransformationMatrix(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);
                TransformationMatrix pTorso = new TransformationMatrix(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);

                pLeg = pLeg.Translate(5, -55, -210);
                pTorso = pTorso.Translate(5, 55, -210);


                // calLegJoints takes the torso frame first and the leg frame second and stores its
                // result in the inherited jointAngles. The calls below read indices 0 to 5 as RLJ1
                // to RLJ6 and 6 to 11 as LLJ1 to LLJ6. Writing the field replaces any angles left
                // in it by an earlier call.
                jointAngles = inversekinematics.calLegJoints(pTorso, pLeg, WalkDirection.Straight);

                double gain21 = 5;
                // Angle.FromRadians is used because the IK output is read as radians, while every
                // fixed target in this class is given in degrees.
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromRadians(jointAngles[0]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromRadians(jointAngles[1]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromRadians(jointAngles[2]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromRadians(jointAngles[3]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromRadians(jointAngles[4]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromRadians(jointAngles[5]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromRadians(jointAngles[6]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromRadians(jointAngles[7]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromRadians(jointAngles[8]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromRadians(jointAngles[9]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromRadians(jointAngles[10]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromRadians(jointAngles[11]), gain21);

                // Arms in the standing phase: first joint at -65 degrees and the rest at 0, all at
                // gain 5.
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-65), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromDegrees(0), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-65), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromDegrees(0), gain);




            }

            // From counter 31 on, this block runs on every call with no upper bound. It sets the
            // arms to AJ1 -90 and picks an IK pose by sub-range. From 76 on, the fixed-degree
            // blocks below issue their own arm and leg targets after this one in the same call.
            if (custom_count > keyframe1)
            {
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromDegrees(0), gain);

                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromDegrees(0), gain);


                // Fresh identity frames are built on every call, so the offsets below are absolute
                // for that tick rather than accumulated across ticks.
                TransformationMatrix pLeg = new TransformationMatrix(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);
                TransformationMatrix pTorso = new TransformationMatrix(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);

                // Sub-ranges, each inclusive of its upper bound: 31 to 40, 41 to 45, 46 to 55, 56
                // to 60, and everything above 60. The leg frame stays at (5, -30, -210) through 60
                // while the torso frame moves. It goes first to y 80, then to z -190, then to x 80
                // and y 100 with a -10 degree RotateZ, then back to z -210.
                if (custom_count <= keyframe1 + 10)
                {
                    pLeg = pLeg.Translate(5, -30, -210);
                    pTorso = pTorso.Translate(5, 80, -210);
                }
                else if (custom_count <= keyframe1 + 15)
                {
                    pLeg = pLeg.Translate(5, -30, -210);
                    pTorso = pTorso.Translate(5, 80, -190);
                }
                else if (custom_count <= keyframe1 + 25)
                {
                    pLeg = pLeg.Translate(5, -30, -210);
                    pTorso = pTorso.Translate(80, 100, -190);
                    // RotateZ is applied to the result of Translate, in that order, here and in
                    // the two later branches.
                    pTorso = pTorso.RotateZ(Angle.FromDegrees(-10));

                }
                else if (custom_count <= keyframe1 + 30)
                {
                    pLeg = pLeg.Translate(5, -30, -210);
                    pTorso = pTorso.Translate(80, 100, -210);
                    pTorso = pTorso.RotateZ(Angle.FromDegrees(-10));

                }
                else
                {
                    // Last IK branch, for counters 61 upward: the leg frame goes to (-70, -75,
                    // -200) and the torso frame to (5, 35, -200), with the same -10 degree turn.
                    // It is the only leg pose for 61 to 75. On every later tick it is still
                    // computed and sent, then followed by the fixed-degree leg targets.
                    pLeg = pLeg.Translate(-70, -75, -200);
                    pTorso = pTorso.Translate(5, 35, -200);
                    pTorso = pTorso.RotateZ(Angle.FromDegrees(-10));

                }

                // Same torso-then-leg argument order and index mapping as in the standing phase.
                // The angles for the branch chosen above replace the previous tick's jointAngles.
                jointAngles = inversekinematics.calLegJoints(pTorso, pLeg, WalkDirection.Straight);

                double gain21 = 5;
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromRadians(jointAngles[0]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromRadians(jointAngles[1]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromRadians(jointAngles[2]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromRadians(jointAngles[3]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromRadians(jointAngles[4]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromRadians(jointAngles[5]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromRadians(jointAngles[6]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromRadians(jointAngles[7]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromRadians(jointAngles[8]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromRadians(jointAngles[9]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromRadians(jointAngles[10]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromRadians(jointAngles[11]), gain21);

            }

            // First fixed pose, the only fixed block active for counters 76 to 85. The arms go to
            // AJ1 -90 with AJ2 at ±15, and all twelve leg joints get explicit degrees. Because
            // this block comes after the IK block, its leg targets are issued last in each call.
            if (custom_count > keyframe1 + 10 + 5 + 5 + action_len4)
            {
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromDegrees(15), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromDegrees(0), gain);

                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromDegrees(-15), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromDegrees(0), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(-10), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(-75), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(45), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(10), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(-5), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(15), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(55), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(5), gain);

            }

            // Counters 86 to 95 repeat the previous pose with three changes: LLJ4 and LLJ5 go to 0
            // at the low gain3 = 2, and both arms' AJ1 moves to -45.
            if (custom_count > keyframe1 + 10 + 5 + 5 + 10 + action_len4)
            {
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromDegrees(15), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromDegrees(00), gain);

                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromDegrees(-15), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromDegrees(0), gain);

                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(-10), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(0), gain3);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(0), gain3);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(10), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(-5), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(15), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(55), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(5), gain);

            }


            // Counters 96 to 135, a 40-tick pose. The arms set AJ2 back to 0, LLJ3 goes to 20 and
            // LLJ4 and LLJ5 stay at 0. The right leg takes RLJ1 0, RLJ3 -25, RLJ4 -130 and RLJ5
            // -45.
            if (custom_count > keyframe1 + 10 + 5 + 5 + 10 + 10 + action_len4)
            {
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromDegrees(0), gain);

                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromDegrees(0), gain);

                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(-10), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(20), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(10), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(-5), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(-25), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(-130), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(5), gain);

            }



            // Counters 136 to 140, threshold 30 + 10 + 5 + 5 + 10 + 10 + 40 + 25 = 135. The arms
            // return to AJ1 -90, LLJ1 goes to 10 and LLJ5 to -30. The right leg eases to RLJ3 30,
            // RLJ4 -80 and RLJ5 -25.
            if (custom_count > keyframe1 + 10 + 5 + 5 + 10 + 10 + 40 + action_len4)
            {
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromDegrees(0), gain);

                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromDegrees(0), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(-10), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(5), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(-10), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(10), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(-5), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(-80), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(-25), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(5), gain);

            }

            // Counters 141 to 180, the last fixed pose. RLJ3 goes to 100, RLJ4 to 0 and RLJ5 to 45
            // at gain2 = 20, four times the gain of 5 on the other joints. LLJ3 goes to -10, also
            // at gain2, and LLJ4 to -75.
            if (custom_count > keyframe1 + 10 + 5 + 5 + 10 + 10 + 40 + 5 + action_len4)
            {
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromDegrees(00), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromDegrees(0), gain);

                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromDegrees(0), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(-10), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(-10), gain2);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(-75), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(10), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(-5), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(100), gain2);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(0), gain2);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(45), gain2);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(5), gain);

            }

            // End threshold: 30 + 10 + 5 + 5 + 10 + 10 + 30 + 5 + 50 + 25 = 180.
            // initGetupAgentPosture3 is called only for counters above 180. By then the IK block
            // and every fixed block have already issued their targets in the same call.
            if (custom_count > keyframe1 + 10 + 5 + 5 + 10 + 10 + 30 + 5 + 50 + action_len4)
            {
                initGetupAgentPosture3();
            }

            // The check here is >= where the one above is >, so counter 180 returns Completed
            // without having called initGetupAgentPosture3. Only calls at 181 or later reach it.
            if (custom_count >= keyframe1 + 10 + 5 + 5 + 10 + 10 + 30 + 5 + 50 + action_len4)
            {
                return ActionStatus.Completed;
            }

            // Every counter below 180 returns Executing, including 30, on which no block runs.
            return ActionStatus.Executing;

        }

        /// <summary>
        /// Left-leg mirror of LongestKickRight on the same timeline. It holds a standing IK pose
        /// below 30, issues nothing at 30, and steps through shifted IK poses from 31 to 75. Fixed
        /// poses start at 76, 86, 96, 136 and 141, Completed is returned from 180, and
        /// initGetupAgentPosture3 is called from 181. The fixed-degree poses swap left and right
        /// leg values and negate LJ2 and LJ6. In the IK part, this method shifts the leg frame
        /// where the right kick shifts the torso frame.
        /// </summary>
        public override ActionStatus LongestKickLeft(int counter)
        {
            int gain = 5;
            int gain2 = 20;
            int gain3 = 2;
            int keyframe1 = 30;
            int custom_count = counter;
            // action_len plays the same role as action_len4 in LongestKickRight, so the thresholds
            // 75, 85, 95, 135, 140 and 180 are identical in both methods.
            int action_len = 25;

            // The standing phase is the same pose as in the right kick: leg frame at y -55 and
            // torso frame at y +55, both at x 5 and z -210, with the first arm joints at -65.
            if (custom_count < keyframe1)
            {
                TransformationMatrix pLeg = new TransformationMatrix(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);
                TransformationMatrix pTorso = new TransformationMatrix(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);

                pLeg = pLeg.Translate(5, -55, -210);
                pTorso = pTorso.Translate(5, 55, -210);


                jointAngles = inversekinematics.calLegJoints(pTorso, pLeg, WalkDirection.Straight);

                double gain21 = 5;
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromRadians(jointAngles[0]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromRadians(jointAngles[1]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromRadians(jointAngles[2]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromRadians(jointAngles[3]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromRadians(jointAngles[4]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromRadians(jointAngles[5]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromRadians(jointAngles[6]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromRadians(jointAngles[7]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromRadians(jointAngles[8]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromRadians(jointAngles[9]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromRadians(jointAngles[10]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromRadians(jointAngles[11]), gain21);

                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-65), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromDegrees(0), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-65), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromDegrees(0), gain);




            }

            if (custom_count > keyframe1)
            {
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromDegrees(0), gain);

                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromDegrees(0), gain);


                TransformationMatrix pLeg = new TransformationMatrix(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);
                TransformationMatrix pTorso = new TransformationMatrix(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);

                // Here the torso frame stays at (5, 30, -210) through counter 60 while the leg
                // frame moves. It goes first to y -80, then to z -190, then to x 80 and y -100,
                // then back to z -210. The -10 degree RotateZ is still applied to the torso frame,
                // as in the right kick.
                if (custom_count <= keyframe1 + 10)
                {
                    pLeg = pLeg.Translate(5, -80, -210);
                    pTorso = pTorso.Translate(5, 30, -210);
                }
                else if (custom_count <= keyframe1 + 15)
                {
                    pLeg = pLeg.Translate(5, -80, -190);
                    pTorso = pTorso.Translate(5, 30, -210);
                }
                else if (custom_count <= keyframe1 + 25)
                {
                    pLeg = pLeg.Translate(80, -100, -190);
                    pTorso = pTorso.Translate(5, 30, -210);
                    pTorso = pTorso.RotateZ(Angle.FromDegrees(-10));

                }
                else if (custom_count <= keyframe1 + 30)
                {
                    pLeg = pLeg.Translate(80, -100, -210);
                    pTorso = pTorso.Translate(5, 30, -210);
                    pTorso = pTorso.RotateZ(Angle.FromDegrees(-10));

                }
                else
                {
                    // Last IK branch, for counters above 60: leg frame at (5, -35, -200) and torso
                    // frame at (-70, 75, -200), with the -10 degree turn. The -70 x offset sits on
                    // the torso frame here, whereas the right kick places it on the leg frame.
                    pLeg = pLeg.Translate(5, -35, -200);
                    pTorso = pTorso.Translate(-70, 75, -200);
                    pTorso = pTorso.RotateZ(Angle.FromDegrees(-10));

                }

                // jointAngles is mapped the same way as in every IK call in this class: indices 0
                // to 5 go to the right leg and 6 to 11 to the left. The difference between the two
                // kicks in this part lies entirely in the frame offsets above.
                jointAngles = inversekinematics.calLegJoints(pTorso, pLeg, WalkDirection.Straight);

                double gain21 = 5;
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromRadians(jointAngles[0]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromRadians(jointAngles[1]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromRadians(jointAngles[2]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromRadians(jointAngles[3]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromRadians(jointAngles[4]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromRadians(jointAngles[5]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromRadians(jointAngles[6]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromRadians(jointAngles[7]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromRadians(jointAngles[8]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromRadians(jointAngles[9]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromRadians(jointAngles[10]), gain21);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromRadians(jointAngles[11]), gain21);

            }

            // First fixed pose, counters 76 to 85. The right leg gets what LongestKickRight sends
            // to the left leg, with RLJ2 at 10 and RLJ6 at -10 where that method uses -10 and 10.
            if (custom_count > keyframe1 + 10 + 5 + 5 + action_len)
            {
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromDegrees(15), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromDegrees(0), gain);

                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromDegrees(-15), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromDegrees(0), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(-75), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(45), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(-10), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(5), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(15), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(55), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(-5), gain);

            }

            if (custom_count > keyframe1 + 10 + 5 + 5 + 10 + action_len)
            {
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromDegrees(15), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromDegrees(00), gain);

                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromDegrees(-15), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromDegrees(0), gain);

                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(10), gain);
                // gain3 = 2 moves to RLJ4 and RLJ5 here, the counterparts of LLJ4 and LLJ5 in the
                // right kick.
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(0), gain3);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(0), gain3);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(-10), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(5), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(15), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(55), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(-5), gain);

            }


            if (custom_count > keyframe1 + 10 + 5 + 5 + 10 + 10 + action_len)
            {
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromDegrees(0), gain);

                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromDegrees(0), gain);

                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(20), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(-10), gain);


                // For counters 96 to 135 the left leg takes the large targets: LLJ3 -25, LLJ4 -130
                // and LLJ5 -45, with LLJ2 at 5 and LLJ6 at -5.
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(5), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(-25), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(-130), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(-5), gain);

            }



            if (custom_count > keyframe1 + 10 + 5 + 5 + 10 + 10 + 40 + action_len)
            {
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromDegrees(0), gain);

                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromDegrees(0), gain);


                // Counters 136 to 140 mirror the right kick's pose: RLJ1 10 and RLJ5 -30 on this
                // side, and LLJ3 30, LLJ4 -80 and LLJ5 -25 on the kicking leg.
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(5), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(-10), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(-10), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(5), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(-80), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(-25), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(-5), gain);

            }

            if (custom_count > keyframe1 + 10 + 5 + 5 + 10 + 10 + 40 + 5 + action_len)
            {
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LAJ4, Angle.FromDegrees(0), gain);

                HingeControlFunctions.MoveToWithGain(this.Body.RAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RAJ4, Angle.FromDegrees(0), gain);


                // Counters 141 to 180. gain2 = 20 drives RLJ3 to -10, and LLJ3, LLJ4 and LLJ5 to
                // 100, 0 and 45, four times the gain of 5 used on the surrounding joints.
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ1, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ2, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ3, Angle.FromDegrees(-10), gain2);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ4, Angle.FromDegrees(-75), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ5, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.RLJ6, Angle.FromDegrees(-10), gain);


                HingeControlFunctions.MoveToWithGain(this.Body.LLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ2, Angle.FromDegrees(5), gain);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ3, Angle.FromDegrees(100), gain2);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ4, Angle.FromDegrees(0), gain2);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ5, Angle.FromDegrees(45), gain2);
                HingeControlFunctions.MoveToWithGain(this.Body.LLJ6, Angle.FromDegrees(-5), gain);

            }


            // Same end handling as LongestKickRight: initGetupAgentPosture3 is called for counters
            // above 180, after this call's joint targets have been issued.
            if (custom_count > keyframe1 + 10 + 5 + 5 + 10 + 10 + 30 + 5 + 50 + action_len)
            {
                initGetupAgentPosture3();
            }

            // Completed from 180 on; counter 180 itself completes before the posture routine above
            // is reached.
            if (custom_count >= keyframe1 + 10 + 5 + 5 + 10 + 10 + 30 + 5 + 50 + action_len)
            {
                return ActionStatus.Completed;
            }

            return ActionStatus.Executing;

        }
    }
}
