/*
 * Plays a scripted leg motion as a schedule keyed on the counter passed in, sending joint targets
 * through HingeControlFunctions.MoveToWithGain. Below count 40 every call drives head, leg and arm
 * joints to 0 degrees; at exact counts 40, 45 and 75 fixed leg targets go out; four later
 * keyframes, at counts 130, 140, 141 and 141, take angles, gain and spacing from the starting_pos
 * table. Nothing is kept between calls, so behavior depends only on counter, and most steps match
 * one exact count. It returns Executing until counter reaches 163, then Completed.
 */
using TinMan;

namespace GalleVik
{
    partial class Locomotor
    {
       
        /// <summary>
        /// Called once per tick with counter. It returns Executing on every call below 163,
        /// including counts where no step fires and no joint is commanded, such as 41 to 44. It
        /// returns Completed from 163 on. A negative counter falls into the zero-pose branch.
        /// </summary>
        public ActionStatus KickLeftLong(int counter)
        {

            // The code reads this table in 13-value steps: eleven joint angles in degrees, then a
            // gain_factor, then a spacing value. The spacing values at 12, 25, 38, 51, 64 and 77
            // are truncated with (int) and summed to place each keyframe. For example, the angles
            // at 26 to 36 and the gain at 37 belong to the keyframe placed after index 25 is
            // added.
            double[] starting_pos = new double[] { 0.5750294903, 0.0612122841, 0.2683644152, 8.440531261, -12.6455306288, 0.4792204194, -11.6600042636, 25.0917407792, -17.5980820351, -1.2450323437, -43.9049664121, 3.3747457486, 21.2798080143, 0.2987420118, 0.0807498559, 0.2041779152, 23.9084014794, -21.2908525431, 0.7648441381, -7.4072758106, 29.7869694055, -13.5857380836, -2.2674639347, -110.0000000000, 5.0770344106, 21.5814711738, -2.6308736315, 0.3138474544, 0.1808348373, 0.7112899072, 76.4898557106, 3.3529889227, -10.1774409787, -40.0000000000, 1.8849469786, 0.3319841271, -90.3297176176, 8.7396746072, 10.2370546601, 0.6528458575, -8.7214260123, 5.2491681675, -0.6381987970, 49.4297556707, 1.4533673252, -9.2996668291, -40.6098991896, 0.2077488621, -3.8006137031, -1.2252571384, 2.3232686759, 1.5767132368, -1.5328145188, 0.7682042479, 0.4453474919, -1.8701422018, 52.1882640748, 3.0640971694, -4.2319941978, -43.7079746089, -2.2436772428, 0.8987653632, -1.6547251817, 2.1025832831, 0.3989594562, 0.7467150911, 17.6134852565, -1.1270990414, -24.9572328999, 121.3788635272, -7.1532438654, -6.3056606130, 17.2523678645, 20.9546293155, -2.7627942091, -2.1425338230, 9.1033306718, 22.2173160157 };
            double gain_factor = 3;
            // Offset added to every table keyframe count together with a further 20, so 68 + 20 =
            // 88 is the base before the table's spacing values are added.
            int corrective_counter = 68;

               
                // Neutral pose for the first 40 counts: every call in this range re-sends 0
                // degrees at gain 6 to both head joints, all twelve leg joints and four joints on
                // each arm. No later branch can match while counter is below 40.
                if (counter < 40)
                {
                    double gain = 6;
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
                    // The remaining steps are separate if statements, not else branches, so each
                    // is tested on every call. Each fires only when counter equals its count
                    // exactly, so a caller that skips a value skips that step.
                    if (counter == 40)
                    {
                        // Multipliers differ per joint: LLJ1 to LLJ3 get 1.5 times this factor
                        // (about 3.06), RLJ5 and RLJ6 twice it (about 4.08), the rest once it.
                        // Only leg joints are sent here, so head and arms were last commanded to
                        // the zero targets below 40.
                        gain_factor = 2.04104110603520;
                        HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0.0), 1.5 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0.0), 1.5 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0), 1.5 * gain_factor);

                        HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-0.2000073582), 1.5 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-5.54098049716138), 1 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(15.8661809083), 1 * gain_factor);

                        HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-0.866340847623693), 1 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(11.064430005412700), 1 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(16.8873854111356), 2 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(15.0000000000000), 2 * gain_factor);

                        HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(0), 1 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-28.9617131385113), 1 * gain_factor);
                    }

                    // Second fixed leg step, at factor 4. LLJ1, RLJ1, LLJ2 and LLJ3 use 3x (gain
                    // 12), RLJ5 and RLJ6 use 2x (gain 8), and the others 4. RLJ4 goes from about
                    // -29 to about -39 degrees.
                    if (counter == 45)
                    {
                        gain_factor = 4;
                        HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0.250836040941456), 3 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0.250836040941456), 3 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(0.736122779008868), 3 * gain_factor);

                        HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(-0.418079895162061), 3 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-3.04462665552063), 1 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-16.6475970529), 1 * gain_factor);

                        HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-0.0254700821741215), 1 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(6.92065973851820), 1 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(29.9991054609299), 2 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(18.3769896167045), 2 * gain_factor);

                        HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-1.58659428992340), 1 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-38.8495754677724), 1 * gain_factor);

                    }

                    // Third fixed step, with gain_factor 1 so the multipliers are the gains
                    // themselves. RAJ2 gets an absolute gain of 10 that does not scale with the
                    // factor. LLJ3 is sent to 45 degrees and RLJ4 to about -117, the largest leg
                    // targets of the fixed steps.
                    if (counter == 75)
                    {
                        gain_factor = 1;
                       
                        
                        HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(-90), 10); //to straighten the arm in readiness for support
                        HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(0.0000000000000), 1.5 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(0.0000000000000), 1.5 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-0.0492389942384183), 1.5 * gain_factor);

                        HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(45.0), 2 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-4.47406852593369), 2 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(-23.8143809660344), 3 * gain_factor);

                        HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(1.16301916222000), 2 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(15.3548424044960), 2 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(-45.0239548757888), 2 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1.03799028460978), 2 * gain_factor);

                        HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(-15.0000000000000), 2 * gain_factor);
                        HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(-117.253487672353), 3 * gain_factor);
                    }
              
                        //#################
                        if (counter == (int)starting_pos[12] + (int)starting_pos[25] + corrective_counter + 20)
                        {
                         
                            // First table keyframe, at count 21 + 21 + 68 + 20 = 130 after (int)
                            // truncates 21.28 and 21.58. Angles come from indices 26 to 36 and the
                            // factor from 37 (about 8.74). That gives LLJ1 to LLJ3 gains near
                            // 13.1, RLJ2 near 35, LLJ4 near 52, and RLJ3 and RLJ4 near 70. LLJ1
                            // and RLJ1 share index 26.
                            gain_factor = starting_pos[37];
                            HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(starting_pos[26]), 1.5 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(starting_pos[26]), 1.5 * gain_factor);
                            // In this and the following keyframes, LLJ2, RLJ2, LLJ6 and RLJ6 take
                            // the negated table value; the other joints take it as stored.
                            HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * starting_pos[27]), 1.5 * gain_factor);

                            HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(starting_pos[28]), 1.5 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * starting_pos[29]), 4 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(starting_pos[30]), 8 * gain_factor);

                            HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(starting_pos[31]), 2 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * starting_pos[32]), 2 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(starting_pos[33]), 2 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 * starting_pos[34]), 2 * gain_factor);

                            HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(starting_pos[35]), 6 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(starting_pos[36]), 8 * gain_factor);

                        }

                        //#################
                        if (counter == (int)starting_pos[12] + (int)starting_pos[25] + (int)starting_pos[38] + corrective_counter + 20)
                        {
                            // Second table keyframe, at 130 + (int)10.24 = 140. It reads angles
                            // from 39 to 49 and gain_factor from 50 (about 2.32), with the same
                            // joint order, sign flips and multipliers as the first.
                            gain_factor = starting_pos[50];
                            HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(starting_pos[39]), 1.5 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(starting_pos[39]), 1.5 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * starting_pos[40]), 1.5 * gain_factor);

                            HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(starting_pos[41]), 1.5 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * starting_pos[42]), 4 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(starting_pos[43]), 8 * gain_factor);

                            HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(starting_pos[44]), 2 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * starting_pos[45]), 2 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(starting_pos[46]), 2 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 *starting_pos[47]), 2 * gain_factor);

                            HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(starting_pos[48]), 6 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(starting_pos[49]), 8 * gain_factor);

                        }

                        //################
                       if (counter == (int)starting_pos[12] + (int)starting_pos[25] + (int)starting_pos[38] + (int)starting_pos[51] + corrective_counter + 20)
                        {
                            // Third table keyframe, at 140 + (int)1.58 = 141, one count after the
                            // second. Angles come from 52 to 62 and the factor from 63 (about
                            // 2.10), so RLJ3 is sent to about 52 degrees at a gain near 16.8.
                            gain_factor = starting_pos[63];
                            HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(starting_pos[52]), 1.5 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(starting_pos[52]), 1.5 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * starting_pos[53]), 1.5 * gain_factor);

                            HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(starting_pos[54]), 1.5 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * starting_pos[55]), 4 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(starting_pos[56]), 8 * gain_factor);

                            // Here and in the next keyframe, LLJ5 gets a fixed -25 degrees at four
                            // times the factor instead of a table value. The other joints keep the
                            // table mapping.
                            HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-25.0), 4 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * starting_pos[58]), 2 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(starting_pos[59]), 2 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 *starting_pos[60]), 2 * gain_factor);

                            HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(starting_pos[61]), 6 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(starting_pos[62]), 8 * gain_factor);

                        }

                    //#################
                       if (counter == (int)starting_pos[12] + (int)starting_pos[25] + (int)starting_pos[38] + (int)starting_pos[51] + (int)starting_pos[64] + corrective_counter + 20)
                        {
                           
                            // Fourth table keyframe. Its spacing value at 64 truncates from 0.399
                            // to 0, so its count is also 141. Both blocks therefore run in the
                            // same call, with this one's commands sent after the third's. Angles
                            // come from 65 to 75 and the factor from 76 (about 9.10), sending RLJ3
                            // to about 121 degrees at a gain near 73.
                            gain_factor = starting_pos[76];
                            HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(starting_pos[65]), 1.5 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(starting_pos[65]), 1.5 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-1 * starting_pos[66]), 1.5 * gain_factor);

                            HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(starting_pos[67]), 1.5 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-1 * starting_pos[68]), 4 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(starting_pos[69]), 8 * gain_factor);

                            HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(-25.0), 4 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-1 * starting_pos[71]), 2 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(starting_pos[72]), 2 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-1 *starting_pos[73]), 2 * gain_factor);

                            HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(starting_pos[74]), 6 * gain_factor);
                            HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(starting_pos[75]), 8 * gain_factor);

                        }
                        
                         //#################
                                  
                        if (counter >= (int)starting_pos[12] + (int)starting_pos[25] + (int)starting_pos[38] + (int)starting_pos[51] + (int)starting_pos[64] + (int)starting_pos[77] + corrective_counter + 20)
                        {
                    
                            // The final count is 141 + (int)22.22 = 163. From then on every call
                            // sends RAJ2 back to 0 degrees at gain 10, replacing the -90 target
                            // set at count 75, and reports Completed. Because this test is >=
                            // rather than ==, a counter that passes 163 still finishes.
                            HingeControlFunctions.MoveToWithGain(Body.RAJ2, Angle.FromDegrees(0), 10);
                            return ActionStatus.Completed;
                        }
                
            
          
            // Reached on every call below 163, whether or not a step fired, so the caller keeps
            // ticking.
            return ActionStatus.Executing;
        }

    }
}
