/*
 * Action arguments that only tag the action as KickLeftFromSide.
 */
namespace GalleVik
{
    class KickLeftFromSideActionArgs : ActionArgs
    {
        public KickLeftFromSideActionArgs()
        {
            action = PlayerAction.KickLeftFromSide;
        }
    }
}
