/*
 * Builds a WPF window that shows a class-metrics chart and a method-metrics chart side by side,
 * each fed four sample items. Each chart is driven through populate, prepare and show in that
 * order. Each is then given printQuery as its queryDelegate, so every Query it raises from then on
 * is written to the console.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Designite.BE.MetricsNS;
using PieMetricChart;

namespace PieMetricChartExample
{
    /// <summary>
    /// Opens a window with both charts, fed with a few made-up classes and methods, and prints
    /// every Query that a chart hands back.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// WPF needs the single-threaded apartment on the thread that creates its windows and
        /// controls.
        /// </summary>
        [STAThread]
        static void Main()
        {
            PieChartControl classChart = new PieChartControl();
            classChart.populate(new List<ClassMetricsItem>
            {
                new ClassMetricsItem { Dit = 1, FanIn = 3, FanOut = 4, Lcom = 0.5, Loc = 120, Nc = 0, Nof = 4, Nom = 8, Nop = 2, Nopf = 0, Nopm = 6, Wmc = 12 },
                new ClassMetricsItem { Dit = 6, FanIn = 18, FanOut = 12, Lcom = 0.75, Loc = 800, Nc = 8, Nof = 16, Nom = 25, Nop = 16, Nopf = 3, Nopm = 18, Wmc = 18 },
                new ClassMetricsItem { Dit = 8, FanIn = 25, FanOut = 20, Lcom = 0.85, Loc = 1500, Nc = 12, Nof = 25, Nom = 40, Nop = 25, Nopf = 7, Nopm = 25, Wmc = 25 },
                new ClassMetricsItem { Dit = 10, FanIn = 40, FanOut = 30, Lcom = 0.95, Loc = 2500, Nc = 25, Nof = 35, Nom = 60, Nop = 35, Nopf = 12, Nopm = 35, Wmc = 40 },
            });
            classChart.prepare();
            classChart.show(MetricType.WMC);
            // The delegate is attached only after show, and callInvokeQuery drops queries while it
            // is null, so anything raised during show is not printed.
            classChart.queryDelegate = printQuery;

            PieChartControlMethod methodChart = new PieChartControlMethod();
            methodChart.populate(new List<MethodMetricsItem>
            {
                new MethodMetricsItem { LOC = 20, CC = 2, PC = 1 },
                new MethodMetricsItem { LOC = 80, CC = 6, PC = 6 },
                new MethodMetricsItem { LOC = 150, CC = 12, PC = 8 },
                new MethodMetricsItem { LOC = 250, CC = 20, PC = 10 },
            });
            methodChart.prepare();
            methodChart.show(MethodMetricType.LOC);
            methodChart.queryDelegate = printQuery;

            StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(classChart);
            panel.Children.Add(methodChart);
            // Run blocks until the window is closed, and SizeToContent sizes the window to fit
            // both charts.
            new Application().Run(new Window { Title = "PieMetricChart example", Content = panel, SizeToContent = SizeToContent.WidthAndHeight });
        }

        /// <summary>
        /// Every field is printed, defaults included: a show-all query prints metricType=DIT
        /// methodMetricType=LOC 0 &lt; value &lt;= 0.
        /// </summary>
        static void printQuery(Query query)
        {
            Console.WriteLine("Query: isShowAll={0} metricType={1} methodMetricType={2} {3} < value <= {4}",
                query.isShowAll, query.metricType, query.methodMetricType, query.lowerLimit, query.upperLimit);
        }
    }
}
