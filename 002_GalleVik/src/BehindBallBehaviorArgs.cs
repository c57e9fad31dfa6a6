/*
 * Behavior argument that requests the GoBehindBall behavior, together with a target point that can
 * be replaced after construction.
 */
using TinMan;

namespace GalleVik
{
    class BehindBallBehaviorArgs : BehaviorArgs
    {
        private Vector3 targetPoint;

        public Vector3 TargetPoint
        {
            get
            {
                return targetPoint;
            }
            set
            {
                targetPoint = value;
            }
        }
        public BehindBallBehaviorArgs(Vector3 point)
            : base(PlayerBehavior.GoBehindBall)
        {
            targetPoint = point;
        }
    }
}
