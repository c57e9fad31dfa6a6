/*
 * Behavior arguments fixed to BlockPath, carrying a target point that can be replaced after
 * construction.
 */
using TinMan;

namespace GalleVik
{
    class BlockPathBehaviorArgs : BehaviorArgs
    {
        Vector3 targetPoint;

        public Vector3 TargetPoint { get { return targetPoint; } set { targetPoint = value; } }

        public BlockPathBehaviorArgs(Vector3 point) : base(PlayerBehavior.BlockPath)
        {
            targetPoint = point;
        }
    }
}
