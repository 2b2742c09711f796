/*
 * Bands methods by their LOC value at default limits of 60, 100 and 200, using a step of 5. The
 * constructor sets the limits and bounds, and populate counts one method per call into a single
 * band. MetricsPie later sizes the four slices from those counts.
 */
using PieMetricChart;
using System.Windows;
using System.Windows.Controls;
using Designite.BE.MetricsNS;

namespace PieMetricChart
{
    class MethodLocPie : MethodMetricsPie
    {
        private const int GREEN_THRESHOLD = 60;
        private const int YELLOW_THRESHOLD = 100;
        private const int ORANGE_THRESHOLD = 200;

        public MethodLocPie(DrawingParams drawParams, PieChartControlMethod pieChartControl) {

            this.drawParams = drawParams;
            this.pieChartControl = pieChartControl;
            metricType = MethodMetricType.LOC;

            // Green defaults to 60 within 10 to 100, and yellow to 100 within 60 to 200. Orange
            // runs from 100 to 200 + 100 = 300.
            this.greenMin = 10;
            this.greenMax = YELLOW_THRESHOLD;

            this.greenCurrent = GREEN_THRESHOLD;
            this.tickFrequency = 5;


            this.yellowMin = GREEN_THRESHOLD;
            this.yellowMax = ORANGE_THRESHOLD;
            this.yellowCurrent = YELLOW_THRESHOLD;

            this.orangeMin = YELLOW_THRESHOLD;
            this.orangeMax = ORANGE_THRESHOLD + 100;

            this.orangeCurrent = ORANGE_THRESHOLD;
        }

        public override void populate(MethodMetricsItem methodMetricsItem) {

            // For example, LOC 150 is above 100 and at most 200, so orangeCount grows. LOC 60
            // stays green, and LOC 201 goes to red.
            if (methodMetricsItem.LOC <= greenCurrent)
            {
                greenCount++;
            }
            if (methodMetricsItem.LOC > greenCurrent && methodMetricsItem.LOC <= yellowCurrent)
            {
                yellowCount++;
            }
            if (methodMetricsItem.LOC > yellowCurrent && methodMetricsItem.LOC <= orangeCurrent)
            {
                orangeCount++;
            }
            if (methodMetricsItem.LOC > orangeCurrent)
            {
                redCount++;
            }
        }
    }
}
