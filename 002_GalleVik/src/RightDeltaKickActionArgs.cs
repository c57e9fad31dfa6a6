/*
 * Action arguments for a right delta kick; they carry only the action tag.
 */
namespace GalleVik
{
    internal class RightDeltaKickActionArgs : ActionArgs
    {
        public RightDeltaKickActionArgs()
            : base()
        {
            this.action = PlayerAction.RightDeltaKick;
        }
    }
}
