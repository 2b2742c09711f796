/*
 * Bands classes by their Loc value at default limits of 500, 1000 and 2000. The constructor sets
 * the limits, their bounds and a step of 25, and each populate call counts one class into a single
 * band. MetricsPie later turns the counts into slice angles.
 */
using PieMetricChart;
using System.Windows;
using System.Windows.Controls;
using Designite.BE.MetricsNS;

namespace PieMetricChart
{
    class LocPie : ClassMetricsPie
    {
        private const int GREEN_THRESHOLD = 500;
        private const int YELLOW_THRESHOLD = 1000;
        private const int ORANGE_THRESHOLD = 2000;

        public LocPie(DrawingParams drawParams, PieChartControl pieChartControl) {

            this.drawParams = drawParams;
            this.pieChartControl = pieChartControl;
            metricType = MetricType.LOC;

            // A fifth of the green limit gives a lower bound of 100. The step is 25 rather than 1,
            // and orange's upper bound is 2000 + 1000 = 3000.
            this.greenMin = 0.2F * GREEN_THRESHOLD;
            this.greenMax = YELLOW_THRESHOLD;
            this.greenCurrent = GREEN_THRESHOLD;
            this.tickFrequency = 25;


            this.yellowMin = GREEN_THRESHOLD;
            this.yellowMax = ORANGE_THRESHOLD;
            this.yellowCurrent = YELLOW_THRESHOLD;

            this.orangeMin = YELLOW_THRESHOLD;
            this.orangeMax = ORANGE_THRESHOLD + 1000;
            this.orangeCurrent = ORANGE_THRESHOLD;
        }

        public override void populate(ClassMetricsItem classMetricsItem) {

            // For example, a class with Loc 1500 is above 1000 and at most 2000, so it counts as
            // orange. Exactly 500 stays green.
            if (classMetricsItem.Loc <= greenCurrent)
            {
                greenCount++;
            }
            if (classMetricsItem.Loc > greenCurrent && classMetricsItem.Loc <= yellowCurrent)
            {
                yellowCount++;
            }
            if (classMetricsItem.Loc > yellowCurrent && classMetricsItem.Loc <= orangeCurrent)
            {
                orangeCount++;
            }
            if (classMetricsItem.Loc > orangeCurrent)
            {
                redCount++;
            }
        }
    }
}
