/*
 * Carries a gain, a time period and a check-turn flag for an action tagged SmallTurn. Each
 * constructor calls Initialize first. A value that no caller overrides therefore stays at its
 * default: gain 2.8, time period 0.35 and check off.
 */
namespace GalleVik
{
    internal class SmallTurnActionArgs : ActionArgs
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

        public SmallTurnActionArgs()
            : base()
        {
            this.Initialize();
        }

        /// <summary>
        /// Reads up to three positional strings: gain, then time period, then the check flag. A
        /// later entry is read only when the earlier ones exist, so {"3"} sets gain 3 and keeps
        /// 0.35 and false. Convert.ToBoolean accepts only "True" or "False", in any case, and
        /// throws on other text.
        /// </summary>
        public SmallTurnActionArgs(params string[] actionParameters)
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

        public SmallTurnActionArgs(double gain, double timePeriod, bool checkTurn)
            : base()
        {
            this.Initialize();

            this.gain = gain;
            this.timePeriod = timePeriod;
            this.checkTurn = checkTurn;
        }

        private void Initialize()
        {
            this.action = PlayerAction.SmallTurn;

            this.gain = 2.8d;
            this.timePeriod = 0.35d;
            this.checkTurn = false;
        }
    }
}
