/*
 * Plays back a fixed kick motion as a script of hinge targets, keyed on a step counter supplied by
 * the caller and sent through Body joints and TinMan.HingeControlFunctions.MoveToWithGain. Each
 * call checks the counter against independent if-blocks: a zeroing phase below 40, hand-set poses
 * at 40, 45 and 75, four poses whose targets, gains and trigger ticks come from a literal
 * parameter table, and a final block that reports completion. The method keeps no state between
 * calls, so the caller owns the counter and must advance it by one per call, because most poses
 * fire on exact equality and a skipped value skips that pose.
 */
namespace GalleVik
{
    partial class Locomotor
    {
        /// <summary>
        /// Returns ActionStatus.Executing on every call until the counter reaches the completion
        /// tick derived from the table (163 with the current values), then ActionStatus.Completed
        /// on that and every later call. The blocks are not else-linked, so when two trigger ticks
        /// coincide both run in source order on the same call.
        /// </summary>
        public ActionStatus KickRightLongApril2014(int counter)
        {
            // Literal table of 78 values, rebuilt on every call. From index 25 the pose blocks
            // read it in groups of thirteen: a delay, eleven joint targets in degrees (the first
            // shared by both LJ1 hinges) and a gain. The delays sit at 25, 38, 51, 64 and 77, plus
            // 12, and the gains at 37, 50, 63 and 76.
            double[] sensor = new double[] { 0.5750294903, 0.0612122841, 0.2683644152, 8.440531261, -12.6455306288, 0.4792204194, -11.6600042636, 25.0917407792, -17.5980820351, -1.2450323437, -43.9049664121, 3.3747457486, 21.2798080143, 0.2987420118, 0.0807498559, 0.2041779152, 23.9084014794, -21.2908525431, 0.7648441381, -7.4072758106, 29.7869694055, -13.5857380836, -2.2674639347, -110, 5.0770344106, 21.5814711738, -2.6308736315, 0.3138474544, 0.1808348373, 0.7112899072, 76.4898557106, 3.3529889227, -10.1774409787, -40, 1.8849469786, 0.3319841271, -90.3297176176, 8.7396746072, 10.2370546601, 0.6528458575, -8.7214260123, 5.2491681675, -0.638198797, 49.4297556707, 1.4533673252, -9.2996668291, -40.6098991896, 0.2077488621, -3.8006137031, -1.2252571384, 2.3232686759, 1.5767132368, -1.5328145188, 0.7682042479, 0.4453474919, -1.8701422018, 52.1882640748, 3.0640971694, -4.2319941978, -43.7079746089, -2.2436772428, 0.8987653632, -1.6547251817, 2.1025832831, 0.3989594562, 0.7467150911, 17.6134852565, -1.1270990414, -24.9572328999, 121.3788635272, -7.1532438654, -6.305660613, 17.2523678645, 20.9546293155, -2.7627942091, -2.142533823, 9.1033306718, 22.2173160157 };
            // gainer is reassigned at the top of each pose block before any gain expression reads
            // it, so each block's gains depend only on that block.
            double gainer = 3;
            // Base tick for the table-driven phases; every later trigger is this plus 20 plus a
            // running sum of truncated delay entries.
            int resetter = 68;

            //Reset phase
            if (counter < 40)                
            {

                //setpoint to Zero to initizalize  
                double gain = 6;  //optimized gain  
                // For any counter below 40, including zero and negatives, all listed hinges (both
                // head joints, twelve leg joints and eight arm joints) are driven toward 0 degrees
                // with the same gain 6 on every call, so the body starts the one-shot poses from a
                // common zero pose.
                TinMan.HingeControlFunctions.MoveToWithGain(Body.HJ1, TinMan.Angle.FromDegrees(0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.HJ2, TinMan.Angle.FromDegrees(0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ1, TinMan.Angle.FromDegrees(0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ1, TinMan.Angle.FromDegrees(0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RAJ1, TinMan.Angle.FromDegrees(0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LAJ1, TinMan.Angle.FromDegrees(0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RAJ2, TinMan.Angle.FromDegrees(0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LAJ2, TinMan.Angle.FromDegrees(0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RAJ3, TinMan.Angle.FromDegrees(0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LAJ3, TinMan.Angle.FromDegrees(0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RAJ4, TinMan.Angle.FromDegrees(0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LAJ4, TinMan.Angle.FromDegrees(0), gain);
            }

            //Transitional Phase 1
            if (counter == 40)
            {
                // Single-tick pose at counter 40. Each gain is a per-joint factor times gainer, so
                // the factor-1.5 joints get about 3.06 and the factor-2 joints (LLJ5, LLJ6) about
                // 4.08.
                gainer = 2.041041106035210;
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ1, TinMan.Angle.FromDegrees(0), (1 * 1.5) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ1, TinMan.Angle.FromDegrees(0), (1 * 1.5) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(0), (1 * 1.5) * gainer);    //right hip side 
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(-0.2000073582), (1 * 1.5) * gainer);
                // Factor 1 here, so LLJ2, LLJ3, RLJ5, RLJ6, RLJ4 and LLJ4 get gainer itself, about
                // 2.04.
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(5.54098049716138), (1 * 1) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(15.8661809083), (1 * 1) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(-0.866340847623693), (1 * 1) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(-11.0644300054127), (1 * 1) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(16.8873854111356), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(-15), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(0), (1 * 1) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(-28.9617131385113), (1 * 1) * gainer);
            }

            //Transitional Phase 2
            if (counter == 45)
            {
                // At counter 45 gainer becomes 4, giving 12 for the factor-3 hip hinges, 8 for
                // LLJ5 and LLJ6 and 4 for the rest. Nothing is commanded for counters 46 to 74, so
                // these are the last targets sent before 75.
                gainer = 4;
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ1, TinMan.Angle.FromDegrees(0.250836040941456), (1 * 3) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ1, TinMan.Angle.FromDegrees(0.250836040941456), (1 * 3) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(-0.736122779008868), (1 * 3) * gainer);    //right hip side 
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(-0.418079895162061), (1 * 3) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(3.04462665552063), (1 * 1) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(-16.6475970529), (1 * 1) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(-0.0254700821741215), (1 * 1) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(-6.92065973851820), (1 * 1) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(29.9991054609299), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(-18.3769896167045), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(-1.5865942899234), (1 * 1) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(-38.8495754677724), (1 * 1) * gainer);

            }

            //Transitional Phase 3
            if (counter == 75)
            {
                // At counter 75 gainer is 1, so each gain equals its literal factor. LAJ2 is sent
                // to 90 degrees at gain 10 here and is not commanded again by this method after
                // this tick.
                gainer = 1;
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LAJ2, TinMan.Angle.FromDegrees(90), (1 * 10) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ1, TinMan.Angle.FromDegrees(0), (1 * 1.5) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ1, TinMan.Angle.FromDegrees(0), (1 * 1.5) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(0.0492389942384183), (1 * 1.5) * gainer);    //right hip side 
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(45), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(4.47406852593369), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(-23.8143809660344), (1 * 3) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(1.1630191622), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(-15.3548424044960), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(-45.0239548757888), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(1.03799028460978), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(-15), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(-117.253487672353), (1 * 3) * gainer);
            }


            //Ourput3: Right Foot,Right leg,left neck, swing Left Leg 
            if (counter == resetter + (int)sensor[12] + (int)sensor[25] + 20)
            {
                // Trigger tick is 68 + (int)21.28 + (int)21.58 + 20 = 130. Each cast truncates
                // toward zero, so an entry below 1.0 adds nothing and a negative entry moves the
                // pose earlier. gainer becomes sensor[37], about 8.74.
                gainer = sensor[37];
                // Both LJ1 hinges read the same table entry, so in every table-driven block they
                // receive the same target.
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ1, TinMan.Angle.FromDegrees(sensor[26]), (1 * 1.5) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ1, TinMan.Angle.FromDegrees(sensor[26]), (1 * 1.5) * gainer);

                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(sensor[27]), (1 * 1.5) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(sensor[28]), (1 * 1.5) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(sensor[29]), (1 * 4) * gainer);
                // Per-joint factors scale the table gain: with gainer about 8.74, LLJ3 (1 * 8)
                // gets about 69.9, RLJ4 (3 * 2) about 52.4 and LLJ4 (4 * 2) about 69.9.
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(sensor[30]), (1 * 8) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(sensor[31]), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(sensor[32]), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(sensor[33]), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(sensor[34]), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(sensor[35]), (3 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(sensor[36]), (4 * 2) * gainer);
            }

            //Ourput4: Left Foot, Right leg,left neck, left Leg kick 
            if (counter == resetter + (int)sensor[12] + (int)sensor[25] + (int)sensor[38] + 20)

            {
                // Fires at 130 + (int)10.24 = 140 with gainer sensor[50], about 2.32. Joint order
                // and per-joint factors match the previous block; only the table offsets shift by
                // thirteen.
                gainer = sensor[50];
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ1, TinMan.Angle.FromDegrees(sensor[39]), (1 * 1.5) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ1, TinMan.Angle.FromDegrees(sensor[39]), (1 * 1.5) * gainer);

                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(sensor[40]), (1 * 1.5) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(sensor[41]), (1 * 1.5) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(sensor[42]), (1 * 4) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(sensor[43]), (1 * 8) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(sensor[44]), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(sensor[45]), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(sensor[46]), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(sensor[47]), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(sensor[48]), (3 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(sensor[49]), (4 * 2) * gainer);
            }

            //Output5: Right Foot, Left leg +50%,  left neck, Right leg -20% 
            if (counter == resetter + (int)sensor[12] + (int)sensor[25] + (int)sensor[38] + (int)sensor[51] + 20)
            {
                // Adds (int)1.58 = 1, so this block runs at counter 141 with gainer sensor[63],
                // about 2.10.
                gainer = sensor[63];
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ1, TinMan.Angle.FromDegrees(sensor[52]), (1 * 1.5) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ1, TinMan.Angle.FromDegrees(sensor[52]), (1 * 1.5) * gainer);

                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(sensor[53]), (1 * 1.5) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(sensor[54]), (1 * 1.5) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(sensor[55]), (1 * 4) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(sensor[56]), (1 * 8) * gainer);
                // RLJ5 takes a fixed -25 degrees with factor 2 * 2 rather than a table entry,
                // giving a gain of about 8.41 here.
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(-25), (2 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(sensor[58]), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(sensor[59]), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(sensor[60]), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(sensor[61]), (3 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(sensor[62]), (4 * 2) * gainer);
            }

            //Output6: Right Foot, Left leg -20%, Right hip 15%, left neck, Right leg -20% 
            if (counter == resetter + (int)sensor[12] + (int)sensor[25] + (int)sensor[38] + (int)sensor[51] + (int)sensor[64] + 20)
            {
                // (int)0.399 adds 0, so this trigger is also 141. On that call the previous
                // block's twelve commands go out first and these follow for the same joints, with
                // gainer sensor[76] at about 9.10. What the hinges end up doing on that tick
                // depends on how MoveToWithGain treats a second command to the same hinge.
                gainer = sensor[76];
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ1, TinMan.Angle.FromDegrees(sensor[65]), (1 * 1.5) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ1, TinMan.Angle.FromDegrees(sensor[65]), (1 * 1.5) * gainer);

                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ2, TinMan.Angle.FromDegrees(sensor[66]), (1 * 1.5) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ3, TinMan.Angle.FromDegrees(sensor[67]), (1 * 1.5) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ2, TinMan.Angle.FromDegrees(sensor[68]), (1 * 4) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ3, TinMan.Angle.FromDegrees(sensor[69]), (1 * 8) * gainer);
                // RLJ5 again gets the fixed -25 degrees, now at a gain of about 36.4 (4 times
                // 9.10).
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ5, TinMan.Angle.FromDegrees(-25), (2 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ6, TinMan.Angle.FromDegrees(sensor[71]), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ5, TinMan.Angle.FromDegrees(sensor[72]), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ6, TinMan.Angle.FromDegrees(sensor[73]), (1 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RLJ4, TinMan.Angle.FromDegrees(sensor[74]), (3 * 2) * gainer);
                TinMan.HingeControlFunctions.MoveToWithGain(Body.LLJ4, TinMan.Angle.FromDegrees(sensor[75]), (4 * 2) * gainer);
            }


            //Output 7 and 8: Disengage the action and reset to zero (normalization)
            if (counter >= resetter + (int)sensor[12] + (int)sensor[25] + (int)sensor[38] + (int)sensor[51] + (int)sensor[64] + (int)sensor[77] + 20)
            {
                // Completion tick is 141 + (int)22.22 = 163. The test uses >= rather than ==, so a
                // caller that overshoots still finishes. RAJ2 is sent back to 0 at gain 10 on each
                // such call.
                TinMan.HingeControlFunctions.MoveToWithGain(Body.RAJ2, TinMan.Angle.FromDegrees(0), 1 * 10);
                // Returned for 163 and every later counter. No other block can match at those
                // values, so RAJ2 is the only hinge these calls command.
                return ActionStatus.Completed;
            }
            // Every counter below 163 ends here, including the gaps between poses where no command
            // is sent.
            return ActionStatus.Executing;
        }




    }
}
