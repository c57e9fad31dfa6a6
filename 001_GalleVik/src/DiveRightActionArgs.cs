/*
 * Action arguments that request a right dive and take no parameters.
 */
using TinMan;

namespace GalleVik
{
    class DiveRightActionArgs : ActionArgs
    {
        public DiveRightActionArgs()
        {
            action = PlayerAction.DiveRight;
        }
    }
}
