/*
 * Action arguments for a left S kick; they hold only the action tag.
 */
namespace GalleVik
{
    internal class SKickLeftActionArgs : ActionArgs
    {
        public SKickLeftActionArgs()
            : base()
        {
            this.action = PlayerAction.SKickLeft;
        }
    }
}
