/*
 * Action arguments that preset their action to PlayerAction.FPassLeft.
 */
namespace GalleVik
{
    class FPassLeftActionArgs : ActionArgs
    {
        public FPassLeftActionArgs()
        {
            action = PlayerAction.FPassLeft;
        }
    }
}
