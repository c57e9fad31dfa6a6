/*
 * An ActionArgs whose constructor sets the inherited action to KickRightSideLeft after base
 * construction.
 */
namespace GalleVik
{
    class KickRightSideLeftActionArgs
        : ActionArgs
    {
        public KickRightSideLeftActionArgs() 
            : base()
        {
            this.action = PlayerAction.KickRightSideLeft;
        }
    }
}
