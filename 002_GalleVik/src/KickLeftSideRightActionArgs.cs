/*
 * An ActionArgs whose constructor presets the inherited action to KickLeftSideRight.
 */
namespace GalleVik
{
    class KickLeftSideRightActionArgs : ActionArgs
    {
        public KickLeftSideRightActionArgs() 
            : base()
        {
            this.action = PlayerAction.KickLeftSideRight;
        }
    }
}
