/*
 * Action arguments that request a right back kick and take no parameters.
 */
using TinMan;

namespace GalleVik
{
    class BackKickRightActionArgs : ActionArgs
    {
        public BackKickRightActionArgs()
        {
            action = PlayerAction.BackKickRight;
        }
    }
}
