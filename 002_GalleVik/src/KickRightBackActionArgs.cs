/*
 * An ActionArgs whose constructor presets the inherited action to KickRightBack.
 */
namespace GalleVik
{
    class KickRightBackActionArgs : ActionArgs
    {
        public KickRightBackActionArgs()
        : base() {
            this.action = PlayerAction.KickRightBack;
        }
    }
}
