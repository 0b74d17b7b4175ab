using System.Windows;

namespace EvriLix.UI.MainScreen.Views;

/// <summary>
/// The main window. MainWindowService calls InitializeComponent, so the constructor does not.
/// </summary>
public partial class MainWindow : Window
{
}
