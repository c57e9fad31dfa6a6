/*
 * Action arguments that preset their action to PlayerAction.GetupFromBack.
 */
namespace GalleVik
{
    class GetupFromBackActionArgs : ActionArgs
    {
        public GetupFromBackActionArgs()
        {
            action = PlayerAction.GetupFromBack;
        }
    }
}
