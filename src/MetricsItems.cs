namespace Designite.BE.MetricsNS
{
    /// <summary>
    /// One class as the host program measured it. The class pies band it by these values.
    /// </summary>
    public class ClassMetricsItem
    {
        public int Dit { get; set; }
        public int FanIn { get; set; }
        public int FanOut { get; set; }
        public double Lcom { get; set; }
        public int Loc { get; set; }
        public int Nc { get; set; }
        public int Nof { get; set; }
        public int Nom { get; set; }
        public int Nop { get; set; }
        public int Nopf { get; set; }
        public int Nopm { get; set; }
        public int Wmc { get; set; }
    }

    /// <summary>
    /// One method as the host program measured it. The method pies band it by these values.
    /// </summary>
    public class MethodMetricsItem
    {
        public int LOC { get; set; }
        public int CC { get; set; }
        public int PC { get; set; }
    }
}
