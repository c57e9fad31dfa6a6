/*
 * Action arguments for a stop; they set only the action tag.
 */
namespace GalleVik
{
    internal class StopActionArgs : ActionArgs
    {
        public StopActionArgs()
            : base()
        {
            this.action = PlayerAction.Stop;
        }
    }
}
