/*
 * Collects y values one at a time, pairing each with its 1-based position as x, and passes both
 * series to LinearRegressionResults. A second overload does the same for a whole array without
 * touching the collected values.
 */
using System.Collections.Generic;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit
{
    public class Statistics
    {
        private readonly List<double> _yValues = new List<double>();
        private readonly List<int> _xValues = new List<int>();
        private int _index = 0;

        public void AddYValue(double val)
        {
            // The counter is incremented before use, so the first value gets x 1 and the second
            // gets x 2.
            _index++;
            _yValues.Add(val);
            _xValues.Add(_index);
        }

        public void Clear()
        {
            // Reset so that the next value added after clearing starts again at x 1.
            _index = 0;
            _yValues.Clear();
            _xValues.Clear();
        }

        public LinearRegressionResults CalculateLinearRegression()
        {
            return new LinearRegressionResults(_yValues, _xValues );
        }

        public LinearRegressionResults CalculateLinearRegression(double[] values)
        {
            var list1 = new List<double>();
            var list2 = new List<int>();

            for (int index = 0; index < values.Length; index++)
            {
                list1.Add(values[index]);
                // Uses the same 1-based numbering as AddYValue, so the values {3.0, 5.0} pair with
                // x 1 and 2.
                list2.Add(index + 1);
            }

            return new LinearRegressionResults(list1, list2);
        }
    }
}
