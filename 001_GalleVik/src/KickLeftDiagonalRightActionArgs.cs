/*
 * Action arguments that select the kick-left-diagonal-right player action.
 */
namespace GalleVik
{
    internal class KickLeftDiagonalRightActionArgs : ActionArgs
    {
        public KickLeftDiagonalRightActionArgs()
        {
            this.action = PlayerAction.KickLeftDiagonalRight;
        }
    }
}
