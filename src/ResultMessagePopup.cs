/*
 * Shows a short, coloured status banner as a popup centred over a given element. The banner has an
 * icon, an optional bold title, the message text and a small close button, all built in code. The
 * popup hides when its close button is pressed, when any mouse button goes down in the owning
 * window, or five seconds after Show. The window's mouse handler is attached in the constructor,
 * removed when the popup closes and attached again by Show, so a hidden popup does not react to
 * the window.
 */
using System;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace IXVEVO.SCCM.Asset
{
    public class ResultMessagePopup : Popup
    {
        public enum MessageType
        {
            Success,
            Error,
            Info
        };

        /// <summary>
        /// The window that contains the target element; its PreviewMouseDown drives closing. The
        /// target must already be inside a window when a constructor runs, because the handler is
        /// attached to it straight away.
        /// </summary>
        Window curWindow;
        /// <summary>
        /// The timer from the latest Show call, kept so the next call can stop it.
        /// </summary>
        DispatcherTimer closeTimer;

        /// <summary>
        /// This Constructor will create a message pop.
        /// </summary>
        public ResultMessagePopup(MessageType msgType, string message, UIElement curUI)
        {
            // StaysOpen true stops the popup from closing itself on outside clicks. Closing is
            // left to the window handler, the close button and the timer.
            this.StaysOpen = true;
            this.Focusable = false;

            this.SetContent(msgType, message, null);

            curWindow = Window.GetWindow(curUI);

            this.MinHeight = 25;
            this.MinWidth = 200;

            this.PlacementTarget = curUI;
            this.Placement = PlacementMode.Center;
            // Center placement lines up the popup's centre with the target's centre. Shifting up
            // by half the target height moves that centre to the target's top edge; for example, a
            // 200-pixel-high target gives an offset of -100.
            this.VerticalOffset = (curUI.RenderSize.Height / 2) * (-1);

            #region Concurrency-closing-solution
            curWindow.PreviewMouseDown += curWindow_PreviewMouseDown;
            this.Closed += ResultMessagePopup_Closed;
            #endregion
        }

        private void ResultMessagePopup_Closed(object sender, EventArgs e)
        {
            // Detaching here keeps the window from holding and driving a popup that is already
            // hidden.
            if (curWindow != null)
                curWindow.PreviewMouseDown -= curWindow_PreviewMouseDown;
        }

        void curWindow_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // PreviewMouseDown tunnels down from the window, so this runs for a press anywhere in
            // the window before child controls handle it.
            if (curWindow != null && this.IsOpen)
                this.IsOpen = false;
        }

        /// <summary>
        /// This constructor will create message pop with title (top left as small title)
        /// </summary>
        public ResultMessagePopup(MessageType msgType, string message, string messageTitle, UIElement curUI)
        {
            this.StaysOpen = true;
            this.Focusable = false;

            this.SetContent(msgType, message, messageTitle);
            curWindow = Window.GetWindow(curUI);
            this.MinHeight = 25;
            this.MinWidth = 200;
            this.PlacementTarget = curUI;
            this.Placement = PlacementMode.Center;
            this.VerticalOffset = (curUI.RenderSize.Height / 2) * (-1);
            #region Concurrency-closing-solution
            curWindow.PreviewMouseDown += curWindow_PreviewMouseDown;
            this.Closed += ResultMessagePopup_Closed;
            #endregion
        }



        private void SetContent(MessageType msgType, string message, string msgTitle)
        {
            Uri icon;
            // The theme dictionary is loaded on every call. A brush key missing from it gives a
            // null background or foreground through the as cast.
            ResourceDictionary curResDic = Application.LoadComponent(new Uri("/IXVEVO.SCCM.Asset;component/Themes/SccmTheme.xaml", UriKind.Relative)) as ResourceDictionary;

            this.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            Grid theGrid = new Grid();

            ColumnDefinition msgClmn0 = new ColumnDefinition();
            ColumnDefinition msgClmn1 = new ColumnDefinition();
            ColumnDefinition msgClmn2 = new ColumnDefinition();



            // This gives a 30-pixel icon column, a message column taking the rest of the width,
            // and a 30-pixel close column.
            msgClmn0.Width = new GridLength(30, GridUnitType.Pixel);
            msgClmn1.Width = new GridLength(1, GridUnitType.Star);
            msgClmn2.Width = new GridLength(30, GridUnitType.Pixel);

            theGrid.ColumnDefinitions.Add(msgClmn0);
            theGrid.ColumnDefinitions.Add(msgClmn1);
            theGrid.ColumnDefinitions.Add(msgClmn2);


            // Success maps to green, Error to red, and any other type, which is Info, to dark
            // blue.
            if (msgType == MessageType.Success)
            {
                icon = new Uri("pack://application:,,,/IXVEVO.SCCM.Asset;component/Images/status-passed.png", UriKind.Absolute);
                theGrid.Background = curResDic["IXVEVO.SCCM.PrimaryColors.HPGreen"] as Brush;

            }
            else if (msgType == MessageType.Error)
            {
                icon = new Uri("pack://application:,,,/IXVEVO.SCCM.Asset;component/Images/status-error.png", UriKind.Absolute);
                theGrid.Background = curResDic["IXVEVO.SCCM.PrimaryColors.Red"] as Brush;
            }
            else
            {
                icon = new Uri("pack://application:,,,/IXVEVO.SCCM.Asset;component/Images/info-active.png", UriKind.Absolute);
                theGrid.Background = curResDic["IXVEVO.SCCM.PrimaryColors.DarkBlue"] as Brush ;
            }




            StackPanel stk = new StackPanel();
            stk.Margin = new Thickness(5);
            // A null or empty title adds nothing, so the message is the stack's only line.
            if (!string.IsNullOrEmpty(msgTitle))
            {
                TextBlock title = new TextBlock();
                title.FontFamily = new FontFamily(@"IXVEVO Simplified");
                title.FontWeight = FontWeights.Bold;
                title.VerticalAlignment = VerticalAlignment.Center;
                title.Foreground = curResDic["IXVEVO.SCCM.PrimaryColors.White"] as Brush;
                title.Text = msgTitle;
                stk.Children.Add(title);
            }

            TextBlock msg = new TextBlock();
            msg.FontFamily = new FontFamily(@"IXVEVO Simplified");
            msg.Text = message;
            msg.VerticalAlignment = VerticalAlignment.Center;
            msg.Foreground = curResDic["IXVEVO.SCCM.PrimaryColors.White"] as Brush;
            stk.Children.Add(msg);

            Image imgStatus = new Image();
            imgStatus.Width = 16;
            imgStatus.Height = 16;
            imgStatus.Margin = new Thickness(5);
            imgStatus.VerticalAlignment = VerticalAlignment.Top;
            imgStatus.HorizontalAlignment = HorizontalAlignment.Right;
            BitmapImage statusBitMap = new BitmapImage(icon);
            imgStatus.Source = statusBitMap;

            #region closebutton
            Uri close = new Uri("pack://application:,,,/IXVEVO.SCCM.Asset;component/Images/search-clear-query-active.png",UriKind.Absolute);

            Image cloaseimg = new Image();
            cloaseimg.Width = 8;
            cloaseimg.Height = 8;
            BitmapImage cloaseBimap = new BitmapImage(close);
            cloaseimg.Source = cloaseBimap;

            Button closeBut = new Button();
            closeBut.Content = cloaseimg;
            closeBut.Margin = new Thickness(5,7,0,0);
            closeBut.VerticalAlignment = VerticalAlignment.Top;
            closeBut.HorizontalAlignment = HorizontalAlignment.Center;
            closeBut.Click += new RoutedEventHandler(closeButton_Click);
            #endregion

            theGrid.Children.Add(imgStatus);
            Grid.SetColumn(imgStatus, 0);
            theGrid.Children.Add(stk);
            Grid.SetColumn(stk, 1);
            theGrid.Children.Add(closeBut);
            Grid.SetColumn(closeBut, 2);
            this.Child = theGrid;

            // The Fade animation only takes effect when AllowsTransparency is true, so both are
            // set together.
            this.PopupAnimation = PopupAnimation.Fade;
            this.AllowsTransparency = true;
        }

        void closeButton_Click(object sender, RoutedEventArgs e)
        {
            this.IsOpen = false;
        }

        /// <summary>
        /// Each call stops the earlier timer and starts a new one, and attaches the window's mouse
        /// handler again, which Closed removed.
        /// </summary>
        public void Show()
        {
            // Removing before adding keeps a single subscription whether or not the handler is
            // still attached, as on the first Show right after the constructor.
            curWindow.PreviewMouseDown -= curWindow_PreviewMouseDown;
            curWindow.PreviewMouseDown += curWindow_PreviewMouseDown;
            this.IsOpen = true;
            // Stopping the previous timer keeps an older countdown from hiding a popup that was
            // shown again within five seconds.
            closeTimer?.Stop();
            DispatcherTimer ti = new DispatcherTimer();
            closeTimer = ti;

            ti.Interval = TimeSpan.FromSeconds(5);
            ti.Tick += new EventHandler(delegate(object s, EventArgs a) {
                // The handler stops its own timer so it fires only once, and it clears IsOpen only
                // if the popup is still shown.
                ti.Stop();
                if (this.IsOpen)
                    this.IsOpen = false;
            });
            ti.Start();
        }
    }
}
