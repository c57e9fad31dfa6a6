/*
 * An ActionArgs whose constructor sets the inherited action to KickLeftDiagonalRight after base
 * construction.
 */
namespace GalleVik
{
    class KickLeftDiagonalRightActionArgs : ActionArgs
    {
        public KickLeftDiagonalRightActionArgs() 
            : base()
        {
            this.action = PlayerAction.KickLeftDiagonalRight;
        }
    }
}
