/*
 * Marks an argument object as CenterSplit by setting its inherited action after the base
 * constructor runs.
 */
namespace GalleVik
{
    class CenterSplitActionArgs 
        : ActionArgs
    {
        public CenterSplitActionArgs() 
            : base(){
            this.action = PlayerAction.CenterSplit;
        }
    }
}
