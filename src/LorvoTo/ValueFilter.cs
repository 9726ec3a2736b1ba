/*
 * Averages incoming values over time windows and reports a mean only once each window has ended.
 */
using System;

namespace LorvoTo
{
    public class ValueFilter
    {
        private double sum = 0;
        private int count = 0;
        private DateTime lastUpdate = DateTime.Now;

        /// <summary>
        /// Adds every value to the running sum. Once updateSeconds have passed since the last
        /// report, it returns true with the mean and starts a new window. For example, 10, 20 and
        /// then 30 arriving after the window ends gives 20. A zero or negative updateSeconds
        /// reports every value as it is.
        /// </summary>
        public bool AddValue(double value, int updateSeconds, out double filteredValue)
        {
            sum += value;
            count++;

            if ((DateTime.Now - lastUpdate).TotalSeconds >= updateSeconds)
            {
                filteredValue = sum / count;
                sum = 0;
                count = 0;
                lastUpdate = DateTime.Now;
                return true;
            }

            filteredValue = 0;
            return false;
        }
    }
}
