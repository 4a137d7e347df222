/*
 * Shows a message window whose icon and buttons depend on a status type, optionally with custom
 * button labels. When the window closes, DialogResult tells whether the save button (true) or the
 * cancel button (false) was chosen. IsClosedbySystembutton stays true only when the window was
 * closed by neither button.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
namespace IXVEVO.SCCM.Asset
{
    /// <summary>
    /// Interaction logic for CommonDialog.xaml
    /// </summary>
    public partial class CommonDialog : Window
    {
        public enum CommonDialogType
        { 
            Info,
            Warning,
            Error,
            Success
        }
        public bool IsClosedbySystembutton = true;
        public CommonDialog()
        {
            InitializeComponent();
        }

        public CommonDialog(CommonDialogType statusType, String title, String content)
        {
            InitializeComponent();
            ui_TextTitle.Text = title;
            ui_TextContent.Text = content;
            // Info and Warning share the warning icon and keep Cancel visible. Error and Success
            // hide Cancel and relabel the save button "OK", giving a single-button
            // acknowledgement. Hidden, unlike Collapsed, keeps the button's layout space.
            switch (statusType)
            { 
                case CommonDialogType.Info:
                    ui_ImageStatus.Source = new BitmapImage(new Uri("pack://application:,,,/IXVEVO.SCCM.Asset;component/Images/warning.png", UriKind.Absolute));
                    ui_CancelButton.Visibility = Visibility.Visible;
                    break;
                case CommonDialogType.Warning:
                    ui_ImageStatus.Source = new BitmapImage(new Uri("pack://application:,,,/IXVEVO.SCCM.Asset;component/Images/warning.png", UriKind.Absolute));
                    ui_CancelButton.Visibility = Visibility.Visible;
                    break;
                case CommonDialogType.Error:
                    ui_ImageStatus.Source = new BitmapImage(new Uri("pack://application:,,,/IXVEVO.SCCM.Asset;component/Images/error.png", UriKind.Absolute));
                    ui_CancelButton.Visibility = Visibility.Hidden;
                    ui_SaveButton.Content = "OK";
                    break;
                case CommonDialogType.Success:
                    ui_ImageStatus.Source = new BitmapImage(new Uri("pack://application:,,,/IXVEVO.SCCM.Asset;component/Images/success.png", UriKind.Absolute));
                    ui_CancelButton.Visibility = Visibility.Hidden;
                    ui_SaveButton.Content = "OK";
                    break;
            }
        }

        /// <summary>
        /// This runs the three-argument setup first, so these labels replace any "OK" set there.
        /// For Error and Success the cancel label is set, but the button stays hidden.
        /// </summary>
        public CommonDialog(CommonDialogType statusType, String title, String content, String SaveButtonName, String CancelbuttonName)
            : this(statusType, title, content)
        {
            ui_SaveButton.Content = SaveButtonName;
            ui_CancelButton.Content = CancelbuttonName;
            IsClosedbySystembutton = true;
        }

        private void OnCancelButtonClicked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Clearing the flag before setting DialogResult marks this as a button close. Setting
            // DialogResult on a window opened with ShowDialog closes it.
            IsClosedbySystembutton = false;
            this.DialogResult = false;
            
        }
        private void OnSaveButtonClicked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same as the cancel path, but reports true so the caller can tell the save or OK
            // choice apart.
            IsClosedbySystembutton = false;
            this.DialogResult = true;

        }
    }


}
