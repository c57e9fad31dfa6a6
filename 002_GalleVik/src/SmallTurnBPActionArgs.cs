/*
 * Carries a gain, a time period and a check-turn flag for an action tagged SmallTurnBP. Initialize
 * runs first in every constructor, so any value left unset keeps its default.
 */
namespace GalleVik
{
	internal class SmallTurnBPActionArgs : ActionArgs
	{
		private double gain;
		private double timePeriod;
		private bool checkTurn;

		public double Gain { get { return this.gain; } set { this.gain = value; } }
		public double TimePeriod { get { return this.timePeriod; } set { this.timePeriod = value; } }

		public bool CheckTurn { get { return this.checkTurn; } set { this.checkTurn = value; } }

		public SmallTurnBPActionArgs()
			: base()
		{
			this.Initialize();
		}

		/// <summary>
		/// Positional strings fill the gain, the time period and the check flag, in that order.
		/// Entries past the third are ignored, and text that cannot be parsed makes Convert throw.
		/// </summary>
		public SmallTurnBPActionArgs(params string[] actionParameters)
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

		public SmallTurnBPActionArgs(double gain, double timePeriod, bool checkTurn)
			: base()
		{
			this.Initialize();

			this.gain = gain;
			this.timePeriod = timePeriod;
			this.checkTurn = checkTurn;
		}

		/// <summary>
		/// Defaults are gain 2.8, time period 0.35 and check off.
		/// </summary>
		private void Initialize()
		{
			this.action = PlayerAction.SmallTurnBP;

			this.gain = 2.8d;
			this.timePeriod = 0.35d;
			this.checkTurn = false;
		}
	}
}
