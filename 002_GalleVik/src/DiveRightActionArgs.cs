/*
 * Action arguments that carry the dive-right player action.
 */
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
