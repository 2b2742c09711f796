/*
 * Supplies the gradient brushes for the four pie bands and their highlight fills. Every getter
 * passes seven bytes to one helper, which builds a new two-stop linear gradient on each call, so
 * no brush instance is shared between slices.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using PieMetricChart;


namespace PieMetricChart
{
    class MyBrushes {
        internal static LinearGradientBrush getGreenBrush() {
            return getBrush(0xFF, 0x00, 0xFF, 0x80, 0x00, 0x80, 0x40);
        }

        /// <summary>
        /// The first stop uses the r1, g1, b1 colour at offset 0 and the second uses r2, g2, b2 at
        /// offset 1, both with the same alpha. With start (0,0) and end (1,1) in WPF's default
        /// relative mapping, the blend runs diagonally across the shape's bounds.
        /// </summary>
        private static LinearGradientBrush getBrush(byte alpha, byte r1, byte g1, byte b1, byte r2, byte g2, byte b2) {
            LinearGradientBrush brush = new LinearGradientBrush();
            brush.StartPoint = new Point(0, 0);
            brush.EndPoint = new Point(1, 1);
            GradientStop grad1 = new GradientStop();
            grad1.Color = Color.FromArgb(alpha, r1, g1, b1);
            grad1.Offset = 0.0;

            GradientStop grad2 = new GradientStop();
            grad2.Color = Color.FromArgb(alpha, r2, g2, b2);
            grad2.Offset = 1.0;
            brush.GradientStops.Add(grad1);
            brush.GradientStops.Add(grad2);
            return brush;
        }

        internal static LinearGradientBrush getYellowBrush() {
            return getBrush(0xFF, 0xC8, 0xC8, 0x00, 0xFF, 0xFF, 0x80);
        }

        internal static LinearGradientBrush getOrangeBrush() {
            return getBrush(0xFF, 0xF8, 0xB6, 0x07, 0xFF, 0x80, 0x40);
        }

        internal static LinearGradientBrush getRedBrush() {
            return getBrush(0xFF, 0xFF, 0x00, 0x00, 0xFF, 0x80, 0x80);
        }

        /// <summary>
        /// All four highlight getters pass identical bytes, so every band highlights with the same
        /// gradient.
        /// </summary>
        internal static LinearGradientBrush getGreenHighlightBrush() {
            return getBrush(0xFF, 0x40, 0x9F, 0xFF, 0x80, 0x80, 0xFF);
        }

        internal static LinearGradientBrush getYellowHighlightBrush() {
            return getBrush(0xFF, 0x40, 0x9F, 0xFF, 0x80, 0x80, 0xFF);
        }

        internal static LinearGradientBrush getOrangeHighlightBrush() {
            return getBrush(0xFF, 0x40, 0x9F, 0xFF, 0x80, 0x80, 0xFF);
        }

        internal static LinearGradientBrush getRedHighlightBrush() {
            return getBrush(0xFF, 0x40, 0x9F, 0xFF, 0x80, 0x80, 0xFF);
        }
    }
}
