/*
 * An ActionArgs whose constructor presets the inherited action to KickLeftBack.
 */
namespace GalleVik
{
    class KickLeftBackActionArgs : ActionArgs
    {
        public KickLeftBackActionArgs() 
            : base()
        {
            this.action = PlayerAction.KickLeftBack;
        }
    }
}
