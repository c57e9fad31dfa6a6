/*
 * An ActionArgs whose constructor presets the inherited action to KickRightForward.
 */
namespace GalleVik
{
    class KickRightForwardActionArgs : ActionArgs
    {
        public KickRightForwardActionArgs()
            : base(){
            this.action = PlayerAction.KickRightForward;
        }
    }
}
