/*
 * Action arguments that select the kick-left-long player action.
 */
namespace GalleVik
{
    internal class KickLeftLongActionArgs : ActionArgs
    {
        public KickLeftLongActionArgs()
        {
            this.action = PlayerAction.KickLeftLong;
        }
    }
}
