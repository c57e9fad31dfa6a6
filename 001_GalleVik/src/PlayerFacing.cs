/*
 * Two facings, Front and Back, with Front as the default zero value.
 */
namespace GalleVik
{
	public enum PlayerFacing
	{
		Front,
		Back
	}
}
