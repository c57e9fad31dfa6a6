/*
 * Holds a target point and a direction integer for an action tagged TurnTowardsBall2. Initialize
 * sets the tag, the default target (10.5, 0) and direction 0. Each constructor runs it before
 * applying the caller's values.
 */
using System;
using TinMan;

namespace GalleVik
{
    internal class TurnTowardsBall2ActionArgs : ActionArgs
    {
        private double targetX;
        private double targetY;
        private int ttbDirection;

        public double TargetX { get { return this.targetX; } set { this.targetX = value; } }
        public double TargetY { get { return this.targetY; } set { this.targetY = value; } }
        public int TTBDirection { get { return this.ttbDirection; } set { this.ttbDirection = value; } }

        public TurnTowardsBall2ActionArgs()
            : base()
        {
            this.Initialize();
        }

        /// <summary>
        /// Strings map to target X, then target Y, then direction. The direction goes through
        /// Convert.ToInt32, so "1.5" throws instead of rounding, while the coordinates accept
        /// decimals. With {"3"} the target becomes (3, 0) and the direction stays 0.
        /// </summary>
        public TurnTowardsBall2ActionArgs(params string[] actionParameters)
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
        /// All three fields are set here, so none of the defaults from Initialize survive.
        /// </summary>
        public TurnTowardsBall2ActionArgs(double targetX, double targetY, int ttbDirection)
            : base()
        {
            this.Initialize();

            this.targetX = targetX;
            this.targetY = targetY;
            this.ttbDirection = ttbDirection;
        }

        private void Initialize()
        {
            this.action = PlayerAction.TurnTowardsBall2;

            this.targetX = 10.5d;
            this.targetY = 0d;
            this.ttbDirection = 0;
        }
    }
}
