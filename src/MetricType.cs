namespace PieMetricChart
{
    /// <summary>
    /// The class metrics. PieChartControl builds one pie for each value through
    /// MetricsPieFactory, so every value here must be one that the factory lists.
    /// </summary>
    public enum MetricType
    {
        DIT, FANIN, FANOUT, LCOM, LOC, NC, NOF, NOM, NOP, NOPF, NOPM, WMC
    }

    /// <summary>
    /// The method metrics, one pie each in PieChartControlMethod.
    /// </summary>
    public enum MethodMetricType
    {
        LOC, CC, PC
    }

    /// <summary>
    /// The three pie sizes that the size labels choose between.
    /// </summary>
    enum LableSize
    {
        Small, Medium, Large
    }

    /// <summary>
    /// The four bands, one slice each.
    /// </summary>
    enum PieType
    {
        GREEN, YELLOW, ORANGE, RED
    }
}
