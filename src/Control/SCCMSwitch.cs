/*
 * Toggle switch that shows a text label and a colour for its on or off state. StateString is a
 * plain notifying property. It is kept in step with IsChecked by the Loaded handler, the click
 * override, the checked and unchecked overrides and every dependency property change. Each write
 * also raises a change for StateStringColor, so bound colours refresh with the text. TrueString
 * and FalseString supply the label for each state.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls.Primitives;

namespace IXVEVO.SCCM.Asset.Control
{
    public class SCCMSwitch : ToggleButton, INotifyPropertyChanged
    {
        public event RoutedEventHandler SwichClick;

        private string _StateString;
        /// <summary>
        /// Falls back to "Disabled" when the stored value is null or empty, which is its registered
        /// default.
        /// </summary>
        public string FalseString
        {
            get
            {
                string str = (string)GetValue(FalseStringProperty);
                if (string.IsNullOrEmpty(str))
                    return "Disabled";
                else
                    return str;
            }
            set
            {
                SetValue(FalseStringProperty, value);
            }
        }
        public static readonly DependencyProperty FalseStringProperty =
            DependencyProperty.Register("FalseString", typeof(string), typeof(SCCMSwitch), new UIPropertyMetadata(string.Empty));
        public string TrueString
        {
            get
            {
                string str = (string)GetValue(TrueStringProperty);
                if (string.IsNullOrEmpty(str))
                    return "Enabled";
                else
                    return str;
            }
            set
            {
                SetValue(TrueStringProperty, value);
            }
        }
        public static readonly DependencyProperty TrueStringProperty =
            DependencyProperty.Register("TrueString", typeof(string), typeof(SCCMSwitch), new UIPropertyMetadata(string.Empty));
        
        public string StateString
        {
            get
            {
                return _StateString;
            }
            set
            {
                _StateString = value;
                OnPropertyChanged("StateString");
                OnPropertyChanged("StateStringColor");
            }
        }

        /// <summary>
        /// Recomputed on each read from IsChecked: checked gives a new blue brush, while unchecked
        /// or null gives gray.
        /// </summary>
        public Brush StateStringColor
        {
            get
            {
                if (IsChecked == true)
                {
                    return new SolidColorBrush(Color.FromArgb(255, 0, 149, 213));
                }
                else if (IsChecked == false)
                {
                    return Brushes.Gray;
                }
                else if (IsChecked == null)
                {
                    return Brushes.Gray;
                }
                return Brushes.Black;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Runs for every dependency property, including IsChecked, so the label is recomputed
        /// after any change; a null IsChecked shows FalseString.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            if (e.Property.Name == "FalseString")
            {
                // Writes back the value that was just set; WPF raises no change when the value is
                // equal, so this does not re-enter.
                this.FalseString = (string)e.NewValue;
            }
            else if (e.Property.Name == "TrueString")
            {
                this.TrueString = (string)e.NewValue;
            }

            
            if(this.IsChecked==true)
            {
                this.StateString = this.TrueString;
            }
            else
            {
                this.StateString = this.FalseString;
            }
            base.OnPropertyChanged(e);
        }
        public SCCMSwitch()
        {
            this.DefaultStyleKey = typeof(SCCMSwitch);
            this.Loaded += SCCMSwitch_Loaded;
        }

        /// <summary>
        /// Sets the visual state and label from IsChecked when the control loads; only false goes
        /// to Unchecked, while true and null both end up checked.
        /// </summary>
        private void SCCMSwitch_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.IsChecked == false)
            {
                this.IsChecked = false;
                VisualStateManager.GoToState(this, "Unchecked", true);
                this.StateString = this.FalseString;
            }
            else
            {
                this.IsChecked = true;
                VisualStateManager.GoToState(this, "Checked", true);
                this.StateString = this.TrueString;
            }
        }

        /// <summary>
        /// Replaces the ToggleButton click handling without calling base, so the toggle happens
        /// here and the routed Click event is not raised. A null IsChecked is left unchanged.
        /// SwichClick is raised after the change with null event args.
        /// </summary>
        protected override void OnClick()
        {
            if (this.IsChecked == true)
            {
                this.IsChecked = false;
                VisualStateManager.GoToState(this, "Unchecked", true);
                this.StateString = this.FalseString;

            }
            else if (this.IsChecked == false)
            {
                this.IsChecked = true;
                VisualStateManager.GoToState(this, "Checked", true);
                this.StateString = this.TrueString;

            }
            if (this.SwichClick != null)
            {
                this.SwichClick(this, null);
            }
        }

        /// <summary>
        /// Keeps the label right when IsChecked is set from code or a binding rather than by a
        /// click.
        /// </summary>
        protected override void OnChecked(RoutedEventArgs e)
        {
            this.StateString = this.TrueString;
            base.OnChecked(e);
        }

        protected override void OnUnchecked(RoutedEventArgs e)
        {
            this.StateString = this.FalseString;
            base.OnUnchecked(e);
        }
    }
}
