/*
 * Action arguments whose constructor sets the carried player action to PlayerAction.KickLeft.
 */
namespace GalleVik
{
    class KickLeftActionArgs : ActionArgs
    {
        public KickLeftActionArgs()
        {
            action=PlayerAction.KickLeft;
        }
    }
}
