using System;
using System.Collections.Generic;

namespace GalleVik
{
    /// <summary>
    /// Definition of the walk to action possible parameters
    /// </summary>
    internal class WalkToFastActionArgs : ActionArgs
    {
        /// <summary>
        /// Default constructor, sets the action 
        /// </summary>
        public WalkToFastActionArgs()
        {
            // Every field gets its default here, so an instance created without arguments is
            // complete.
            this.Initialize();
        }

        /// <summary>
        /// Parameterized constructor 
        /// </summary>
        /// <param name="actionParameters">List of Parameters as a string array</param>
        public WalkToFastActionArgs(params string[] actionParameters)
        {
            // Defaults are set first so that any parameter left out keeps its default value.
            this.Initialize();
            // Parameters are positional, in the order turn gain, time period, gain, turn before
            // walk, slow down, turn type. Each one is read only when all those before it are
            // present.
            if (actionParameters.Length > 0)
            {
                this.turnGain = Convert.ToDouble(actionParameters[0]);
                if (actionParameters.Length > 1)
                {
                    this.timePeriod = Convert.ToDouble(actionParameters[1]);
                    if (actionParameters.Length > 2)
                    {
                        this.gain = Convert.ToDouble(actionParameters[2]);
                        if (actionParameters.Length > 3)
                        {
                            // Convert.ToBoolean accepts only "True" or "False", ignoring case; any
                            // other text throws FormatException.
                            this.turnBeforeWalk = Convert.ToBoolean(actionParameters[3]);
                            if (actionParameters.Length > 4)
                            {
                                this.slowDown = Convert.ToBoolean(actionParameters[4]);
                                if (actionParameters.Length > 5)
                                {
                                    this.turnType = Convert.ToInt32(actionParameters[5]);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parameterized constructor 
        /// </summary>
        /// <param name="turnGain">The turn gain. Default 2.</param>
        /// <param name="timePeriod">The time period to rerun walk. Default is 0.35 sec.</param>
        /// <param name="gain">The walk forward gain.  Default is 8.0.</param>
        /// <param name="turnBeforeWalk">if set to true the Player orients itself towards
        /// the target before walking, default is true</param>
        /// <param name="slowDown">if set to true the Player slows down to reach the target,
        /// not to overshoot.  Default is false</param>
        /// <param name="turnType">The type of turn that has to be done</param>
        public WalkToFastActionArgs(double turnGain, double timePeriod, double gain, bool turnBeforeWalk, bool slowDown, int turnType)
        {
            // Initialize sets the action to WalkToFast; the six fields it also sets are then
            // overwritten by the arguments.
            this.Initialize();

            this.turnGain = turnGain;
            this.timePeriod = timePeriod;
            this.gain = gain;
            this.turnBeforeWalk = turnBeforeWalk;
            this.slowDown = slowDown;
            this.turnType = turnType;
        }

        #region Member Variables 

        /// <summary>
        /// Orients itself towards the target before walking
        /// </summary>
        private bool turnBeforeWalk;

        /// <summary>
        /// Member variable for finding how much to turn
        /// in degrees for every second
        /// </summary>
        private double turnGain;

        /// <summary>
        /// The Action is repeted every time period
        /// </summary>
        private double timePeriod;

        /// <summary>
        /// The walk forward gain
        /// </summary>
        private double gain;

        /// <summary>
        /// Slows down the player to reach a target
        /// </summary>
        private bool slowDown;

        /// <summary>
        /// The Type of turn to be done
        /// </summary>
        private int turnType;

        #endregion 

        #region Properites

        /// <summary>
        ///  Gets or sets a value indicating whether true 
        ///  the Player orients itself towards the target before walking, default is true
        /// </summary>
        public bool TurnBeforeWalk
        {
            get { return turnBeforeWalk; }
            set { turnBeforeWalk = value; }
        }

        /// <summary>
        ///  Gets or sets a value indicating the turn gain
        /// </summary>
        public double TurnGain
        {
            get { return turnGain; }
            set { turnGain = value; }
        }

        /// <summary>
        ///  Gets or sets a value indicating become the action is repeated every time period
        /// </summary>
        public double TimePeriod
        {
            get { return timePeriod; }
            set { timePeriod = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating the walk forward gain.  Default is 8.0.
        /// </summary>
        public double Gain
        {
            get { return gain; }
            set { gain = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating slow down the walk if set to true, default id false.
        /// the Player slows down to reach the target, not to overshoot.  Default is false
        /// </summary>
        public bool SlowDown
        {
            get { return slowDown; }
            set { slowDown = value; }
        }

        /// <summary>
        /// Gets or sets the Type of turn to be done while walk to a target
        /// </summary>
        public int TurnType
        {
            get { return turnType; }
            set { turnType = value; }
        }

        #endregion

        #region Private methods 

        /// <summary>
        /// Initializes all the member variables for the class
        /// </summary>
        private void Initialize()
        {
            // Setting the action
            this.action = PlayerAction.WalkToFast;
            // Defaults: turn before walk, turn gain 2, repeat every 0.35 s, forward gain 8.0, no
            // slow down, turn type 0.
            this.turnBeforeWalk = true;
            this.turnGain = 2;
            this.timePeriod = 0.35;
            this.gain = 8.0;
            this.slowDown = false;
            this.turnType = 0;
        }

        #endregion
    }
}
