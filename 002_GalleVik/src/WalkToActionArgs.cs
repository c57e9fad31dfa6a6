/*
 * Holds the parameters for an action tagged WalkTo: a turn gain, a time period, a walk gain,
 * whether to turn before walking, a slow-down flag and a turn-type integer. Every constructor runs
 * Initialize first, so the tag is always set and any value not supplied keeps its default.
 */
namespace GalleVik
{
    internal class WalkToActionArgs : ActionArgs
    {
        private bool turnBeforeWalk;

        private double turnGain;
        private double timePeriod;
        private double gain;
        private bool slowDown;
        private int turnType;

        public bool TurnBeforeWalk { get { return this.turnBeforeWalk; } set { this.turnBeforeWalk = value; } }

        public double TurnGain { get { return this.turnGain; } set { this.turnGain = value; } }
        public double TimePeriod { get { return this.timePeriod; } set { this.timePeriod = value; } }
        public double Gain { get { return this.gain; } set { this.gain = value; } }
        public bool SlowDown { get { return this.slowDown; } set { this.slowDown = value; } }
        public int TurnType { get { return this.turnType; } set { this.turnType = value; } }

        public WalkToActionArgs()
            : base()
        {
            this.Initialize();
        }

        /// <summary>
        /// Strings are read in a fixed order that differs from the field declarations: turn gain,
        /// time period, gain, turn-before-walk, slow-down, turn type. Each entry is read only if
        /// all before it exist, so setting the turn type needs the five earlier values too.
        /// Example: {"1.5", "0.4"} yields turn gain 1.5, period 0.4, gain 8, turn first, no
        /// slow-down and type 0.
        /// </summary>
        public WalkToActionArgs(params string[] actionParameters)
            : base()
        {
            this.Initialize();

            if (actionParameters.Length > 0)
            {
                this.turnGain = System.Convert.ToDouble(actionParameters[0]);
                if (actionParameters.Length > 1)
                {
                    this.timePeriod = System.Convert.ToDouble(actionParameters[1]);
                    if (actionParameters.Length > 2)
                    {
                        this.gain = System.Convert.ToDouble(actionParameters[2]);
                        if (actionParameters.Length > 3)
                        {
                            this.turnBeforeWalk = System.Convert.ToBoolean(actionParameters[3]);
                            if (actionParameters.Length > 4)
                            {
                                this.slowDown = System.Convert.ToBoolean(actionParameters[4]);
                                if (actionParameters.Length > 5)
                                {
                                    this.turnType = System.Convert.ToInt32(actionParameters[5]);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The argument order matches the string form, so both overloads assign values the same
        /// way. Every field is overwritten, leaving Initialize only the action tag.
        /// </summary>
        public WalkToActionArgs(double turnGain, double timePeriod, double gain, bool turnBeforeWalk, bool slowDown, int turnType)
            : base()
        {
            this.Initialize();

            this.turnGain = turnGain;
            this.timePeriod = timePeriod;
            this.gain = gain;
            this.turnBeforeWalk = turnBeforeWalk;
            this.slowDown = slowDown;
            this.turnType = turnType;
        }

        private void Initialize()
        {
            this.action = PlayerAction.WalkTo;

            this.turnBeforeWalk = true;
            this.turnGain = 2d;
            this.timePeriod = 0.35d;
            this.gain = 8d;
            this.slowDown = false;
            this.turnType = 0;
        }
    }
}
