/*
 * Bands classes by their Dit value into green, yellow, orange and red, with default limits of 5, 7
 * and 9. The constructor fixes those limits and their bounds. Each populate call adds one class to
 * exactly one band, which later sizes the slices in MetricsPie.prepare.
 */
using PieMetricChart;
using System.Windows;
using System.Windows.Controls;
using Designite.BE.MetricsNS;

namespace PieMetricChart
{
    class DitPie : ClassMetricsPie
    {
        private const int GREEN_THRESHOLD = 5;
        private const int YELLOW_THRESHOLD = 7;
        private const int ORANGE_THRESHOLD = 9;

        public DitPie(DrawingParams drawParams, PieChartControl pieChartControl) {

            this.drawParams = drawParams;
            this.pieChartControl = pieChartControl;
            metricType = MetricType.DIT;

            // Green defaults to 5 within 0 to 7, and yellow to 7 within 5 to 9. Orange's upper
            // bound is 2 * 9 - 4 = 14.
            this.greenMin = 0;
            this.greenMax = YELLOW_THRESHOLD;
            this.greenCurrent = GREEN_THRESHOLD;
            this.tickFrequency = 1;


            this.yellowMin = GREEN_THRESHOLD;
            this.yellowMax = ORANGE_THRESHOLD;
            this.yellowCurrent = YELLOW_THRESHOLD;

            this.orangeMin = YELLOW_THRESHOLD;
            this.orangeMax = 2 * ORANGE_THRESHOLD - 4;
            this.orangeCurrent = ORANGE_THRESHOLD;
        }

        public override void populate(ClassMetricsItem classMetricsItem) {

            // The tests are inclusive on the upper edge. Dit 5 stays green, Dit 8 is above 7 and
            // at most 9 so it counts as orange, and Dit 10 counts as red.
            if (classMetricsItem.Dit <= greenCurrent)
            {
                greenCount++;
            }
            if (classMetricsItem.Dit > greenCurrent && classMetricsItem.Dit <= yellowCurrent)
            {
                yellowCount++;
            }
            if (classMetricsItem.Dit > yellowCurrent && classMetricsItem.Dit <= orangeCurrent)
            {
                orangeCount++;
            }
            if (classMetricsItem.Dit > orangeCurrent)
            {
                redCount++;
            }
        }

    }
}
