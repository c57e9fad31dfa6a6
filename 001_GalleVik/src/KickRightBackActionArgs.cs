/*
 * Action arguments that select the kick-right-back player action.
 */
namespace GalleVik
{
    internal class KickRightBackActionArgs : ActionArgs
    {
        public KickRightBackActionArgs()
        {
            this.action = PlayerAction.KickRightBack;
        }
    }
}
