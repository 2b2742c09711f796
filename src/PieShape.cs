using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace PieMetricChart
{
    /// <summary>
    /// One slice of a pie: the band from StartAngle to EndAngle, in degrees, with 0 at the top and
    /// turning clockwise. It keeps the pie and the band it was built for, so that a click can ask
    /// the host for the rows of that band.
    /// </summary>
    class PieShape : Shape
    {
        // A new centre, radius or angle changes both the size and the drawing of the slice.
        private const FrameworkPropertyMetadataOptions affectsShape =
            FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsRender;

        public static readonly DependencyProperty CentreXProperty = DependencyProperty.Register("CentreX",
            typeof(double), typeof(PieShape), new FrameworkPropertyMetadata(0.0, affectsShape));
        public static readonly DependencyProperty CentreYProperty = DependencyProperty.Register("CentreY",
            typeof(double), typeof(PieShape), new FrameworkPropertyMetadata(0.0, affectsShape));
        public static readonly DependencyProperty RadiusProperty = DependencyProperty.Register("Radius",
            typeof(double), typeof(PieShape), new FrameworkPropertyMetadata(0.0, affectsShape));
        public static readonly DependencyProperty StartAngleProperty = DependencyProperty.Register("StartAngle",
            typeof(double), typeof(PieShape), new FrameworkPropertyMetadata(0.0, affectsShape));
        public static readonly DependencyProperty EndAngleProperty = DependencyProperty.Register("EndAngle",
            typeof(double), typeof(PieShape), new FrameworkPropertyMetadata(0.0, affectsShape));

        private MetricsPie metricsPie;
        private PieType pieType;
        // The slice's own Fill while the mouse is over it and Fill shows HighlightFill.
        private Brush normalFill;

        public PieShape(MetricsPie metricsPie, PieType pieType)
        {
            this.metricsPie = metricsPie;
            this.pieType = pieType;
        }

        public double CentreX
        {
            get { return (double)GetValue(CentreXProperty); }
            set { SetValue(CentreXProperty, value); }
        }

        public double CentreY
        {
            get { return (double)GetValue(CentreYProperty); }
            set { SetValue(CentreYProperty, value); }
        }

        public double Radius
        {
            get { return (double)GetValue(RadiusProperty); }
            set { SetValue(RadiusProperty, value); }
        }

        public double StartAngle
        {
            get { return (double)GetValue(StartAngleProperty); }
            set { SetValue(StartAngleProperty, value); }
        }

        public double EndAngle
        {
            get { return (double)GetValue(EndAngleProperty); }
            set { SetValue(EndAngleProperty, value); }
        }

        public Brush HighlightFill { get; set; }

        /// <summary>
        /// A slice of 360 degrees is a full disc, because an arc that ends where it starts draws
        /// nothing. A slice of 0 degrees draws nothing. One over 180 degrees is a large arc.
        /// </summary>
        protected override Geometry DefiningGeometry
        {
            get
            {
                double sweep = this.EndAngle - this.StartAngle;
                Point centre = new Point(this.CentreX, this.CentreY);
                if (sweep >= 360)
                {
                    return new EllipseGeometry(centre, this.Radius, this.Radius);
                }
                if (sweep <= 0)
                {
                    return Geometry.Empty;
                }
                StreamGeometry geometry = new StreamGeometry();
                using (StreamGeometryContext context = geometry.Open())
                {
                    context.BeginFigure(centre, true, true);
                    context.LineTo(this.getPoint(this.StartAngle), true, true);
                    context.ArcTo(this.getPoint(this.EndAngle), new Size(this.Radius, this.Radius), 0,
                        sweep > 180, SweepDirection.Clockwise, true, true);
                }
                geometry.Freeze();
                return geometry;
            }
        }

        /// <summary>
        /// The point on the rim at the angle: 0 is straight up, 90 is to the right.
        /// </summary>
        private Point getPoint(double angle)
        {
            double radians = angle * Math.PI / 180;
            return new Point(this.CentreX + this.Radius * Math.Sin(radians), this.CentreY - this.Radius * Math.Cos(radians));
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            this.normalFill = this.Fill;
            this.Fill = this.HighlightFill;
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            this.Fill = this.normalFill;
        }

        /// <summary>
        /// Asks the host to show only the rows of this band, with the limits that the pie holds at
        /// the time of the click: a row is in the band when lowerLimit &lt; value &lt;= upperLimit.
        /// </summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            Query query = new Query();
            query.lowerLimit = double.NegativeInfinity;
            query.upperLimit = double.PositiveInfinity;
            switch (this.pieType)
            {
                case PieType.GREEN:
                    query.upperLimit = this.metricsPie.greenCurrent;
                    break;
                case PieType.YELLOW:
                    query.lowerLimit = this.metricsPie.greenCurrent;
                    query.upperLimit = this.metricsPie.yellowCurrent;
                    break;
                case PieType.ORANGE:
                    query.lowerLimit = this.metricsPie.yellowCurrent;
                    query.upperLimit = this.metricsPie.orangeCurrent;
                    break;
                case PieType.RED:
                    query.lowerLimit = this.metricsPie.orangeCurrent;
                    break;
            }

            ClassMetricsPie classPie = this.metricsPie as ClassMetricsPie;
            if (classPie != null)
            {
                query.metricType = classPie.metricType;
                classPie.pieChartControl.callInvokeQuery(query);
            }
            MethodMetricsPie methodPie = this.metricsPie as MethodMetricsPie;
            if (methodPie != null)
            {
                query.methodMetricType = methodPie.metricType;
                methodPie.pieChartControl.callInvokeQuery(query);
            }
        }
    }
}
