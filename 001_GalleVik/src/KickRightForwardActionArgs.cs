/*
 * Action arguments that select the kick-right-forward player action.
 */
namespace GalleVik
{
    internal class KickRightForwardActionArgs : ActionArgs
    {
        public KickRightForwardActionArgs()
        {
            this.action = PlayerAction.KickRightForward;
        }
    }
}
