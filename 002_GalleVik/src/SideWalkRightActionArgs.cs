/*
 * Holds the gain and time period for an action tagged SideWalkRight. Initialize always runs before
 * caller values are applied, so the tag is set whichever constructor is used, and any value left
 * out keeps its default.
 */
namespace GalleVik
{
    internal class SideWalkRightActionArgs : ActionArgs
    {
        private double gain;
        private double timePeriod;

        public double Gain { get { return this.gain; } set { this.gain = value; } }
        public double TimePeriod { get { return this.timePeriod; } set { this.timePeriod = value; } }

        public SideWalkRightActionArgs()
            : base()
        {
            this.Initialize();
        }

        /// <summary>
        /// Index 0 sets the gain and index 1 the time period. For example, {"6"} gives gain 6 and
        /// keeps the 0.45 default period.
        /// </summary>
        public SideWalkRightActionArgs(params string[] actionParameters)
            : base()
        {
            this.Initialize();

            if (actionParameters.Length > 0)
            {
                this.gain = System.Convert.ToDouble(actionParameters[0]);
                if (actionParameters.Length > 1)
                {
                    this.timePeriod = System.Convert.ToDouble(actionParameters[1]);
                }
            }
        }

        public SideWalkRightActionArgs(double gain, double timePeriod)
            : base()
        {
            this.Initialize();

            this.gain = gain;
            this.timePeriod = timePeriod;
        }

        private void Initialize()
        {
            this.action = PlayerAction.SideWalkRight;

            this.gain = 8d;
            this.timePeriod = 0.45d;
        }
    }
}
