/**
 * @file    ApproachPointBehaviorArgs.cs
 * 
 * This class extends the BehaviorArgs class to provide the
 * necessary behavioral arguments to send a player (simulated
 * AI agent) in a directed movement to a particular target
 * position.
 * 
 * @see PlayerBehavior
 * @see BehaviorArgs
 */

using TinMan;

namespace GalleVik
{
    /// <summary>
    /// Provides behavioral arguments for a player moving to a point in the world.
    /// </summary>
    class ApproachPointBehaviorArgs : BehaviorArgs
    {
        private Vector3 targetPoint;
        public Vector3 TargetPoint
        {
            get { return targetPoint; }
            // Settable after construction, so one instance can be pointed at a new target without
            // changing its behavior.
            set { targetPoint = value; }
        }

        public ApproachPointBehaviorArgs(Vector3 point) :
            base(PlayerBehavior.ApproachPoint)
        {
            // Sets the same behavior the base constructor was given, so the value stays
            // ApproachPoint whatever the base does with its argument.
            Initialize();

            this.targetPoint = point;
        }

        private void Initialize()
        {
            behavior = PlayerBehavior.ApproachPoint;
        }
    }
}
