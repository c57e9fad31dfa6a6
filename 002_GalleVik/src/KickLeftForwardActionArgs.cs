/*
 * An ActionArgs whose constructor presets the inherited action to KickLeftForward.
 */
namespace GalleVik
{
    class KickLeftForwardActionArgs : ActionArgs
    {
        public KickLeftForwardActionArgs() 
            : base()
        {
            this.action = PlayerAction.KickLeftForward;
        }
    }
}
