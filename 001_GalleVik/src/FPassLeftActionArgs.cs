/*
 * Argument type whose constructor sets the inherited action to PlayerAction.FPassLeft.
 */
namespace GalleVik
{
	internal class FPassLeftActionArgs : ActionArgs
	{
		public FPassLeftActionArgs()
		{
			action = PlayerAction.FPassLeft;
		}
	}
}
