/*
 * Button subclass that carries three image sources, for its normal, pressed and disabled looks.
 * The class only stores them as dependency properties. The constructor points DefaultStyleKey at
 * this type, so the style found under that key decides how and when each image is shown.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace IXVEVO.SCCM.Asset.Control
{
    public class ImageTextButton : Button
    {
        /// <summary>
        /// Defaults to null, in which case no image is supplied for this state.
        /// </summary>
        public static readonly DependencyProperty NomarlImageSourceProperty = 
            DependencyProperty.Register(
            "NomarlImageSource", typeof(ImageSource), typeof(ImageTextButton), new UIPropertyMetadata(null));

        public static readonly DependencyProperty PressedImageSourceProperty =
            DependencyProperty.Register(
            "PressedImageSource", typeof(ImageSource), typeof(ImageTextButton), new UIPropertyMetadata(null));

        public static readonly DependencyProperty DisabledImageSourceProperty =
            DependencyProperty.Register(
            "DisabledImageSource", typeof(ImageSource), typeof(ImageTextButton), new UIPropertyMetadata(null));

        public ImageTextButton()
        {
            // Without this line WPF would apply the inherited Button style, whose template knows
            // nothing of these images.
            this.DefaultStyleKey = typeof(ImageTextButton);
        }

        public ImageSource NomarlImageSource
        {
            get { return (ImageSource)GetValue(NomarlImageSourceProperty); }
            set { SetValue(NomarlImageSourceProperty, value); }
        }

        public ImageSource PressedImageSource
        {
            get { return (ImageSource)GetValue(PressedImageSourceProperty); }
            set { SetValue(PressedImageSourceProperty, value); }
        }

        public ImageSource DisabledImageSource
        {
            get { return (ImageSource)GetValue(DisabledImageSourceProperty); }
            set { SetValue(DisabledImageSourceProperty, value); }
        }
    }
}
