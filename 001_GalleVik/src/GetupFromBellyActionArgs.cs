/*
 * Argument type whose constructor sets the inherited action to PlayerAction.GetupFromBelly.
 */
namespace GalleVik
{
	internal class GetupFromBellyActionArgs : ActionArgs
	{
		public GetupFromBellyActionArgs()
		{
			action = PlayerAction.GetupFromBelly;
		}
	}
}
