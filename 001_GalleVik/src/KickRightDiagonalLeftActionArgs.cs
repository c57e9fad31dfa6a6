/*
 * Action arguments that select the kick-right-diagonal-left player action.
 */
namespace GalleVik
{
    internal class KickRightDiagonalLeftActionArgs : ActionArgs
    {
        public KickRightDiagonalLeftActionArgs()
        {
            this.action = PlayerAction.KickRightDiagonalLeft;
        }
    }
}
