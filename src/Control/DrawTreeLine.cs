/*
 * Draws a row of short vertical dotted lines, one per indentation level, as tree guide lines. A
 * change to either dependency property rebuilds the whole row inside a horizontal StackPanel,
 * pairing the new value with the other property's current value.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace IXVEVO.SCCM.Asset.Control
{
    public class DrawTreeLine : UserControl
    {
        /// <summary>
        /// Number of lines to draw; zero or a negative value leaves the row empty.
        /// </summary>
        public static readonly DependencyProperty LevelProperty =
            DependencyProperty.Register("Level", typeof(int), typeof(DrawTreeLine), new PropertyMetadata());

        public int Level
        {
            get => (int)GetValue(LevelProperty);
            set => SetValue(LevelProperty, value);
        }

        /// <summary>
        /// Height of each line in device-independent units, used as Y2 of every line.
        /// </summary>
        public static readonly DependencyProperty LineLengthProperty =
            DependencyProperty.Register("LineLength", typeof(int), typeof(DrawTreeLine), new PropertyMetadata());

        public int LineLength
        {
            get => (int)GetValue(LineLengthProperty);
            set => SetValue(LineLengthProperty, value);
        }

        private StackPanel panel;

        public DrawTreeLine()
        {
            // The panel is the control's whole content, and DrawLine refills it on each change.
            this.Content = panel = new StackPanel();
            panel.Orientation = Orientation.Horizontal;
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            if (e.Property.Name == "Level")
                DrawLine((int) e.NewValue, LineLength);
            else if (e.Property.Name == "LineLength")
                DrawLine(Level, (int) e.NewValue);
            base.OnPropertyChanged(e);
        }

        private void DrawLine(int nLevel, int nLength)
        {
            // Clearing first means the row holds exactly nLevel lines afterwards; for example
            // Level 3 with LineLength 20 yields three 20-unit lines, each 10 units right of the
            // one before.
            panel.Children.Clear();
            for (var i = 0; i < nLevel; i++)
            {

                Line line = new Line();
                Thickness margin = new Thickness(10, 0, 0, 0);
                line.X1 = 0;
                line.X2 = 0;
                line.Y1 = 0;
                line.Y2 = nLength;
                line.Margin = margin;
                line.Stroke = Brushes.Black;
                line.SnapsToDevicePixels = false;
                line.StrokeThickness = 0.5;
                line.StrokeDashArray = new DoubleCollection(){1};
                panel.Children.Add(line);
            }
        }
    }
}
