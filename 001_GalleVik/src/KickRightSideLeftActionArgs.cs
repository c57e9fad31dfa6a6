/*
 * Action arguments that select the kick-right-side-left player action.
 */
namespace GalleVik
{
    internal class KickRightSideLeftActionArgs : ActionArgs
    {
        public KickRightSideLeftActionArgs()
        {
            this.action = PlayerAction.KickRightSideLeft;
        }
    }
}
