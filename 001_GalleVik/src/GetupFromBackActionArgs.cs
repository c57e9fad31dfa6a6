/*
 * Argument type whose constructor sets the inherited action to PlayerAction.GetupFromBack.
 */
namespace GalleVik
{
	internal class GetupFromBackActionArgs : ActionArgs
	{
		public GetupFromBackActionArgs()
		{
			action = PlayerAction.GetupFromBack;
		}
	}
}
