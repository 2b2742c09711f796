/*
 * Bands methods by their PC value at close default limits of 5, 7 and 8. The constructor sets the
 * limits and their bounds, and each populate call counts one method into a single band. MetricsPie
 * later turns the four counts into slice angles.
 */
using PieMetricChart;
using System.Windows;
using System.Windows.Controls;
using Designite.BE.MetricsNS;

namespace PieMetricChart
{
    class PcPie : MethodMetricsPie
    {
        private const int GREEN_THRESHOLD = 5;
        private const int YELLOW_THRESHOLD = 7;
        private const int ORANGE_THRESHOLD = 8;

        public PcPie(DrawingParams drawParams, PieChartControlMethod pieChartControl) {

            this.drawParams = drawParams;
            this.pieChartControl = pieChartControl;
            metricType = MethodMetricType.PC;

            // Green defaults to 5 within 2 to 7, and yellow to 7 within 5 to 8. Orange runs from 7
            // to 8 + 5 = 13.
            this.greenMin = GREEN_THRESHOLD - 3;
            this.greenMax = YELLOW_THRESHOLD;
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

            // Because the orange band holds only 8 under the defaults, PC 8 counts as orange and
            // PC 9 counts as red. PC 6 and 7 count as yellow.
            if (methodMetricsItem.PC <= greenCurrent)
            {
                greenCount++;
            }
            if (methodMetricsItem.PC > greenCurrent && methodMetricsItem.PC <= yellowCurrent)
            {
                yellowCount++;
            }
            if (methodMetricsItem.PC > yellowCurrent && methodMetricsItem.PC <= orangeCurrent)
            {
                orangeCount++;
            }
            if (methodMetricsItem.PC > orangeCurrent)
            {
                redCount++;
            }
        }
    }
}
