/*
 * An ActionArgs whose constructor sets the inherited action to KickRightDiagonalLeft after base
 * construction.
 */
namespace GalleVik
{
    class KickRightDiagonalLeftActionArgs : ActionArgs
    {
        public KickRightDiagonalLeftActionArgs() 
            : base()
        {
            this.action = PlayerAction.KickRightDiagonalLeft;
        }
    }
}
