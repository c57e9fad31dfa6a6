namespace GalleVik
{
    /// <summary>
    /// This class is used as the return type of Heuristic and Line predictions, 
    /// to encompass predictions and their weighted values.
    /// </summary>
    internal class PredictionResult
    {
        /// <summary>
        /// Set once in the constructor and exposed read-only, so a result never changes after
        /// creation.
        /// </summary>
        private object _value;
        private double weight;

        /// <summary>
        /// Prediction value
        /// </summary>
        public object Value
        {
            get { return _value; }
        }

        /// <summary>
        /// Weight value
        /// </summary>
        public double Weight
        {
            get { return weight; }
        }

        /// <summary>
        /// Constructor for PredictionResult(value, weight)
        /// </summary>
        /// <param name="value">value for the prediction</param>
        /// <param name="weight">weight for the prediction</param>
        public PredictionResult(object value, double weight)
        {
            _value = value;
            this.weight = weight;
        }
    }
}
