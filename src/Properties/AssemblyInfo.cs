using System.Windows;

// SCCMSwitch and ImageTextButton take their default styles from Themes/Generic.xaml.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
