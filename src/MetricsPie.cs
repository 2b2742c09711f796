/*
 * Holds the four band counts shared by every metric pie and turns them into a ring of four slices.
 * Subclass populate calls raise the counts, prepare converts them into cumulative angles in
 * degrees, and getPieList builds one shape per band. The counts only grow, so reset must run
 * before a new set of items is counted.
 */
using System.Collections.Generic;
using PieMetricChart;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Designite.BE.MetricsNS;

namespace PieMetricChart
{
    abstract class MetricsPie
    {
        // counts within the threshold equation
        public int greenCount { get; set; }
        public int yellowCount { get; set; }
        public int orangeCount { get; set; } 
        public int redCount { get; set; }


        /// <summary>
        /// Set by each subclass constructor. getPie reads the centre and radius from it for every
        /// slice.
        /// </summary>
        protected DrawingParams drawParams;

        /// <summary>
        /// Computes the band boundaries as running totals of each band's share of 360 degrees.
        /// totalCount is a double, so the divisions below are not integer divisions.
        /// </summary>
        public void prepare() {
            greenAngle = 0;
            redAngle = 360;
            double totalCount = greenCount + yellowCount + orangeCount + redCount;

            // With no items counted, all three inner boundaries are 0. The first three slices are
            // then empty, and the red slice spans 0 to 360.
            if (totalCount == 0)
            {
                greenYellowAngle = 0;
                yellowOrangeAngle = 0;
                orangeRedAngle = 0;
                return;
            }
            // For example, counts of 2, 1, 1 and 0 give a total of 4. The boundaries fall at 180,
            // 270 and 360, so the red slice from 360 to 360 is empty.
            greenYellowAngle = greenCount * 360.0 / totalCount;
            yellowOrangeAngle = greenYellowAngle + yellowCount * 360.0 / totalCount;
            orangeRedAngle = yellowOrangeAngle + orangeCount * 360.0 / totalCount;
        }

        /// <summary>
        /// Call this after prepare. Slices are added green, yellow, orange, red, and each starts at
        /// the previous slice's end angle.
        /// </summary>
        public List<PieShape> getPieList() {
            var list = new List<PieShape>();

            PieShape greenPie = getPie(PieType.GREEN, greenAngle, greenYellowAngle, MyBrushes.getGreenBrush(), MyBrushes.getGreenHighlightBrush());
            list.Add(greenPie);

            PieShape yellowPie = getPie(PieType.YELLOW, greenYellowAngle, yellowOrangeAngle, MyBrushes.getYellowBrush(), MyBrushes.getYellowHighlightBrush());
            list.Add(yellowPie);

            PieShape orangePie = getPie(PieType.ORANGE, yellowOrangeAngle, orangeRedAngle, MyBrushes.getOrangeBrush(), MyBrushes.getOrangeHighlightBrush());
            list.Add(orangePie);

            PieShape redPie = getPie(PieType.RED, orangeRedAngle, redAngle, MyBrushes.getRedBrush(), MyBrushes.getRedHighlightBrush());
            list.Add(redPie);


            return list;
        }

        private PieShape getPie(PieType pieType, double startAngle, double endAngle,
            LinearGradientBrush brush, LinearGradientBrush highlightBrush) {

            // Each shape keeps a reference to this pie and its band type.
            return new PieShape(this, pieType)
            {
                CentreX = drawParams.CenterX,
                CentreY = drawParams.CenterY,
                Radius = drawParams.Radius,
                StartAngle = startAngle,
                EndAngle = endAngle,
                Fill = brush,
                HighlightFill = highlightBrush,
            };
        }


        public double greenAngle { get; set; }
        public double greenYellowAngle { get; set; }
        public double yellowOrangeAngle { get; set; }
        public double orangeRedAngle { get; set; }
        public double redAngle { get; set; }

        public double greenMin { get; set; }
        public double greenMax { get; set; }
        public double greenCurrent { get; set; }
        public double tickFrequency { get; set; }

        public double yellowMin { get; set; }
        public double yellowMax { get; set; }
        public double yellowCurrent { get; set; }

        public double orangeMin { get; set; }
        public double orangeMax { get; set; }
        public double orangeCurrent { get; set; }

        internal void reset() {
            greenCount = 0;
            yellowCount = 0;
            orangeCount = 0;
            redCount = 0;
        }
    }
}
