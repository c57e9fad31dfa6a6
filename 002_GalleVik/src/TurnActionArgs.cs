/*
 * Holds a gain, a time period and a check-turn flag for an action tagged Turn. All constructors
 * share Initialize, which sets the tag and the defaults before any caller value is applied, so the
 * tag is present whichever constructor runs.
 */
namespace GalleVik
{
    internal class TurnActionArgs : ActionArgs
    {
        private double gain;
        private double timePeriod;
        private bool checkTurn;

        public double Gain { get { return this.gain; } set { this.gain = value; } }
        public double TimePeriod { get { return this.timePeriod; } set { this.timePeriod = value; } }

        public bool CheckTurn
        {
            get { return this.checkTurn; }
            set
            {
                this.checkTurn = value;
            }
        }

        public TurnActionArgs()
            : base()
        {
            this.Initialize();
        }

        /// <summary>
        /// Parses positional strings in the order gain, time period, check flag. A shorter array
        /// leaves the rest at their defaults: {"2", "0.5"} gives gain 2, period 0.5 and check
        /// false.
        /// </summary>
        public TurnActionArgs(params string[] actionParameters)
            : base()
        {
            this.Initialize();

            if (actionParameters.Length > 0)
            {
                this.gain = System.Convert.ToDouble(actionParameters[0]);
                if (actionParameters.Length > 1)
                {
                    this.timePeriod = System.Convert.ToDouble(actionParameters[1]);
                    if (actionParameters.Length > 2)
                    {
                        this.checkTurn = System.Convert.ToBoolean(actionParameters[2]);
                    }
                }
            }
        }

        /// <summary>
        /// This constructor overwrites every field, so Initialize contributes only the action tag.
        /// </summary>
        public TurnActionArgs(double gain, double timePeriod, bool checkTurn)
            : base()
        {
            this.Initialize();

            this.gain = gain;
            this.timePeriod = timePeriod;
            this.checkTurn = checkTurn;
        }

        private void Initialize()
        {
            this.action = PlayerAction.Turn;

            this.gain = 2.8d;
            this.timePeriod = 0.35d;
            this.checkTurn = false;
        }
    }
}
