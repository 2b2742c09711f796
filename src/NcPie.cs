/*
 * Bands classes by their Nc value at default limits of 7, 10 and 20. The constructor sets the
 * limits and their bounds, and each populate call counts one class into a single band. MetricsPie
 * later turns those counts into slice angles.
 */
using PieMetricChart;
using System.Windows;
using System.Windows.Controls;
using Designite.BE.MetricsNS;

namespace PieMetricChart
{
    class NcPie : ClassMetricsPie
    {
        private const int GREEN_THRESHOLD = 7;
        private const int YELLOW_THRESHOLD = 10;
        private const int ORANGE_THRESHOLD = 20;

        public NcPie(DrawingParams drawParams, PieChartControl pieChartControl) {

            this.drawParams = drawParams;
            this.pieChartControl = pieChartControl;
            metricType = MetricType.NC;

            // Green defaults to 7 within 0 to 10, and yellow to 10 within 7 to 20. Orange runs
            // from 10 to 20 + 10 = 30.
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

            // For example, Nc 15 is above 10 and at most 20, so it counts as orange. Exactly 7
            // stays green, and 21 is red.
            if (classMetricsItem.Nc <= greenCurrent)
            {
                greenCount++;
            }
            if (classMetricsItem.Nc > greenCurrent && classMetricsItem.Nc <= yellowCurrent)
            {
                yellowCount++;
            }
            if (classMetricsItem.Nc > yellowCurrent && classMetricsItem.Nc <= orangeCurrent)
            {
                orangeCount++;
            }
            if (classMetricsItem.Nc > orangeCurrent)
            {
                redCount++;
            }
        }

    }
}
