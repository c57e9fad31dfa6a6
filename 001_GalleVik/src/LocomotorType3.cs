/*
 * Drives scripted whole-body motions of a NaoBody as tick-indexed sequences of hinge targets: a
 * get-up from lying on the back, two mirrored diagonal kicks played from one keyframe table, and
 * two mirrored long kicks that begin with inverse-kinematics foot placement and end in fixed joint
 * poses. Each method is called repeatedly with a counter and keeps no local state between calls.
 * It picks its phase from that counter alone and returns Executing until its finish tick, then
 * Completed. Every joint command goes through HingeControlFunctions.MoveToWithGain with an Angle
 * target and a gain. The long kicks also overwrite the inherited jointAngles member and call
 * base-class posture helpers, while the diagonal kicks hand over to initForwardWalk on their final
 * tick.
 */
using TinMan;

namespace GalleVik
{
    /// <summary>
    /// Overrides the get-up-from-back routine and four kicks of Locomotor. jointAngles,
    /// initAgentPosture1, initForwardWalk and initGetupAgentPosture3 are used here without being
    /// declared in this class, so they are inherited members.
    /// </summary>
    class LocomotorType3 : Locomotor
    {
        /// <summary>
        /// Passes every argument unchanged to the Locomotor constructor, including useExtLoco,
        /// which defaults to false. The class adds no fields of its own, so each instance's state
        /// lives entirely in the base.
        /// </summary>
        public LocomotorType3(NaoBody body, Localizer lc, Logger lg, Player p, bool useExtLoco=false) : base(body, lc, lg, p, useExtLoco){}

        /// <summary>
        /// Runs a five-stage get-up chosen from counter alone. The stage tests are cumulative lower
        /// bounds, not ranges, so on a late tick every earlier stage from crunch-in onward also
        /// runs, and the last block passed sends its commands last. For example, counter 30 runs
        /// crunch-in, knees-out and legs-out, in that order, and legs-out is issued last. Completed
        /// is first returned at counter 51.
        /// </summary>
        public override ActionStatus getupFromBack(int counter, FallDirection fallOn)
        {
            // Base rate for all twenty hinges in this method. Only the first stage raises it, to
            // gain + 5 = 10, and only for LAJ1, LAJ2, RAJ1 and RAJ2.
            int gain = 5;
            int set = 2;
            // Every stage threshold is an offset from t1. The stages start above 10, 18, 28 and
            // 41, and the method finishes at 51, so changing t1 shifts the whole sequence without
            // changing any stage length.
            int t1 = 10;

            //crunch
            if (counter < t1)
            {
                // Runs only while counter is below t1, so it is the sole stage for counters up to
                // 9. Counter 10 fails both this test and the strict counter > t1 test of the next
                // block, so that tick issues no hinge commands. All twelve leg hinges are held at
                // 0 degrees here, and the four arm hinges listed above move at twice the base
                // gain.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90)   , gain+5);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(90)   , gain+5);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0)   , gain);
                // RAJ2 takes -90 where LAJ2 takes 90. In every get-up stage, hinge 2 of the arms,
                // hinges 3 and 4 of the arms, and hinges 2 and 6 of the legs take opposite signs
                // on the two sides. Hinge 1 of the arms and hinges 1, 3, 4 and 5 of the legs share
                // one value per stage.
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90)   , gain+5);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-90)   , gain+5);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0)   , gain);
            }

            //crunch in
            if (counter > t1)
            {
                // Active from counter 11 and the last block to run for counters 11 to 18, eight
                // ticks in all. LAJ1 and RAJ1 go from -90 to -70, and hinge 2 of the arms goes
                // from ±90 to ±45, now at the base gain of 5. Hinges 3 and 4 of both legs leave
                // zero for 20 and -20 degrees.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-70)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(45)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-70)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-45)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0)   , gain);
                // LLJ3 and LLJ4 take equal and opposite values, 20 and -20, and the right leg
                // repeats the pair. Knees-out keeps both values, and legs-out replaces them.
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(20)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-20)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(20)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-20)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0)   , gain);
            }
 
            // legs knees out
            if (counter > t1+8)
            {
                // The last block for counters 19 to 28, ten ticks. It repeats crunch-in exactly
                // except for LAJ1 and RAJ1, which go from -70 to -120. If crunch-in's leg or arm
                // hinge 2 values are edited without copying them here, the pose changes again at
                // counter 19.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-120)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(45)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-120)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-45)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(20)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-20)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(20)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-20)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0)   , gain);
            }

            //legs out
            if (counter > t1+8+10)
            {
                // The last block for counters 29 to 41, thirteen ticks. The legs move far from the
                // earlier pose: hinge 1 of each leg to -75, hinge 2 to ±30, hinge 3 to 100, hinge
                // 4 to -60, hinge 5 to -30 and hinge 6 to ±20. Arm hinges 3 and 4 are added at
                // ±45, while LAJ1 and RAJ1 stay at -120.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-120)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(45)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(45)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(-45)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-120)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-45)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(-45)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(45)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-75)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(30)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(100)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-60)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-30)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-20)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-75)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-30)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(100)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-60)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-30)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(20)   , gain);
            }

            //legs out adjust
            if (counter > t1+8+10+13)
            {
                // Runs from counter 42 and stays the last block through counter 51, so its
                // commands are sent for ten ticks inside this method, including the call that
                // returns Completed. LAJ1 and RAJ1 swing from -120 up to 0, arm hinge 2 narrows to
                // ±25 and arm hinge 3 to ±20. Hinges 4 and 5 of the legs deepen to -90 and -40,
                // and the remaining leg values repeat legs-out.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(25)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(20)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(-45)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(0)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-25)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(-20)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(45)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-75)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(30)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(100)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-90)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-40)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-20)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-75)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-30)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(100)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-90)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-40)   , gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(20)   , gain);
            }

            // The finish tick is t1 + 8 + 10 + 13 + 10 = 51. On that call the adjust block has
            // already issued its commands before this test, so the final pose is sent once more in
            // the same call that reports Completed. Any later call sends it again and also returns
            // Completed.
            if (counter >= t1+8+10+13+10)
            {             
            return ActionStatus.Completed;             
            }
            // Every counter below 51 returns Executing, including counter 10, on which no commands
            // were sent.
            return ActionStatus.Executing;            
        }
        /// <summary>
        /// Plays a keyframed kick in three parts. First comes a 40-tick settle into
        /// initAgentPosture1 with LAJ1 and RAJ1 at -55 degrees. Then six keyframes are read from
        /// the local table, and finally initForwardWalk(2) is called. Unlike the get-up, each
        /// keyframe fires only when counter equals one exact tick, so the caller has to pass every
        /// integer in turn. A skipped value loses that keyframe's commands entirely, and on the
        /// ticks between keyframes this method sends no hinge commands at all.
        /// </summary>
        public override ActionStatus KickLeftDiagonalRight(int counter)
        {
            // Six keyframes of 13 numbers each, 78 entries in all. For the keyframe starting at
            // index 13k, entries 13k to 13k+10 are target angles in degrees, entry 13k+11 is the
            // gain copied into set, and entry 13k+12 is the number of ticks to the next keyframe,
            // truncated to int. This local array hides the inherited jointAngles member used by
            // the long kicks. KickRightDiagonalLeft holds a separate copy, so an edit here must be
            // repeated there to keep the kicks symmetric.
            double[] jointAngles = { 0.5750294903, 0.0612122841, 0.2683644152, 8.440531261,-12.6455306288,  0.4792204194,-11.6600042636, 25.0917407792,-17.5980820351, -1.2450323437,-43.9049664121,  3.3747457486, 21.2798080143,  0.2987420118,  0.0807498559,  0.2041779152, 23.9084014794,-21.2908525431,  0.7648441381, -7.4072758106, 29.7869694055,-13.5857380836, -2.2674639347,-110.0000000000,  5.0770344106, 21.5814711738, -2.6308736315,  0.3138474544,  0.1808348373,  0.7112899072, 76.4898557106,  3.3529889227,-10.1774409787,-40.0000000000,  1.8849469786,  0.3319841271,-90.3297176176,  8.7396746072, 10.2370546601,  0.6528458575, -8.7214260123,  5.2491681675, -0.638198797,49.4297556707,  1.4533673252, -9.2996668291,-40.6098991896,  0.2077488621, -3.8006137031, -1.2252571384,  2.3232686759,  1.5767132368, -1.5328145188,  0.7682042479,  0.4453474919, -1.8701422018, 52.1882640748,  3.0640971694, -4.2319941978,-43.7079746089, -2.2436772428, 0.8987653632, -1.6547251817,  2.1025832831,  0.3989594562,  0.7467150911, 17.6134852565, -1.1270990414,-24.9572328999,121.3788635272, -7.1532438654, -6.3056606130, 17.2523678645, 20.9546293155, -2.7627942091, -2.1425338230,  9.1033306718, 22.2173160157};

            // The starting 3.0 is replaced at the top of every keyframe block before set is read,
            // so every gain actually sent comes from the table.
            double set = 3.0;
            // t1 is both the length of the settle phase and the tick of the first keyframe,
            // counter 40.
            int t1 = 40;

            if (counter < t1)
            {
                // For every counter below 40, the base posture helper runs again and the LAJ1 and
                // RAJ1 commands follow it. Any target the helper gives those two hinges is
                // therefore followed on the same tick by -55 degrees at gain 5.
                initAgentPosture1();
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-55), 5);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-55), 5);
            }


            if (counter == t1)
            {
                // Keyframe 1 fires only at counter 40. For the gain arithmetic, set =
                // jointAngles[11] ≈ 3.375. RLJ1, LLJ1, RLJ2 and RLJ3 therefore get 1.5 × 3.375 ≈
                // 5.06, LLJ5 and LLJ6 get 5 × 3.375 ≈ 16.9, and the remaining four leg hinges get
                // 3.375.
                set = jointAngles[11];
                // Index 0 drives both RLJ1 and LLJ1 to one angle. That is why each keyframe stores
                // 11 angles for 12 leg hinges, and why the same pairing recurs with indices 13,
                // 26, 39, 52 and 65.
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(jointAngles[0]), 1.5*set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(jointAngles[0]), 1.5*set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(jointAngles[1]), 1.5*set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(jointAngles[2]), 1.5*set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(jointAngles[3]), 1*set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(jointAngles[4]), 1*set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(jointAngles[5]), 1*set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(jointAngles[6]), 1*set);
                // The 5× multiplier on LLJ5 and LLJ6 applies only in keyframes 1 and 2. From
                // keyframe 3 onward those hinges use 2×.
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(jointAngles[7]), 5*set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(jointAngles[8]), 5*set);
                // RLJ4 reads index 9 and LLJ4 reads index 10. The mirrored kick swaps the two, so
                // these indices follow the role of the leg in the kick rather than a fixed side.
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(jointAngles[9]), 1 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(jointAngles[10]), 1 * set);
            }

            // The tick for keyframe 2 is t1 plus the truncated index 12: (int)21.2798… = 21,
            // giving counter 61. Each later keyframe adds the next duration entry (indices 25, 38,
            // 51, 64, 77) to the same running sum. Changing one duration therefore shifts every
            // later keyframe and the finish tick.
            if (counter == t1 + (int)jointAngles[12])
            {
                // The layout repeats at an offset of 13: angles at 13 to 23, the gain at 24, and
                // the next duration at 25.
                set = jointAngles[24];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(jointAngles[13]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(jointAngles[13]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(jointAngles[14]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(jointAngles[15]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(jointAngles[16]), 1 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(jointAngles[17]), 1 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(jointAngles[18]), 1 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(jointAngles[19]), 1 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(jointAngles[20]), 5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(jointAngles[21]), 5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(jointAngles[22]), 1 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(jointAngles[23]), 1 * set);
            }

            // Keyframe 3 fires at 40 + 21 + 21 = 82, since index 25 truncates to 21. From here the
            // per-hinge multipliers change to LLJ2 4×, LLJ3 8×, RLJ4 6×, LLJ4 8×, hinges 5 and 6
            // of both legs 2×, while both hinge 1 commands and RLJ2 and RLJ3 keep 1.5×.
            if (counter == t1 + (int)jointAngles[12] + (int)jointAngles[25])
            {
                set = jointAngles[37];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(jointAngles[26]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(jointAngles[26]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(jointAngles[27]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(jointAngles[28]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(jointAngles[29]), 4 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(jointAngles[30]), 8 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(jointAngles[31]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(jointAngles[32]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(jointAngles[33]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(jointAngles[34]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(jointAngles[35]), 6 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(jointAngles[36]), 8 * set);
            }

            // Keyframe 4 adds the truncated index 38, which is 10, so it fires at counter 92. Its
            // gain comes from index 50 and its angles from indices 39 to 49, with the same
            // multipliers as keyframe 3.
            if (counter == t1 + (int)jointAngles[12] + (int)jointAngles[25] + (int)jointAngles[38])
            {
                set = jointAngles[50];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(jointAngles[39]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(jointAngles[39]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(jointAngles[40]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(jointAngles[41]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(jointAngles[42]), 4 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(jointAngles[43]), 8 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(jointAngles[44]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(jointAngles[45]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(jointAngles[46]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(jointAngles[47]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(jointAngles[48]), 6 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(jointAngles[49]), 8 * set);
            }

            // Keyframe 5 adds (int) of index 51. The cast truncates toward zero, so any duration
            // entry below 1 adds no ticks and puts the following keyframe on the same counter.
            // When two blocks share a tick, both run, and the later block's commands are sent
            // after the earlier one's.
            if (counter == t1 + (int)jointAngles[12] + (int)jointAngles[25] + (int)jointAngles[38] + (int)jointAngles[51])
            {
                set = jointAngles[63];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(jointAngles[52]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(jointAngles[52]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(jointAngles[53]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(jointAngles[54]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(jointAngles[55]), 4 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(jointAngles[56]), 8 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(jointAngles[57]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(jointAngles[58]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(jointAngles[59]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(jointAngles[60]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(jointAngles[61]), 6 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(jointAngles[62]), 8 * set);
            }

            // The last angle set comes from indices 65 to 75, with its gain at 76. Index 77 then
            // gives the number of ticks until the hand-over below.
            if (counter == t1 + (int)jointAngles[12] + (int)jointAngles[25] + (int)jointAngles[38] + (int)jointAngles[51] + (int)jointAngles[64])
            {
                set = jointAngles[76];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(jointAngles[65]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(jointAngles[65]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(jointAngles[66]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(jointAngles[67]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(jointAngles[68]), 4 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(jointAngles[69]), 8 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(jointAngles[70]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(jointAngles[71]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(jointAngles[72]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(jointAngles[73]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(jointAngles[74]), 6 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(jointAngles[75]), 8 * set);
            }

            if (counter == t1 + (int)jointAngles[12] + (int)jointAngles[25] + (int)jointAngles[38] + (int)jointAngles[51] + (int)jointAngles[64] + (int)jointAngles[77])
            {
                // Runs only on the final tick: 40 plus all six truncated durations, which with
                // this table sums to 115. This is the same call that first returns Completed.
                initForwardWalk(2);           
            }

            // Uses the same sum with >=, so every call past the finish tick also reports Completed
            // without repeating initForwardWalk(2).
            if (counter >= t1 + (int)jointAngles[12] + (int)jointAngles[25] + (int)jointAngles[38] + (int)jointAngles[51] + (int)jointAngles[64] + (int)jointAngles[77])
            {
                return ActionStatus.Completed;
            }
            // Returned for every counter below the finish tick, including the ticks between
            // keyframes on which nothing is commanded.
            return ActionStatus.Executing;
        
        }

        
        /// <summary>
        /// Mirror image of KickLeftDiagonalRight, driven by an identical copy of the table. Every
        /// RLJ command there becomes an LLJ command here and vice versa. The angles for leg hinges
        /// 2 and 6 are negated, matching the sign pattern of the get-up stages, while hinges 1, 3,
        /// 4 and 5 use the table values unchanged. Keyframe ticks, gains, the settle phase and the
        /// initForwardWalk(2) hand-over are the same, so both kicks finish at the same counter.
        /// </summary>
        public override ActionStatus KickRightDiagonalLeft(int counter)
        {
            // Must stay equal, entry for entry, to the table in KickRightDiagonalLeft's twin. The
            // two are separate locals, so nothing in the code ties them together.
            double[] jointAngles = { 0.5750294903, 0.0612122841, 0.2683644152, 8.440531261,-12.6455306288,  0.4792204194,-11.6600042636, 25.0917407792,-17.5980820351, -1.2450323437,-43.9049664121,  3.3747457486, 21.2798080143,  0.2987420118,  0.0807498559,  0.2041779152, 23.9084014794,-21.2908525431,  0.7648441381, -7.4072758106, 29.7869694055,-13.5857380836, -2.2674639347,-110.0000000000,  5.0770344106, 21.5814711738, -2.6308736315,  0.3138474544,  0.1808348373,  0.7112899072, 76.4898557106,  3.3529889227,-10.1774409787,-40.0000000000,  1.8849469786,  0.3319841271,-90.3297176176,  8.7396746072, 10.2370546601,  0.6528458575, -8.7214260123,  5.2491681675, -0.638198797,49.4297556707,  1.4533673252, -9.2996668291,-40.6098991896,  0.2077488621, -3.8006137031, -1.2252571384,  2.3232686759,  1.5767132368, -1.5328145188,  0.7682042479,  0.4453474919, -1.8701422018, 52.1882640748,  3.0640971694, -4.2319941978,-43.7079746089, -2.2436772428, 0.8987653632, -1.6547251817,  2.1025832831,  0.3989594562,  0.7467150911, 17.6134852565, -1.1270990414,-24.9572328999,121.3788635272, -7.1532438654, -6.3056606130, 17.2523678645, 20.9546293155, -2.7627942091, -2.1425338230,  9.1033306718, 22.2173160157};



            // As in the other kick, this value is replaced before any block reads it.
            double set = 3.0;
            int t1 = 40;
            
            if (counter < t1)
            {
                // The settle phase is identical to the other kick: the base posture every tick
                // below 40, then LAJ1 and RAJ1 at -55 degrees with gain 5.
                initAgentPosture1();
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-55), 5);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-55), 5);
            }


            if (counter == t1)
            {
                // Keyframe 1 at counter 40, with its gain from index 11. The multipliers follow
                // the hinge roles, so LLJ2 and LLJ3 get the 1.5× that RLJ2 and RLJ3 get in the
                // other kick, and RLJ5 and RLJ6 get the 5×.
                set = jointAngles[11];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(jointAngles[0]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(jointAngles[0]), 1.5 * set);
                // Multiplying by -1 flips the table angle for hinge 2 across the two sides. The
                // same negation is applied to every LLJ2, RLJ2, LLJ6 and RLJ6 target in all six
                // keyframes.
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1*jointAngles[1]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(jointAngles[2]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1*jointAngles[3]), 1 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(jointAngles[4]), 1 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(jointAngles[5]), 1 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1*jointAngles[6]), 1 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(jointAngles[7]), 5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1*jointAngles[8]), 5 * set);
                // LLJ4 takes index 9 and RLJ4 takes index 10, the reverse of the other kick.
                // Neither hinge 4 value is negated.
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(jointAngles[9]), 1 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(jointAngles[10]), 1 * set);
            }

            // Same tick arithmetic as the other kick: 40 + (int)jointAngles[12] = 61.
            if (counter == t1 + (int)jointAngles[12])
            {
                set = jointAngles[24];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(jointAngles[13]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(jointAngles[13]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * jointAngles[14]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(jointAngles[15]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * jointAngles[16]), 1 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(jointAngles[17]), 1 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(jointAngles[18]), 1 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * jointAngles[19]), 1 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(jointAngles[20]), 5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * jointAngles[21]), 5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(jointAngles[22]), 1 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(jointAngles[23]), 1 * set);
            }

            // Keyframe 3 fires at counter 82. From here the large multipliers sit on the right
            // leg: RLJ2 4×, RLJ3 8×, LLJ4 6× and RLJ4 8×, the mirror of the other kick's
            // assignment.
            if (counter == t1 + (int)jointAngles[12] + (int)jointAngles[25])
            {
                set = jointAngles[37];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(jointAngles[26]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(jointAngles[26]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * jointAngles[27]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(jointAngles[28]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * jointAngles[29]), 4 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(jointAngles[30]), 8 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(jointAngles[31]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * jointAngles[32]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(jointAngles[33]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * jointAngles[34]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(jointAngles[35]), 6 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(jointAngles[36]), 8 * set);
            }

            // Keyframe 4 at counter 92, with angles from indices 39 to 49 and its gain from index
            // 50.
            if (counter == t1 + (int)jointAngles[12] + (int)jointAngles[25] + (int)jointAngles[38])
            {
                set = jointAngles[50];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(jointAngles[39]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(jointAngles[39]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * jointAngles[40]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(jointAngles[41]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * jointAngles[42]), 4 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(jointAngles[43]), 8 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(jointAngles[44]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * jointAngles[45]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(jointAngles[46]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * jointAngles[47]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(jointAngles[48]), 6 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(jointAngles[49]), 8 * set);
            }

            // Keyframe 5 adds (int) of index 51 to the running sum. A duration below 1 would add
            // nothing, placing the next keyframe on this same tick.
            if (counter == t1 + (int)jointAngles[12] + (int)jointAngles[25] + (int)jointAngles[38] + (int)jointAngles[51])
            {
                set = jointAngles[63];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(jointAngles[52]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(jointAngles[52]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * jointAngles[53]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(jointAngles[54]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * jointAngles[55]), 4 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(jointAngles[56]), 8 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(jointAngles[57]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * jointAngles[58]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(jointAngles[59]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * jointAngles[60]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(jointAngles[61]), 6 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(jointAngles[62]), 8 * set);
            }

            // Keyframe 6, with angles from indices 65 to 75 and its gain from index 76.
            if (counter == t1 + (int)jointAngles[12] + (int)jointAngles[25] + (int)jointAngles[38] + (int)jointAngles[51] + (int)jointAngles[64])
            {
                set = jointAngles[76];
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(jointAngles[65]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(jointAngles[65]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * jointAngles[66]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(jointAngles[67]), 1.5 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * jointAngles[68]), 4 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(jointAngles[69]), 8 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(jointAngles[70]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * jointAngles[71]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(jointAngles[72]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * jointAngles[73]), 2 * set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(jointAngles[74]), 6 * set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(jointAngles[75]), 8 * set);
            }

            if (counter == t1 + (int)jointAngles[12] + (int)jointAngles[25] + (int)jointAngles[38] + (int)jointAngles[51] + (int)jointAngles[64] + (int)jointAngles[77])
            {
                // Same hand-over as the other kick, on the single finish tick only.
                initForwardWalk(2);
            }

            // The finish sum is the same as in KickLeftDiagonalRight, so both kicks report
            // Completed on the same counter.
            if (counter >= t1 + (int)jointAngles[12] + (int)jointAngles[25] + (int)jointAngles[38] + (int)jointAngles[51] + (int)jointAngles[64] + (int)jointAngles[77])
            {
                return ActionStatus.Completed;
            }
            return ActionStatus.Executing;

        }

        /// <summary>
        /// Runs a long kick in timed phases keyed on counter, copied to t. For t below 30 a stance
        /// is set through inverse kinematics. From t 31 the feet are moved through IK in five
        /// steps, from t 76 fixed joint poses follow, and initGetupAgentPosture3 comes at the end.
        /// All tests use strict lower bounds, so on late ticks every earlier block still runs and
        /// later blocks send their commands after it. Completed first comes at t 180.
        /// </summary>
        public override ActionStatus LongestKickRight(int counter)
        {
            // gain 5 is the default rate. set, 20, is used only in the pose from t 141, on LLJ3,
            // RLJ3, RLJ4 and RLJ5. minigain, 2, slows LLJ4 and LLJ5 in the pose from t 86.
            int gain = 5;
            int set = 20;
            int minigain = 2;
            // t1 = 30 ends the stance phase, and every later threshold is an offset from it.
            int t1 = 30;

            int t = counter;

            // hold is added to every fixed-pose threshold and to the finish tick. The IK steps end
            // their scripted part at t 60, so hold keeps the final IK pose as the last leg command
            // from t 61 until the first fixed pose at t 76.
            int hold = 25;

            

            if (t < t1)
            {
                // The sixteen values form the identity matrix, which reads the same in row-major
                // or column-major order. The result of each Translate is assigned back, so the
                // code works whether or not Translate changes the matrix in place.
                TransformationMatrix f = new TransformationMatrix(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);
                TransformationMatrix g = new TransformationMatrix(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);

                // f and g sit at the same x and height, 55 either side in y. These inputs are
                // constants, so each call in this phase recomputes the same joint angles.
                f = f.Translate(5, -55, -210);
                g = g.Translate(5, 55, -210);            
            

                // Writes the inherited jointAngles member rather than a local, so the last
                // solution stays there after the call returns. g is passed first, then f. Entries
                // 0 to 5 are sent to the RLJ hinges and 6 to 11 to the LLJ hinges, so the result
                // needs at least 12 entries, and it is read as radians by Angle.FromRadians.
                jointAngles = inversekinematics.calLegJoints(g, f ,WalkDirection.Straight); 
                
                // Leg hinges in the IK phases use this separate gain, also 5.
                double msg_gain=5;
				HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(jointAngles[0]),msg_gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(jointAngles[1]), msg_gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(jointAngles[2]), msg_gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(jointAngles[3]), msg_gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(jointAngles[4]), msg_gain);
				HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(jointAngles[5]), msg_gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(jointAngles[6]), msg_gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(jointAngles[7]), msg_gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(jointAngles[8]), msg_gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(jointAngles[9]), msg_gain);
				HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(jointAngles[10]), msg_gain); 
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(jointAngles[11]), msg_gain);
                 
                // The arms are commanded after the legs: hinge 1 at -65 degrees and the other arm
                // hinges at 0.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-65), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-65), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
            }

            

            // Runs on every call with t above 30 for the rest of the method. The IK is therefore
            // solved and sent each tick even after the fixed poses begin, and those later blocks
            // send their leg commands after these. At t = 30 exactly, neither this block nor the
            // stance block runs.
            if (t > t1)
            {
                // Arm hinge 1 moves from the stance's -65 to -90 at the start of this phase, and
                // is resent every tick after.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);

                // Both matrices are rebuilt from identity on each call, so no translation or
                // rotation carries over between ticks.
                TransformationMatrix f = new TransformationMatrix(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);
                TransformationMatrix g = new TransformationMatrix(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);

                // The IK steps are picked by upper bounds tested in order: t 31–40, 41–45, 46–55,
                // 56–60, and the else branch from 61. For example, t = 50 fails t <= 40 and t <=
                // 45 but passes t <= 55, so g is translated to (80, 100, -190) and turned -10
                // degrees about Z.
                if (t <= t1 + 10)
                {
                    // Both feet shift by 25 in +y from the stance values, -55 to -30 and 55 to 80,
                    // at an unchanged height of -210.
                    f = f.Translate(5, -30, -210);
                    g = g.Translate(5, 80, -210);
                }
                else if (t <= t1 + 15)
                {
                    // Only g changes: its z rises by 20, from -210 to -190, while f stays where
                    // the previous step put it.
                    f = f.Translate(5, -30, -210);
                    g = g.Translate(5, 80, -190);
                }
                else if (t <= t1 + 25)
                {
                    // g moves 75 in x and 20 more in y at the raised height. RotateZ is then
                    // applied to that translated matrix, turning it by -10 degrees.
                    f = f.Translate(5, -30, -210);
                    g = g.Translate(80, 100, -190);
                    g = g.RotateZ(Angle.FromDegrees(-10));
                }
                else if (t <= t1+30)
                {
                    // g returns to z = -210 but keeps the x, y and rotation of the previous step.
                    f = f.Translate(5, -30, -210);
                    g = g.Translate(80, 100, -210);
                    g = g.RotateZ(Angle.FromDegrees(-10));
                }
                else
                {
                    // From t 61, both feet go to z = -200. f moves to x = -70, y = -75, and g
                    // moves to (5, 35) while keeping its -10 degree turn. This pose is recomputed
                    // on every later tick and is the last leg command until t 76.
                    f = f.Translate(-70, -75, -200);
                    g = g.Translate(5, 35, -200);
                    g = g.RotateZ(Angle.FromDegrees(-10));
                }    

                // Same call and argument order as in the stance phase, so the result's indices map
                // to the hinges exactly as they do there.
                jointAngles = inversekinematics.calLegJoints(g, f, WalkDirection.Straight);

                double msg_gain = 5;
                // These IK leg commands are resent on every tick from 31 onward. From t 76 the
                // fixed-pose blocks below follow them within the same call.
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(jointAngles[0]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(jointAngles[1]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(jointAngles[2]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(jointAngles[3]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(jointAngles[4]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(jointAngles[5]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(jointAngles[6]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(jointAngles[7]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(jointAngles[8]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(jointAngles[9]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(jointAngles[10]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(jointAngles[11]), msg_gain);
            }

            //leg----------------
            if (t > t1 + 10 + 5 + 5 + hold)
            {
                // First fixed pose, from t 76, because 30 + 10 + 5 + 5 + 25 = 75 and the test is
                // strict. Every leg hinge and arm hinge is given a fixed angle after the IK
                // commands. Arm hinge 2 goes to ±15, and the two legs differ: LLJ4 -75 and LLJ5 45
                // against RLJ4 -90 and RLJ5 55.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(15), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-15), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-10), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-75), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(45), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(15), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(55), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(5), gain);
            }

            if (t > t1 + 10 + 5 + 5 + 10 + hold)
            {
                // From t 86, arm hinge 1 drops to -45. LLJ4 and LLJ5 are sent to 0 at minigain 2,
                // less than half the rate of the other hinges, while the right leg repeats its
                // previous pose.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(15), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-15), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-10), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), minigain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), minigain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(15), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(55), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(5), gain);
            }

            // From t 96, arm hinge 2 returns to 0. LLJ4 and LLJ5 keep their 0 targets, now at the
            // normal gain, and LLJ3 goes to 20. The right leg is drawn to RLJ1 0, RLJ3 -25, RLJ4
            // -130 and RLJ5 -45.
            if (t > t1 + 10 + 5 + 5 + 10 + 10 + hold)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-10), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(20), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-25), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-130), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(5), gain);
            }

            // From t 136, because the offsets 10 + 5 + 5 + 10 + 10 + 40 = 80 plus t1 and hold give
            // 135. The arms return to -90, LLJ1 goes to 10 and LLJ5 to -30, and the right leg
            // moves from RLJ3 -25 and RLJ4 -130 to RLJ3 30 and RLJ4 -80.
            if (t > t1 + 10 + 5 + 5 + 10 + 10 + 40 + hold)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-10), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(5), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-10), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(30), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-80), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-25), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(5), gain);

            }

            // From t 141, five ticks later. RLJ3 jumps to 100, RLJ4 to 0 and RLJ5 to 45, all at
            // set = 20, four times the usual gain. LLJ3 goes to -10 at the same gain and LLJ4 to
            // -75. This stays the last leg command for every remaining tick.
            if (t > t1 + 10 + 5 + 5 + 10 + 10 + 40 + 5 + hold)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-10), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-10), set); //-10
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-75), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(100), set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(45), set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(5), gain);


            }

            // The finish sum is 30 + 125 + 25 = 180. This block needs t above 180, so
            // initGetupAgentPosture3 is called only on calls after the one that first returns
            // Completed. On those calls the pose from t 141 is still sent just before it.
            if (t > t1 + 10 + 5 + 5 + 10 + 10 + 30 + 5 + 50 + hold)
            {
                initGetupAgentPosture3();

            }
            //end------------------------

            if (t >= t1 + 10 + 5 + 5 + 10 + 10 + 30 + 5 + 50 + hold)
            {
                // Uses the same sum with >=, so t 180 and every later value report Completed.
                return ActionStatus.Completed;
            }
            // Every t below 180 returns Executing, including t = 30, on which no commands are
            // sent.
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Mirror of LongestKickRight with the same thresholds, gains, arm commands and finish tick
        /// of 180. In the IK steps, f is moved instead of g. Each fixed pose swaps the LLJ and RLJ
        /// values, with hinge 2 and hinge 6 negated, so the left leg takes the motions the right
        /// leg makes in the other kick, including the set-gain pose from t 141.
        /// </summary>
        public override ActionStatus LongestKickLeft(int counter)
        {
            int gain = 5;
            int set = 20;
            int minigain = 2;
            int t1 = 30;

            int t = counter;

            int hold = 25;



            // The stance phase is identical to LongestKickRight's: the same translations, the same
            // IK call and the same arm targets.
            if (t < t1)
            {
                TransformationMatrix f = new TransformationMatrix(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);
                TransformationMatrix g = new TransformationMatrix(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);

                f = f.Translate(5, -55, -210);
                g = g.Translate(5, 55, -210);


                // Overwrites the inherited jointAngles member, just as the right kick does, so
                // whichever long kick ran last leaves its solution there.
                jointAngles = inversekinematics.calLegJoints(g, f, WalkDirection.Straight);

                double msg_gain = 5;
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(jointAngles[0]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(jointAngles[1]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(jointAngles[2]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(jointAngles[3]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(jointAngles[4]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(jointAngles[5]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(jointAngles[6]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(jointAngles[7]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(jointAngles[8]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(jointAngles[9]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(jointAngles[10]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(jointAngles[11]), msg_gain);

                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-65), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-65), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
            }



            // The arms and the IK step boundaries match LongestKickRight; only the foot
            // translations differ.
            if (t > t1)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);

                TransformationMatrix f = new TransformationMatrix(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);
                TransformationMatrix g = new TransformationMatrix(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);

                if (t <= t1 + 10)
                {
                    // Both feet shift by 25 in -y from the stance values, -55 to -80 and 55 to 30.
                    f = f.Translate(5, -80, -210);
                    g = g.Translate(5, 30, -210);
                }
                else if (t <= t1 + 15)
                {
                    // Only f rises, with z going from -210 to -190, while g stays at its shifted
                    // position.
                    f = f.Translate(5, -80, -190);
                    g = g.Translate(5, 30, -210);
                }
                else if (t <= t1 + 25)
                {
                    // f moves to (80, -100) at the raised height. The -10 degree RotateZ in this
                    // step and the next two is applied to g, as in LongestKickRight.
                    f = f.Translate(80, -100, -190);
                    g = g.Translate(5, 30, -210);
                    g = g.RotateZ(Angle.FromDegrees(-10));
                }
                else if (t <= t1 + 30)
                {
                    // f lowers back to -210 and keeps its x and y.
                    f = f.Translate(80, -100, -210);
                    g = g.Translate(5, 30, -210);
                    g = g.RotateZ(Angle.FromDegrees(-10));
                }
                else
                {
                    // From t 61, f is at (5, -35, -200) and g at (-70, 75, -200), the y-mirror of
                    // the right kick's final translations.
                    f = f.Translate(5, -35, -200);
                    g = g.Translate(-70, 75, -200);
                    g = g.RotateZ(Angle.FromDegrees(-10));
                }


                // Same argument order as everywhere else, g then f, with RLJ fed from index 0 and
                // LLJ from index 6.
                jointAngles = inversekinematics.calLegJoints(g, f, WalkDirection.Straight);

                double msg_gain = 5;
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(jointAngles[0]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(jointAngles[1]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(jointAngles[2]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(jointAngles[3]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(jointAngles[4]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(jointAngles[5]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(jointAngles[6]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(jointAngles[7]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(jointAngles[8]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(jointAngles[9]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(jointAngles[10]), msg_gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(jointAngles[11]), msg_gain);
            }

            //leg----------------
            if (t > t1 + 10 + 5 + 5 + hold)
            {
                // From t 76, the first fixed pose, with the legs swapped relative to
                // LongestKickRight. RLJ takes -75 and 45 on hinges 4 and 5, LLJ takes -90 and 55,
                // and the hinge 2 and hinge 6 values carry the opposite sign.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(15), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-15), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-75), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(45), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(15), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(55), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-5), gain);
            }

            if (t > t1 + 10 + 5 + 5 + 10 + hold)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(15), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-15), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(10), gain);
                // From t 86, RLJ4 and RLJ5 head for 0 at minigain 2, the mirror of the slow LLJ4
                // and LLJ5 move in the right kick.
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), minigain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), minigain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(15), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(55), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-5), gain);
            }

            // From t 96, the left leg is drawn to LLJ1 0, LLJ3 -25, LLJ4 -130 and LLJ5 -45, while
            // RLJ3 goes to 20 and RLJ4 and RLJ5 return to the normal gain.
            if (t > t1 + 10 + 5 + 5 + 10 + 10 + hold)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(20), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-25), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-130), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-5), gain);
            }

            // From t 136, the arms return to -90, RLJ1 goes to 10 and RLJ5 to -30, and the left
            // leg moves to LLJ3 30 and LLJ4 -80.
            if (t > t1 + 10 + 5 + 5 + 10 + 10 + 40 + hold)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(5), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-10), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(30), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-80), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-25), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-5), gain);

            }

            // From t 141, set = 20 drives LLJ3 to 100, LLJ4 to 0, LLJ5 to 45 and RLJ3 to -10. This
            // stays the last leg command for every remaining tick.
            if (t > t1 + 10 + 5 + 5 + 10 + 10 + 40 + 5 + hold)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(10), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-10), set);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-75), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(100), set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(45), set);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-5), gain);
            }

            // Same finish arithmetic as LongestKickRight: the sum is 180, and this block runs only
            // on calls with t above it.
            if (t > t1 + 10 + 5 + 5 + 10 + 10 + 30 + 5 + 50 + hold)
            {
                initGetupAgentPosture3();

            }
            //end------------------------

            if (t >= t1 + 10 + 5 + 5 + 10 + 10 + 30 + 5 + 50 + hold)
            {
                // Completed from t 180 on, computed with the same sum and >=; every earlier tick
                // returns Executing.
                return ActionStatus.Completed;
            }
            return ActionStatus.Executing;
        }

        
    }
}
