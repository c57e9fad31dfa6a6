/*
 * Holds the gain and time period for an action tagged SideWalkLeft. Every constructor calls
 * Initialize first, which sets the tag and the defaults. Caller values then overwrite those
 * defaults, so any value that is not supplied keeps its default.
 */
namespace GalleVik
{
    internal class SideWalkLeftActionArgs : ActionArgs
    {
        private double gain;
        private double timePeriod;

        public double Gain { get { return this.gain; } set { this.gain = value; } }
        public double TimePeriod { get { return this.timePeriod; } set { this.timePeriod = value; } }

        public SideWalkLeftActionArgs()
            : base()
        {
            this.Initialize();
        }

        /// <summary>
        /// Parameters are positional: index 0 is the gain and index 1 the time period. Missing
        /// trailing entries keep their defaults, and non-numeric text makes Convert throw.
        /// </summary>
        public SideWalkLeftActionArgs(params string[] actionParameters)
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

        public SideWalkLeftActionArgs(double gain, double timePeriod)
            : base()
        {
            this.Initialize();

            this.gain = gain;
            this.timePeriod = timePeriod;
        }

        private void Initialize()
        {
            this.action = PlayerAction.SideWalkLeft;

            this.gain = 8d;
            this.timePeriod = 0.45d;
        }
    }
}
