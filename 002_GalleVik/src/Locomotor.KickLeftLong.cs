/*
 * Drives a fixed joint sequence timed by a tick counter. Each call takes the caller's counter and
 * issues hinge targets and gains through HingeControlFunctions.MoveToWithGain for whichever phase
 * that tick matches, then reports whether the sequence is still running. The early phases are
 * hard-coded. The later ones read target angles, gain bases and phase lengths from one constant
 * array of doubles. Most phases fire only on an exact counter value, so a counter that skips a
 * value skips that phase entirely; the method itself keeps no state between calls.
 */
using System;
using System.Timers;

using TinMan;

namespace GalleVik
{
    partial class Locomotor
    {
        /// <summary>
        /// Returns ActionStatus.Executing for every counter below 163 and ActionStatus.Completed
        /// from 163 onward. Passing the same counter again re-issues the same commands, since
        /// nothing is tracked here.
        /// </summary>
        public ActionStatus KickLeftLong(Int32 counter)
{
// Constant parameter table of 78 values. Indices 12, 25, 38, 51, 64 and 77 set phase lengths,
// truncated to whole ticks. Indices 37, 50, 63 and 76 set gain bases. Most of indices 26 through
// 75 are target angles in degrees for the leg hinges.
double[] Chromosome = new double[] {0.5750294903,0.0612122841,0.2683644152,8.440531261,-12.6455306288,0.4792204194,-11.6600042636,25.0917407792,-17.5980820351,-1.2450323437,-43.9049664121,3.3747457486,21.2798080143,0.2987420118,0.0807498559,0.2041779152,23.9084014794,-21.2908525431,0.7648441381,-7.4072758106,29.7869694055,-13.5857380836,-2.2674639347,-110,5.0770344106,21.5814711738,-2.6308736315,0.3138474544,0.1808348373,0.7112899072,76.4898557106,3.3529889227,-10.1774409787,-40,1.8849469786,0.3319841271,-90.3297176176,8.7396746072,10.2370546601,0.6528458575,-8.7214260123,5.2491681675,-0.638198797,49.4297556707,1.4533673252,-9.2996668291,-40.6098991896,0.2077488621,-3.8006137031,-1.2252571384,2.3232686759,1.5767132368,-1.5328145188,0.7682042479,0.4453474919,-1.8701422018,52.1882640748,3.0640971694,-4.2319941978,-43.7079746089,-2.2436772428,0.8987653632,-1.6547251817,2.1025832831,0.3989594562,0.7467150911,17.6134852565,-1.1270990414,-24.9572328999,121.3788635272,-7.1532438654,-6.305660613,17.2523678645,20.9546293155,-2.7627942091,-2.142533823,9.1033306718,22.2173160157};
// Gain base that each phase from tick 40 on reassigns before its calls, then multiplies by a
// per-joint factor.
double CompTime = 3;
// Base tick offset for the table-timed phases. Together with the fixed +20 in each condition, the
// first such phase starts at 68 + 21 + 21 + 20 = 130.
Int32 ShiftTime = 68;
// Runs on every call with a counter below 40, including zero or negative counters. Each time, it
// commands every listed hinge to 0 degrees with a fixed gain of 6.
if(counter<40)
{
double GainFactor = 6;
HingeControlFunctions.MoveToWithGain(Body.HJ1,TinMan.Angle.FromDegrees(0),GainFactor);
HingeControlFunctions.MoveToWithGain(Body.HJ2,TinMan.Angle.FromDegrees(0),GainFactor);
HingeControlFunctions.MoveToWithGain(Body.LLJ1,TinMan.Angle.FromDegrees(0),GainFactor);
HingeControlFunctions.MoveToWithGain(Body.RLJ1,TinMan.Angle.FromDegrees(0),GainFactor);
HingeControlFunctions.MoveToWithGain(Body.LLJ2,TinMan.Angle.FromDegrees(0),GainFactor);
HingeControlFunctions.MoveToWithGain(Body.RLJ2,TinMan.Angle.FromDegrees(0),GainFactor);
HingeControlFunctions.MoveToWithGain(Body.LLJ3,TinMan.Angle.FromDegrees(0),GainFactor);
HingeControlFunctions.MoveToWithGain(Body.RLJ3,TinMan.Angle.FromDegrees(0),GainFactor);
HingeControlFunctions.MoveToWithGain(Body.LLJ4,TinMan.Angle.FromDegrees(0),GainFactor);
HingeControlFunctions.MoveToWithGain(Body.RLJ4,TinMan.Angle.FromDegrees(0),GainFactor);
HingeControlFunctions.MoveToWithGain(Body.LLJ5,TinMan.Angle.FromDegrees(0),GainFactor);
HingeControlFunctions.MoveToWithGain(Body.RLJ5,TinMan.Angle.FromDegrees(0),GainFactor);
HingeControlFunctions.MoveToWithGain(Body.LLJ6,TinMan.Angle.FromDegrees(0),GainFactor);
HingeControlFunctions.MoveToWithGain(Body.RLJ6,TinMan.Angle.FromDegrees(0),GainFactor);
HingeControlFunctions.MoveToWithGain(Body.RAJ1,TinMan.Angle.FromDegrees(0),GainFactor);
HingeControlFunctions.MoveToWithGain(Body.LAJ1,TinMan.Angle.FromDegrees(0),GainFactor);
HingeControlFunctions.MoveToWithGain(Body.RAJ2,TinMan.Angle.FromDegrees(0),GainFactor);
HingeControlFunctions.MoveToWithGain(Body.LAJ2,TinMan.Angle.FromDegrees(0),GainFactor);
HingeControlFunctions.MoveToWithGain(Body.RAJ3,TinMan.Angle.FromDegrees(0),GainFactor);
HingeControlFunctions.MoveToWithGain(Body.LAJ3,TinMan.Angle.FromDegrees(0),GainFactor);
HingeControlFunctions.MoveToWithGain(Body.RAJ4,TinMan.Angle.FromDegrees(0),GainFactor);
HingeControlFunctions.MoveToWithGain(Body.LAJ4,TinMan.Angle.FromDegrees(0),GainFactor);
}
// One-shot phase that fires only on exactly tick 40. Gains are CompTime times a per-joint factor,
// for example 1.5 × 2.041 ≈ 3.06 for LLJ1 and 2 × 2.041 ≈ 4.08 for RLJ5. From here on, LLJ1 and
// RLJ1 get the same target in every phase.
if(counter==40)
{
CompTime = 2.0410411060352;
HingeControlFunctions.MoveToWithGain(Body.LLJ1,TinMan.Angle.FromDegrees(0),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ1,TinMan.Angle.FromDegrees(0),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ2,TinMan.Angle.FromDegrees(0),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ3,TinMan.Angle.FromDegrees(-0.2000073582),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ2,TinMan.Angle.FromDegrees(-5.54098049716138),1 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ3,TinMan.Angle.FromDegrees(15.8661809083),1 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ5,TinMan.Angle.FromDegrees(-0.866340847623693),1 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ6,TinMan.Angle.FromDegrees(11.0644300054127),1 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ5,TinMan.Angle.FromDegrees(16.8873854111356),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ6,TinMan.Angle.FromDegrees(15),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ4,TinMan.Angle.FromDegrees(0),1 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ4,TinMan.Angle.FromDegrees(-28.9617131385113),1 * CompTime);
}
// One-shot phase at tick 45, five ticks after the previous one. With CompTime 4, the factors 3, 1
// and 2 give gains of 12, 4 and 8. Ticks 41–44 and 46–74 match no block, so those calls issue no
// commands and only return Executing.
if(counter==45)
{
CompTime = 4;
HingeControlFunctions.MoveToWithGain(Body.LLJ1,TinMan.Angle.FromDegrees(0.250836040941456),3 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ1,TinMan.Angle.FromDegrees(0.250836040941456),3 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ2,TinMan.Angle.FromDegrees(0.736122779008868),3 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ3,TinMan.Angle.FromDegrees(-0.418079895162061),3 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ2,TinMan.Angle.FromDegrees(-3.04462665552063),1 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ3,TinMan.Angle.FromDegrees(-16.6475970529),1 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ5,TinMan.Angle.FromDegrees(-0.0254700821741215),1 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ6,TinMan.Angle.FromDegrees(6.9206597385182),1 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ5,TinMan.Angle.FromDegrees(29.9991054609299),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ6,TinMan.Angle.FromDegrees(18.3769896167045),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ4,TinMan.Angle.FromDegrees(-1.5865942899234),1 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ4,TinMan.Angle.FromDegrees(-38.8495754677724),1 * CompTime);
}
// One-shot phase at tick 75. It is the only phase after the first 40 ticks that commands an arm
// hinge: RAJ2 goes to −90 degrees with a fixed gain of 10, independent of CompTime.
if(counter==75)
{
CompTime = 1;
HingeControlFunctions.MoveToWithGain(Body.RAJ2,TinMan.Angle.FromDegrees(-90),10);
HingeControlFunctions.MoveToWithGain(Body.LLJ1,TinMan.Angle.FromDegrees(0),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ1,TinMan.Angle.FromDegrees(0),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ2,TinMan.Angle.FromDegrees(-0.0492389942384183),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ3,TinMan.Angle.FromDegrees(45),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ2,TinMan.Angle.FromDegrees(-4.47406852593369),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ3,TinMan.Angle.FromDegrees(-23.8143809660344),3 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ5,TinMan.Angle.FromDegrees(1.1630191622),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ6,TinMan.Angle.FromDegrees(15.354842404496),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ5,TinMan.Angle.FromDegrees(-45.0239548757888),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ6,TinMan.Angle.FromDegrees(-1.03799028460978),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ4,TinMan.Angle.FromDegrees(-15),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ4,TinMan.Angle.FromDegrees(-117.253487672353),3 * CompTime);
}
// First table-timed phase. The casts truncate toward zero, so 21.28 and 21.58 both become 21 and
// the phase fires at 68 + 21 + 21 + 20 = 130. Changing index 12 or 25 shifts this phase and every
// later one, because each threshold extends the previous sum.
if(counter==ShiftTime+(Int32)Chromosome[12]+(Int32)Chromosome[25]+20)
{
// Index 37 is about 8.74. The factors below therefore give gains of about 13.1 (1.5×), 17.5 (2×),
// 35.0 (4×), 52.4 (6×) and 69.9 (8×).
CompTime = Chromosome[37];
HingeControlFunctions.MoveToWithGain(Body.LLJ1,TinMan.Angle.FromDegrees(Chromosome[26]),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ1,TinMan.Angle.FromDegrees(Chromosome[26]),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ2,TinMan.Angle.FromDegrees(-1*Chromosome[27]),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ3,TinMan.Angle.FromDegrees(Chromosome[28]),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ2,TinMan.Angle.FromDegrees(-1*Chromosome[29]),4 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ3,TinMan.Angle.FromDegrees(Chromosome[30]),8 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ5,TinMan.Angle.FromDegrees(Chromosome[31]),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ6,TinMan.Angle.FromDegrees(-1*Chromosome[32]),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ5,TinMan.Angle.FromDegrees(Chromosome[33]),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ6,TinMan.Angle.FromDegrees(-1*Chromosome[34]),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ4,TinMan.Angle.FromDegrees(Chromosome[35]),6 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ4,TinMan.Angle.FromDegrees(Chromosome[36]),8 * CompTime);
}
// Adds index 38 (10.24 truncates to 10), so this phase fires at 140, ten ticks after the previous
// one. Its gain base comes from index 50, about 2.32.
if(counter==ShiftTime+(Int32)Chromosome[12]+(Int32)Chromosome[25]+(Int32)Chromosome[38]+20)
{
CompTime = Chromosome[50];
HingeControlFunctions.MoveToWithGain(Body.LLJ1,TinMan.Angle.FromDegrees(Chromosome[39]),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ1,TinMan.Angle.FromDegrees(Chromosome[39]),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ2,TinMan.Angle.FromDegrees(-1*Chromosome[40]),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ3,TinMan.Angle.FromDegrees(Chromosome[41]),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ2,TinMan.Angle.FromDegrees(-1*Chromosome[42]),4 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ3,TinMan.Angle.FromDegrees(Chromosome[43]),8 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ5,TinMan.Angle.FromDegrees(Chromosome[44]),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ6,TinMan.Angle.FromDegrees(-1*Chromosome[45]),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ5,TinMan.Angle.FromDegrees(Chromosome[46]),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ6,TinMan.Angle.FromDegrees(-1*Chromosome[47]),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ4,TinMan.Angle.FromDegrees(Chromosome[48]),6 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ4,TinMan.Angle.FromDegrees(Chromosome[49]),8 * CompTime);
}
// Adds index 51 (1.58 truncates to 1), so this phase fires at 141. Here and in the next phase,
// LLJ5 is sent to a literal −25 degrees with factor 4 rather than to a table value.
if(counter==ShiftTime+(Int32)Chromosome[12]+(Int32)Chromosome[25]+(Int32)Chromosome[38]+(Int32)Chromosome[51]+20)
{
CompTime = Chromosome[63];
HingeControlFunctions.MoveToWithGain(Body.LLJ1,TinMan.Angle.FromDegrees(Chromosome[52]),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ1,TinMan.Angle.FromDegrees(Chromosome[52]),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ2,TinMan.Angle.FromDegrees(-1*Chromosome[53]),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ3,TinMan.Angle.FromDegrees(Chromosome[54]),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ2,TinMan.Angle.FromDegrees(-1*Chromosome[55]),4 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ3,TinMan.Angle.FromDegrees(Chromosome[56]),8 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ5,TinMan.Angle.FromDegrees(-25),4 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ6,TinMan.Angle.FromDegrees(-1*Chromosome[58]),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ5,TinMan.Angle.FromDegrees(Chromosome[59]),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ6,TinMan.Angle.FromDegrees(-1*Chromosome[60]),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ4,TinMan.Angle.FromDegrees(Chromosome[61]),6 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ4,TinMan.Angle.FromDegrees(Chromosome[62]),8 * CompTime);
}
// Index 64 is 0.399, which truncates to 0, so this threshold is also 141. On that tick both this
// block and the previous one run, and this block's calls for the same twelve leg hinges are issued
// second.
if(counter==ShiftTime+(Int32)Chromosome[12]+(Int32)Chromosome[25]+(Int32)Chromosome[38]+(Int32)Chromosome[51]+(Int32)Chromosome[64]+20)
{
// Index 76 is about 9.10, giving gains from about 13.7 (1.5×) up to about 72.8 (8×).
CompTime = Chromosome[76];
HingeControlFunctions.MoveToWithGain(Body.LLJ1,TinMan.Angle.FromDegrees(Chromosome[65]),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ1,TinMan.Angle.FromDegrees(Chromosome[65]),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ2,TinMan.Angle.FromDegrees(-1*Chromosome[66]),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ3,TinMan.Angle.FromDegrees(Chromosome[67]),1.5 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ2,TinMan.Angle.FromDegrees(-1*Chromosome[68]),4 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ3,TinMan.Angle.FromDegrees(Chromosome[69]),8 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ5,TinMan.Angle.FromDegrees(-25),4 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ6,TinMan.Angle.FromDegrees(-1*Chromosome[71]),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ5,TinMan.Angle.FromDegrees(Chromosome[72]),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ6,TinMan.Angle.FromDegrees(-1*Chromosome[73]),2 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.LLJ4,TinMan.Angle.FromDegrees(Chromosome[74]),6 * CompTime);
HingeControlFunctions.MoveToWithGain(Body.RLJ4,TinMan.Angle.FromDegrees(Chromosome[75]),8 * CompTime);
}
// The only test that is not an exact match. Adding index 77 (22.22 truncates to 22) gives 141 + 22
// = 163, so every counter from 163 upward reports completion. A counter that jumps past an exact
// phase tick still ends the sequence here.
if(counter>=ShiftTime+(Int32)Chromosome[12]+(Int32)Chromosome[25]+(Int32)Chromosome[38]+(Int32)Chromosome[51]+(Int32)Chromosome[64]+(Int32)Chromosome[77]+20)
{
// Returned without any hinge commands on this call, since no earlier block matches a counter of
// 163 or more.
return ActionStatus.Completed;
}
// Returned for every counter below 163, whether or not this tick matched a phase.
return ActionStatus.Executing;}    }
}
