using System.Windows.Controls;

namespace IXVEVO.SCCM.Asset.Control
{
    /// <summary>
    /// ProgressRing.xaml 的交互逻辑
    /// </summary>
    public partial class ProgressRing : UserControl
    {
        public ProgressRing()
        {
            // Keep this call, the WPF designer needs it to show the control correctly.
            InitializeComponent();
            //Help https://stackoverflow.com/questions/3265845/can-i-remove-the-x-in-a-wpf-usercontrol-at-design-time
            //Don't remove, it is for WPF designer to show correct UserControl
        }
    }
}
