using PieMetricChart;
using System.Windows;
using System.Windows.Controls;
using Designite.BE.MetricsNS;

namespace PieMetricChart
{
    /// <summary>
    /// Bands classes by LCOM, a fraction, so the limits are fractions and the slider step is 0.05.
    /// </summary>
    class LcomPie : ClassMetricsPie
    {
        private const double GREEN_THRESHOLD = 0.70;
        private const double YELLOW_THRESHOLD = 0.80;
        private const double ORANGE_THRESHOLD = 0.90;

        public LcomPie(DrawingParams drawParams, PieChartControl pieChartControl) {

            this.drawParams = drawParams;
            this.pieChartControl = pieChartControl;
            metricType = MetricType.LCOM;

            // The orange maximum of 1.0 caps every slider at the top of the fraction range.
            this.greenMin = 0.50;
            this.greenMax = YELLOW_THRESHOLD;
            this.greenCurrent = GREEN_THRESHOLD;
            this.tickFrequency = 0.05f;


            this.yellowMin = GREEN_THRESHOLD;
            this.yellowMax = ORANGE_THRESHOLD;
            this.yellowCurrent = YELLOW_THRESHOLD;

            this.orangeMin = YELLOW_THRESHOLD;
            this.orangeMax = 1.0;
            this.orangeCurrent = ORANGE_THRESHOLD;
        }

        public override void populate(ClassMetricsItem classMetricsItem) {

            // The limits are doubles like the value, so a value of exactly 0.70 is green with the
            // default limits, and 0.90 is orange.
            if (classMetricsItem.Lcom <= greenCurrent)
            {
                greenCount++;
            }
            if (classMetricsItem.Lcom > greenCurrent && classMetricsItem.Lcom <= yellowCurrent)
            {
                yellowCount++;
            }
            if (classMetricsItem.Lcom > yellowCurrent && classMetricsItem.Lcom <= orangeCurrent)
            {
                orangeCount++;
            }
            if (classMetricsItem.Lcom > orangeCurrent)
            {
                redCount++;
            }
        }

    }
}
