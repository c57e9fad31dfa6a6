/*
 * Action arguments that select the kick-left-side-right player action.
 */
namespace GalleVik
{
    internal class KickLeftSideRightActionArgs : ActionArgs
    {
        public KickLeftSideRightActionArgs()
        {
            this.action = PlayerAction.KickLeftSideRight;
        }
    }
}
