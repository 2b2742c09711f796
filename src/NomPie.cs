/*
 * Bands classes by their Nom value at default limits of 20, 30 and 50. The constructor sets the
 * limits and their bounds, and populate counts one class per call into whichever band its value
 * reaches. MetricsPie then turns the totals into slice angles.
 */
using PieMetricChart;
using System.Windows;
using System.Windows.Controls;
using Designite.BE.MetricsNS;

namespace PieMetricChart
{
    class NomPie : ClassMetricsPie
    {
        private const int GREEN_THRESHOLD = 20;
        private const int YELLOW_THRESHOLD = 30;
        private const int ORANGE_THRESHOLD = 50;

        public NomPie(DrawingParams drawParams, PieChartControl pieChartControl) {

            this.drawParams = drawParams;
            this.pieChartControl = pieChartControl;
            metricType = MetricType.NOM;

            // 0.25F * 20 gives a green lower bound of 5, with green's upper bound at 30. Yellow
            // runs 20 to 50, and orange runs 30 to 50 + 20 = 70.
            this.greenMin = 0.25F * GREEN_THRESHOLD;
            this.greenMax = YELLOW_THRESHOLD;
            this.greenCurrent = GREEN_THRESHOLD;
            this.tickFrequency = 1;


            this.yellowMin = GREEN_THRESHOLD;
            this.yellowMax = ORANGE_THRESHOLD;
            this.yellowCurrent = YELLOW_THRESHOLD;

            this.orangeMin = YELLOW_THRESHOLD;
            this.orangeMax = ORANGE_THRESHOLD + 20;
            this.orangeCurrent = ORANGE_THRESHOLD;
        }

        public override void populate(ClassMetricsItem classMetricsItem) {

            // For example, Nom 40 is above 30 and at most 50, so it counts as orange. Exactly 20
            // stays green.
            if (classMetricsItem.Nom <= greenCurrent)
            {
                greenCount++;
            }
            if (classMetricsItem.Nom > greenCurrent && classMetricsItem.Nom <= yellowCurrent)
            {
                yellowCount++;
            }
            if (classMetricsItem.Nom > yellowCurrent && classMetricsItem.Nom <= orangeCurrent)
            {
                orangeCount++;
            }
            if (classMetricsItem.Nom > orangeCurrent)
            {
                redCount++;
            }
        }

    }
}
