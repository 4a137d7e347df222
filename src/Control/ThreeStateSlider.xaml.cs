/*
 * Three-position slider whose thumb snaps left, center or right to match SelectedIndex 0, 1 or 2.
 * Three buttons set the index, and MoveThumb realigns the thumb both on property change and on
 * load.
 */
using System.Windows;
using System.Windows.Controls;

namespace IXVEVO.SCCM.Asset.Control
{
    /// <summary>
    /// ThreeStateSlider.xaml 的交互逻辑
    /// </summary>
    public partial class ThreeStateSlider : UserControl
    {
        /// <summary>
        /// Defaults to 0, the left position.
        /// </summary>
        public static readonly DependencyProperty SelectedIndexProperty =
            DependencyProperty.Register("SelectedIndex", typeof(int), typeof(ThreeStateSlider), new PropertyMetadata(0));

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        /// <summary>
        /// Moves the thumb whenever SelectedIndex changes, whether from a click, code or a binding.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            if (e.Property.Name == "SelectedIndex")
            {
                MoveThumb((int)e.NewValue);
            }
            base.OnPropertyChanged(e);
        }

        public ThreeStateSlider()
        {
            InitializeComponent();
            //Help https://stackoverflow.com/questions/12307232/how-to-pass-by-reference-in-wpf-when-setting-value-to-dependencyproperty
            //Use dependency property
            this.Loaded += ThreeStateSlider_Loaded;
        }

        /// <summary>
        /// Needed because a value left at its default raises no property change, so the thumb would
        /// otherwise never be positioned.
        /// </summary>
        private void ThreeStateSlider_Loaded(object sender, RoutedEventArgs e)
        {
            MoveThumb(SelectedIndex);
        }

        /// <summary>
        /// Each of the three buttons maps to one index; a sender that is none of them leaves the
        /// index unchanged before the thumb is realigned.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (sender.Equals(ui_slider_left))
            {
                SelectedIndex = 0;
            }
            else if (sender.Equals(ui_slider_center))
            {
                SelectedIndex = 1;
            }
            else if (sender.Equals(ui_slider_right))
            {
                SelectedIndex = 2;
            }
            MoveThumb(SelectedIndex);
        }

        /// <summary>
        /// Indexes other than 0, 1 or 2, such as -1 or 3, leave the thumb where it was.
        /// </summary>
        private void MoveThumb(int selectedIdx)
        {
            if (selectedIdx == 0)
            {
                ui_SliderThumb.HorizontalAlignment = HorizontalAlignment.Left;
            }
            else if (selectedIdx == 1)
            {
                ui_SliderThumb.HorizontalAlignment = HorizontalAlignment.Center;
            }
            else if (selectedIdx == 2)
            {
                ui_SliderThumb.HorizontalAlignment = HorizontalAlignment.Right;
                SelectedIndex = 2;
            }
        }
    }
}
