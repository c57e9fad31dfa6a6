/*
 * Five scripted motions override Locomotor actions, all driving hinges on Body through
 * HingeControlFunctions.MoveToWithGain. Each motion method is called with a tick counter, compares
 * it with fixed thresholds to choose which targets to send on that call, and returns Executing
 * until its last threshold, then Completed. One method moves all twenty hinges through five
 * stacked poses. Two play a shared 78-entry keyframe table on mirrored LLJ/RLJ hinges, sending
 * each keyframe only on an exact counter value. The other two turn foot matrices into leg angles
 * through inversekinematics each tick, storing them in the jointAngles field, then layer fixed
 * poses on top.
 */
namespace GalleVik
{
    using System;
    using TinMan;
    using System.Linq;

    /// <summary>
    /// This is the LocomotorType 0 Object
    /// Extends the Locomotor. Holds all the actions the robot performs based on the locomotor type
    /// </summary>
    class LocomotorType0 : Locomotor
    {

        /// <summary>
        /// Constructor.Chains the base constructor
        /// </summary>
        /// <param name="body"> body object passed down from Player</param>

        /// <param name="lc"> Localizer object passed down from Player(Baseline) </param>

        /// <param name="lg"> Logger object passed down from Player(Baseline) </param>

        /// <param name="p">Player object passed down from Player</param>
        /// <param name="useExtLoco">Whether this robot should use a remote locomotor or not</param>
        public LocomotorType0(NaoBody body, Localizer lc, Logger lg, Player p, bool useExtLoco = false)
            : base(body, lc, lg, p, useExtLoco)
        {

        }

        /// <summary>
        /// Moves all twenty LAJ, RAJ, LLJ and RLJ hinges through five whole-body poses, chosen by
        /// how far counter has passed StartingPoint. Past the first block the tests use strict
        /// greater-than and are not exclusive. On a late tick every earlier block past the first is
        /// therefore sent again, in order, before the later one in the same call. At counter 30,
        /// for example, the blocks for &gt;10, &gt;18 and &gt;28 all run in that sequence. The
        /// method keeps no state of its own, so repeating a call with the same counter sends the
        /// same commands.
        /// </summary>
        public override ActionStatus getupFromBack(int counter, FallDirection fallOn)
        {
            // gain is the default for most hinges, and slow is the lower value used on LLJ1 and
            // RLJ1 in the last two poses. Both are int, so gain + 5 is the int 10, while slow +
            // 0.5 becomes the double 2.5 at the call.
            int gain = 5;
            int slow = 2;
            // Phase boundaries are offsets from StartingPoint: 10, 18, 28, 41 and the completion
            // tick 61 (10 + 8 + 10 + 13 + 10 + 10). Changing StartingPoint shifts the whole
            // timeline, while changing one added offset shifts every boundary after it.
            int StartingPoint = 10;
            // Ticks below 10, including any negative counter, hold the first pose: every LLJ/RLJ
            // hinge at zero, joint 1 of LAJ and RAJ at −90, and joints 3 and 4 at zero. Counter 10
            // itself matches neither this test nor the next one, so that single tick sends no
            // commands at all.
            if (counter < StartingPoint)
            {
                // LAJ1, LAJ2, RAJ1 and RAJ2 receive gain + 5, which is 10, twice the gain the
                // other hinges get in this pose. RAJ2 takes the opposite sign from LAJ2 (−90
                // against 90), and the LAJ/RAJ pairs keep opposite signs on joints 2 to 4 in every
                // pose below.
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), gain: gain + 5);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(90), gain: gain + 5);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), gain: gain + 5);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-90), gain: gain + 5);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), gain);
            }
            // From counter 11 this pose is sent on every call, even after later thresholds are
            // passed, because the later blocks only add commands after it. LLJ3/RLJ3 go to 20 and
            // LLJ4/RLJ4 to −20, while the other LLJ/RLJ hinges stay at zero and LAJ2/RAJ2 ease
            // from ±90 to ±45.
            if (counter > StartingPoint)
            {

                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-70), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(45), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-70), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), gain);

                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(20), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-20), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(20), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-20), gain);

                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), gain);
            }
            // From counter 19 the only change from the previous block is LAJ1 and RAJ1 going from
            // −70 to −120. Both blocks run on each of these ticks, so this block's −120 targets
            // for those two hinges are sent after the −70 ones.
            if (counter > StartingPoint + 8)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-120), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(45), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-120), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), gain);

                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(20), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-20), gain);

                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(20), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-20), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), gain);

            }
            // From counter 29 the LLJ and RLJ hinges take a folded pose: joint 1 at −75, joint 3
            // at 100, joint 4 at −60 and joint 5 at −30 on both sides. Joints 2 and 6 take
            // opposite signs on the two sides (30/−30 and −20/20). LAJ3/LAJ4 and RAJ3/RAJ4 move
            // away from zero to ±45 for the first time here.
            if (counter > StartingPoint + 8 + 10)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-120), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(45), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(45), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-120), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(45), gain);
                // LLJ1 and RLJ1 use slow (2) instead of gain (5), the only hinges in this block
                // with a different gain.
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-75), slow);

                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(30), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(100), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-60), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-20), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-75), slow);

                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(100), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-60), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(20), gain);
            }
            // From counter 42 joint 1 of LAJ/RAJ returns to 0 and joint 2 goes to ±25. LLJ4/RLJ4
            // deepen from −60 to −90 and LLJ5/RLJ5 from −30 to −40. This pose keeps being sent,
            // after the three earlier blocks, on every call until completion.
            if (counter > StartingPoint + 8 + 10 + 13)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(25), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(20), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(-45), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-25), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(-20), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(45), gain);
                // slow + 0.5 adds an int to a double, so the gain passed is 2.5, half a unit above
                // the value these two hinges had in the previous block.
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-75), slow + 0.5);


                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(30), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(100), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-40), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-20), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-75), slow + 0.5);

                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-30), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(100), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-90), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-40), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(20), gain);

            }
            // Using >= rather than == means any counter at or beyond 61 reports Completed. The
            // pose blocks above still send their commands on that same call before the return.
            if (counter >= StartingPoint + 8 + 10 + 13 + 10 + 10)
            {
                return ActionStatus.Completed;
            }
            // Returned for every counter below 61, including the silent tick 10.
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Plays a six-keyframe sequence read from the local Agent table on the LLJ and RLJ hinges.
        /// Before tick 40 a preparatory posture is sent on every call. From 40 on, each keyframe is
        /// sent exactly once, on the tick equal to 40 plus the integer parts of the earlier delay
        /// entries. Ticks between keyframes send nothing, and a counter that never equals a
        /// keyframe tick skips that keyframe. After the last keyframe, initForwardWalk(2) is called
        /// once and Completed is returned.
        /// </summary>
        public override ActionStatus KickLeftDiagonalRight(int counter)
        {
            // The 78 entries form six groups of 13, one per keyframe k. Entries 13k to 13k+10 are
            // hinge targets in degrees, entry 13k+11 is the gain multiplier stored in time, and
            // entry 13k+12 is the delay in ticks before keyframe k+1. The int casts below truncate
            // each delay toward zero. The table is built anew on each call and holds the same
            // values as the separate one in KickRightDiagonalLeft; editing this copy leaves that
            // method unchanged.
            double[] Agent = new double[] {
 0.5750294903,
 0.0612122841,
 0.2683644152,
 8.440531261,
 -12.6455306288,
 0.4792204194,
 -11.6600042636,
 25.0917407792,
 -17.5980820351,
 -1.2450323437,
 -43.9049664121,
 3.3747457486,
 21.2798080143,
 0.2987420118,
 0.0807498559,
 0.2041779152,
 23.9084014794,
 -21.2908525431,
 0.7648441381,
 -7.4072758106,
 29.7869694055,
 -13.5857380836,
 -2.2674639347,
 -110,
 5.0770344106,
 21.5814711738,
 -2.6308736315,
 0.3138474544,
 0.1808348373,
 0.7112899072,
 76.4898557106,
 3.3529889227,
 -10.1774409787,
 -40,
 1.8849469786,
 0.3319841271,
 -90.3297176176,
 8.7396746072,
 10.2370546601,
 0.6528458575,
 -8.7214260123,
 5.2491681675,
 -0.638198797,
 49.4297556707,
 1.4533673252,
 -9.2996668291,
 -40.6098991896,
 0.2077488621,
 -3.8006137031,
 -1.2252571384,
 2.3232686759,
 1.5767132368,
 -1.5328145188,
 0.7682042479,
 0.4453474919,
 -1.8701422018,
 52.1882640748,
 3.0640971694,
 -4.2319941978,
 -43.7079746089,
 -2.2436772428,
 0.8987653632,
 -1.6547251817,
 2.1025832831,
 0.3989594562,
 0.7467150911,
 17.6134852565,
 -1.1270990414,
 -24.9572328999,
 121.3788635272,
 -7.1532438654,
 -6.305660613,
 17.2523678645,
 20.9546293155,
 -2.7627942091,
 -2.142533823,
 9.1033306718,
 22.2173160157};

            double time = 3;

            // Traced through the table, the keyframes fire at 40 and 61 (+21 from entry 12). The
            // next ones come at 82 (+21 from entry 25), 92 (+10 from entry 38) and 93 (+1 from
            // entry 51). The last fires at 93 again (+0 from entry 64, because (int)0.3989… is 0).
            // The walk hand-off and completion come at 115 (+22 from entry 77).
            int START_COUNT = 40;
            // On ticks below 40, initAgentPosture1 is called on every call, and LAJ1 and RAJ1 are
            // then set to −65 at gain 5. These two calls are issued after the posture call on each
            // such tick, so they are the last targets sent to those hinges.
            if (counter < START_COUNT)
            {
                initAgentPosture1();
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-65), gain: 5);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-65), gain: 5);
            }
            // Keyframe 0 fires at exactly tick 40, with time taken from entry 11 (about 3.37).
            // Gains are role multiples of time: 1.5 × time ≈ 5.06 for LLJ1, RLJ1, RLJ2 and RLJ3,
            // and 5 × time ≈ 16.87 for LLJ5 and LLJ6. The remaining six hinges get 1 × time.
            // Keyframe 1 uses the same multiples; keyframes 2 to 5 raise several of them.
            if (counter == START_COUNT)
            {

                time = Agent[11];

                // RLJ1 and LLJ1 receive the same entry in every keyframe, so those two hinges
                // always move together. This is why 11 angle entries per keyframe are enough to
                // drive 12 hinges.
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Agent[0]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Agent[0]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(Agent[1]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Agent[2]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(Agent[3]), gain: 1 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Agent[4]), gain: 1 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Agent[5]), gain: 1 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(Agent[6]), gain: 1 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Agent[7]), gain: 5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(Agent[8]), gain: 5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Agent[9]), gain: 1 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Agent[10]), gain: 1 * time);
            }
            // Keyframe 1 fires at tick 40 + (int)21.28 = 61, with time from entry 24 (about 5.08).
            // The 1.5 × multiplier then gives a gain of about 7.62, and the 5 × multiplier about
            // 25.39.
            if (counter == START_COUNT + (int)Agent[12])
            {

                time = Agent[24];

                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Agent[13]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Agent[13]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(Agent[14]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Agent[15]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(Agent[16]), gain: 1 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Agent[17]), gain: 1 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Agent[18]), gain: 1 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(Agent[19]), gain: 1 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Agent[20]), gain: 5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(Agent[21]), gain: 5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Agent[22]), gain: 1 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Agent[23]), gain: 1 * time);
            }
            // Keyframe 2 fires at tick 61 + (int)21.58 = 82, and from here the multipliers change.
            // LLJ2 gets 4 × time, LLJ3 and LLJ4 get 8 ×, RLJ4 gets 6 ×, and RLJ5, RLJ6, LLJ5 and
            // LLJ6 get 2 ×. LLJ1, RLJ1, RLJ2 and RLJ3 stay at 1.5 ×. With time from entry 37
            // (about 8.74), LLJ3 is driven with a gain near 69.9.
            if (counter == START_COUNT + (int)Agent[12] + (int)Agent[25])
            {
                time = Agent[37];

                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Agent[26]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Agent[26]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(Agent[27]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Agent[28]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(Agent[29]), gain: 4 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Agent[30]), gain: 8 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Agent[31]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(Agent[32]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Agent[33]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(Agent[34]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Agent[35]), gain: 6 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Agent[36]), gain: 8 * time);
            }
            // Keyframe 3 fires at tick 82 + (int)10.24 = 92, with time from entry 50 (about 2.32)
            // and the same multipliers as keyframe 2.
            if (counter == START_COUNT + (int)Agent[12] + (int)Agent[25] + (int)Agent[38])
            {
                time = Agent[50];

                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Agent[39]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Agent[39]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(Agent[40]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Agent[41]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(Agent[42]), gain: 4 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Agent[43]), gain: 8 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Agent[44]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(Agent[45]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Agent[46]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(Agent[47]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Agent[48]), gain: 6 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Agent[49]), gain: 8 * time);
            }
            // Keyframe 4 fires at tick 92 + (int)1.58 = 93, with time from entry 63 (about 2.10)
            // and the keyframe-2 multipliers.
            if (counter == START_COUNT + (int)Agent[12] + (int)Agent[25] + (int)Agent[38] + (int)Agent[51])
            {
                time = Agent[63];

                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Agent[52]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Agent[52]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(Agent[53]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Agent[54]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(Agent[55]), gain: 4 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Agent[56]), gain: 8 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Agent[57]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(Agent[58]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Agent[59]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(Agent[60]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Agent[61]), gain: 6 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Agent[62]), gain: 8 * time);
            }
            // Keyframe 5 adds (int)Agent[64], which is 0 for the stored value, so it fires on tick
            // 93 as well. Both this block and the one above run in that call, this one second.
            // time is reassigned to entry 76 (about 9.10) before these gains are formed.
            if (counter == START_COUNT + (int)Agent[12] + (int)Agent[25] + (int)Agent[38] + (int)Agent[51] + (int)Agent[64])
            {
                time = Agent[76];

                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Agent[65]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Agent[65]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(Agent[66]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Agent[67]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(Agent[68]), gain: 4 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Agent[69]), gain: 8 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Agent[70]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(Agent[71]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Agent[72]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(Agent[73]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Agent[74]), gain: 6 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Agent[75]), gain: 8 * time);
            }
            // Tick 93 + (int)22.22 = 115. initForwardWalk(2) is called only on this exact tick, so
            // a counter that jumps from below 115 to above it reaches Completed without this call.
            if (counter == START_COUNT + (int)Agent[12] + (int)Agent[25] + (int)Agent[38] + (int)Agent[51] + (int)Agent[64] + (int)Agent[77])
            {
                initForwardWalk(2);
            }
            // Same sum as above but with >=, so tick 115 both calls initForwardWalk and returns
            // Completed. Every later counter returns Completed without sending any commands,
            // because all the keyframe tests use == and the preparatory test needs a counter below
            // 40.
            if (counter >= START_COUNT + (int)Agent[12] + (int)Agent[25] + (int)Agent[38] + (int)Agent[51] + (int)Agent[64] + (int)Agent[77])
            {
                return ActionStatus.Completed;
            }
            // Returned for all ticks below 115, including the silent ticks between keyframes.
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Uses the same timing and table as KickLeftDiagonalRight, with the LLJ and RLJ sides
        /// swapped. Each target that method sends to an RLJ hinge goes here to the matching LLJ
        /// hinge, and the reverse. The values for joints 2 and 6 are negated. Gains follow the
        /// swapped hinge, so the 5 × time gain moves from LLJ5/LLJ6 to RLJ5/RLJ6. The preparatory
        /// phase, the keyframe ticks (40, 61, 82, 92, 93, 93) and the initForwardWalk(2) hand-off
        /// at 115 are unchanged.
        /// </summary>
        public override ActionStatus KickRightDiagonalLeft(int counter)
        {
            // This copy holds the same 78 values as the table in KickLeftDiagonalRight, and
            // editing it leaves that one unchanged. The mirroring comes entirely from the hinge
            // choice and the −1 factors below, not from different data.
            double[] Agent = new double[] {
 0.5750294903,
 0.0612122841,
 0.2683644152,
 8.440531261,
 -12.6455306288,
 0.4792204194,
 -11.6600042636,
 25.0917407792,
 -17.5980820351,
 -1.2450323437,
 -43.9049664121,
 3.3747457486,
 21.2798080143,
 0.2987420118,
 0.0807498559,
 0.2041779152,
 23.9084014794,
 -21.2908525431,
 0.7648441381,
 -7.4072758106,
 29.7869694055,
 -13.5857380836,
 -2.2674639347,
 -110,
 5.0770344106,
 21.5814711738,
 -2.6308736315,
 0.3138474544,
 0.1808348373,
 0.7112899072,
 76.4898557106,
 3.3529889227,
 -10.1774409787,
 -40,
 1.8849469786,
 0.3319841271,
 -90.3297176176,
 8.7396746072,
 10.2370546601,
 0.6528458575,
 -8.7214260123,
 5.2491681675,
 -0.638198797,
 49.4297556707,
 1.4533673252,
 -9.2996668291,
 -40.6098991896,
 0.2077488621,
 -3.8006137031,
 -1.2252571384,
 2.3232686759,
 1.5767132368,
 -1.5328145188,
 0.7682042479,
 0.4453474919,
 -1.8701422018,
 52.1882640748,
 3.0640971694,
 -4.2319941978,
 -43.7079746089,
 -2.2436772428,
 0.8987653632,
 -1.6547251817,
 2.1025832831,
 0.3989594562,
 0.7467150911,
 17.6134852565,
 -1.1270990414,
 -24.9572328999,
 121.3788635272,
 -7.1532438654,
 -6.305660613,
 17.2523678645,
 20.9546293155,
 -2.7627942091,
 -2.142533823,
 9.1033306718,
 22.2173160157};

            double time = 3;

            // START_COUNT and the preparatory posture match the other diagonal method. Both
            // sequences therefore begin at tick 40 from the same initAgentPosture1 call, with LAJ1
            // and RAJ1 at −65.
            int START_COUNT = 40;
            if (counter < START_COUNT)
            {
                initAgentPosture1();
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-65), gain: 5);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-65), gain: 5);
            }
            // Keyframe 0 fires at tick 40. Entry 0 still goes to both joint-1 hinges. Entries 1
            // and 2 go to LLJ2 and LLJ3 at 1.5 × time, where the other method sends them to RLJ2
            // and RLJ3. Entries 3 and 4 move to RLJ2 and RLJ3 at 1 × time.
            if (counter == START_COUNT)
            {

                time = Agent[11];

                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Agent[0]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Agent[0]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * Agent[1]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Agent[2]), gain: 1.5 * time);
                // The −1 factor flips the sign for joint 2. With entry 3 at about 8.44, RLJ2 is
                // sent about −8.44 degrees, where KickLeftDiagonalRight sends LLJ2 +8.44.
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * Agent[3]), gain: 1 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Agent[4]), gain: 1 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Agent[5]), gain: 1 * time);
                // LLJ6 takes the negated entry 6. That entry is about −11.66, so +11.66 is sent,
                // matching the sign flip applied to joint 2.
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * Agent[6]), gain: 1 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Agent[7]), gain: 5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * Agent[8]), gain: 5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Agent[9]), gain: 1 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Agent[10]), gain: 1 * time);
            }
            // Keyframe 1 fires at tick 61, with time from entry 24 and the same side swap and
            // negations as keyframe 0.
            if (counter == START_COUNT + (int)Agent[12])
            {

                time = Agent[24];

                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Agent[13]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Agent[13]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * Agent[14]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Agent[15]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * Agent[16]), gain: 1 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Agent[17]), gain: 1 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Agent[18]), gain: 1 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * Agent[19]), gain: 1 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Agent[20]), gain: 5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * Agent[21]), gain: 5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Agent[22]), gain: 1 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Agent[23]), gain: 1 * time);
            }
            // Keyframe 2 fires at tick 82, and the higher multipliers now go to the swapped
            // hinges. RLJ2 gets 4 ×, RLJ3 and RLJ4 get 8 ×, and LLJ4 gets 6 ×. LLJ5, LLJ6, RLJ5
            // and RLJ6 get 2 ×.
            if (counter == START_COUNT + (int)Agent[12] + (int)Agent[25])
            {
                time = Agent[37];

                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Agent[26]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Agent[26]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * Agent[27]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Agent[28]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * Agent[29]), gain: 4 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Agent[30]), gain: 8 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Agent[31]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * Agent[32]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Agent[33]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * Agent[34]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Agent[35]), gain: 6 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Agent[36]), gain: 8 * time);

            }
            // Keyframe 3 fires at tick 92, with time from entry 50 and the keyframe-2 multipliers.
            if (counter == START_COUNT + (int)Agent[12] + (int)Agent[25] + (int)Agent[38])
            {
                time = Agent[50];

                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Agent[39]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Agent[39]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * Agent[40]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Agent[41]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * Agent[42]), gain: 4 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Agent[43]), gain: 8 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Agent[44]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * Agent[45]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Agent[46]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * Agent[47]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Agent[48]), gain: 6 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Agent[49]), gain: 8 * time);
            }
            // Keyframe 4 fires at tick 93, with time from entry 63.
            if (counter == START_COUNT + (int)Agent[12] + (int)Agent[25] + (int)Agent[38] + (int)Agent[51])
            {
                time = Agent[63];

                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Agent[52]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Agent[52]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * Agent[53]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Agent[54]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * Agent[55]), gain: 4 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Agent[56]), gain: 8 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Agent[57]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * Agent[58]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Agent[59]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * Agent[60]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Agent[61]), gain: 6 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Agent[62]), gain: 8 * time);

            }
            // Keyframe 5 also fires at tick 93, because entry 64 truncates to 0. It runs in the
            // same call right after keyframe 4, with time from entry 76.
            if (counter == START_COUNT + (int)Agent[12] + (int)Agent[25] + (int)Agent[38] + (int)Agent[51] + (int)Agent[64])
            {
                time = Agent[76];

                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(Agent[65]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(Agent[65]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * Agent[66]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(Agent[67]), gain: 1.5 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * Agent[68]), gain: 4 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(Agent[69]), gain: 8 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(Agent[70]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * Agent[71]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(Agent[72]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * Agent[73]), gain: 2 * time);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(Agent[74]), gain: 6 * time);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(Agent[75]), gain: 8 * time);

            }
            // initForwardWalk(2) is called at exactly tick 115, the same hand-off as in the other
            // diagonal method.
            if (counter == START_COUNT + (int)Agent[12] + (int)Agent[25] + (int)Agent[38] + (int)Agent[51] + (int)Agent[64] + (int)Agent[77])
            {
                initForwardWalk(2);
            }
            // Tick 115 and every later counter report Completed, and the later ticks send no
            // commands.
            if (counter >= START_COUNT + (int)Agent[12] + (int)Agent[25] + (int)Agent[38] + (int)Agent[51] + (int)Agent[64] + (int)Agent[77])
            {
                return ActionStatus.Completed;
            }
            // Returned for every counter below 115.
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Drives a long sequence that starts with inverse-kinematics foot placement and ends in
        /// fixed joint poses. Up to tick 29, and again from tick 31 on, foot matrices are turned
        /// into LLJ/RLJ targets through inversekinematics.calLegJoints. From tick 76, fixed-pose
        /// blocks are layered on top in the same call, later thresholds last.
        /// initGetupAgentPosture3 is called on ticks past 180, and Completed is reported from 180.
        /// Every test here is a range test, so a skipped counter value does not lose a phase.
        /// </summary>
        public override ActionStatus LongestKickRight(int counter)
        {
            // gain (5) drives the LAJ/RAJ hinges and most fixed-pose hinges. slow (20) is used in
            // the last fixed pose on four hinges. s (2) is used on LLJ4 and LLJ5 in the tick-86
            // pose. x is a copy of counter.
            int gain = 5;
            int slow = 20;
            int s = 2;
            int END_COUNT = 30;
            int x = counter;
            // END_COUNT (30) ends the stance phase and anchors the IK sub-phases. REWARD_COUNT
            // (25) is added only to the fixed-pose and completion thresholds. Raising it delays
            // every fixed pose and completion, but leaves the IK sub-phase boundaries at 40, 45,
            // 55 and 60.
            int REWARD_COUNT = 25;
            // Ticks below 30 hold the starting stance. The two foot matrices are translated by (5,
            // −55, −210) and (5, 55, −210) and solved on every call into twelve angles, with LAJ1
            // and RAJ1 at −65. Tick 30 itself falls in neither this branch nor the next, so it
            // sends nothing.
            if (x < END_COUNT)
            {
                // Both feet start from a fresh identity matrix on each call, so Translate yields a
                // pure offset, and no foot pose carries over from the previous tick.
                TransformationMatrix lfootmat = new TransformationMatrix(1, 0, 0, // X
                                                  0, 1, 0, // Y
                                                  0, 0, 1, // Z
                                                  0, 0, 0, 1); // W
                TransformationMatrix rfootmat = new TransformationMatrix(1, 0, 0, // X
                                                  0, 1, 0, // Y
                                                  0, 0, 1, // Z
                                                  0, 0, 0, 1); // W
                lfootmat = lfootmat.Translate(5, -55, -210);
                rfootmat = rfootmat.Translate(5, 55, -210);
                // calLegJoints takes the rfootmat matrix first and stores its result in
                // jointAngles. Entries 0–5 feed RLJ1–RLJ6 and entries 6–11 feed LLJ1–LLJ6, all in
                // radians. This is why Angle.FromRadians is used here, while every fixed pose uses
                // degrees.
                jointAngles =
                  inversekinematics.calLegJoints(rfootmat, lfootmat, WalkDirection.Straight);
                // BP7 is the single gain, 5, applied to all twelve IK-driven hinges.
                double BP7 = 5;
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(jointAngles[0]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(jointAngles[1]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(jointAngles[2]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(jointAngles[3]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(jointAngles[4]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(jointAngles[5]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(jointAngles[6]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(jointAngles[7]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(jointAngles[8]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(jointAngles[9]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(jointAngles[10]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(jointAngles[11]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-65), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-65), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain: gain);
            }

            // From tick 31 this block runs on every call, including after the fixed-pose
            // thresholds. The IK leg targets are therefore sent first each tick, and any
            // fixed-pose block below sends its own targets for the same hinges afterward. LAJ1 and
            // RAJ1 change here from −65 to −90.
            if (x > END_COUNT)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain: gain);

                TransformationMatrix lfootmat = new TransformationMatrix(1, 0, 0, // X
                                                  0, 1, 0, // Y
                                                  0, 0, 1, // Z
                                                  0, 0, 0, 1); // W

                TransformationMatrix rfootmat = new TransformationMatrix(1, 0, 0, // X
                                                  0, 1, 0, // Y
                                                  0, 0, 1, // Z
                                                  0, 0, 0, 1); // W



                // Sub-phases run by tick. Ticks 31–40 move both feet +25 in y (lfoot to −30, rfoot
                // to 80). Ticks 41–45 change rfoot z from −210 to −190. Ticks 46–55 move rfoot to
                // x 80, y 100 and turn it −10 degrees about Z. Ticks 56–60 put its z back to −210
                // with the same turn, and from tick 61 the feet take a final placement.
                if (x <= END_COUNT + 10)
                {
                    lfootmat = lfootmat.Translate(5, -30, -210);
                    rfootmat = rfootmat.Translate(5, 80, -210);

                }
                else if (x <= END_COUNT + 15)
                {
                    lfootmat = lfootmat.Translate(5, -30, -210);
                    rfootmat = rfootmat.Translate(5, 80, -190);
                }
                else if (x <= END_COUNT + 25)
                {
                    lfootmat = lfootmat.Translate(5, -30, -210);
                    rfootmat = rfootmat.Translate(80, 100, -190);

                    // Only rfootmat is rotated, and the turn is applied to the already translated
                    // matrix. The same −10 degree turn is repeated in the two branches that
                    // follow.
                    rfootmat = rfootmat.RotateZ(Angle.FromDegrees(-10));
                }
                else if (x <= END_COUNT + 30)
                {
                    lfootmat = lfootmat.Translate(5, -30, -210);
                    rfootmat = rfootmat.Translate(80, 100, -210);
                    rfootmat = rfootmat.RotateZ(Angle.FromDegrees(-10));

                }
                else
                {
                    // From tick 61 to the end, the feet move to lfoot (−70, −75, −200) and rfoot
                    // (5, 35, −200), with the −10 degree turn kept on rfoot. This solution is
                    // still recomputed and sent on every call, before the fixed poses below.
                    lfootmat = lfootmat.Translate(-70, -75, -200);
                    rfootmat = rfootmat.Translate(5, 35, -200);
                    rfootmat = rfootmat.RotateZ(Angle.FromDegrees(-10));
                }
                jointAngles =
                  inversekinematics.calLegJoints(rfootmat, lfootmat, WalkDirection.Straight);

                double BP7 = 5;
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(jointAngles[0]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(jointAngles[1]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(jointAngles[2]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(jointAngles[3]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(jointAngles[4]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(jointAngles[5]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(jointAngles[6]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(jointAngles[7]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(jointAngles[8]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(jointAngles[9]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(jointAngles[10]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(jointAngles[11]), gain: BP7);

            }
            // First fixed pose, from tick 76 (30 + 10 + 5 + 5 + 25). All twenty hinges get degree
            // targets at gain 5, sent after the IK block's targets in the same call. LAJ2 and RAJ2
            // go to ±15.
            if (x > END_COUNT + 10 + 5 + 5 + REWARD_COUNT)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(15), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-15), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-30), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-75), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(45), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-30), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(15), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-90), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(55), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(5), gain: gain);
            }
            // From tick 86 (previous threshold + 10). Compared with the tick-76 pose, LAJ1/RAJ1 go
            // to −45, and LLJ4 and LLJ5 go to 0 at the lower gain s (2).
            if (x > END_COUNT + 10 + 5 + 5 + 10 + REWARD_COUNT)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-45), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(15), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-45), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-15), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-30), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(10), gain: gain);
                // s is 2 here against gain 5 on the neighbouring hinges. These are the only two
                // calls in the method that use s.
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), gain: s);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), gain: s);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-30), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(15), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-90), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(55), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(5), gain: gain);
            }
            // From tick 96 (+10). LLJ3 goes to 20, and LLJ4 and LLJ5 stay at 0 but return to gain
            // 5. RLJ1 goes to 0, RLJ3 to −25, RLJ4 to −130 and RLJ5 to −45. LAJ2/RAJ2 return to 0.
            if (x > END_COUNT + 10 + 5 + 5 + 10 + 10 + REWARD_COUNT)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-45), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-45), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-30), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(20), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-25), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-130), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-45), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(5), gain: gain);
            }
            // From tick 136 (+40). LAJ1/RAJ1 return to −90. LLJ1 goes to 10, LLJ3 to 5, and LLJ4
            // and LLJ5 to −10 and −30. RLJ3 goes to 30, RLJ4 to −85 and RLJ5 to −30.
            if (x > END_COUNT + 10 + 5 + 5 + 10 + 10 + 40 + REWARD_COUNT)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(5), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-30), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(30), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-85), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-30), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(5), gain: gain);
            }
            // From tick 141 (+5), the last fixed pose. LLJ3, RLJ3, RLJ4 and RLJ5 are sent with
            // slow (20), four times the gain of the others, toward −25, 100, 0 and 45. RLJ2
            // changes from −5 to −10 and LLJ4 to −75.
            if (x > END_COUNT + 10 + 5 + 5 + 10 + 10 + 40 + 5 + REWARD_COUNT)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-25), gain: slow);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-75), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-30), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(100), gain: slow);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), gain: slow);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(45), gain: slow);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(5), gain: gain);
            }
            // The threshold sum is 30 + 10 + 5 + 5 + 10 + 10 + 30 + 5 + 50 + 25 = 180.
            // initGetupAgentPosture3 is therefore called only on ticks after 180, once every block
            // above has already sent its targets in the same call.
            if (x > END_COUNT + 10 + 5 + 5 + 10 + 10 + 30 + 5 + 50 + REWARD_COUNT)
            {
                initGetupAgentPosture3();

            }
            // Same sum but with >=, so at tick 180 the method reports Completed without having
            // called initGetupAgentPosture3. That call is reached only on a later tick.
            if (x >= END_COUNT + 10 + 5 + 5 + 10 + 10 + 30 + 5 + 50 + REWARD_COUNT)
            {
                return ActionStatus.Completed;
            }
            // Returned for every counter below 180, including tick 30, where nothing is sent.
            return ActionStatus.Executing;
        }

        /// <summary>
        /// Follows the same timeline as LongestKickRight: stance until 29, IK sub-phases from 31,
        /// fixed poses from 76, 86, 96, 136 and 141, and completion at 180. The LLJ and RLJ roles
        /// are swapped in the fixed poses: targets for RLJ hinges go to the matching LLJ hinges and
        /// the reverse, with joints 2 and 6 negated. The LAJ/RAJ targets are identical. The IK foot
        /// offsets are mirrored in y, but the −10 degree Z turn stays on rfootmat.
        /// </summary>
        public override ActionStatus LongestKickLeft(int counter)
        {
            int gain = 5;
            int slow = 20;
            int s = 2;
            int END_COUNT = 30;
            int x = counter;
            int REWARD_COUNT = 25;
            // The stance phase is identical to LongestKickRight: both feet at (5, ±55, −210),
            // LAJ1/RAJ1 at −65, and nothing sent at tick 30.
            if (x < END_COUNT)
            {
                TransformationMatrix lfootmat = new TransformationMatrix(1, 0, 0, // X
                                                  0, 1, 0, // Y
                                                  0, 0, 1, // Z
                                                  0, 0, 0, 1); // W
                TransformationMatrix rfootmat = new TransformationMatrix(1, 0, 0, // X
                                                  0, 1, 0, // Y
                                                  0, 0, 1, // Z
                                                  0, 0, 0, 1); // W
                lfootmat = lfootmat.Translate(5, -55, -210);
                rfootmat = rfootmat.Translate(5, 55, -210);
                jointAngles =
                  inversekinematics.calLegJoints(rfootmat, lfootmat, WalkDirection.Straight);
                double BP7 = 5;
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(jointAngles[0]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(jointAngles[1]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(jointAngles[2]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(jointAngles[3]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(jointAngles[4]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(jointAngles[5]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(jointAngles[6]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(jointAngles[7]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(jointAngles[8]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(jointAngles[9]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(jointAngles[10]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(jointAngles[11]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-65), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-65), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain: gain);
            }

            // From tick 31 this block, with LAJ1/RAJ1 at −90, runs on every call ahead of the
            // fixed poses, as in the right-side method.
            if (x > END_COUNT)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain: gain);

                TransformationMatrix lfootmat = new TransformationMatrix(1, 0, 0, // X
                                                  0, 1, 0, // Y
                                                  0, 0, 1, // Z
                                                  0, 0, 0, 1); // W

                TransformationMatrix rfootmat = new TransformationMatrix(1, 0, 0, // X
                                                  0, 1, 0, // Y
                                                  0, 0, 1, // Z
                                                  0, 0, 0, 1); // W



                // The sub-phases mirror the right-side ones in y. Ticks 31–40 move both feet −25
                // in y (lfoot to −80, rfoot to 30). Ticks 41–45 change lfoot z to −190. Ticks
                // 46–55 move lfoot to (80, −100, −190), and ticks 56–60 return its z to −210.
                if (x <= END_COUNT + 10)
                {
                    lfootmat = lfootmat.Translate(5, -80, -210);
                    rfootmat = rfootmat.Translate(5, 30, -210);

                }
                else if (x <= END_COUNT + 15)
                {
                    lfootmat = lfootmat.Translate(5, -80, -190);
                    rfootmat = rfootmat.Translate(5, 30, -210);
                }
                else if (x <= END_COUNT + 25)
                {
                    lfootmat = lfootmat.Translate(80, -100, -190);
                    rfootmat = rfootmat.Translate(5, 30, -210);
                    // The −10 degree Z turn is applied to rfootmat, the foot that keeps its
                    // earlier offset, with the same sign as in LongestKickRight. Only the
                    // translations are mirrored in these sub-phases.
                    rfootmat = rfootmat.RotateZ(Angle.FromDegrees(-10));
                }
                else if (x <= END_COUNT + 30)
                {
                    lfootmat = lfootmat.Translate(80, -100, -210);
                    rfootmat = rfootmat.Translate(5, 30, -210);
                    rfootmat = rfootmat.RotateZ(Angle.FromDegrees(-10));

                }
                else
                {
                    // From tick 61, the feet go to lfoot (5, −35, −200) and rfoot (−70, 75, −200),
                    // the y-mirrored counterparts of the right-side final placement, again with
                    // the −10 degree turn on rfootmat.
                    lfootmat = lfootmat.Translate(5, -35, -200);
                    rfootmat = rfootmat.Translate(-70, 75, -200);
                    rfootmat = rfootmat.RotateZ(Angle.FromDegrees(-10));
                }
                jointAngles =
                  inversekinematics.calLegJoints(rfootmat, lfootmat, WalkDirection.Straight);

                double BP7 = 5;
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromRadians(jointAngles[0]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromRadians(jointAngles[1]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromRadians(jointAngles[2]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromRadians(jointAngles[3]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromRadians(jointAngles[4]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(jointAngles[5]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromRadians(jointAngles[6]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromRadians(jointAngles[7]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromRadians(jointAngles[8]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromRadians(jointAngles[9]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromRadians(jointAngles[10]), gain: BP7);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(jointAngles[11]), gain: BP7);
            }
            // From tick 76. The RLJ targets here equal the LLJ targets of the matching right-side
            // pose with joints 2 and 6 negated, and the reverse. For example, RLJ2 is 10 and RLJ6
            // −10, against LLJ2 −10 and LLJ6 10 there. The LAJ/RAJ targets match exactly.
            if (x > END_COUNT + 10 + 5 + 5 + REWARD_COUNT)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(15), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-15), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-30), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-75), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(45), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-30), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(15), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-90), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(55), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-5), gain: gain);
            }
            // From tick 86, RLJ4 and RLJ5 go to 0 with gain s (2), the swapped counterparts of
            // LLJ4/LLJ5 in the right-side method.
            if (x > END_COUNT + 10 + 5 + 5 + 10 + REWARD_COUNT)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-45), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(15), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-45), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-15), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-30), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), gain: s);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), gain: s);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(-30), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(15), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-90), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(55), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-5), gain: gain);
            }
            // From tick 96, LLJ now takes the −130 joint-4 and −45 joint-5 targets that RLJ takes
            // in the right-side method. RLJ3 goes to 20.
            if (x > END_COUNT + 10 + 5 + 5 + 10 + 10 + REWARD_COUNT)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-45), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-45), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(-30), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(20), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-25), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-130), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-45), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-5), gain: gain);
            }
            // From tick 136, RLJ1 goes to 10, RLJ4 and RLJ5 to −10 and −30, and LLJ3/LLJ4 to 30
            // and −85. This is the swap of the right-side pose.
            if (x > END_COUNT + 10 + 5 + 5 + 10 + 10 + 40 + REWARD_COUNT)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(5), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-30), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(30), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-85), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-30), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-5), gain: gain);
            }
            // From tick 141, the slow (20) gain moves to RLJ3, LLJ3, LLJ4 and LLJ5. These are the
            // swapped counterparts of the four slow hinges in LongestKickRight.
            if (x > END_COUNT + 10 + 5 + 5 + 10 + 10 + 40 + 5 + REWARD_COUNT)
            {
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-90), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-90), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-25), gain: slow);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-75), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-30), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(10), gain: gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(100), gain: slow);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), gain: slow);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(45), gain: slow);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-5), gain: gain);

            }
            // Called only on ticks past 180, the same sum as in the right-side method, after all
            // the blocks above have sent their targets.
            if (x > END_COUNT + 10 + 5 + 5 + 10 + 10 + 30 + 5 + 50 + REWARD_COUNT)
            {
                initGetupAgentPosture3();

            }
            // Tick 180 and any later counter report Completed. On tick 180 itself,
            // initGetupAgentPosture3 has not yet been called.
            if (x >= END_COUNT + 10 + 5 + 5 + 10 + 10 + 30 + 5 + 50 + REWARD_COUNT)
            {
                return ActionStatus.Completed;
            }
            // Returned for every counter below 180.
            return ActionStatus.Executing;
        }
    }
}
