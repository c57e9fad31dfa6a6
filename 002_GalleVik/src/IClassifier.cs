/*
 * Classifier contract: each implementation names its Algorithm, exposes a PredictionResult as
 * PredictedClass, and runs a prediction through Predict, which returns a bool.
 */
namespace GalleVik
{
    ///-------------------------------------------------------------------------------------------------
    /// <summary>   Classifier interface. </summary>
    ///-------------------------------------------------------------------------------------------------
    internal interface IClassifier
    {
        Algorithm Algorithm { get; }
        PredictionResult PredictedClass { get; }
        bool Predict();
    }
}
