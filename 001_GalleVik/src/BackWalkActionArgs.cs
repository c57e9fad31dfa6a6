/*
 * Action arguments for a backward walk, carrying a gain, a time period and a slow-down flag. Every
 * constructor first calls Initialize to set the action kind and the defaults, then overwrites
 * whichever values it was given.
 */
using System;
using TinMan;

namespace GalleVik
{
    class BackWalkActionArgs : ActionArgs
    {
        double gain;
        double timePeriod;
        bool slowDown;

        public double Gain { get { return gain; } set { gain = value;} }
        public double TimePeriod { get { return timePeriod; } set { timePeriod = value;} }
        public bool SlowDown { get { return slowDown; } set { slowDown = value; } }

        public BackWalkActionArgs()
        {
            Initialize();
        }

        /// <summary>
        /// Reads strings by position: gain, then time period, then slow-down. Missing trailing
        /// entries keep their defaults, and a malformed entry makes Convert throw. For example,
        /// ("6") sets gain 6 and keeps 0.32 and false.
        /// </summary>
        public BackWalkActionArgs(params string[] actionParameters)
        {
            Initialize();
            if (actionParameters.Length > 0)
            {
                gain = Convert.ToDouble(actionParameters[0]);
                if (actionParameters.Length > 1)
                {
                    timePeriod = Convert.ToDouble(actionParameters[1]);
                    if (actionParameters.Length > 2)
                    {
                        slowDown = Convert.ToBoolean(actionParameters[2]);
                    }
                }
            }
        }

        public BackWalkActionArgs(double gain, double timePeriod, bool slowDown)
        {
            Initialize();
            this.gain = gain;
            this.timePeriod = timePeriod;
            this.slowDown = slowDown;
        }        
        
        /// <summary>
        /// Must run before any field is assigned in a constructor, because it resets all three
        /// values.
        /// </summary>
        private void Initialize()
        {
            action = PlayerAction.BackWalk;
            gain = 8;
            timePeriod = 0.32;
            slowDown = false;
        }
    }
}
