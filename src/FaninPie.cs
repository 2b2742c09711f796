/*
 * Bands classes by their FanIn value at default limits of 15, 20 and 30. The constructor sets each
 * limit with its bounds, and each populate call adds one class to a single band. MetricsPie later
 * turns those counts into slice angles.
 */
using PieMetricChart;
using System.Windows;
using System.Windows.Controls;
using Designite.BE.MetricsNS;

namespace PieMetricChart
{
    class FaninPie : ClassMetricsPie
    {
        private const int GREEN_THRESHOLD = 15;
        private const int YELLOW_THRESHOLD = 20;
        private const int ORANGE_THRESHOLD = 30;

        public FaninPie(DrawingParams drawParams, PieChartControl pieChartControl) {

            this.drawParams = drawParams;
            this.pieChartControl = pieChartControl;
            metricType = MetricType.FANIN;

            // Green defaults to 15 within 5 to 20, yellow to 20 within 15 to 30, and orange to 30
            // within 20 to 45. Each band's bounds therefore meet the default limits of the bands
            // beside it.
            this.greenMin = 5;
            this.greenMax = GREEN_THRESHOLD + 5;
            this.greenCurrent = GREEN_THRESHOLD;
            this.tickFrequency = 1;


            this.yellowMin = GREEN_THRESHOLD;
            this.yellowMax = GREEN_THRESHOLD + 15;
            this.yellowCurrent = YELLOW_THRESHOLD;

            this.orangeMin = YELLOW_THRESHOLD;
            this.orangeMax = ORANGE_THRESHOLD + 15;
            this.orangeCurrent = ORANGE_THRESHOLD;
        }

        public override void populate(ClassMetricsItem classMetricsItem) {

            // For example, FanIn 25 is above 20 and at most 30, so it adds to orangeCount. FanIn
            // of exactly 15 stays green because the comparison is inclusive.
            if (classMetricsItem.FanIn <= greenCurrent)
            {
                greenCount++;
            }
            if (classMetricsItem.FanIn > greenCurrent && classMetricsItem.FanIn <= yellowCurrent)
            {
                yellowCount++;
            }
            if (classMetricsItem.FanIn > yellowCurrent && classMetricsItem.FanIn <= orangeCurrent)
            {
                orangeCount++;
            }
            if (classMetricsItem.FanIn > orangeCurrent)
            {
                redCount++;
            }
        }

    }
}
