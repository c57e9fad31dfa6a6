/*
 * Action arguments whose constructor presets the inherited action field to
 * PlayerAction.LongestKickLeft.
 */
using TinMan;

namespace GalleVik
{
    class LongestKickLeftActionArgs : ActionArgs
    {
        public LongestKickLeftActionArgs()
        {
            action = PlayerAction.LongestKickLeft;
        }
    }
}
