/*
 * Lets the user set a time of day with up and down buttons for hour, minute and AM/PM, plus a
 * period toggle. The three display parts are always written from DateTimeValue in 12-hour form.
 * Each button handler changes the value and then raises OnDateTimeChanged. Setting DateTimeValue
 * from code updates the display but raises no event.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace IXVEVO.SCCM.Asset
{
    public class DateTimeChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The value after the change, including its date part.
        /// </summary>
        public DateTime newValue;
    }
    /// <summary>
    /// Interaction logic for CustomTimePicker.xaml
    /// </summary>
    public partial class CustomTimePicker : UserControl
    {
        public delegate void DateTimeChangedCallback(object sender, DateTimeChangedEventArgs args);
        public event DateTimeChangedCallback OnDateTimeChanged;

        /// <summary>
        /// Starts as the time of construction, which is shown once the control loads.
        /// </summary>
        private DateTime _DateTimeValue = DateTime.Now;
        public DateTime DateTimeValue
        {
            get { return _DateTimeValue; }
            set {
                // "hh" is the 12-hour hour with a leading zero and "tt" is the culture's AM/PM
                // designator, so 14:05 shows as 02, 05, PM.
                this.ui_Hour.Text = value.ToString("hh");

                this.ui_Minute.Text = value.ToString("mm");

                this.ui_Period.Content = value.ToString("tt");
                 _DateTimeValue = value; 
            }
        }
        public CustomTimePicker()
        {
            InitializeComponent();
            this.Loaded +=new RoutedEventHandler(CustomTimePicker_Loaded);
            this.Unloaded += new RoutedEventHandler(CustomTimePicker_Unloaded);


        }
        private void CustomTimePicker_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void CustomTimePicker_Loaded(object sender, RoutedEventArgs e)
        {
            this.ui_Hour.Text = DateTimeValue.ToString("hh");

            this.ui_Minute.Text = DateTimeValue.ToString("mm");

            this.ui_Period.Content = DateTimeValue.ToString("tt");
        }
        private void OnUpButtonClicked(object sender, System.Windows.RoutedEventArgs e)
        {
            String tag = (sender as Button).Tag as String;
            // Steps use ordinary DateTime arithmetic, so they carry into the date. For example,
            // 11:59 PM plus one minute becomes 12:00 AM of the next day, and the Period up button
            // turns 9 PM into 9 AM tomorrow. A tag matching none of the three leaves the value
            // unchanged but still raises the event.
            if (tag == "Minute")
            {
                DateTimeValue = DateTimeValue.AddMinutes(1);

            }
            else if (tag == "Hour")
            { 
                DateTimeValue = DateTimeValue.AddHours(1);
            }
            else if (tag == "Period")
            {
                DateTimeValue = DateTimeValue.AddHours(12);
            }
            this.ui_Hour.Text = DateTimeValue.ToString("hh");

            this.ui_Minute.Text = DateTimeValue.ToString("mm");

            this.ui_Period.Content = DateTimeValue.ToString("tt");

            OnDateTimeChanged?.Invoke(this, new DateTimeChangedEventArgs() { newValue = DateTimeValue });
        }
        private void OnDownButtonClicked(object sender, System.Windows.RoutedEventArgs e)
        {
            String tag = (sender as Button).Tag as String;
            if (tag == "Minute")
            {
                DateTimeValue = DateTimeValue.AddMinutes(-1);

            }
            else if (tag == "Hour")
            {
                
                DateTimeValue = DateTimeValue.AddHours(-1);
            }
            else if (tag=="Period")
            {
                DateTimeValue = DateTimeValue.AddHours(-12);
            }

            this.ui_Hour.Text = DateTimeValue.ToString("hh");

            this.ui_Minute.Text = DateTimeValue.ToString("mm");

            this.ui_Period.Content = DateTimeValue.ToString("tt");

            OnDateTimeChanged?.Invoke(this, new DateTimeChangedEventArgs() { newValue = DateTimeValue });
        }
        private void OnPeriodButtonClicked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Unlike the Period up and down buttons, this toggle stays within the same date: 09:30
            // becomes 21:30 and 21:30 becomes 09:30.
            if(DateTimeValue.Hour<12)
                DateTimeValue = DateTimeValue.AddHours(12);
            else
                DateTimeValue = DateTimeValue.AddHours(-12);
            OnDateTimeChanged?.Invoke(this, new DateTimeChangedEventArgs() { newValue = DateTimeValue });
        }
    }
}
