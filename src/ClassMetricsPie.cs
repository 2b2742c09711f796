/*
 * Base for pies that are fed one class's metrics at a time. It adds the class-level populate, the
 * owning chart control and the metric type being shown.
 */
using PieMetricChart;
using System.Windows;
using System.Windows.Controls;
using Designite.BE.MetricsNS;

namespace PieMetricChart
{
    abstract class ClassMetricsPie : MetricsPie
    {
        public abstract void populate(ClassMetricsItem classMetricsItem);

        public PieChartControl pieChartControl { get; set; }
        public MetricType metricType { get; set; }
    }
}
