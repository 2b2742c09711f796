/*
 * Bands classes by their Nopf value at default limits of 0, 5 and 10. The constructor sets the
 * limits and their bounds, and each populate call counts one class into a single band. MetricsPie
 * later turns those counts into slice angles.
 */
using PieMetricChart;
using System.Windows;
using System.Windows.Controls;
using Designite.BE.MetricsNS;

namespace PieMetricChart
{
    class NopfPie : ClassMetricsPie
    {
        private const int GREEN_THRESHOLD = 0;
        private const int YELLOW_THRESHOLD = 5;
        private const int ORANGE_THRESHOLD = 10;

        public NopfPie(DrawingParams drawParams, PieChartControl pieChartControl) {

            this.drawParams = drawParams;
            this.pieChartControl = pieChartControl;
            metricType = MetricType.NOPF;

            // The green limit starts at 0, which is also its lower bound. Yellow runs 0 to 10 and
            // orange runs 5 to 20.
            this.greenMin = 0;
            this.greenMax = YELLOW_THRESHOLD;
            this.greenCurrent = GREEN_THRESHOLD;
            this.tickFrequency = 1;


            this.yellowMin = GREEN_THRESHOLD;
            this.yellowMax = ORANGE_THRESHOLD;
            this.yellowCurrent = YELLOW_THRESHOLD;

            this.orangeMin = YELLOW_THRESHOLD;
            this.orangeMax = ORANGE_THRESHOLD + 10;
            this.orangeCurrent = ORANGE_THRESHOLD;
        }

        public override void populate(ClassMetricsItem classMetricsItem) {

            // With the default green limit of 0, only values of 0 or less count as green. For
            // example, Nopf 1 is yellow, 6 is orange and 11 is red.
            if (classMetricsItem.Nopf <= greenCurrent)
            {
                greenCount++;
            }
            if (classMetricsItem.Nopf > greenCurrent && classMetricsItem.Nopf <= yellowCurrent)
            {
                yellowCount++;
            }
            if (classMetricsItem.Nopf > yellowCurrent && classMetricsItem.Nopf <= orangeCurrent)
            {
                orangeCount++;
            }
            if (classMetricsItem.Nopf > orangeCurrent)
            {
                redCount++;
            }
        }

    }
}
