/*
 * Tags a message as carrying teammate or opponent information; since teammateInfo is 0, an unset
 * MessageType reads as teammateInfo.
 */
namespace GalleVik
{
    #region MessageType

    ///-------------------------------------------------------------------------------------------------
    /// <summary>   Values that represent MessageType. </summary>
    ///-------------------------------------------------------------------------------------------------
    public enum MessageType
    {
        teammateInfo = 0,

        opponentInfo = 1
    };

    #endregion
}
