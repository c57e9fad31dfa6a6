/*
 * Base argument that pairs a requested player behavior with any extra data a subclass adds. The
 * behavior is fixed at construction.
 */
using TinMan;

namespace GalleVik
{
    class BehaviorArgs
    {
        protected PlayerBehavior behavior;
        public PlayerBehavior Behavior
        {
            get
            {
                return behavior;
            }
        }
        public BehaviorArgs(PlayerBehavior behavior)
        {
            this.behavior = behavior;
        }
        /// <summary>
        /// Prints only the behavior value, not any fields a subclass adds.
        /// </summary>
        public override string ToString()
        {
            return behavior.ToString();
        }
    }
}
