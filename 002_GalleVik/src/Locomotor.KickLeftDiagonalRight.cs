/*
 * Plays back a fixed, cycle-timed joint sequence for the legs: a posture is held, then six key
 * frames are sent, then a forward walk is started. The caller passes a counter on each call. Every
 * action depends only on that counter being exactly equal to a computed cycle number, so no state
 * is kept between calls. All angles, gains and spacing between frames come from one 78-value table
 * that is split into six 13-value blocks. The method reports Executing until the final cycle is
 * reached and Completed from then on.
 */
namespace GalleVik
{
    partial class Locomotor
    {
        // KICK LEFT DIAGONAL RIGHT
        public ActionStatus KickLeftDiagonalRight(int counter)
        {
            // Each 13-value block is laid out as: one angle for RLJ1 and LLJ1 together, ten more
            // joint angles, then the block's gain, then the number of cycles until the next block.
            // For example, block 0 uses indices 0–10 for angles, 11 for the gain and 12 for the
            // delay.
            double[] output = new double[78] {0.5750294903, 0.0612122841, 0.2683644152, 8.440531261, -12.6455306288, 0.4792204194, -11.6600042636, 25.0917407792, -17.5980820351, -1.2450323437, -43.9049664121, 3.3747457486, 21.2798080143, 0.2987420118, 0.0807498559, 0.2041779152, 23.9084014794, -21.2908525431, 0.7648441381, -7.4072758106, 29.7869694055, -13.5857380836, -2.2674639347, -110, 5.0770344106, 21.5814711738, -2.6308736315, 0.3138474544, 0.1808348373, 0.7112899072, 76.4898557106, 3.3529889227, -10.1774409787, -40, 1.8849469786, 0.3319841271, -90.3297176176, 8.7396746072, 10.2370546601, 0.6528458575, -8.7214260123, 5.2491681675, -0.638198797, 49.4297556707, 1.4533673252, -9.2996668291, -40.6098991896, 0.2077488621, -3.8006137031, -1.2252571384, 2.3232686759, 1.5767132368, -1.5328145188, 0.7682042479, 0.4453474919, -1.8701422018, 52.1882640748, 3.0640971694, -4.2319941978, -43.7079746089, -2.2436772428, 0.8987653632, -1.6547251817, 2.1025832831, 0.3989594562, 0.7467150911, 17.6134852565, -1.1270990414, -24.9572328999, 121.3788635272, -7.1532438654, -6.305660613, 17.2523678645, 20.9546293155, -2.7627942091, -2.142533823, 9.1033306718, 22.2173160157};
            int aux;
            double gain = 3;
            // This is the cycle at which the first key frame fires. Every later frame time is an
            // offset from it, so changing this shifts the whole sequence, including the final
            // hand-off cycle.
            int start = 40;

            if (counter < start)
            {
                // The posture call is repeated on every call before cycle 40, not just once. The
                // result depends on how often the caller invokes this method in that window.
                this.initAgentPosture1();
            }

            // CUSTOM KICK STARTS AFTER 40 CYCLES
            if (counter == start)
            {
                // The gain is output[11] ≈ 3.37, so the hip joints below receive 1.5 × 3.37 ≈ 5.06
                // and the other joints 1.0 × or 5 × that value.
                gain = output[11];
                // All angle values in the table are degrees and are converted by Angle.FromDegrees
                // before being sent. RLJ1 and LLJ1 always share one table entry in every block.
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ1, TinMan.Angle.FromDegrees(output[0]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ1, TinMan.Angle.FromDegrees(output[0]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(output[1]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(output[2]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(output[3]), 1.0 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(output[4]), 1.0 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(output[5]), 1.0 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(output[6]), 1.0 * gain);
                // In the first two frames, LLJ5 and LLJ6 get five times the block gain, while most
                // other joints get 1.0× or 1.5×.
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(output[7]), 5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(output[8]), 5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(output[9]), 1.0 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(output[10]), 1.0 * gain);

            }

            // Delays are truncated toward zero by the int cast. Here 21.2798 becomes 21, so the
            // second frame fires at cycle 61.
            aux = start + (int) output[12];
            if (counter == aux)
            {
                // The gain is reassigned from this block's own entry, output[24] ≈ 5.08, and is
                // not carried over from the first frame.
                gain = output[24];
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ1, TinMan.Angle.FromDegrees(output[13]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ1, TinMan.Angle.FromDegrees(output[13]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(output[14]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(output[15]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(output[16]), 1.0 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(output[17]), 1.0 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(output[18]), 1.0 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(output[19]), 1.0 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(output[20]), 5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(output[21]), 5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(output[22]), 1.0 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(output[23]), 1.0 * gain);

            }

            // Truncating 21.58 gives 21, so the third frame fires at cycle 61 + 21 = 82. Because
            // aux accumulates, each frame's time depends on all earlier delays.
            aux = aux + (int)output[25];
            if (counter == aux)
            {
                // From this frame onward, the joint multipliers change to 4× for LLJ2, 8× for LLJ3
                // and LLJ4, 6× for RLJ4 and 2× for the ankle pairs.
                gain = output[37];
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ1, TinMan.Angle.FromDegrees(output[26]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ1, TinMan.Angle.FromDegrees(output[26]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(output[27]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(output[28]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(output[29]), 4 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(output[30]), 8 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(output[31]), 2 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(output[32]), 2 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(output[33]), 2.0 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(output[34]), 2.0 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(output[35]), 6 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(output[36]), 8 * gain);
            }

            // Truncating 10.237 gives 10, so the fourth frame fires at cycle 92.
            aux = aux + (int)output[38];
            if (counter == aux)
            {
                gain = output[50];
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ1, TinMan.Angle.FromDegrees(output[39]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ1, TinMan.Angle.FromDegrees(output[39]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(output[40]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(output[41]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(output[42]), 4 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(output[43]), 8 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(output[44]), 2 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(output[45]), 2 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(output[46]), 2.0 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(output[47]), 2.0 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(output[48]), 6 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(output[49]), 8 * gain);
            }

            // Truncating 1.5767 gives 1, so the fifth frame fires at cycle 93.
            aux = aux + (int)output[51];
            if (counter == aux)
            {
                gain = output[63];
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ1, TinMan.Angle.FromDegrees(output[52]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ1, TinMan.Angle.FromDegrees(output[52]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(output[53]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(output[54]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(output[55]), 4 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(output[56]), 8 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(output[57]), 2 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(output[58]), 2 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(output[59]), 2.0 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(output[60]), 2.0 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(output[61]), 6 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(output[62]), 8 * gain);
            }

            // Truncating 0.3990 gives 0, so aux stays at 93. The fifth and sixth frames therefore
            // both fire in the same call, with this block's commands sent after the fifth block's.
            aux = aux + (int)output[64];
            if (counter == aux)
            {
                // With gain output[76] ≈ 9.10, LLJ3 and LLJ4 receive 8 × 9.10 ≈ 72.8, which is the
                // largest gain in the sequence.
                gain = output[76];
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ1, TinMan.Angle.FromDegrees(output[65]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ1, TinMan.Angle.FromDegrees(output[65]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(output[66]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(output[67]), 1.5 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(output[68]), 4 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(output[69]), 8 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(output[70]), 2 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(output[71]), 2 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(output[72]), 2.0 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(output[73]), 2.0 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(output[74]), 6 * gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(output[75]), 8 * gain);
            }

            // Truncating 22.217 gives 22, so the sequence ends at cycle 93 + 22 = 115.
            aux = aux + (int)output[77];
            if (counter == aux)
            {
                // The walk is started exactly once, at the end cycle. If the caller skips that
                // counter value, the walk is not started, yet the method still returns Completed.
                this.initForwardWalk(2);
            }

            // This uses >= rather than ==, so any counter past the end also reports Completed. On
            // the end cycle itself, the walk is started and Completed is returned in the same
            // call.
            if(counter >= aux)
            {
                return ActionStatus.Completed;
            }

            // Any counter below the end cycle, including values before 40 and cycles between
            // frames, reports Executing.
            return ActionStatus.Executing;
        }
    }
}
