/*
 * Counts methods into four bands by their CC value, with default limits of 5, 8 and 15. The
 * constructor sets each limit together with a lower and upper bound. Each populate call adds one
 * method to a band, and the inherited MetricsPie code then turns the four totals into slice angles
 * and shapes.
 */
using PieMetricChart;
using Designite.BE.MetricsNS;

namespace PieMetricChart
{
    class CcPie : MethodMetricsPie
    {
        private const int GREEN_THRESHOLD = 5;
        private const int YELLOW_THRESHOLD = 8;
        private const int ORANGE_THRESHOLD = 15;

        public CcPie(DrawingParams drawParams, PieChartControlMethod pieChartControl) {

            this.drawParams = drawParams;
            this.pieChartControl = pieChartControl;
            metricType = MethodMetricType.CC;

            // Green defaults to 5 with bounds 2 to 8. Each later band's bounds meet its
            // neighbours' default limits: yellow runs 5 to 15 and orange 8 to 20.
            this.greenMin = GREEN_THRESHOLD - 3;
            this.greenMax = GREEN_THRESHOLD + 3;
            this.greenCurrent = GREEN_THRESHOLD;
            this.tickFrequency = 1;


            this.yellowMin = GREEN_THRESHOLD;
            this.yellowMax = ORANGE_THRESHOLD;
            this.yellowCurrent = YELLOW_THRESHOLD;

            this.orangeMin = YELLOW_THRESHOLD;
            this.orangeMax = ORANGE_THRESHOLD + 5;
            this.orangeCurrent = ORANGE_THRESHOLD;
        }

        public override void populate(MethodMetricsItem methodMetricsItem) {

            // The four tests share their edges, so each value lands in exactly one band as long as
            // greenCurrent <= yellowCurrent <= orangeCurrent. For example, CC 10 is above 8 and at
            // most 15, so only orangeCount grows.
            if (methodMetricsItem.CC <= greenCurrent)
            {
                greenCount++;
            }
            if (methodMetricsItem.CC > greenCurrent && methodMetricsItem.CC <= yellowCurrent)
            {
                yellowCount++;
            }
            if (methodMetricsItem.CC > yellowCurrent && methodMetricsItem.CC <= orangeCurrent)
            {
                orangeCount++;
            }
            if (methodMetricsItem.CC > orangeCurrent)
            {
                redCount++;
            }
        }
    }
}
