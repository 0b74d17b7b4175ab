/*
 * Dialog whose buttons either close it or ask the view model in DataContext to log out.
 */
using System.Windows;
using EvriLix.UI.Dialogs.ViewModels;

namespace EvriLix.UI.Dialogs.Views;

public partial class LogOutConfirmationDialogView : Window
{
    public LogOutConfirmationDialogView()
    {
        InitializeComponent();
    }

    private void OnCancel(object sender, RoutedEventArgs e)
    {
        Close();
    }

    /// <summary>
    /// The sign-in service closes the dialog through LogoutChainStartedMessage.
    /// </summary>
    private async void OnLogOut(object sender, RoutedEventArgs e)
    {
        // Throws InvalidCastException when DataContext is not the logout view model.
        await ((LogOutConfirmationDialogViewModel)DataContext).LogOut();
    }
}
