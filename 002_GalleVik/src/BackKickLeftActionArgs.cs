/*
 * Action argument that carries only the left back-kick action.
 */
using TinMan;

namespace GalleVik
{
    class BackKickLeftActionArgs : ActionArgs
    {
        public BackKickLeftActionArgs()
        {
            action = PlayerAction.BackKickLeft;
        }
    }
}
