using System.Collections.Generic;
using System.Linq;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit
{
    /// <summary>
    /// Least-squares line y = a + b·x through the samples, evaluated at each sample's x.
    /// </summary>
    public class LinearRegressionResults
    {
        public LinearRegressionResults(List<double> yValues, List<int> xValues)
        {
            int n = yValues.Count;
            double sumX = xValues.Sum(), sumY = yValues.Sum();
            double sumXY = xValues.Select((x, i) => x * yValues[i]).Sum();
            double sumXX = xValues.Sum(x => (double)x * x);
            double denominator = n * sumXX - sumX * sumX;
            // With fewer than two distinct x values the line is flat at the mean.
            double slope = denominator == 0 ? 0 : (n * sumXY - sumX * sumY) / denominator;
            double intercept = n == 0 ? 0 : (sumY - slope * sumX) / n;
            TrendValues = xValues.Select(x => intercept + slope * x).ToList();
        }

        /// <summary>
        /// The line's value at each sample, in sample order.
        /// </summary>
        public List<double> TrendValues { get; }

        /// <summary>
        /// Value at the first sample (0 without samples).
        /// </summary>
        public double Start => TrendValues.Count == 0 ? 0 : TrendValues[0];

        /// <summary>
        /// Value at the last sample (0 without samples).
        /// </summary>
        public double End => TrendValues.Count == 0 ? 0 : TrendValues[TrendValues.Count - 1];
    }
}
