/*
 * Arguments for the fast walk action: turn gain, time period, gain, turn-before-walk, slow-down
 * and turn type. Every constructor first calls Initialize to set the action and the defaults, then
 * overwrites whatever values it was given. The properties allow further changes afterwards.
 */
namespace GalleVik
{
    internal class WalkToFastActionArgs : ActionArgs
    {
        private bool turnBeforeWalk;
        private double turnGain;
        private double timePeriod;
        private double gain;
        private bool slowDown;
        private int turnType;

        public bool TurnBeforeWalk
        {
            get { return this.turnBeforeWalk; }
            set { this.turnBeforeWalk = value; }
        }

        public double TurnGain
        {
            get { return this.turnGain; }
            set { this.turnGain = value; }
        }

        public double TimePeriod
        {
            get { return this.timePeriod; }
            set { this.timePeriod = value; }
        }

        public double Gain
        {
            get { return this.gain; }
            set { this.gain = value; }
        }

        public bool SlowDown
        {
            get { return this.slowDown; }
            set { this.slowDown = value; }
        }

        public int TurnType
        {
            get { return this.turnType; }
            set { this.turnType = value; }
        }

        public WalkToFastActionArgs()
        {
            this.Initialize();
        }

        public WalkToFastActionArgs(params string[] actionParameters)
        {
            this.Initialize();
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
        /// Initialize runs first so that the action is set. All six values are then replaced by the
        /// arguments.
        /// </summary>
        public WalkToFastActionArgs(double turnGain, double timePeriod, double gain, bool turnBeforeWalk, bool slowDown, int turnType)
        {
            this.Initialize();
            this.turnGain = turnGain;
            this.timePeriod = timePeriod;
            this.gain = gain;
            this.turnBeforeWalk = turnBeforeWalk;
            this.slowDown = slowDown;
            this.turnType = turnType;
        }

        /// <summary>
        /// These defaults are used for every parameter that is not supplied: turn before walking,
        /// turn gain 2, time period 0.35, gain 8, no slow-down and turn type 0.
        /// </summary>
        private void Initialize()
        {
            this.action = PlayerAction.WalkToFast;
            this.turnBeforeWalk = true;
            this.turnGain = 2;
            this.timePeriod = 0.35;
            this.gain = 8;
            this.slowDown = false;
            this.turnType = 0;
        }
    }
}
