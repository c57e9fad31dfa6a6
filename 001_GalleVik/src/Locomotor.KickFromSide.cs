/*
 * Runs two mirrored side-kick motions one counter tick at a time, starting from a standing stance.
 * Each method is called repeatedly with a rising counter. For the first 40 ticks it keeps driving
 * the agent toward initAgentPosture1. After that, at set counter values, it sends a burst of joint
 * targets and gains through HingeControlFunctions.MoveToWithGain, taken from six 13-value
 * keyframes in a local table. Once the last delay has passed, it calls initForwardWalk and reports
 * Completed. The methods keep no state of their own between calls, so the caller owns the counter
 * and must pass each value in turn for every keyframe to fire.
 */
#region

using TinMan;

#endregion

namespace GalleVik
{
    /// <summary>
    /// The locomotor module is used to keep track of foot 
    /// placement and adding footsteps dynamically when needed. 
    /// </summary>
    partial class Locomotor
    {
    
            /// <summary>
    /// Kick the left leg from a static starting position (foot on the ground)
    /// </summary>
public ActionStatus KickLeftFromSide(int counter)
    {
      // Six keyframes of 13 values each, indices 0 to 77. For keyframe p with base b = 13*p: b+0
      // is the J1 target in degrees shared by both legs, b+1 to b+10 are per-joint targets in
      // degrees, b+11 is that keyframe's base gain, and b+12 is the delay in ticks to the next
      // keyframe, truncated to int. Example: keyframe 1 starts at index 13, its gain SHOrig[24] is
      // about 4.15, and its delay SHOrig[25] of about 0.127 truncates to 0.
      double[] SHOrig = new double[] { 
        0.896753044788053,0.374210030037414,-0.598664968095003,2.71066861488191,15.3721140903959,   
0.703804431783912,-10.2064932567071,13.3199044327917,-12.9941233461612,-1.50072555777193,-29.1792505398024,   
5.37798813047573,3.37583670129182,-30.0949411471397,-44.2764101672342,28.1319078267878,44.9239272186178,   
-2.51476785102409,19.5027904004856,26.0839451155522,-9.96743068279415,-21.4210397403214,-58.3642528254295,   
-3.03200223162254,4.15404152226498,0.127038467734604,-34.3926793319683,-43.3799213144646,35.7447508358335,   
40.0776258311305,-2.13903959379755,17.5814636655138,24.3452257063761,-9.88233397145738,-14.4778440252151,   
-59.6674695386123,-9.85036437860229,9.68574868736405,1.8753052139,-30.3808633388837,-39.1123712445201,   
32.3851919465,40.3756783564605,-0.623457206665308,22.7850685058,25.9536895272,-12.6215725311081,   
-16.3479155788346,-60,-1.48855507439812,3.06307440904568,5.1106483848,-31.6833159205196,-38.521044879,   
38.1128985193274,37.3516832796884,-5.1509364383058,13.1882596990229,22.1693942048977,-6.71695466,   
-21.8276821048,-52.204698875629,-5.73971282963007,7.06069293905069,0.155957881398946,-31.2246418862041,   
-37.6727210360419,31.7722994097757,38.1032208358403,10.3999816991333,17.1359399078454,25.2095099296964,   
-11.1224663839934,-26.1759420550454,-60.6689112394631,-4.52959247334842,10.7281702374,31.8637128332};
      
      double Gain = 3;
      // The counter value at which keyframe 0 fires; each later trigger is k plus a running sum of
      // truncated delays from the table.
      int k = 40;
      if(counter < k)
        {
        // Runs on every tick before k, so the kick starts from this stance; on these ticks no
        // keyframe fires and the method returns Executing.
        initAgentPosture1();  
        }
   // Keyframe 0, at counter 40. Every trigger uses ==, so a keyframe fires only if the caller
   // passes exactly that counter; a skipped value skips the keyframe.
   if (counter == k)
        {
        // Each keyframe first loads its own base gain, here SHOrig[11] of about 5.38; each joint
        // call then scales it, so LLJ5 below gets 5 * 5.38, about 26.9.
        Gain = SHOrig[0+11];
          // Both arm J1 joints get a fixed -60 degree target at fixed gain 6, sent only in this
          // keyframe and not read from the table.
          HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-60), 6);
HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-60), 6);

// In every keyframe both J1 joints share the single target SHOrig[b+0] and the same gain.
HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(SHOrig[0+0]), 1.5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(SHOrig[0+0]), 1.5*Gain );


// In this method b+1 and b+2 drive RLJ2 and RLJ3, and b+3 and b+4 drive LLJ2 and LLJ3. Likewise
// b+5 and b+6 go to the right J5/J6, b+7 and b+8 to the left J5/J6, b+9 to RLJ4, and b+10 to LLJ4.
HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(SHOrig[0+1]), 1.5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(SHOrig[0+2]), 1.5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(SHOrig[0+3]), 1*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(SHOrig[0+4]), 1*Gain );

HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(SHOrig[0+5]), 1*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(SHOrig[0+6]), 1*Gain );
// The gain multipliers differ per joint and per keyframe. Here LLJ5 and LLJ6 get 5*Gain while RLJ5
// and RLJ6 get 1*Gain.
HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(SHOrig[0+7]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(SHOrig[0+8]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(SHOrig[0+9]), 1*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(SHOrig[0+10]), 1*Gain );

       
        }

// Keyframe 1 fires at 40 + (int)3.376 = 43.
if (counter == k+(int)SHOrig[0+12])
{
 Gain = SHOrig[0+24];
HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(SHOrig[0+13]), 3*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(SHOrig[0+13]), 3*Gain );

HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(SHOrig[0+14]), 3*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(SHOrig[0+15]), 3*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(SHOrig[0+16]), 1*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(SHOrig[0+17]), 1*Gain );

HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(SHOrig[0+18]), 1*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(SHOrig[0+19]), 1*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(SHOrig[0+20]), 5*Gain);
HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(SHOrig[0+21]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(SHOrig[0+22]), 1*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(SHOrig[0+23]), 1*Gain );
}
       

// Keyframe 2 has offset (int)SHOrig[25] = 0, so it fires at 43 as well, in the same call right
// after keyframe 1. Its calls for the same joints are therefore issued after keyframe 1's.
if (counter == k+(int)SHOrig[0+12]+(int)SHOrig[0+25])
{
Gain = SHOrig[0+37];
HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(SHOrig[0+26]), 2*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(SHOrig[0+26]), 2*Gain );

HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(SHOrig[0+27]),2 *Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(SHOrig[0+28]), 2*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(SHOrig[0+29]), 4*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(SHOrig[0+30]), 5*Gain );

HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(SHOrig[0+31]), 3*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(SHOrig[0+32]), 3*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(SHOrig[0+33]), 3*Gain);
HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(SHOrig[0+34]), 3*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(SHOrig[0+35]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(SHOrig[0+36]), 5*Gain );
}

// Keyframe 3 fires at 43 + (int)1.875 = 44.
if (counter == k+(int)SHOrig[0+12]+(int)SHOrig[0+25]+(int)SHOrig[0+38])
{
Gain = SHOrig[0+50];
HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(SHOrig[0+39]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(SHOrig[0+39]), 5*Gain );

HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(SHOrig[0+40]),5* Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(SHOrig[0+41]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(SHOrig[0+42]), 4*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(SHOrig[0+43]), 6*Gain );

HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(SHOrig[0+44]), 2*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(SHOrig[0+45]), 2*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(SHOrig[0+46]),2*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(SHOrig[0+47]), 2*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(SHOrig[0+48]), 6*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(SHOrig[0+49]), 6*Gain );
}

// Keyframe 4 fires at 44 + (int)5.11 = 49.
if (counter == k+(int)SHOrig[0+12]+(int)SHOrig[0+25]+(int)SHOrig[0+38]+(int)SHOrig[0+51])
{
Gain = SHOrig[0+63];
HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(SHOrig[0+52]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(SHOrig[0+52]), 5*Gain );

HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(SHOrig[0+53]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(SHOrig[0+54]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(SHOrig[0+55]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(SHOrig[0+56]), 6*Gain );

HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(SHOrig[0+57]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(SHOrig[0+58]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(SHOrig[0+59]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(SHOrig[0+60]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(SHOrig[0+61]), 6*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(SHOrig[0+62]), 6*Gain );
}

// SHOrig[64], about 0.156, truncates to 0, so keyframe 5 also fires at 49, directly after keyframe
// 4 in the same call.
if (counter == k+(int)SHOrig[0+12]+(int)SHOrig[0+25]+(int)SHOrig[0+38]+(int)SHOrig[0+51]+(int)SHOrig[0+64])
{
Gain = SHOrig[0+76];
HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(SHOrig[0+65]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(SHOrig[0+65]), 5*Gain );

HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(SHOrig[0+66]),5* Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(SHOrig[0+67]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(SHOrig[0+68]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(SHOrig[0+69]), 5*Gain );

HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(SHOrig[0+70]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(SHOrig[0+71]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(SHOrig[0+72]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(SHOrig[0+73]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(SHOrig[0+74]), 6*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(SHOrig[0+75]),6*Gain );
}
// The final delay (int)31.86 = 31 puts this at 49 + 31 = 80, where forward walking is set up with
// 2.0f. Because of ==, this happens only on exactly 80.
if (counter == k+(int)SHOrig[0+12]+(int)SHOrig[0+25]+(int)SHOrig[0+38]+(int)SHOrig[0+51]+(int)SHOrig[0+64]+(int)SHOrig[0+77])
   {
    initForwardWalk(2.0f);
    }
    
    // Same sum as the check above but with >=, so every counter from 80 on returns Completed, even
    // if 80 itself was skipped and initForwardWalk never ran.
    if (counter >= k+(int)SHOrig[0+12]+(int)SHOrig[0+25]+(int)SHOrig[0+38]+(int)SHOrig[0+51]+(int)SHOrig[0+64]+(int)SHOrig[0+77])
        {
        return ActionStatus.Completed;
        }
      // Counters 41, 42, 45 to 48 and 50 to 79 send no new commands and only return Executing.
      return ActionStatus.Executing;
   }
        
        
          /// <summary>
    ///Kicking the right leg from a static starting position (foot on the ground).
    /// </summary>
    /// <param name="counter">A counter reflecting the current state of the action.</param>
    public ActionStatus KickRightFromSide(int counter)
    {
      // A separate literal holding the same values as the table in KickLeftFromSide. Editing one
      // does not change the other. With these values the trigger counters come out the same: 40,
      // 43, 43, 44, 49, 49 and 80.
      double[] SHOrig = new double[] { 
        0.896753044788053,0.374210030037414,-0.598664968095003,2.71066861488191,15.3721140903959,
0.703804431783912,-10.2064932567071,13.3199044327917,-12.9941233461612,-1.50072555777193,-29.1792505398024,  
5.37798813047573,3.37583670129182,-30.0949411471397,-44.2764101672342,28.1319078267878,44.9239272186178,   
-2.51476785102409,19.5027904004856,26.0839451155522,-9.96743068279415,-21.4210397403214,-58.3642528254295,   
-3.03200223162254,4.15404152226498,0.127038467734604,-34.3926793319683,-43.3799213144646,35.7447508358335,   
40.0776258311305,-2.13903959379755,17.5814636655138,24.3452257063761,-9.88233397145738,-14.4778440252151,   
-59.6674695386123,-9.85036437860229,9.68574868736405,1.8753052139,-30.3808633388837,-39.1123712445201,   
32.3851919465,40.3756783564605,-0.623457206665308,22.7850685058,25.9536895272,-12.6215725311081,   
-16.3479155788346,-60,-1.48855507439812,3.06307440904568,5.1106483848,-31.6833159205196,-38.521044879,   
38.1128985193274,37.3516832796884,-5.1509364383058,13.1882596990229,22.1693942048977,-6.71695466,   
-21.8276821048,-52.204698875629,-5.73971282963007,7.06069293905069,0.155957881398946,-31.2246418862041,   
-37.6727210360419,31.7722994097757,38.1032208358403,10.3999816991333,17.1359399078454,25.2095099296964,   
-11.1224663839934,-26.1759420550454,-60.6689112394631,-4.52959247334842,10.7281702374,31.8637128332};
      
      double Gain = 3;
      int k = 40;
      // As in the left kick, each tick before 40 drives the agent toward initAgentPosture1 and
      // ends in Executing.
      if(counter < k)
        {
        initAgentPosture1();  
        }
   // Keyframe 0 at counter 40; the same exact-match rule applies to every keyframe here.
   if (counter == k)
        {
        Gain = SHOrig[0+11];
          // The arms get the same fixed -60 degree targets as in the left kick, so only the legs
          // are mirrored.
          HingeControlFunctions.MoveToWithGain(Body.LAJ1, Angle.FromDegrees(-60), 6);
HingeControlFunctions.MoveToWithGain(Body.RAJ1, Angle.FromDegrees(-60), 6);

// Mirror of KickLeftFromSide: each LLJ call there is an RLJ call here and vice versa, with the
// same table index and gain factor.
HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(SHOrig[0+0]), 1.5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(SHOrig[0+0]), 1.5*Gain );


// When mirrored, the J2 targets (b+1, b+3) and J6 targets (b+6, b+8) are negated, while J1, J3, J4
// and J5 use the table values unchanged. Example: LLJ2 goes to -0.374 degrees here, where the left
// kick sends RLJ2 to +0.374.
HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-SHOrig[0+1]), 1.5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(SHOrig[0+2]), 1.5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-SHOrig[0+3]), 1*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(SHOrig[0+4]), 1*Gain );

HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(SHOrig[0+5]), 1*Gain );
// Negated J6 target: -(-10.206) = +10.206 degrees for LLJ6, matching the -10.206 sent to RLJ6 in
// the left kick.
HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-SHOrig[0+6]), 1*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(SHOrig[0+7]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-SHOrig[0+8]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(SHOrig[0+9]), 1*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(SHOrig[0+10]), 1*Gain );

       
        }

// Keyframe 1 at 40 + 3 = 43, with base gain SHOrig[24] of about 4.15.
if (counter == k+(int)SHOrig[0+12])
{
 Gain = SHOrig[0+24];
HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(SHOrig[0+13]), 3*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(SHOrig[0+13]), 3*Gain );

HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-SHOrig[0+14]), 3*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(SHOrig[0+15]), 3*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-SHOrig[0+16]), 1*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(SHOrig[0+17]), 1*Gain );

HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(SHOrig[0+18]), 1*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-SHOrig[0+19]), 1*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(SHOrig[0+20]), 5*Gain);
HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-SHOrig[0+21]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(SHOrig[0+22]), 1*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(SHOrig[0+23]), 1*Gain );
}
       

// Zero offset again, so keyframe 2 runs at 43 in the same call, after keyframe 1.
if (counter == k+(int)SHOrig[0+12]+(int)SHOrig[0+25])
{
Gain = SHOrig[0+37];
HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(SHOrig[0+26]), 2*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(SHOrig[0+26]), 2*Gain );

HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-SHOrig[0+27]),2 *Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(SHOrig[0+28]), 2*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-SHOrig[0+29]), 4*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(SHOrig[0+30]), 5*Gain );

HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(SHOrig[0+31]), 3*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-SHOrig[0+32]), 3*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(SHOrig[0+33]), 3*Gain);
HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-SHOrig[0+34]), 3*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(SHOrig[0+35]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(SHOrig[0+36]), 5*Gain );
}

// Keyframe 3 at 44, with base gain SHOrig[50] of about 3.06.
if (counter == k+(int)SHOrig[0+12]+(int)SHOrig[0+25]+(int)SHOrig[0+38])
{
Gain = SHOrig[0+50];
HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(SHOrig[0+39]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(SHOrig[0+39]), 5*Gain );

HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-SHOrig[0+40]),5* Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(SHOrig[0+41]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-SHOrig[0+42]), 4*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(SHOrig[0+43]), 6*Gain );

HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(SHOrig[0+44]), 2*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-SHOrig[0+45]), 2*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(SHOrig[0+46]),2*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-SHOrig[0+47]), 2*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(SHOrig[0+48]), 6*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(SHOrig[0+49]), 6*Gain );
}

// Keyframe 4 at 49, with base gain SHOrig[63] of about 7.06.
if (counter == k+(int)SHOrig[0+12]+(int)SHOrig[0+25]+(int)SHOrig[0+38]+(int)SHOrig[0+51])
{
Gain = SHOrig[0+63];
HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(SHOrig[0+52]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(SHOrig[0+52]), 5*Gain );

HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-SHOrig[0+53]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(SHOrig[0+54]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-SHOrig[0+55]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(SHOrig[0+56]), 6*Gain );

HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(SHOrig[0+57]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-SHOrig[0+58]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(SHOrig[0+59]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-SHOrig[0+60]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(SHOrig[0+61]), 6*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(SHOrig[0+62]), 6*Gain );
}

// Zero offset from SHOrig[64], so keyframe 5 runs at 49 right after keyframe 4, with base gain
// SHOrig[76] of about 10.73.
if (counter == k+(int)SHOrig[0+12]+(int)SHOrig[0+25]+(int)SHOrig[0+38]+(int)SHOrig[0+51]+(int)SHOrig[0+64])
{
Gain = SHOrig[0+76];
HingeControlFunctions.MoveToWithGain(Body.LLJ1, Angle.FromDegrees(SHOrig[0+65]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ1, Angle.FromDegrees(SHOrig[0+65]), 5*Gain );

HingeControlFunctions.MoveToWithGain(Body.LLJ2, Angle.FromDegrees(-SHOrig[0+66]),5* Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ3, Angle.FromDegrees(SHOrig[0+67]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ2, Angle.FromDegrees(-SHOrig[0+68]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ3, Angle.FromDegrees(SHOrig[0+69]), 5*Gain );

HingeControlFunctions.MoveToWithGain(Body.LLJ5, Angle.FromDegrees(SHOrig[0+70]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromDegrees(-SHOrig[0+71]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ5, Angle.FromDegrees(SHOrig[0+72]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromDegrees(-SHOrig[0+73]), 5*Gain );
HingeControlFunctions.MoveToWithGain(Body.LLJ4, Angle.FromDegrees(SHOrig[0+74]), 6*Gain );
HingeControlFunctions.MoveToWithGain(Body.RLJ4, Angle.FromDegrees(SHOrig[0+75]),6*Gain );
}
// On exactly 80 the kick hands over to initForwardWalk(2.0f), the same as the left kick.
if (counter == k+(int)SHOrig[0+12]+(int)SHOrig[0+25]+(int)SHOrig[0+38]+(int)SHOrig[0+51]+(int)SHOrig[0+64]+(int)SHOrig[0+77])
   {
    initForwardWalk(2.0f);
    }
    
    // From 80 on every call returns Completed, whether or not the handover above ran.
    if (counter >= k+(int)SHOrig[0+12]+(int)SHOrig[0+25]+(int)SHOrig[0+38]+(int)SHOrig[0+51]+(int)SHOrig[0+64]+(int)SHOrig[0+77])
        {
        return ActionStatus.Completed;
        }
      // Reached on every counter below 80, including the ticks between keyframes that send no
      // commands.
      return ActionStatus.Executing;
   }
        
    }
}
