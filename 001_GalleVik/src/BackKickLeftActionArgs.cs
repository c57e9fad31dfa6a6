/*
 * Action arguments that request a left back kick and take no parameters.
 */
using TinMan;

namespace GalleVik
{
    class BackKickLeftActionArgs : ActionArgs
    {
        public BackKickLeftActionArgs()
        {
            action = PlayerAction.BackKickLeft;
        }
 
    }
}
