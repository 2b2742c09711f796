/*
 * Bands classes by their FanOut value at default limits of 8, 15 and 25. The constructor sets the
 * limits and bounds, and populate adds one class per call to whichever band its value falls in.
 * MetricsPie then turns those totals into slice angles.
 */
using PieMetricChart;
using System.Windows;
using System.Windows.Controls;
using Designite.BE.MetricsNS;

namespace PieMetricChart
{
    class FanoutPie : ClassMetricsPie
    {
        private const int GREEN_THRESHOLD = 8;
        private const int YELLOW_THRESHOLD = 15;
        private const int ORANGE_THRESHOLD = 25;

        public FanoutPie(DrawingParams drawParams, PieChartControl pieChartControl) {

            this.drawParams = drawParams;
            this.pieChartControl = pieChartControl;
            metricType = MetricType.FANOUT;

            // 0.25F * 8 is computed as a float and widened to double, giving a green lower bound
            // of 2. Green's upper bound of 15 and yellow's upper bound of 8 + 17 = 25 equal the
            // next defaults.
            this.greenMin = 0.25F * GREEN_THRESHOLD;
            this.greenMax = GREEN_THRESHOLD + 7;
            this.greenCurrent = GREEN_THRESHOLD;
            this.tickFrequency = 1;


            this.yellowMin = GREEN_THRESHOLD;
            this.yellowMax = GREEN_THRESHOLD + 17;
            this.yellowCurrent = YELLOW_THRESHOLD;

            this.orangeMin = YELLOW_THRESHOLD;
            this.orangeMax = ORANGE_THRESHOLD + 8;
            this.orangeCurrent = ORANGE_THRESHOLD;
        }

        public override void populate(ClassMetricsItem classMetricsItem) {

            // For example, FanOut 20 is above 15 and at most 25, so orangeCount grows. A value of
            // 26 goes to red, and exactly 8 stays green.
            if (classMetricsItem.FanOut <= greenCurrent)
            {
                greenCount++;
            }
            if (classMetricsItem.FanOut > greenCurrent && classMetricsItem.FanOut <= yellowCurrent)
            {
                yellowCount++;
            }
            if (classMetricsItem.FanOut > yellowCurrent && classMetricsItem.FanOut <= orangeCurrent)
            {
                orangeCount++;
            }
            if (classMetricsItem.FanOut > orangeCurrent)
            {
                redCount++;
            }
        }

    }
}
