using TinMan;
namespace GalleVik
{
    /// <summary>
    /// This class contains information about the 'TakeHomePosition' task.
    /// </summary>
    internal class TakeHomePositionBehaviorArgs : BehaviorArgs
    {
        Vector3 homePos;

        public Vector3 HomePos { get { return this.homePos; } set { this.homePos = value; } }

        /// <summary>
        /// Constructor for a task for this node to take a given position on the field.
        /// </summary>
        /// <param name="point">The home position to take.</param>
        public TakeHomePositionBehaviorArgs(Vector3 point)
            : base(PlayerBehavior.TakeHomePosition)
        {
            this.homePos = point;
        }
    }
}
