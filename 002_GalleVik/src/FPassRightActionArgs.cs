/*
 * Action arguments that preset their action to PlayerAction.FPassRight.
 */
namespace GalleVik
{
    class FPassRightActionArgs : ActionArgs
    {
        public FPassRightActionArgs()
        {
            action = PlayerAction.FPassRight;
        }
    }
}
