/*
 * A WPF user control that draws one pie chart per method measure and lets the user pick the chart
 * size, the measure on show and the limits of the coloured bands. The constructor sets the Medium
 * size, fills the shared DrawingParams and asks MetricsPieFactory for one MethodMetricsPie per
 * MethodMetricType value. The caller is expected to feed items through populate, then call
 * prepare, then call show, since showPie reads the counts and slider limits from the chosen pie.
 * The size labels, the Reset button and the radio buttons all lead back to show, which rebuilds
 * the grid from currentPieList.
 */
namespace PieMetricChart
{
    using Designite.BE.MetricsNS;
    /// <summary>
    /// Interaction logic for PieChartControlMethod.xaml
    /// </summary>
    public partial class PieChartControlMethod : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Signature of queryDelegate; callInvokeQuery forwards a Query through it.
        /// </summary>
        public delegate void InvokeQuery(Query q);

        /// <summary>
        /// The same instance is handed to the factory, and setDrawingParams changes its fields in
        /// place rather than replacing it.
        /// </summary>
        private DrawingParams drawParams;
        /// <summary>
        /// One of Small, Medium or Large; setLabelColors and setDrawingParams both read it.
        /// </summary>
        private LableSize selectedSize;
        private System.Collections.Generic.List<MethodMetricsPie> metricsPies;
        /// <summary>
        /// Null until the first show, which is how redraw tells that there is nothing to redraw
        /// yet.
        /// </summary>
        private System.Collections.Generic.List<PieShape> currentPieList;
        private MethodMetricType currentMetricType;
        /// <summary>
        /// Kept by populate so that Reset can feed the same items to the pie again.
        /// </summary>
        private System.Collections.Generic.List<MethodMetricsItem> metricsItemList;
        /// <summary>
        /// Null until the first show; resetButton_Click returns early while it is null.
        /// </summary>
        private MethodMetricsPie currentMetricPie;

        /// <summary>
        /// May stay unset; callInvokeQuery checks for null before calling it.
        /// </summary>
        public InvokeQuery queryDelegate { get; set; }

        public PieChartControlMethod()
        {
            // This must run first, because setInitialSizeState sets the Foreground of labels that
            // come from the XAML.
            this.InitializeComponent();
            this.drawParams = new DrawingParams();
            // selectedSize must be set before setDrawingParams reads it, and the values are filled
            // in before the object goes to the factory.
            this.setInitialSizeState();
            this.setDrawingParams();
            this.initializeMetricPies();

            this.greenRectangle.Fill = MyBrushes.getGreenBrush();
            this.yellowRectangle.Fill = MyBrushes.getYellowBrush();
            this.orangeRectangle.Fill = MyBrushes.getOrangeBrush();
            this.redRectangle.Fill = MyBrushes.getRedBrush();
        }

        /// <summary>
        /// The pies are added in the order that Enum.GetValues returns the MethodMetricType values.
        /// </summary>
        void initializeMetricPies()
        {
            this.metricsPies = new System.Collections.Generic.List<MethodMetricsPie>();
            MetricsPieFactory factory = new MetricsPieFactory(this.drawParams, this);
            foreach (MethodMetricType metricType in System.Enum.GetValues(typeof(MethodMetricType)))
            {
                this.metricsPies.Add(factory.getMetricPie(metricType));
            }
        }

        void setDrawingParams()
        {
            // In all three sizes the centre is the radius plus 20. For example, Medium gives a
            // centre of (145, 145) and a radius of 125.
            if (this.selectedSize.Equals(LableSize.Small))
            {
                this.drawParams.CenterX = 120;
                this.drawParams.CenterY = 120;
                this.drawParams.Radius = 100;
            }
            if (this.selectedSize.Equals(LableSize.Medium))
            {
                this.drawParams.CenterX = 145;
                this.drawParams.CenterY = 145;
                this.drawParams.Radius = 125;
            }
            if (this.selectedSize.Equals(LableSize.Large))
            {
                this.drawParams.CenterX = 170;
                this.drawParams.CenterY = 170;
                this.drawParams.Radius = 150;
            }
        }
        void setInitialSizeState()
        {
            this.selectedSize = LableSize.Medium;
            this.setLabelColors();
        }
        void setLabelColors()
        {
            // The selected label is black and the other two are gray. The MouseLeave handlers also
            // call this method to undo the SkyBlue hover colour.
            if (this.selectedSize.Equals(LableSize.Small))
            { this.smallLabel.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black); }
            else { this.smallLabel.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray); }

            if (this.selectedSize.Equals(LableSize.Medium))
            { this.MediumLabel.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black); }
            else { this.MediumLabel.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray); }
            if (this.selectedSize.Equals(LableSize.Large))
            { this.LargeLabel.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black); }
            else { this.LargeLabel.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray); }
        }

        private void smallLabel_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Each size handler runs in the same order: store the size, recolour the labels,
            // recompute the centre and radius, then redraw.
            this.selectedSize = LableSize.Small;
            this.setLabelColors();
            this.setDrawingParams();
            this.redraw();
        }

        private void MediumLabel_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.selectedSize = LableSize.Medium;
            this.setLabelColors();
            this.setDrawingParams();
            this.redraw();
        }
        private void LargeLabel_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.selectedSize = LableSize.Large;
            this.setLabelColors();
            this.setDrawingParams();
            this.redraw();
        }

        /// <summary>
        /// Before the first show there is nothing to redraw, and show later uses the new size. The
        /// new centre and radius are written onto the existing shapes before they are re-added.
        /// </summary>
        void redraw()
        {
            if (this.currentPieList == null)
            { return; }
            foreach (PieShape shape in this.currentPieList)
            {
                shape.CentreX = this.drawParams.CenterX;
                shape.CentreY = this.drawParams.CenterY;
                shape.Radius = this.drawParams.Radius;
            }
            this.MetricPieGrid.Children.Clear();
            this.show(this.currentMetricType);
        }

        private void MediumLabel_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.setLabelColors();
        }

        /// <summary>
        /// The hover colour stays until the matching MouseLeave handler calls setLabelColors.
        /// </summary>
        private void smallLabel_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.smallLabel.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.SkyBlue);
        }

        private void smallLabel_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.setLabelColors();
        }

        private void MediumLabel_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.MediumLabel.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.SkyBlue);
        }

        private void LargeLabel_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.LargeLabel.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.SkyBlue);
        }

        private void LargeLabel_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.setLabelColors();
        }

        /// <summary>
        /// Each item is passed to every pie, so every measure sees the whole list. Nothing is
        /// cleared here; Reset calls reset on a pie before it feeds the list again.
        /// </summary>
        public void populate(System.Collections.Generic.List<MethodMetricsItem> metricsList)
        {
            this.metricsItemList = metricsList;
            foreach (MethodMetricsItem metricsItem in metricsList)
            {
                foreach (MethodMetricsPie pie in this.metricsPies)
                {
                    pie.populate(metricsItem);
                }
            }
        }

        /// <summary>
        /// Reset follows the same populate-then-prepare order for the one pie it recounts.
        /// </summary>
        public void prepare()
        {
            foreach (MethodMetricsPie pie in this.metricsPies)
            {
                pie.prepare();
            }
        }

        public void show(MethodMetricType metricType)
        {
            // The type is stored before the switch so that redraw can replay it. A type other than
            // LOC, CC or PC is stored but draws nothing.
            this.currentMetricType = metricType;
            switch (metricType)
            {
                case MethodMetricType.LOC: this.showPie("LOC - Lines of Code", metricType);
                    // Setting IsChecked to true raises Checked only when the value actually
                    // changes, so showing the measure that is already selected does not raise it
                    // again.
                    this.locRadio.IsChecked = true;
                    break;
                case MethodMetricType.CC: this.showPie("CC - Cylomatic Complexity", metricType);
                    this.ccRadio.IsChecked = true;
                    break;
                case MethodMetricType.PC: this.showPie("PC - Parameter Count", metricType);
                    this.pcRadio.IsChecked = true;
                    break;
            }
        }

        private void showPie(string metricText, MethodMetricType metricType)
        {
            this.MetricNameText.Text = metricText;
            // This looks up a pie that was built at construction; the result also becomes the pie
            // that Reset works on.
            this.currentMetricPie = this.getMetricPie(metricType);
            this.currentPieList = this.currentMetricPie.getPieList();
            // The grid must be cleared first, because WPF will not add an element that is already
            // a child of a panel, and the same shapes are added again on each redraw.
            this.MetricPieGrid.Children.Clear();
            foreach (var pie in this.currentPieList)
            {
                this.MetricPieGrid.Children.Add(pie);
            }
            this.greenTextBlock.Text = this.currentMetricPie.greenCount.ToString();
            this.yellowTextBlock.Text = this.currentMetricPie.yellowCount.ToString();
            this.orangeTextBlock.Text = this.currentMetricPie.orangeCount.ToString();
            this.redTextBlock.Text = this.currentMetricPie.redCount.ToString();

            // Setting a slider's value fires its ValueChanged handler, which can move the
            // neighbouring sliders. Yellow and orange are set after green, so they end on the
            // pie's own values unless their Minimum and Maximum clamp them.
            this.setSliders(this.currentMetricPie);
        }
        void setSliders(MetricsPie metricPie)
        {

            this.greenSlider.Minimum = metricPie.greenMin;
            this.greenSlider.Maximum = metricPie.greenMax;
            this.greenSlider.Value = metricPie.greenCurrent;
            this.greenSlider.TickFrequency = metricPie.tickFrequency;

            this.yellowSlider.Minimum = metricPie.yellowMin;
            this.yellowSlider.Maximum = metricPie.yellowMax;
            this.yellowSlider.Value = metricPie.yellowCurrent;
            this.yellowSlider.TickFrequency = metricPie.tickFrequency;

            this.orangeSlider.Minimum = metricPie.orangeMin;
            this.orangeSlider.Maximum = metricPie.orangeMax;
            this.orangeSlider.Value = metricPie.orangeCurrent;
            this.orangeSlider.TickFrequency = metricPie.tickFrequency;
        }
        /// <summary>
        /// This is a linear search that returns the first pie whose metricType matches, or null if
        /// none does.
        /// </summary>
        MethodMetricsPie getMetricPie(MethodMetricType metricType)
        {
            foreach (MethodMetricsPie pie in this.metricsPies)
            {
                if (pie.metricType.Equals(metricType))
                    return pie;
            }
            return null;
        }

        internal void callInvokeQuery(Query query)
        {
            // Nothing is sent when no delegate has been set.
            if (this.queryDelegate != null)
            {
                this.queryDelegate(query);
            }
        }

        /// <summary>
        /// This keeps green at or below yellow. For example, if yellow is at 20 and green is
        /// dragged to 25, yellow becomes 25. Yellow's own handler then raises orange if orange is
        /// below 25.
        /// </summary>
        private void greenSlider_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            double changedValue = e.NewValue;
            if (changedValue > this.yellowSlider.Value)
            {
                this.yellowSlider.Value = changedValue;
            }
            return;
        }


        /// <summary>
        /// Yellow pushes in both directions. Moving it below green lowers green, and moving it
        /// above orange raises orange, so the order green ≤ yellow ≤ orange holds.
        /// </summary>
        private void yellowSlider_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            double changedValue = e.NewValue;
            if (changedValue < this.greenSlider.Value)
            {
                this.greenSlider.Value = changedValue;
            }
            if (changedValue > this.orangeSlider.Value)
            {
                this.orangeSlider.Value = changedValue;
            }
            return;
        }

        /// <summary>
        /// Lowering orange below yellow drags yellow down, and yellow's handler may then drag green
        /// down as well.
        /// </summary>
        private void orangeSlider_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            double changedValue = e.NewValue;
            if (changedValue < this.yellowSlider.Value)
            {
                this.yellowSlider.Value = changedValue;
            }
            return;
        }

        /// <summary>
        /// The pie is cleared first, and then the slider limits are copied in as its new band
        /// limits. It is then refilled from the list kept by populate, so populate must have been
        /// called before Reset is used. Only the measure on show is recounted; before the first show
        /// there is none, and Reset does nothing.
        /// </summary>
        private void resetButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.currentMetricPie == null)
            { return; }
            this.currentMetricPie.reset();
            // These values are copied into the pie, and redraw later writes them back into the
            // sliders through setSliders, so the sliders keep what the user chose.
            this.currentMetricPie.greenCurrent = this.greenSlider.Value;
            this.currentMetricPie.yellowCurrent = this.yellowSlider.Value;
            this.currentMetricPie.orangeCurrent = this.orangeSlider.Value;
            foreach (MethodMetricsItem metricsItem in this.metricsItemList)
            {
                this.currentMetricPie.populate(metricsItem);
            }
            this.currentMetricPie.prepare();
            // redraw is used rather than showPie so that the current size is applied to the shapes
            // before they are shown again.
            this.redraw();
        }

        private void Radio_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // All three radios are checked in turn. If several were checked at once, the last show
            // call wins, and PC is tested last.
            if (this.locRadio.IsChecked == true)
            { this.show(MethodMetricType.LOC); }
            if (this.ccRadio.IsChecked == true)
            { this.show(MethodMetricType.CC); }
            if (this.pcRadio.IsChecked == true)
            { this.show(MethodMetricType.PC); }
            // Every radio change also sends a show-all query, whichever measure was picked.
            this.showAllGridRows();
        }

        void showAllGridRows()
        {
            // The query carries only isShowAll = true and goes out through callInvokeQuery, so
            // nothing happens if no delegate is set.
            Query query = new Query();
            query.isShowAll = true;
            this.callInvokeQuery(query);
        }
    }
}
