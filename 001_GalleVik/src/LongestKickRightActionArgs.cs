/*
 * Action arguments whose constructor presets the inherited action field to
 * PlayerAction.LongestKickRight.
 */
using TinMan;

namespace GalleVik
{
    class LongestKickRightActionArgs : ActionArgs
    {
        public LongestKickRightActionArgs()
        {
            action = PlayerAction.LongestKickRight;
        }
    }
}
