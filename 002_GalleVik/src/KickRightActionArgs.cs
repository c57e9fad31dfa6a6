/*
 * Action arguments whose constructor sets the carried player action to PlayerAction.KickRight.
 */
namespace GalleVik
{
    class KickRightActionArgs : ActionArgs
    {
        public KickRightActionArgs()
        {
            action = PlayerAction.KickRight;
        }
    }
}
