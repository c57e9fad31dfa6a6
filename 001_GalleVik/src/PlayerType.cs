/*
 * Five player types, NaoType0 through NaoType4, numbered 0 to 4.
 */
namespace GalleVik
{
	public enum PlayerType
	{
		NaoType0,
		NaoType1,
		NaoType2,
		NaoType3,
		NaoType4
	}
}
