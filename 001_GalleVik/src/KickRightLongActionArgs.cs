/*
 * Action arguments whose constructor presets the inherited action field to
 * PlayerAction.KickRightLong.
 */
using TinMan;

namespace GalleVik
{
    class KickRightLongActionArgs : ActionArgs
    {
        public KickRightLongActionArgs()
        {
            action = PlayerAction.KickRightLong;
        }
    }
}
