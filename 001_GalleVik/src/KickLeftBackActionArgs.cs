/*
 * Action arguments that select the kick-left-back player action.
 */
namespace GalleVik
{
    internal class KickLeftBackActionArgs : ActionArgs
    {
        public KickLeftBackActionArgs()
        {
            this.action = PlayerAction.KickLeftBack;
        }
    }
}
