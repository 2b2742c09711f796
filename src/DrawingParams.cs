/*
 * Holds the centre and radius that every pie slice is drawn with.
 */
namespace PieMetricChart
{
    class DrawingParams
    {
        public int CenterX { get; set; }
        public int CenterY { get; set; }
        public int Radius { get; set; }
    }
}
