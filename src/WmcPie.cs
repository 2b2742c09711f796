/*
 * Bands classes by their Wmc value at default limits of 15, 20 and 30. The constructor sets those
 * limits with their bounds, and each populate call counts one class into a single band. MetricsPie
 * then turns the totals into slice angles.
 */
using PieMetricChart;
using System.Windows;
using System.Windows.Controls;
using Designite.BE.MetricsNS;

namespace PieMetricChart
{
    class WmcPie : ClassMetricsPie
    {
        private const int GREEN_THRESHOLD = 15;
        private const int YELLOW_THRESHOLD = 20;
        private const int ORANGE_THRESHOLD = 30;

        public WmcPie(DrawingParams drawParams, PieChartControl pieChartControl) {

            this.drawParams = drawParams;
            this.pieChartControl = pieChartControl;
            metricType = MetricType.WMC;

            // 0.5F * 15 gives a green lower bound of 7.5, which is not a whole number even though
            // the step is 1. Orange's bounds run from 20 to 45.
            this.greenMin = 0.5F * GREEN_THRESHOLD;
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

            // For example, Wmc 22 is above 20 and at most 30, so orangeCount grows. Exactly 15
            // stays green.
            if (classMetricsItem.Wmc <= greenCurrent)
            {
                greenCount++;
            }
            if (classMetricsItem.Wmc > greenCurrent && classMetricsItem.Wmc <= yellowCurrent)
            {
                yellowCount++;
            }
            if (classMetricsItem.Wmc > yellowCurrent && classMetricsItem.Wmc <= orangeCurrent)
            {
                orangeCount++;
            }
            if (classMetricsItem.Wmc > orangeCurrent)
            {
                redCount++;
            }
        }

    }
}
