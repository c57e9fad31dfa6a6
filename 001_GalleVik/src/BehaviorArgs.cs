/*
 * Base arguments for a player behavior, holding the behavior kind fixed at construction and
 * printing as that kind.
 */
namespace GalleVik
{
    class BehaviorArgs
    {
        protected PlayerBehavior behavior;

        public PlayerBehavior Behavior { get { return behavior; } }

        public BehaviorArgs(PlayerBehavior behavior)
        {
            this.behavior = behavior;
        }

        public override string ToString()
        {
            return behavior.ToString();
        }

    }
}
