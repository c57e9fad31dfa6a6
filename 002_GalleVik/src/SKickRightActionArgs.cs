/*
 * Action arguments for a right S kick; they hold only the action tag.
 */
namespace GalleVik
{
    internal class SKickRightActionArgs : ActionArgs
    {
        public SKickRightActionArgs()
            : base()
        {
            this.action = PlayerAction.SKickRight;
        }
    }
}
