/*
 * Holds a target point and a direction integer for an action tagged TurnTowardsBall. Every
 * constructor calls Initialize first, which sets the tag, target (10.5, 0) and direction 0, and
 * then applies any caller values.
 */
using TinMan;

namespace GalleVik
{
    internal class TurnTowardsBallActionArgs : ActionArgs
    {
        private double targetX;
        private double targetY;
        private int ttbDirection;

        public double TargetX { get { return this.targetX; } set { this.targetX = value; } }
        public double TargetY { get { return this.targetY; } set { this.targetY = value; } }
        public int TTBDirection { get { return this.ttbDirection; } set { this.ttbDirection = value; } }

        public TurnTowardsBallActionArgs()
            : base()
        {
            this.Initialize();
        }

        /// <summary>
        /// Positional strings give target X, target Y and then the direction, the last parsed as an
        /// integer. Each entry is read only if all earlier ones are present. For example, {"5",
        /// "-2"} targets (5, -2) with direction 0.
        /// </summary>
        public TurnTowardsBallActionArgs(params string[] actionParameters)
            : base()
        {
            this.Initialize();

            if (actionParameters.Length > 0)
            {
                this.targetX = System.Convert.ToDouble(actionParameters[0]);
                if (actionParameters.Length > 1)
                {
                    this.targetY = System.Convert.ToDouble(actionParameters[1]);
                    if (actionParameters.Length > 2)
                    {
                        this.ttbDirection = System.Convert.ToInt32(actionParameters[2]);
                    }
                }
            }
        }

        /// <summary>
        /// Every field is overwritten, leaving Initialize only the action tag.
        /// </summary>
        public TurnTowardsBallActionArgs(double targetX, double targetY, int ttbDirection)
            : base()
        {
            this.Initialize();

            this.targetX = targetX;
            this.targetY = targetY;
            this.ttbDirection = ttbDirection;
        }

        private void Initialize()
        {
            this.action = PlayerAction.TurnTowardsBall;

            this.targetX = 10.5d;
            this.targetY = 0d;
            this.ttbDirection = 0;
        }
    }
}
