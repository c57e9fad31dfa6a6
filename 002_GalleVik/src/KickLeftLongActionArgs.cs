/*
 * Action arguments whose constructor presets the action to a long left kick.
 */
namespace GalleVik
{
    class KickLeftLongActionArgs : ActionArgs
    {
        public KickLeftLongActionArgs()
        {
            this.action = PlayerAction.KickLeftLong;
        }
    }
}
