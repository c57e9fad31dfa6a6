/*
 * Argument type whose constructor sets the inherited action to PlayerAction.FPassRight.
 */
namespace GalleVik
{
	internal class FPassRightActionArgs : ActionArgs
	{
		public FPassRightActionArgs()
		{
			action = PlayerAction.FPassRight;
		}
	}
}
