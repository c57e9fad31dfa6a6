/*
 * Action arguments that select the kick-left-forward player action.
 */
namespace GalleVik
{
    internal class KickLeftForwardActionArgs : ActionArgs
    {
        public KickLeftForwardActionArgs()
        {
            this.action = PlayerAction.KickLeftForward;
        }
    }
}
