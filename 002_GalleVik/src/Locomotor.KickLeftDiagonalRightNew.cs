/*
 * Plays a kick as a fixed timeline of joint targets keyed to a tick counter that the caller
 * supplies and advances. Each call checks the counter against a set of phase ticks and issues
 * MoveToWithGain commands for every phase that matches, then reports Executing or Completed. Below
 * tick 20 every listed hinge is held at zero. Ticks 20, 25 and 43 send literal poses, and four
 * later poses plus the end tick take their angles, gains and timing from a fixed parameter array.
 * The method keeps no state between calls, so each exact-match phase fires only if the caller
 * passes that exact counter value.
 */
using TinMan;

namespace GalleVik
{
    partial class Locomotor
    {
        //kick
       public ActionStatus KickLeftDiagonalRight_New(int counter)
        {
            // The code reads this array by fixed index. Entries 12, 25, 38, 51, 64 and 77 are tick
            // offsets, truncated to int and summed cumulatively, so changing one shifts every
            // later phase and the end tick. Each run of entries between two offsets gives one
            // phase's target angles in degrees, and the last entry of each run (37, 50, 63, 76) is
            // that phase's gain scale.
            double[] best_parameters = new double[] { 0.5750294903, 0.0612122841, 0.2683644152, 8.440531261, -12.6455306288, 0.4792204194, -11.6600042636, 25.0917407792, -17.5980820351, -1.2450323437, -43.9049664121, 3.3747457486, 21.2798080143, 0.2987420118, 0.0807498559, 0.2041779152, 23.9084014794, -21.2908525431, 0.7648441381, -7.4072758106, 29.7869694055, -13.5857380836, -2.2674639347, -110.0000000000, 5.0770344106, 21.5814711738, -2.6308736315, 0.3138474544, 0.1808348373, 0.7112899072, 76.4898557106, 3.3529889227, -10.1774409787, -40.0000000000, 1.8849469786, 0.3319841271, -90.3297176176, 8.7396746072, 10.2370546601, 0.6528458575, -8.7214260123, 5.2491681675, -0.6381987970, 49.4297556707, 1.4533673252, -9.2996668291, -40.6098991896, 0.2077488621, -3.8006137031, -1.2252571384, 2.3232686759, 1.5767132368, -1.5328145188, 0.7682042479, 0.4453474919, -1.8701422018, 52.1882640748, 3.0640971694, -4.2319941978, -43.7079746089, -2.2436772428, 0.8987653632, -1.6547251817, 2.1025832831, 0.3989594562, 0.7467150911, 17.6134852565, -1.1270990414, -24.9572328999, 121.3788635272, -7.1532438654, -6.3056606130, 17.2523678645, 20.9546293155, -2.7627942091, -2.1425338230, 9.1033306718, 22.2173160157 };

            // Each phase sets this gain scale before using it, and each joint's gain is a
            // per-joint multiplier times the scale. For example, at tick 20 a multiplier of 1.5
            // gives 1.5 * 2.0410411060352 ≈ 3.06.
            double generalID = 3.0;

            // This is the base tick for the parameter-driven phases. Each trigger is 68 plus the
            // truncated offsets so far minus the constant 22 (10 + 5 + 5 + 2).
            int firstKickCounter = 68;

            // Runs on every call with a counter below 20, including negative values, and re-sends
            // zero targets at gain 6 to all 22 listed head, leg and arm hinges each tick.
            if (counter < 20)
            {
                double gain = 6.0;

                HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ3, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.RAJ4, Angle.FromDegrees(0), gain);
                HingeControlFunctions.MoveToWithGain(Body.LAJ4, Angle.FromDegrees(0), gain);
            }

            // This test is an exact equality, so the pose is sent on tick 20 only, and a caller
            // that skips 20 never sends it. The gains come out at about 3.06, 2.04 and 4.08 for
            // the 1.5, 1.0 and 2.0 multipliers. Ticks 21 to 24 issue no commands and just return
            // Executing.
            if (counter == 20) // setup 
            {
                generalID = 2.0410411060352 * 1.0;
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-0.2000073582), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(5.54098049716138), 1.0 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(15.8661809083), 1.0 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-0.866340847623693), 1.0 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-11.0644300054127), 1.0 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(16.8873854111356), 2.0 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-11), 2.0 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(0), 1.0 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-28.9617131385113), 1.0 * generalID);
            }

            if (counter == 25)
            {
                // With a scale of 4, RLJ1, LLJ1, RLJ2 and RLJ3 get gain 12, LLJ5 and LLJ6 get 8,
                // and the rest get 4.
                generalID = 4.0;
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0.250836040941456), 3 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0.250836040941456), 3 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-0.736122779008868), 3 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-0.418079895162061), 3 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(3.04462665552063), 1.0 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-16.6475970529), 1.0 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-0.0254700821741215), 1.0 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-6.9206597385182), 1.0 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(29.9991054609299), 2.0 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-18.3769896167045), 2.0 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-1.5865942899234), 1.0 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-38.8495754677724), 1.0 * generalID);
            }

            if (counter == 43)
            {
                generalID = 1.0;
                // This is the only arm command after tick 19. Its gain is the literal 10, not
                // scaled by generalID, while the leg gains here are 1.5, 2 or 3.
                HingeControlFunctions.MoveToWithGain(Body.LAJ2, Angle.FromDegrees(90), 10);
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(0.0492389942384183), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(45), 2 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(4.47406852593369), 2 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-23.8143809660344), 3 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(1.1630191622), 2 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-15.354842404496), 2 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-45.0239548757888), 2 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(1.03799028460978), 2 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-15), 2 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-117.253487672353), 3 * generalID);
            }

            // Worked trigger: 68 + (int)21.28 + (int)21.58 - 22 = 68 + 21 + 21 - 22 = 88. The int
            // cast truncates toward zero, so fractional parts of the offsets never count.
            if (counter == firstKickCounter + (int)best_parameters[12] + (int)best_parameters[25] - 10 - 5 - 5 - 2)
            {
                // Scale ≈ 8.74, which gives LLJ3 and LLJ4 gains of about 69.9, RLJ4 about 52.4,
                // LLJ2 about 35.0, the 2x joints about 17.5, and the 1.5x joints about 13.1.
                generalID = best_parameters[37];
                // RLJ1 and LLJ1 share one array entry for their target in this and every later
                // parameter-driven phase.
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(best_parameters[26]), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(best_parameters[26]), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(1.0 * best_parameters[27]), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(best_parameters[28]), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(1.0 * best_parameters[29]), 4 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(best_parameters[30]), 8 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(best_parameters[31]), 2 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(1.0 * best_parameters[32]), 2 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(best_parameters[33]), 2 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(1.0 * best_parameters[34]), 2 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(best_parameters[35]), 6 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(best_parameters[36]), 8 * generalID);
            }

            // Adds (int)10.237 = 10 to the previous trigger, so this pose fires at tick 98, with a
            // scale of about 2.32 from index 50.
            if (counter == firstKickCounter + (int)best_parameters[12] + (int)best_parameters[25] + (int)best_parameters[38] - 10 - 5 - 5 - 2)
            {
                generalID = best_parameters[50];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(best_parameters[39]), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(best_parameters[39]), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(1.0 * best_parameters[40]), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(best_parameters[41]), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(1.0 * best_parameters[42]), 4 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(best_parameters[43]), 8 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(best_parameters[44]), 2 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(1.0 * best_parameters[45]), 2 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(best_parameters[46]), 2 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(1.0 * best_parameters[47]), 2 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(best_parameters[48]), 6 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(best_parameters[49]), 8 * generalID);
            }

            // Adds (int)1.5767 = 1, so this pose fires at tick 99.
            if (counter == firstKickCounter + (int)best_parameters[12] + (int)best_parameters[25] + (int)best_parameters[38] + (int)best_parameters[51] - 10 - 5 - 5 - 2)
            {
                generalID = best_parameters[63];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(best_parameters[52]), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(best_parameters[52]), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(1.0 * best_parameters[53]), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(best_parameters[54]), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(1.0 * best_parameters[55]), 4 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(best_parameters[56]), 8 * generalID);
                // RLJ5 takes the literal -25 degrees at 4 times the scale here and in the next
                // phase, instead of an array entry.
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-25), 4 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(1.0 * best_parameters[58]), 2 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(best_parameters[59]), 2 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(1.0 * best_parameters[60]), 2 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(best_parameters[61]), 6 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(best_parameters[62]), 8 * generalID);
            }

            // Here (int)0.3989594562 is 0, so this trigger is also 99. Both blocks run in the same
            // call, this one second, so its targets and its scale (≈ 9.10 from index 76) are the
            // last commands issued to those joints at that tick.
            if (counter == firstKickCounter + (int)best_parameters[12] + (int)best_parameters[25] + (int)best_parameters[38] + (int)best_parameters[51] + (int)best_parameters[64] - 10 - 5 - 5 - 2)
            {
                generalID = best_parameters[76];
                HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(best_parameters[65]), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(best_parameters[65]), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(1.0 * best_parameters[66]), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(best_parameters[67]), 1.5 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(1.0 * best_parameters[68]), 4 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(best_parameters[69]), 8 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-25), 4 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(1.0 * best_parameters[71]), 2 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(best_parameters[72]), 2 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(1.0 * best_parameters[73]), 2 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(best_parameters[74]), 6 * generalID);
                HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(best_parameters[75]), 8 * generalID);
            }

            // End tick: 99 + (int)22.217 = 121. The >= test means every call at 121 or later
            // returns Completed. No exact-match phase lies above 99, so those calls issue no joint
            // commands.
            if (counter >= firstKickCounter + (int)best_parameters[12] + (int)best_parameters[25] + (int)best_parameters[38] + (int)best_parameters[51] + (int)best_parameters[64] + (int)best_parameters[77] - 10 - 5 - 5 - 2)
            {
                return ActionStatus.Completed;
            }

            // Every other counter value returns Executing, including ticks where no command is
            // sent at all, such as 44 to 87.
            return ActionStatus.Executing;
        }
    }
}
