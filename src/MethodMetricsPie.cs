/*
 * Base for pies that are fed one method's metrics at a time. It pairs the method-level populate
 * with the method chart control and the method metric type.
 */
using PieMetricChart;
using System.Windows;
using System.Windows.Controls;
using Designite.BE.MetricsNS;

namespace PieMetricChart
{
    abstract class MethodMetricsPie : MetricsPie
    {
        public abstract void populate(MethodMetricsItem methodMetricsItem);

        public PieChartControlMethod pieChartControl { get; set; }
        public MethodMetricType metricType { get; set; }
    }
}
