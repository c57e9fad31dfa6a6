using System.Drawing;
using TinMan;

namespace GalleVik
{
    /// <summary>
    /// Behavior parameters that are used by the TowardsTargetAvoidObstacle method
    /// This is a example of how you can define multiple input parameters to 
    /// your behavior
    /// </summary>
    class TowardsTargetAvoidObstacleArgs : BehaviorArgs
    {
        /// <summary>
        /// Initializes a new instance of the TowardsTargetAvoidObstacleArgs class.
        /// </summary>
        /// <param name="point1">Point 1 to be passed in</param>
        /// <param name="point2">Point 2 to be passed in</param>
        public TowardsTargetAvoidObstacleArgs(Vector3 point1, Vector3 point2)
            : base(PlayerBehavior.TowardsTargetAvoidObstacle)
        {
            // The base constructor is already given TowardsTargetAvoidObstacle; Initialize assigns
            // the same behavior again.
            this.Initialize();
            // The first argument is the target and the second is the obstacle; swapping them swaps
            // their meaning.
            this.targetPoint = point1;
            this.obstacle = point2;
        }

        /// <summary>
        /// Gets or sets the point to be passed in
        /// </summary>
        public Vector3 TargetPoint
        {
            get { return targetPoint; }
            set { targetPoint = value; }
        }

        /// <summary>
        /// Gets or sets the Obstacle
        /// </summary>
        public Vector3 Obstacle
        {
            get { return obstacle; }
            set { obstacle = value; }
        }

        /// <summary>
        /// Initializes the member variables for the class
        /// </summary>
        private void Initialize()
        {
            this.behavior = PlayerBehavior.TowardsTargetAvoidObstacle;
        }

        #region Member Variables 
        /// <summary>
        /// The Target point for the node
        /// </summary>
        private Vector3 targetPoint;

        /// <summary>
        /// The obstacle location
        /// </summary>
        private Vector3 obstacle;
        #endregion 
    }
}
