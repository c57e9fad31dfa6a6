/*
 * Holds the settings for a backward walk: a gain, a time period and a slow-down flag. Each
 * constructor first calls Initialize to set the BackWalk action and the defaults, then overwrites
 * whichever values it is given.
 */
using System;

using TinMan;

namespace GalleVik
{
    class BackWalkActionArgs : ActionArgs
    {
        private double gain;
        private double timePeriod;
        private bool slowDown;

        public double Gain
        {
            get
            {
                return gain;
            }
            set
            {
                gain = value;
            }
        }
        public double TimePeriod
        {
            get
            {
                return timePeriod;
            }
            set
            {
                timePeriod = value;
            }
        }
        public bool SlowDown
        {
            get
            {
                return slowDown;
            }
            set
            {
                slowDown = value;
            }   
        }
        public BackWalkActionArgs()
        {
            Initialize();
        }
        /// <summary>
        /// Parameters are read by position and are nested, so a later one is parsed only if every
        /// earlier one is present. For example, ("10") gives gain 10, a time period of .32 and
        /// slowDown false.
        /// </summary>
        public BackWalkActionArgs(params string[] actionParameters)
        {
            Initialize();
            if (actionParameters.Length > 0)
            {
                // Convert parses the text using the current culture's number format.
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
        /// Must run before any assignments in the constructors, because it resets all three values
        /// to their defaults (gain 8, period .32, no slow-down).
        /// </summary>
        private void Initialize()
        {
            action = PlayerAction.BackWalk;
            gain = 8;
            timePeriod = .32;
            slowDown = false;
        }
    }
}
