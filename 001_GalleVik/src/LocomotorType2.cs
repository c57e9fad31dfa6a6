/*
 * Scripts whole-body motions as per-tick keyframe sequences. Each override reads the counter it is
 * given, sends hinge targets for the inherited Body through HingeControlFunctions.MoveToWithGain,
 * and returns Executing until a fixed tick, then Completed. In the get-up and the longest kicks
 * the stages are cumulative, so on one tick a later stage's calls follow the earlier ones. The two
 * diagonal kicks replay one 78-value table, mirrored between the legs. The two longest kicks place
 * the feet through inversekinematics.calLegJoints, which writes the shared jointAngles field, and
 * then add fixed degree poses. The scripts only advance if the caller passes increasing counters
 * on successive calls.
 */
using TinMan;


namespace GalleVik
{
    /// <summary>
    /// Locomotor variant that overrides only the get-up and kick scripts. Body, inversekinematics,
    /// jointAngles and the posture helpers it uses are not declared here and come from Locomotor.
    /// </summary>
    class LocomotorType2 : Locomotor
    {
        /// <summary>
        /// Passes every argument unchanged to the base constructor, including useExtLoco, which
        /// defaults to false. The class declares no fields of its own, so there is nothing else to
        /// set up.
        /// </summary>
        public LocomotorType2(NaoBody body, Localizer lc, Logger lg, Player p, bool useExtLoco = false)
            : base(body, lc, lg, p, useExtLoco)
        {
        }

        /// <summary>
        /// Plays a five-stage get-up by counter. Each later stage is gated by counter exceeding a
        /// threshold (10, 18, 28, 41), so all earlier '&gt;' stages also run on that tick and the
        /// latest stage's calls come last. Below counter 10 a separate starting pose is commanded.
        /// The returned status depends on counter alone: Executing until 61, then Completed.
        /// </summary>
        public override ActionStatus getupFromBack(int counter, FallDirection fallOn)
        {

            // Base gain for most hinges. The first stage adds 5, giving 10, on the shoulder J1 and
            // J2 hinges. Every later 'globalGain + 0' or 'globalGain - 0' is still 5.
            int globalGain = 5;
            // armGain (2) is passed only to LLJ1 and RLJ1, as 2 in the fourth stage and 2.5 in the
            // fifth. Both are below the 5 used on the other hinges there.
            int armGain = 2;
            // i is the first stage boundary, and every later threshold is written as i plus
            // offsets. Changing i therefore shifts every stage and the completion tick by the same
            // amount.
            int i = 10;
            // Starting stage for counters below 10, including negative ones. Shoulder J1 goes to
            // -90 degrees, J2 goes to +90 on the left and -90 on the right, and all other arm and
            // leg hinges are driven to 0.
            if (counter < i)
            {
                // Only J1 and J2 of each arm use globalGain + 5 (10). J3 and J4 of the arms stay
                // at 5.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), (globalGain + 5)); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(90), (globalGain + 5));
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), (globalGain));
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), (globalGain));

                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), (globalGain + 5)); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-90), (globalGain + 5));
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), (globalGain));
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), (globalGain));

                // All twelve leg hinges are sent to 0 degrees at gain 5, so the later stages start
                // the legs from that reference.
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), (globalGain));
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), (globalGain));
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), (globalGain));
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), (globalGain));
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), (globalGain));
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), (globalGain));

                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), (globalGain));
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), (globalGain));
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), (globalGain));
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), (globalGain));
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), (globalGain));
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), (globalGain));
            }
            // Second stage, from counter 11 on. Shoulder J1 eases from -90 to -70, J2 goes to +45
            // left and -45 right, LLJ3/RLJ3 go to 20 and LLJ4/RLJ4 to -20. Later stages are also
            // gated by '>', so this block keeps running beneath them on every tick above 10.
            if (counter > i)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-70), globalGain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(45), globalGain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), globalGain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), globalGain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-70), globalGain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-45), globalGain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), globalGain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), globalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), globalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), globalGain);
                // The leg J3 and J4 targets are equal and opposite (20 and -20), and the third
                // stage repeats them unchanged.
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(20), globalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-20), globalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), globalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), globalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), globalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), globalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(20), globalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-20), globalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), globalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), globalGain);
            }
            // Third stage, from counter 19 on (i + 8 = 18). It matches the second stage except
            // that LAJ1 and RAJ1 go to -120 degrees. It runs after the second block, so -120 is
            // the last J1 target issued on each of these ticks.
            if (counter > i + 8)
            {

                // 'globalGain + 0' and 'globalGain - 0' both evaluate to 5, the same gain as the
                // second stage.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-120), globalGain + 0);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(45), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), globalGain - 0);

                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-120), globalGain + 0);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-45), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), globalGain - 0);

                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(20), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-20), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), globalGain - 0);

                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(20), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-20), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), globalGain - 0);
            }

            // Fourth stage, from counter 29 on (18 + 10 = 28). The arms add J3 and J4 targets of
            // plus or minus 45. The legs take a large pose: J3 100, J4 -60, J5 -30, and J1 -75
            // under the lower armGain.
            if (counter > i + 8 + 10)
            {

                // Arm J1 stays at the third stage's -120. J2, J3 and J4 on the left are 45, 45 and
                // -45, and the right arm takes the same values with each sign flipped.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-120), globalGain + 0);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(45), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(45), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(-45), globalGain - 0);

                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-120), globalGain + 0);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-45), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(-45), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(45), globalGain - 0);

                // LLJ1 and RLJ1 both get -75 at gain 2. The other leg hinges in this block keep
                // gain 5.
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-75), armGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(30), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(100), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-60), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-30), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-20), globalGain - 0);

                // The right leg mirrors the left by sign on J2 and J6 only: LLJ2 30 against RLJ2
                // -30, and LLJ6 -20 against RLJ6 20. J1, J3, J4 and J5 use the same values on both
                // sides.
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-75), armGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-30), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(100), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-60), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-30), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(20), globalGain - 0);
            }

            // Fifth stage, from counter 42 on (28 + 13 = 41). The shoulders return to J1 0 with J2
            // at plus or minus 25, J3 at plus or minus 20 and J4 at minus or plus 45. Leg J4
            // deepens to -90 and J5 to -40, while J1, J2, J3 and J6 keep their fourth-stage
            // targets.
            if (counter > i + 8 + 10 + 13)
            {

                // Arm J1 goes from -120 straight to 0 at gain 5 in one stage, the largest single
                // arm change in the script.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(0), globalGain + 0);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(25), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(20), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(-45), globalGain - 0);

                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(0), globalGain + 0);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-25), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(-20), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(45), globalGain - 0);

                // armGain + 0.5 gives 2.5 here, against 2 in the fourth stage, for the same -75
                // target.
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-75), armGain + 0.5);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(30), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(100), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-90), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-40), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-20), globalGain - 0);

                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-75), armGain + 0.5);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-30), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(100), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-90), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-40), globalGain - 0);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(20), globalGain - 0);
            }

            // The completion tick is 10 + 8 + 10 + 13 + 10 + 10 = 61. The fifth stage's targets
            // are issued on every tick from 42 through 61 before Completed is first returned. They
            // are issued again on any later call, because the stage blocks have no upper bound.
            if (counter >= i + 8 + 10 + 13 + 10 + 10)
            {
                return ActionStatus.Completed;
            }
            // Every counter below 61 returns Executing, including negative values, which only
            // command the starting stage.
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Plays a six-keyframe kick driven by the offSetTimings table. Below tick 40 it repeats
        /// the initAgentPosture1 posture. From 40 on, each keyframe issues its twelve leg targets
        /// on exactly one tick, because the tests use '=='. With the table as written, keyframes
        /// fire at 40, 61, 82, 92, 93 and 93, walking is set up at 115, and Completed is returned
        /// from 115 on.
        /// </summary>
        public override ActionStatus KickLeftDiagonalRight(int counter)
        {
            // The table is six blocks of 13. For keyframe k with base b = 13k, entries b to b+10
            // are eleven hinge targets in degrees, with both J1 hinges sharing entry b. Entry b+11
            // is the keyframe's gain and b+12 is the delay in ticks to the next keyframe,
            // truncated toward zero by the (int) casts. 6 x 13 = 78 entries, indices 0 to 77, and
            // every index is read.
            double[] offSetTimings = new double[]
                {
                    0.5750294903, 0.0612122841, 0.2683644152, 8.440531261, -12.6455306288, 0.4792204194, -11.6600042636, 25.0917407792, -17.5980820351, -1.2450323437, -43.9049664121, 3.3747457486, 21.2798080143, 0.2987420118,
                    0.0807498559, 0.2041779152, 23.9084014794, -21.2908525431, 0.7648441381, -7.4072758106, 29.7869694055, -13.5857380836, -2.2674639347, -110, 5.0770344106, 21.5814711738, -2.6308736315, 0.3138474544,
                    0.1808348373, 0.7112899072, 76.4898557106, 3.3529889227, -10.1774409787, -40, 1.8849469786, 0.3319841271, -90.3297176176, 8.7396746072, 10.2370546601, 0.6528458575, -8.7214260123, 5.2491681675,
                    -0.638198797, 49.4297556707, 1.4533673252, -9.2996668291, -40.6098991896, 0.2077488621, -3.8006137031, -1.2252571384, 2.3232686759, 1.5767132368, -1.5328145188, 0.7682042479, 0.4453474919, -1.8701422018, 52.1882640748,
                    3.0640971694, -4.2319941978, -43.7079746089, -2.2436772428, 0.8987653632, -1.6547251817, 2.1025832831, 0.3989594562, 0.7467150911, 17.6134852565, -1.1270990414, -24.9572328999, 121.3788635272, -7.1532438654,
                    -6.305660613, 17.2523678645, 20.9546293155, -2.7627942091, -2.142533823, 9.1033306718, 22.2173160157
                };
            // Each keyframe block assigns this from entry 11, 24, 37, 50, 63 or 76 before any call
            // in that block reads it.
            double lhsGlobalGain = 3;

            // f is the tick of keyframe 0. Every later keyframe tick and the completion test add
            // table delays to it, so raising f delays the whole kick.
            int f = 40;
            // Pre-kick hold for ticks below 40. The legs receive no other commands from this
            // method during these ticks.
            if (counter < f)
            {
                // initAgentPosture1 is called first on every tick. The two shoulder J1 calls that
                // follow are therefore issued after whatever that posture commands for those
                // hinges.
                initAgentPosture1();
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-65), 5); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-65), 5); //setting on top of back
            }
            // Keyframe 0 fires at tick 40 and uses entries 0 to 12: targets from 0 to 10, gain
            // from 11, delay from 12.
            if (counter == f)
            {
                // Each hinge's gain is this value times a per-hinge multiplier. For keyframe 0,
                // 3.3747 x 1.5 is about 5.06 for the J1 hinges, RLJ2 and RLJ3, and 3.3747 x 5.0 is
                // about 16.87 for LLJ5 and LLJ6.
                lhsGlobalGain = offSetTimings[11];
                // RLJ1 and LLJ1 receive the same entry and the same gain in every keyframe, so the
                // table holds one J1 target per keyframe.
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(offSetTimings[0]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(offSetTimings[0]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(offSetTimings[1]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(offSetTimings[2]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(offSetTimings[3]), 1.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(offSetTimings[4]), 1.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(offSetTimings[5]), 1.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(offSetTimings[6]), 1.0 * lhsGlobalGain);
                // In keyframes 0 and 1 only LLJ5 and LLJ6 use the 5.0 multiplier. For example,
                // LLJ5 is sent to about 25.09 degrees at a gain of about 16.87.
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(offSetTimings[7]), 5.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(offSetTimings[8]), 5.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(offSetTimings[9]), 1.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(offSetTimings[10]), 1.0 * lhsGlobalGain);
            }

            // Keyframe 1 fires once, at 40 + (int)21.2798 = 61. It reads entries 13 to 25 with the
            // same hinge order and multipliers as keyframe 0, and its gain is entry 24, about
            // 5.08.
            if (counter == f + (int)offSetTimings[12])
            {
                lhsGlobalGain = offSetTimings[24];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(offSetTimings[13]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(offSetTimings[13]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(offSetTimings[14]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(offSetTimings[15]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(offSetTimings[16]), 1.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(offSetTimings[17]), 1.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(offSetTimings[18]), 1.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(offSetTimings[19]), 1.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(offSetTimings[20]), 5.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(offSetTimings[21]), 5.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(offSetTimings[22]), 1.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(offSetTimings[23]), 1.0 * lhsGlobalGain);
            }
            // Keyframe 2 fires at 61 + (int)21.5815 = 82 and reads entries 26 to 38. Its gain is
            // entry 37, about 8.74.
            if (counter == f + (int)offSetTimings[12] + (int)offSetTimings[25])
            {
                lhsGlobalGain = offSetTimings[37];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(offSetTimings[26]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(offSetTimings[26]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(offSetTimings[27]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(offSetTimings[28]), 1.5 * lhsGlobalGain);
                // From keyframe 2 on, the multipliers change to 4.0 on LLJ2, 8.0 on LLJ3 and LLJ4,
                // 6.0 on RLJ4, and 2.0 on RLJ5, RLJ6, LLJ5 and LLJ6. The J1 hinges, RLJ2 and RLJ3
                // stay at 1.5. With gain 8.74, LLJ3 is sent to about 76.49 degrees at a gain near
                // 69.9.
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(offSetTimings[29]), 4.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(offSetTimings[30]), 8.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(offSetTimings[31]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(offSetTimings[32]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(offSetTimings[33]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(offSetTimings[34]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(offSetTimings[35]), 6.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(offSetTimings[36]), 8.0 * lhsGlobalGain);

            }
            // Keyframe 3 fires at 82 + (int)10.2371 = 92. It reads entries 39 to 51, with its gain
            // from entry 50, about 2.32.
            if (counter == f + (int)offSetTimings[12] + (int)offSetTimings[25] + (int)offSetTimings[38])
            {
                lhsGlobalGain = offSetTimings[50];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(offSetTimings[39]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(offSetTimings[39]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(offSetTimings[40]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(offSetTimings[41]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(offSetTimings[42]), 4.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(offSetTimings[43]), 8.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(offSetTimings[44]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(offSetTimings[45]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(offSetTimings[46]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(offSetTimings[47]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(offSetTimings[48]), 6.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(offSetTimings[49]), 8.0 * lhsGlobalGain);
            }
            // Keyframe 4 fires at 92 + (int)1.5767 = 93. It reads entries 52 to 64, with its gain
            // from entry 63, about 2.10.
            if (counter == f + (int)offSetTimings[12] + (int)offSetTimings[25] + (int)offSetTimings[38] + (int)offSetTimings[51])
            {
                lhsGlobalGain = offSetTimings[63];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(offSetTimings[52]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(offSetTimings[52]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(offSetTimings[53]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(offSetTimings[54]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(offSetTimings[55]), 4.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(offSetTimings[56]), 8.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(offSetTimings[57]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(offSetTimings[58]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(offSetTimings[59]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(offSetTimings[60]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(offSetTimings[61]), 6.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(offSetTimings[62]), 8.0 * lhsGlobalGain);
            }
            // Keyframe 5 adds (int)0.3990, which truncates to 0, so it fires on the same tick 93
            // as keyframe 4. Both blocks run on that tick, and these twelve calls are issued after
            // keyframe 4's. Its gain is entry 76, about 9.10.
            if (counter == f + (int)offSetTimings[12] + (int)offSetTimings[25] + (int)offSetTimings[38] + (int)offSetTimings[51] + (int)offSetTimings[64])
            {
                lhsGlobalGain = offSetTimings[76];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(offSetTimings[65]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(offSetTimings[65]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(offSetTimings[66]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(offSetTimings[67]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(offSetTimings[68]), 4.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(offSetTimings[69]), 8.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(offSetTimings[70]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(offSetTimings[71]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(offSetTimings[72]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(offSetTimings[73]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(offSetTimings[74]), 6.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(offSetTimings[75]), 8.0 * lhsGlobalGain);
            }
            // At 93 + (int)22.2173 = 115, initForwardWalk(2) is called once. This is the same tick
            // that first returns Completed.
            if (counter == f + (int)offSetTimings[12] + (int)offSetTimings[25] + (int)offSetTimings[38] + (int)offSetTimings[51] + (int)offSetTimings[64] + (int)offSetTimings[77])
            {
                initForwardWalk(2);
            }

            // This test uses the same sum as the hand-over, so Completed is returned from tick 115
            // on. Later calls issue no hinge commands from this method, because no block matches a
            // tick above 115.
            if (counter >= f + (int)offSetTimings[12] + (int)offSetTimings[25] + (int)offSetTimings[38] + (int)offSetTimings[51] + (int)offSetTimings[64] + (int)offSetTimings[77])
            {
                return ActionStatus.Completed;

            }

            // Every tick below 115 returns Executing, whether or not a keyframe fired on it.
            return ActionStatus.Executing;

        }
        /// <summary>
        /// Mirror of KickLeftDiagonalRight on the same timing. Each left-leg hinge takes the entry
        /// and multiplier its right counterpart takes there, and the reverse, with J2 and J6
        /// targets multiplied by -1. Keyframes fire at ticks 40, 61, 82, 92, 93 and 93, and
        /// Completed comes at 115.
        /// </summary>
        public override ActionStatus KickRightDiagonalLeft(int counter)
        {
            // The values are an exact copy of the KickLeftDiagonalRight table. The two kicks stay
            // mirror images only while both copies hold the same numbers.
            double[] offSetTimings = new double[]
                {
                    0.5750294903, 0.0612122841, 0.2683644152, 8.440531261, -12.6455306288, 0.4792204194, -11.6600042636, 25.0917407792, -17.5980820351, -1.2450323437, -43.9049664121, 3.3747457486, 21.2798080143, 0.2987420118,
                    0.0807498559, 0.2041779152, 23.9084014794, -21.2908525431, 0.7648441381, -7.4072758106, 29.7869694055, -13.5857380836, -2.2674639347, -110, 5.0770344106, 21.5814711738, -2.6308736315, 0.3138474544,
                    0.1808348373, 0.7112899072, 76.4898557106, 3.3529889227, -10.1774409787, -40, 1.8849469786, 0.3319841271, -90.3297176176, 8.7396746072, 10.2370546601, 0.6528458575, -8.7214260123, 5.2491681675,
                    -0.638198797, 49.4297556707, 1.4533673252, -9.2996668291, -40.6098991896, 0.2077488621, -3.8006137031, -1.2252571384, 2.3232686759, 1.5767132368, -1.5328145188, 0.7682042479, 0.4453474919, -1.8701422018, 52.1882640748,
                    3.0640971694, -4.2319941978, -43.7079746089, -2.2436772428, 0.8987653632, -1.6547251817, 2.1025832831, 0.3989594562, 0.7467150911, 17.6134852565, -1.1270990414, -24.9572328999, 121.3788635272, -7.1532438654,
                    -6.305660613, 17.2523678645, 20.9546293155, -2.7627942091, -2.142533823, 9.1033306718, 22.2173160157
                };

            // Each keyframe block assigns this from entries 11, 24, 37, 50, 63 and 76, as in the
            // left-foot version.
            double lhsGlobalGain = 3;


            // Tick of keyframe 0, shared with the other diagonal kick. Keyframe ticks are f plus
            // the truncated delays.
            int f = 40;
            // Same pre-kick hold as the other diagonal kick: the posture helper runs first, then
            // both shoulder J1 hinges go to -65 degrees at gain 5.
            if (counter < f)
            {
                initAgentPosture1();
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-65), 5); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-65), 5); //setting on top of back
            }
            // Keyframe 0 fires at tick 40 and reads entries 0 to 12, with the legs swapped
            // relative to the other kick.
            if (counter == f)
            {
                lhsGlobalGain = offSetTimings[11];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(offSetTimings[0]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(offSetTimings[0]), 1.5 * lhsGlobalGain);
                // The -1 factor flips the J2 target. Entry 1 (0.0612) becomes -0.0612 degrees on
                // LLJ2 here, while the other kick sends +0.0612 to RLJ2, both at multiplier 1.5.
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * offSetTimings[1]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(offSetTimings[2]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * offSetTimings[3]), 1.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(offSetTimings[4]), 1.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(offSetTimings[5]), 1.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * offSetTimings[6]), 1.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(offSetTimings[7]), 5.0 * lhsGlobalGain);
                // Example of the mirrored J6: entry 8 (-17.598) becomes +17.598 degrees on RLJ6 at
                // gain 5.0 x 3.3747, about 16.87. In the other kick LLJ6 gets the opposite sign at
                // the same gain.
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * offSetTimings[8]), 5.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(offSetTimings[9]), 1.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(offSetTimings[10]), 1.0 * lhsGlobalGain);
            }

            // Keyframe 1 fires at tick 61 (40 + 21) and reads entries 13 to 25.
            if (counter == f + (int)offSetTimings[12])
            {
                lhsGlobalGain = offSetTimings[24];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(offSetTimings[13]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(offSetTimings[13]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * offSetTimings[14]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(offSetTimings[15]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * offSetTimings[16]), 1.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(offSetTimings[17]), 1.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(offSetTimings[18]), 1.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * offSetTimings[19]), 1.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(offSetTimings[20]), 5.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * offSetTimings[21]), 5.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(offSetTimings[22]), 1.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(offSetTimings[23]), 1.0 * lhsGlobalGain);
            }
            // Keyframe 2 fires at tick 82 (61 + 21) and reads entries 26 to 38. The larger
            // multipliers begin here.
            if (counter == f + (int)offSetTimings[12] + (int)offSetTimings[25])
            {
                lhsGlobalGain = offSetTimings[37];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(offSetTimings[26]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(offSetTimings[26]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * offSetTimings[27]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(offSetTimings[28]), 1.5 * lhsGlobalGain);
                // RLJ2 takes the 4.0 multiplier and RLJ3 the 8.0 multiplier that LLJ2 and LLJ3
                // take in the other kick. With gain 8.74, the RLJ3 target of about 76.49 degrees
                // runs at a gain near 69.9.
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * offSetTimings[29]), 4.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(offSetTimings[30]), 8.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(offSetTimings[31]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * offSetTimings[32]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(offSetTimings[33]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * offSetTimings[34]), 2.0 * lhsGlobalGain);
                // LLJ4 gets 6.0 and RLJ4 gets 8.0, the reverse of the left-foot version.
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(offSetTimings[35]), 6.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(offSetTimings[36]), 8.0 * lhsGlobalGain);

            }
            // Keyframe 3 fires at tick 92 (82 + 10) and reads entries 39 to 51.
            if (counter == f + (int)offSetTimings[12] + (int)offSetTimings[25] + (int)offSetTimings[38])
            {
                lhsGlobalGain = offSetTimings[50];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(offSetTimings[39]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(offSetTimings[39]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * offSetTimings[40]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(offSetTimings[41]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * offSetTimings[42]), 4.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(offSetTimings[43]), 8.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(offSetTimings[44]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * offSetTimings[45]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(offSetTimings[46]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * offSetTimings[47]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(offSetTimings[48]), 6.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(offSetTimings[49]), 8.0 * lhsGlobalGain);
            }
            // Keyframe 4 fires at tick 93 (92 + 1) and reads entries 52 to 64.
            if (counter == f + (int)offSetTimings[12] + (int)offSetTimings[25] + (int)offSetTimings[38] + (int)offSetTimings[51])
            {
                lhsGlobalGain = offSetTimings[63];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(offSetTimings[52]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(offSetTimings[52]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * offSetTimings[53]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(offSetTimings[54]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * offSetTimings[55]), 4.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(offSetTimings[56]), 8.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(offSetTimings[57]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * offSetTimings[58]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(offSetTimings[59]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * offSetTimings[60]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(offSetTimings[61]), 6.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(offSetTimings[62]), 8.0 * lhsGlobalGain);
            }
            // Keyframe 5 also fires at tick 93, because entry 64 truncates to 0. Its calls follow
            // keyframe 4's on that tick.
            if (counter == f + (int)offSetTimings[12] + (int)offSetTimings[25] + (int)offSetTimings[38] + (int)offSetTimings[51] + (int)offSetTimings[64])
            {
                lhsGlobalGain = offSetTimings[76];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(offSetTimings[65]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(offSetTimings[65]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * offSetTimings[66]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(offSetTimings[67]), 1.5 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * offSetTimings[68]), 4.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(offSetTimings[69]), 8.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(offSetTimings[70]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * offSetTimings[71]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(offSetTimings[72]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * offSetTimings[73]), 2.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(offSetTimings[74]), 6.0 * lhsGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(offSetTimings[75]), 8.0 * lhsGlobalGain);
            }
            // Walking is set up at tick 115 (93 + 22), with the same argument as in the other
            // kick.
            if (counter == f + (int)offSetTimings[12] + (int)offSetTimings[25] + (int)offSetTimings[38] + (int)offSetTimings[51] + (int)offSetTimings[64] + (int)offSetTimings[77])
            {
                initForwardWalk(2);
            }

            // Completed is returned from tick 115 on, and this method issues no hinge calls after
            // that tick.
            if (counter >= f + (int)offSetTimings[12] + (int)offSetTimings[25] + (int)offSetTimings[38] + (int)offSetTimings[51] + (int)offSetTimings[64] + (int)offSetTimings[77])
            {
                return ActionStatus.Completed;

            }

            // Every tick below 115 returns Executing.
            return ActionStatus.Executing;

        }
        /// <summary>
        /// Plays a kick in two parts. On every tick except 30, it computes all twelve leg angles by
        /// inverse kinematics from foot targets built with TransformationMatrix. From tick 76 it
        /// also issues fixed degree poses, which are sent after the IK calls on each tick. Stage
        /// boundaries are strict '&gt;' tests at 30, 75, 85, 95, 135 and 140. Completed is returned
        /// from tick 180, and initGetupAgentPosture3 is called from 181.
        /// </summary>
        public override ActionStatus LongestKickRight(int counter)
        {
            // LWR_GAIN_FOLD (5) is the gain for the arms throughout and for almost every degree
            // target in the later stages.
            int LWR_GAIN_FOLD = 5;
            // Gain (20) for the high-speed joints in the final fold.
            int FOLD_GAIN = 20;
            // WINGS_WIDE_GAIN (2) is used only from tick 86, for LLJ4 and LLJ5 going to 0. From
            // tick 96 a later block sends both to 0 again at gain 5, after these calls.
            int WINGS_WIDE_GAIN = 2;
            // RETURN_TIME (30) ends the setup stance. Every later threshold in this method is
            // RETURN_TIME plus fixed offsets.
            int RETURN_TIME = 30;
            int t = counter;
            // pauseTime (25) is added to every threshold from the first degree pose on. Changing
            // it moves the stages at 75 and later and the completion tick together, while the IK
            // stages between 31 and 60 stay put.
            int pauseTime = 25;

            // Setup stance for ticks below 30. Both foot targets sit at x 5, z -210, with y -55
            // for the right and +55 for the left. The arms go to J1 -65 with the other arm hinges
            // at 0.
            if (t < RETURN_TIME)
            {
                //Move legs to initial Position

                TransformationMatrix rTransform = new TransformationMatrix(1, 0, 0, 0,
                                                                               0, 1, 0, 0,
                                                                               0, 0, 1, 0,
                                                                               0, 0, 0, 1);
                TransformationMatrix lTransform = new TransformationMatrix(1, 0, 0, 0,
                                                                               0, 1, 0, 0,
                                                                               0, 0, 1, 0,
                                                                               0, 0, 0, 1);
                // Each translated matrix is assigned back to its variable. Starting from the
                // identity, each foot target here is a pure offset with no rotation.
                rTransform = rTransform.Translate(05.0f, -55, -210.0f);
                lTransform = lTransform.Translate(05.0f, +55, -210.0f);

                // calLegJoints takes the left transform first and the right second. Its result
                // overwrites the inherited jointAngles field on every IK tick.
                jointAngles = inversekinematics.calLegJoints(lTransform, rTransform, WalkDirection.Straight);
                double whlGlobalGain = 5;
                // Indices 0 to 5 of the result drive RLJ1 to RLJ6 and indices 6 to 11 drive LLJ1
                // to LLJ6, all in radians, so the array must hold at least twelve values.
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(jointAngles[0]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(jointAngles[1]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(jointAngles[2]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(jointAngles[3]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(jointAngles[4]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(jointAngles[5]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(jointAngles[6]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(jointAngles[7]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(jointAngles[8]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(jointAngles[9]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(jointAngles[10]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(jointAngles[11]), whlGlobalGain);

                //arms backward
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-65), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);

                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-65), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
            }
            // From tick 31 this block runs on every call for the rest of the kick. It sends arm J1
            // to -90 and leg targets chosen by the tick ranges below, and its IK leg calls still
            // precede the degree poses from tick 76 on.
            if (t > RETURN_TIME)
            {

                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);

                // Both matrices are rebuilt from the identity on each call, so targets do not
                // accumulate from tick to tick.
                TransformationMatrix rTransform = new TransformationMatrix(1, 0, 0, 0,
                                                                           0, 1, 0, 0,
                                                                           0, 0, 1, 0,
                                                                           0, 0, 0, 1);
                TransformationMatrix lTransform = new TransformationMatrix(1, 0, 0, 0,
                                                                           0, 1, 0, 0,
                                                                           0, 0, 1, 0,
                                                                           0, 0, 0, 1);
                // Ticks 31 to 40 shift both feet by +25 in y, from -55 and +55 to -30 and +80,
                // with height unchanged.
                if (t <= RETURN_TIME + 10)
                {
                    rTransform = rTransform.Translate(05.0f, -30, -210.0f);
                    lTransform = lTransform.Translate(05.0f, +80, -210.0f);
                }
                else if (t <= RETURN_TIME + 15)
                {
                    // Ticks 41 to 45 raise the left target by 20, from z -210 to -190. The right
                    // target is unchanged.
                    rTransform = rTransform.Translate(05.0f, -30, -210.0f);
                    lTransform = lTransform.Translate(05.0f, +80, -190.0f);
                }
                else if (t <= RETURN_TIME + 25)
                {
                    // Ticks 46 to 55 move the raised left target to x 80, y 100. The rotation
                    // below is applied to the already translated matrix, so reordering the two
                    // calls can give a different target.
                    rTransform = rTransform.Translate(05.0f, -30, -210.0f);
                    lTransform = lTransform.Translate(80f, +100, -190.0f);
                    lTransform = lTransform.RotateZ(Angle.FromDegrees(-10.0f)); //rotate robot anticlockwise

                }
                else if (t <= RETURN_TIME + 30)
                {
                    // Ticks 56 to 60 keep the forward, rotated left target but lower it back to z
                    // -210.
                    rTransform = rTransform.Translate(05.0f, -30, -210.0f);
                    lTransform = lTransform.Translate(80f, +100, -210.0f);
                    lTransform = lTransform.RotateZ(Angle.FromDegrees(-10.0f)); //rotate robot anticlockwise
                }
                else
                {
                    // From tick 61 both targets settle at z -200: the right at x -70, y -75, and
                    // the left at x 5, y 35 with the -10 degree rotation. These IK angles keep
                    // being issued on every later tick.
                    rTransform = rTransform.Translate(-70.0f, -75, -200.0f);
                    lTransform = lTransform.Translate(05.0f, +35, -200.0f);
                    lTransform = lTransform.RotateZ(Angle.FromDegrees(-10.0f)); //rotate robot anticlockwise

                }

                // shootGain (5) equals whlGlobalGain, so IK targets keep the same gain through all
                // foot stages.
                jointAngles = inversekinematics.calLegJoints(lTransform, rTransform, WalkDirection.Straight);
                double shootGain = 5;
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(jointAngles[0]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(jointAngles[1]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(jointAngles[2]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(jointAngles[3]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(jointAngles[4]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(jointAngles[5]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(jointAngles[6]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(jointAngles[7]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(jointAngles[8]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(jointAngles[9]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(jointAngles[10]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(jointAngles[11]), shootGain);
            }

            // First fixed pose, from tick 76 (30 + 10 + 5 + 5 + 25 = 75). Both leg J1 hinges go to
            // -30, LLJ4 to -75 and LLJ5 to 45, RLJ4 to -90 and RLJ5 to 55. The arms go to J1 -90
            // with J2 at plus or minus 15.
            if (t > RETURN_TIME + 10 + 5 + 5 + pauseTime)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(15), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-15), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-30), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-75), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(45), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-30), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(15), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-90), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(55), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(5), LWR_GAIN_FOLD);
            }
            // From tick 86 (75 + 10) the shoulders lift to -45, and LLJ4 and LLJ5 are released
            // toward 0 at the lower WINGS_WIDE_GAIN. The right leg keeps its previous pose.
            if (t > RETURN_TIME + 10 + 5 + 5 + 10 + pauseTime)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-45), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(15), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-45), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-15), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-30), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), WINGS_WIDE_GAIN);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), WINGS_WIDE_GAIN);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-30), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(15), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-90), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(55), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(5), LWR_GAIN_FOLD);
            }
            // From tick 96 (85 + 10) the left leg holds LLJ3 20 with J4 and J5 at 0 under gain 5.
            // The right leg swings to RLJ1 0, RLJ3 -25, RLJ4 -130 and RLJ5 -45, and the arms set
            // J2 back to 0.
            if (t > RETURN_TIME + 10 + 5 + 5 + 10 + 10 + pauseTime)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-45), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-45), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-30), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(20), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-25), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-130), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-45), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(5), LWR_GAIN_FOLD);
            }
            // From tick 136 (95 + 40) the arms return to -90. The left leg goes to LLJ1 10, LLJ3
            // 5, LLJ4 -10 and LLJ5 -30, and the right leg to RLJ3 30, RLJ4 -85 and RLJ5 -30.
            if (t > RETURN_TIME + 10 + 5 + 5 + 10 + 10 + 40 + pauseTime)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(5), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-30), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(30), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-85), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-30), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(5), LWR_GAIN_FOLD);
            }
            // From tick 141 (135 + 5), RLJ3 100, RLJ4 0, RLJ5 45 and LLJ3 -25 switch to FOLD_GAIN,
            // four times LWR_GAIN_FOLD. LLJ4 goes to -75 and RLJ2 to -10 at gain 5.
            if (t > RETURN_TIME + 10 + 5 + 5 + 10 + 10 + 40 + 5 + pauseTime)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-25), FOLD_GAIN);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-75), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-30), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(100), FOLD_GAIN);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), FOLD_GAIN);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(45), FOLD_GAIN);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(5), LWR_GAIN_FOLD);
            }
            // This sum has 30 where the earlier thresholds have 40, giving 180.
            // initGetupAgentPosture3 is called on tick 181 and every later call, after all the
            // stage calls above.
            if (t > RETURN_TIME + 10 + 5 + 5 + 10 + 10 + 30 + 5 + 50 + pauseTime)
            {
                initGetupAgentPosture3();
            }

            // Completed is returned from tick 180 on.
            if (t >= RETURN_TIME + 10 + 5 + 5 + 10 + 10 + 30 + 5 + 50 + pauseTime)
                return ActionStatus.Completed;

            // Every tick below 180 returns Executing.
            return ActionStatus.Executing;
        }
        /// <summary>
        /// Mirror of LongestKickRight with the same tick thresholds and gains. In the IK stages the
        /// right target is lifted and moved instead of the left, with a +10 degree rotation and y
        /// shifts of the opposite sign. In the degree poses, left and right hinges swap targets,
        /// with J2 and J6 negated.
        /// </summary>
        public override ActionStatus LongestKickLeft(int counter)
        {
            // These are the same gain and timing constants as the right-foot version, so
            // thresholds land on the same ticks: 75, 85, 95, 135, 140 and 180.
            int LWR_GAIN_FOLD = 5;
            int FOLD_GAIN = 20;
            int WINGS_WIDE_GAIN = 2;
            int RETURN_TIME = 30;
            int t = counter;
            int pauseTime = 25;

            // Ticks below 30 use the same symmetric setup stance as the right-foot kick.
            if (t < RETURN_TIME)
            {
                //Move legs to initial Position

                TransformationMatrix rTransform = new TransformationMatrix(1, 0, 0, 0,
                                                                               0, 1, 0, 0,
                                                                               0, 0, 1, 0,
                                                                               0, 0, 0, 1);
                TransformationMatrix lTransform = new TransformationMatrix(1, 0, 0, 0,
                                                                               0, 1, 0, 0,
                                                                               0, 0, 1, 0,
                                                                               0, 0, 0, 1);
                rTransform = rTransform.Translate(05.0f, -55, -210.0f);
                lTransform = lTransform.Translate(05.0f, +55, -210.0f);

                // The argument order is the same as before, left transform first. Results 0 to 5
                // go to the right leg and 6 to 11 to the left.
                jointAngles = inversekinematics.calLegJoints(lTransform, rTransform, WalkDirection.Straight);
                double whlGlobalGain = 5;
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(jointAngles[0]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(jointAngles[1]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(jointAngles[2]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(jointAngles[3]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(jointAngles[4]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(jointAngles[5]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(jointAngles[6]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(jointAngles[7]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(jointAngles[8]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(jointAngles[9]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(jointAngles[10]), whlGlobalGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(jointAngles[11]), whlGlobalGain);


                //arms backward
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-65), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);

                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-65), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
            }
            // From tick 31 this block runs on every call. It issues arm J1 -90 and IK leg targets
            // chosen by the tick ranges below.
            if (t > RETURN_TIME)
            {

                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);

                TransformationMatrix rTransform = new TransformationMatrix(1, 0, 0, 0,
                                                                           0, 1, 0, 0,
                                                                           0, 0, 1, 0,
                                                                           0, 0, 0, 1);
                TransformationMatrix lTransform = new TransformationMatrix(1, 0, 0, 0,
                                                                           0, 1, 0, 0,
                                                                           0, 0, 1, 0,
                                                                           0, 0, 0, 1);

                // Ticks 31 to 40 shift both feet by -25 in y, from -55 and +55 to -80 and +30.
                // This is the opposite direction to the right-foot version.
                if (t <= RETURN_TIME + 10)
                {
                    rTransform = rTransform.Translate(05.0f, -80, -210.0f);
                    lTransform = lTransform.Translate(05.0f, +30, -210.0f);
                }
                else if (t <= RETURN_TIME + 15)
                {
                    // Ticks 41 to 45 raise the right target by 20, from z -210 to -190.
                    rTransform = rTransform.Translate(05.0f, -80, -190.0f);
                    lTransform = lTransform.Translate(05.0f, +30, -210.0f);
                }
                else if (t <= RETURN_TIME + 25)
                {
                    // The right target is raised and moves 80 forward and 100 out. The rotation
                    // below is applied to the right target, mirroring the right kick.
                    rTransform = rTransform.Translate(80f, -100, -190.0f);
                    lTransform = lTransform.Translate(05.0f, +30, -210.0f);
                    rTransform = rTransform.RotateZ(Angle.FromDegrees(10.0f)); //rotate robot clockwise
                }
                else if (t <= RETURN_TIME + 30)
                {
                    // Ticks 56 to 60 lower the forward, rotated right target back to z -210.
                    rTransform = rTransform.Translate(80.0f, -100, -210.0f);
                    lTransform = lTransform.Translate(05.0f, +30, -210.0f);
                    rTransform = rTransform.RotateZ(Angle.FromDegrees(10.0f)); //rotate robot clockwise
                }
                else
                {
                    // From tick 61 the right target sits at x 5, y -35 with the +10 degree
                    // rotation and the left at x -70, y 75, both at z -200. These mirror the final
                    // right-foot targets.
                    rTransform = rTransform.Translate(05.0f, -35, -200.0f);
                    lTransform = lTransform.Translate(-70f, +75, -200.0f);
                    rTransform = rTransform.RotateZ(Angle.FromDegrees(10.0f)); //rotate robot clockwise
                }

                // Overwrites the inherited jointAngles on every IK tick, as in the right-foot
                // kick.
                jointAngles = inversekinematics.calLegJoints(lTransform, rTransform, WalkDirection.Straight);
                double shootGain = 5;
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(jointAngles[0]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(jointAngles[1]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(jointAngles[2]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(jointAngles[3]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(jointAngles[4]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(jointAngles[5]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(jointAngles[6]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(jointAngles[7]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(jointAngles[8]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(jointAngles[9]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(jointAngles[10]), shootGain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(jointAngles[11]), shootGain);
            }

            // First fixed pose, from tick 76. RLJ4 goes to -75 and RLJ5 to 45, LLJ4 to -90 and
            // LLJ5 to 55. J2 is +10 right and +5 left, and J6 is -10 and -5: the right-foot values
            // swapped between legs and negated on J2 and J6.
            if (t > RETURN_TIME + 10 + 5 + 5 + pauseTime)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(15), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-15), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-30), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-75), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(45), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-30), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(15), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-90), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(55), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-5), LWR_GAIN_FOLD);
            }
            // From tick 86 the shoulders lift to -45, and RLJ4 and RLJ5 are released toward 0 at
            // WINGS_WIDE_GAIN, mirroring LLJ4 and LLJ5 in the right-foot kick.
            if (t > RETURN_TIME + 10 + 5 + 5 + 10 + pauseTime)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-45), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(15), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-45), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-15), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-30), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), WINGS_WIDE_GAIN);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), WINGS_WIDE_GAIN);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-30), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(15), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-90), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(55), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-5), LWR_GAIN_FOLD);
            }
            // From tick 96 the left leg swings to LLJ1 0, LLJ3 -25, LLJ4 -130 and LLJ5 -45. The
            // right leg holds RLJ3 20 with J4 and J5 at 0.
            if (t > RETURN_TIME + 10 + 5 + 5 + 10 + 10 + pauseTime)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-45), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-45), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-30), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(20), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-25), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-130), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-45), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-5), LWR_GAIN_FOLD);
            }
            // From tick 136 the arms go back to -90. The right leg goes to RLJ1 10, RLJ3 5, RLJ4
            // -10 and RLJ5 -30, and the left leg to LLJ3 30, LLJ4 -85 and LLJ5 -30.
            if (t > RETURN_TIME + 10 + 5 + 5 + 10 + 10 + 40 + pauseTime)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(5), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-30), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(30), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-85), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-30), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-5), LWR_GAIN_FOLD);
            }
            // From tick 141, LLJ3, LLJ4 and LLJ5 go to 100, 0 and 45, and RLJ3 to -25, at
            // FOLD_GAIN (20). LLJ2 and RLJ2 both take +10, the negated counterparts of the -10
            // values in the right-foot kick.
            if (t > RETURN_TIME + 10 + 5 + 5 + 10 + 10 + 40 + 5 + pauseTime)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), LWR_GAIN_FOLD); //setting on top of back
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-25), FOLD_GAIN);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-75), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-30), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(10), LWR_GAIN_FOLD);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(100), FOLD_GAIN);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), FOLD_GAIN);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(45), FOLD_GAIN);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-5), LWR_GAIN_FOLD);
            }
            // Uses the same 180 threshold as the right-foot kick: initGetupAgentPosture3 is called
            // from tick 181, after that tick's stage calls.
            if (t > RETURN_TIME + 10 + 5 + 5 + 10 + 10 + 30 + 5 + 50 + pauseTime)
            {
                initGetupAgentPosture3();
            }

            // Completed is returned from tick 180 on, and Executing before that.
            if (t >= RETURN_TIME + 10 + 5 + 5 + 10 + 10 + 30 + 5 + 50 + pauseTime)
                return ActionStatus.Completed;

            return ActionStatus.Executing;
        }
    }
}
