/*
 * Behavior argument that requests the BlockPath behavior, with a target point that stays settable
 * after construction.
 */
using TinMan;

namespace GalleVik
{
    class BlockPathBehaviorArgs : BehaviorArgs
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
        public BlockPathBehaviorArgs(Vector3 point) : base(PlayerBehavior.BlockPath)
        {
            targetPoint = point;
        }
    }
}
