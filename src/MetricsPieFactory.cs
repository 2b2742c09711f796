/*
 * Creates the metric pie for a requested metric type, giving each pie the same drawing parameters
 * and chart control the factory was built with. The method overload builds method-level pies and
 * the class overload builds class-level ones.
 */
using PieMetricChart;
using System.Windows.Controls;

namespace PieMetricChart {
    class MetricsPieFactory {
        private DrawingParams drawParams;
        private UserControl chartControl;

        public MetricsPieFactory(DrawingParams drawParams, UserControl chartControl) {
            this.drawParams = drawParams;
            this.chartControl = chartControl;
        }

        /// <summary>
        /// Casts the stored control to the method chart type. If it holds another kind of control,
        /// the cast throws InvalidCastException before any pie is built.
        /// </summary>
        internal MethodMetricsPie getMetricPie(MethodMetricType type) {

            PieChartControlMethod pieChartControl = (PieChartControlMethod)chartControl;

            switch(type) {
                case MethodMetricType.LOC: return new MethodLocPie(drawParams, pieChartControl);
                case MethodMetricType.CC: return new CcPie(drawParams, pieChartControl);
                case MethodMetricType.PC: return new PcPie(drawParams, pieChartControl);
                // Types without a case return null, so callers must check the result.
                default: return null;
            }
        }

        /// <summary>
        /// Same scheme for class metrics. The cast throws in the same way when the stored control
        /// is not a PieChartControl, and a type without a case returns null.
        /// </summary>
        internal ClassMetricsPie getMetricPie(MetricType type) {
            PieChartControl pieChartControl = (PieChartControl)chartControl;
            switch (type) {
                case MetricType.DIT: return new DitPie(drawParams, pieChartControl);
                case MetricType.FANIN: return new FaninPie(drawParams, pieChartControl);
                case MetricType.FANOUT: return new FanoutPie(drawParams, pieChartControl);
                case MetricType.LCOM: return new LcomPie(drawParams, pieChartControl);
                case MetricType.LOC: return new LocPie(drawParams, pieChartControl);
                case MetricType.NC: return new NcPie(drawParams, pieChartControl);
                case MetricType.NOF: return new NofPie(drawParams, pieChartControl);
                case MetricType.NOM: return new NomPie(drawParams, pieChartControl);
                case MetricType.NOP: return new NopPie(drawParams, pieChartControl);
                case MetricType.NOPF: return new NopfPie(drawParams, pieChartControl);
                case MetricType.NOPM: return new NopmPie(drawParams, pieChartControl);
                case MetricType.WMC: return new WmcPie(drawParams, pieChartControl);

                default: return null;
            }
        }
    }
}
