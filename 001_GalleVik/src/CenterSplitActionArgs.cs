/*
 * Action arguments that select the center split player action.
 */
namespace GalleVik
{
    internal class CenterSplitActionArgs : ActionArgs
    {
        public CenterSplitActionArgs()
        {
            this.action = PlayerAction.CenterSplit;
        }
    }
}
