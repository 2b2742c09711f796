/*
 * Bands classes by their Nop value at default limits of 15, 20 and 30. The constructor sets those
 * limits with their bounds, and each populate call counts one class into a single band. MetricsPie
 * later turns the counts into slice angles.
 */
using System.Windows;
using System.Windows.Controls;
using Designite.BE.MetricsNS;

namespace PieMetricChart
{
    class NopPie : ClassMetricsPie
    {
        private const int GREEN_THRESHOLD = 15;
        private const int YELLOW_THRESHOLD = 20;
        private const int ORANGE_THRESHOLD = 30;

        public NopPie(DrawingParams drawParams, PieChartControl pieChartControl) {

            this.drawParams = drawParams;
            this.pieChartControl = pieChartControl;
            metricType = MetricType.NOP;

            // Green defaults to 15 within 0 to 20, and yellow to 20 within 15 to 30. Orange runs
            // from 20 to 45.
            this.greenMin = 0;
            this.greenMax = YELLOW_THRESHOLD;
            this.greenCurrent = GREEN_THRESHOLD;
            this.tickFrequency = 1;


            this.yellowMin = GREEN_THRESHOLD;
            this.yellowMax = ORANGE_THRESHOLD;
            this.yellowCurrent = YELLOW_THRESHOLD;

            this.orangeMin = YELLOW_THRESHOLD;
            this.orangeMax = ORANGE_THRESHOLD + 15;
            this.orangeCurrent = ORANGE_THRESHOLD;
        }

        public override void populate(ClassMetricsItem classMetricsItem) {

            // For example, Nop 25 is above 20 and at most 30, so orangeCount grows. Nop 16 counts
            // as yellow.
            if (classMetricsItem.Nop <= greenCurrent)
            {
                greenCount++;
            }
            if (classMetricsItem.Nop > greenCurrent && classMetricsItem.Nop <= yellowCurrent)
            {
                yellowCount++;
            }
            if (classMetricsItem.Nop > yellowCurrent && classMetricsItem.Nop <= orangeCurrent)
            {
                orangeCount++;
            }
            if (classMetricsItem.Nop > orangeCurrent)
            {
                redCount++;
            }
        }
    }
}
