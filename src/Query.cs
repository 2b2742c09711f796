namespace PieMetricChart
{
    /// <summary>
    /// What a control asks its host through queryDelegate: either show every row again
    /// (isShowAll), or show only the rows whose metric value lies in one band, that is
    /// lowerLimit &lt; value &lt;= upperLimit. Green has no lower limit and red no upper one, so
    /// those are the infinities. A class control sets metricType, a method control
    /// methodMetricType.
    /// </summary>
    public class Query
    {
        public bool isShowAll { get; set; }
        public MetricType metricType { get; set; }
        public MethodMetricType methodMetricType { get; set; }
        public double lowerLimit { get; set; }
        public double upperLimit { get; set; }
    }
}
