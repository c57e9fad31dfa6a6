namespace GalleVik
{
    #region Directions
    ///-------------------------------------------------------------------------------------------------
    /// <summary>   Values that represent FallDirection. </summary>
    ///-------------------------------------------------------------------------------------------------
    public enum FallDirection
    {
        /// <summary>
        /// Value returned by hasFallen; None covers both upright and unclassified readings.
        /// </summary>
        None = 0,
        Back = 1, //(landed on his back)
        Belly = 2, //(landed on his belly)
        Right = 3, //(leaned to right)
        Left = 4, //(leaned to left)
    }; 
    #endregion
}
