/*
 * Action arguments whose constructor sets the carried player action to PlayerAction.LeftDeltaKick.
 */
namespace GalleVik
{
    class LeftDeltaKickActionArgs : ActionArgs
    {
        public LeftDeltaKickActionArgs()
        {
            action = PlayerAction.LeftDeltaKick;
        }
    }
}
