/*
 * Picks where log output goes, Console (0) or File (1); an unset LoggerType reads as Console.
 */
using System;

namespace GalleVik
{
    #region LoggerType
    ///-------------------------------------------------------------------------------------------------
    /// <summary>   Values that represent Logger types. </summary>
    ///-------------------------------------------------------------------------------------------------
    public enum LoggerType
    {
        Console = 0,
        File = 1
    }; 
    #endregion
}
