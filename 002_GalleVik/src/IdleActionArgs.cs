/*
 * Action arguments whose constructor sets the carried player action to PlayerAction.Idle.
 */
namespace GalleVik
{
    class IdleActionArgs : ActionArgs
    {
        public IdleActionArgs()
        {
            action=PlayerAction.Idle;
        }
    }
}
