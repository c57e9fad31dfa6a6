/*
 * Holds the settings for an IK player action: a target X and Y, a gain, and two flags for slowing
 * down and rotating. Defaults are set first, and the string constructor then overwrites them in
 * order. A shorter parameter list leaves the later fields at their defaults.
 */
using System;

namespace GalleVik
{
    class IKActionArgs : ActionArgs
    {
        private double targetX;
        public double TargetX
        {
            get { return targetX; }
            set { targetX = value; }
        }

        private double targetY;
        public double TargetY
        {
            get { return targetY; }
            set { targetY = value; }
        }

        private double gain;
        public double Gain
        {
            get { return gain; }
            set { gain = value; }
        }

        private bool slowDown;
        public bool SlowDown
        {
            get { return slowDown; }
            set { slowDown = value; }
        }

        private bool rotate;
        public bool Rotate
        {
            get { return rotate; }
            set { rotate = value; }
        }

        public IKActionArgs()
        {
            Initialize();
        }

        /// <summary>
        /// Parameters are read in the order X, Y, gain, slowDown, rotate. For example, ("20","5")
        /// gives X=20 and Y=5, and keeps gain 8 with both flags false. Text that cannot be parsed
        /// makes Convert throw.
        /// </summary>
        public IKActionArgs(params string[] actionParameters)
        {
            Initialize();
            if (actionParameters.Length > 0)
            {
                targetX = Convert.ToDouble(actionParameters[0]);
                if (actionParameters.Length > 1)
                {
                    targetY = Convert.ToDouble(actionParameters[1]);
                    if (actionParameters.Length > 2)
                    {
                        gain = Convert.ToDouble(actionParameters[2]);
                        if (actionParameters.Length > 3)
                        {
                            slowDown = Convert.ToBoolean(actionParameters[3]);
                            if (actionParameters.Length > 4)
                            {
                                rotate = Convert.ToBoolean(actionParameters[4]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the action tag and the defaults. Both constructors call it before parsing, so
        /// parsed values override it.
        /// </summary>
        private void Initialize()
        {
            action = PlayerAction.IK;
            targetX = 15;
            targetY = 0;
            gain = 8;
            slowDown = false;
            rotate = false;
        }
    }
}
