/*
 * Action arguments that preset their action to PlayerAction.GetupFromBelly.
 */
namespace GalleVik
{
    class GetupFromBellyActionArgs : ActionArgs
    {
        public GetupFromBellyActionArgs()
        {
            action = PlayerAction.GetupFromBelly;
        }
    }
}
