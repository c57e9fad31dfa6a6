/*
 * Action arguments that carry the dive-left player action.
 */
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
