// A stand-in for the TinMan agent library, which no package registry serves: written from the
// GalleVik agent's calls, with only the members it uses (see README). This file: the NAO body,
// its hinges and the hinge control function.
using System.Collections.Generic;

namespace TinMan
{
    /// <summary>
    /// One joint of the robot: the angle last perceived (HJ) and the speed the agent wants, which
    /// the host sends to the server (rad/s) whenever it changes.
    /// </summary>
    public sealed class Hinge
    {
        public Hinge(string perceptorLabel, string effectorLabel)
        {
            PerceptorLabel = perceptorLabel;
            EffectorLabel = effectorLabel;
        }

        public string PerceptorLabel { get; private set; }
        public string EffectorLabel { get; private set; }
        public Angle Angle { get; internal set; }
        public AngularSpeed DesiredSpeed { get; set; }
    }

    /// <summary>The NAO robot of the scene rsg/agent/nao/nao_hetero.rsg of the given type.</summary>
    public class NaoBody
    {
        public NaoBody(int robotType)
        {
            RobotType = robotType;
            HJ1 = new Hinge("hj1", "he1");
            HJ2 = new Hinge("hj2", "he2");
            LAJ1 = new Hinge("laj1", "lae1");
            LAJ2 = new Hinge("laj2", "lae2");
            LAJ3 = new Hinge("laj3", "lae3");
            LAJ4 = new Hinge("laj4", "lae4");
            RAJ1 = new Hinge("raj1", "rae1");
            RAJ2 = new Hinge("raj2", "rae2");
            RAJ3 = new Hinge("raj3", "rae3");
            RAJ4 = new Hinge("raj4", "rae4");
            LLJ1 = new Hinge("llj1", "lle1");
            LLJ2 = new Hinge("llj2", "lle2");
            LLJ3 = new Hinge("llj3", "lle3");
            LLJ4 = new Hinge("llj4", "lle4");
            LLJ5 = new Hinge("llj5", "lle5");
            LLJ6 = new Hinge("llj6", "lle6");
            RLJ1 = new Hinge("rlj1", "rle1");
            RLJ2 = new Hinge("rlj2", "rle2");
            RLJ3 = new Hinge("rlj3", "rle3");
            RLJ4 = new Hinge("rlj4", "rle4");
            RLJ5 = new Hinge("rlj5", "rle5");
            RLJ6 = new Hinge("rlj6", "rle6");
            AllHinges = new[] { HJ1, HJ2, LAJ1, LAJ2, LAJ3, LAJ4, RAJ1, RAJ2, RAJ3, RAJ4,
                                LLJ1, LLJ2, LLJ3, LLJ4, LLJ5, LLJ6, RLJ1, RLJ2, RLJ3, RLJ4, RLJ5, RLJ6 };
        }

        public int RobotType { get; private set; }
        public IEnumerable<Hinge> AllHinges { get; private set; }

        public Hinge HJ1 { get; private set; }
        public Hinge HJ2 { get; private set; }
        public Hinge LAJ1 { get; private set; }
        public Hinge LAJ2 { get; private set; }
        public Hinge LAJ3 { get; private set; }
        public Hinge LAJ4 { get; private set; }
        public Hinge RAJ1 { get; private set; }
        public Hinge RAJ2 { get; private set; }
        public Hinge RAJ3 { get; private set; }
        public Hinge RAJ4 { get; private set; }
        public Hinge LLJ1 { get; private set; }
        public Hinge LLJ2 { get; private set; }
        public Hinge LLJ3 { get; private set; }
        public Hinge LLJ4 { get; private set; }
        public Hinge LLJ5 { get; private set; }
        public Hinge LLJ6 { get; private set; }
        public Hinge RLJ1 { get; private set; }
        public Hinge RLJ2 { get; private set; }
        public Hinge RLJ3 { get; private set; }
        public Hinge RLJ4 { get; private set; }
        public Hinge RLJ5 { get; private set; }
        public Hinge RLJ6 { get; private set; }
    }

    public static class HingeControlFunctions
    {
        /// <summary>
        /// Sets the hinge's speed toward the target angle: the angle still to go (radians) times the
        /// gain, in rad/s.
        /// </summary>
        public static void MoveToWithGain(Hinge hinge, Angle targetAngle, double gain)
        {
            hinge.DesiredSpeed = AngularSpeed.FromRadiansPerSecond((targetAngle.Radians - hinge.Angle.Radians) * gain);
        }
    }
}
