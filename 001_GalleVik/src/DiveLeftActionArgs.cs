/*
 * Action arguments that request a left dive and take no parameters.
 */
using TinMan;

namespace GalleVik
{
    class DiveLeftActionArgs : ActionArgs
    {
        public DiveLeftActionArgs()
        {
            action = PlayerAction.DiveLeft;
        }
    }
}
