/*
 * Action arguments that only tag the action as KickRightFromSide.
 */
namespace GalleVik
{
    class KickRightFromSideActionArgs : ActionArgs
    {
        public KickRightFromSideActionArgs()
        {
            action = PlayerAction.KickRightFromSide;
        }
    }
}
