/*
 * Progress of a timed action; the Locomotor getup and dive methods return Executing while running
 * and Completed at the end.
 */
namespace GalleVik
{
    ///-------------------------------------------------------------------------------------------------
    /// <summary>   Values that represent ActionStatus. </summary>
    ///-------------------------------------------------------------------------------------------------
    public enum ActionStatus
    {
        None = 0,
        Starting = 1,
        Executing = 2,
        Completed = 3,
    }
}
