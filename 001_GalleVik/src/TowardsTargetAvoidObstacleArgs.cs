/*
 * Behavior arguments for walking to a target point while steering around an obstacle point; both
 * points can be replaced after construction.
 */
namespace GalleVik
{
    internal class TowardsTargetAvoidObstacleArgs : BehaviorArgs
    {
        TinMan.Vector3 targetPoint;
        TinMan.Vector3 obstacle;

        public TinMan.Vector3 TargetPoint
        {
            get { return targetPoint; }
            set { targetPoint = value; }
        }

        public TinMan.Vector3 Obstacle
        {
            get { return obstacle; }
            set { obstacle = value; }
        }

        /// <summary>
        /// point1 becomes the target and point2 the obstacle. Passing them in the other order makes
        /// the agent approach the obstacle.
        /// </summary>
        public TowardsTargetAvoidObstacleArgs(TinMan.Vector3 point1, TinMan.Vector3 point2)
            : base(PlayerBehavior.TowardsTargetAvoidObstacle)
        {
            this.Initialize();
            targetPoint = point1;
            obstacle = point2;
        }

        private void Initialize()
        {
            this.behavior = PlayerBehavior.TowardsTargetAvoidObstacle;
        }
    }
}
