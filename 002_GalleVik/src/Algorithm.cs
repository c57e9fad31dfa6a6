/*
 * Internal list of classifier kinds: two decision-tree variants, Naive Bayes and a multilayer
 * perceptron; IClassifier reports one through its Algorithm property.
 */
namespace GalleVik
{
    ///-------------------------------------------------------------------------------------------------
    /// <summary>   Values that represent Algorithms. </summary>
    ///-------------------------------------------------------------------------------------------------
    internal enum Algorithm
    {
        DecisionTreeJ48,

        DecisionTreeC45,

        NaiveBayes,

        MultiLayerPerceptron,
    }
}
