/*
 * Action argument that carries only the right back-kick action.
 */
using TinMan;

namespace GalleVik
{
    class BackKickRightActionArgs : ActionArgs
    {
        public BackKickRightActionArgs()
        {
            action = PlayerAction.BackKickRight;
        }
    }
}
