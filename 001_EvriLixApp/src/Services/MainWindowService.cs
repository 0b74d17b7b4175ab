/*
 * Controls the main window and the tray icon. It shows, hides, toggles and closes the window on
 * the UI dispatcher and reacts to MediatR notifications. Those notifications show the window, open
 * the logout confirmation dialog, update the tray tooltip and icon, close the dialog when logout
 * starts, and exit the app. A tray left click toggles the window, and a right click opens a
 * context menu with open and quit items. The dialog follows the main window's visibility, and the
 * main window hides when it loses focus unless the dialog is visible. InitializeWindow does its
 * setup only on the first call.
 */
using MediatR;
using EvriLix.Resources.LanguageTranslations;
using EvriLix.Shared.Contracts.Analytics;
using EvriLix.Shared.Contracts.Exceptions;
using EvriLix.Shared.Contracts.UI;
using EvriLix.Shared.Data.Analytics;
using EvriLix.Shared.Data.Enums;
using EvriLix.Shared.Data.Messages;
using EvriLix.Shared.Data.Messages.ApplicationState;
using EvriLix.Shared.Data.Messages.Authentication;
using EvriLix.UI.Core.Extensions;
using EvriLix.UI.Dialogs.ViewModels;
using EvriLix.UI.Dialogs.Views;
using EvriLix.UI.MainScreen.Views;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms.Integration;
using EvriLix.App.TrayIcon;
using WinFormsApplication = System.Windows.Forms.Application;
using EvriLix.Shared.Contracts;

namespace EvriLix.App.Services;

internal sealed class MainWindowService : IDisposable, IMainWindowService,
    INotificationHandler<CloseApplicationMessage>,
    INotificationHandler<ShowMainWindowMessage>,
    INotificationHandler<ShowLogoutConfirmationDialog>,
    INotificationHandler<ApplicationStateChanged>,
    INotificationHandler<LogoutChainStartedMessage>
{
    /// <summary>
    /// The last dialog shown by the logout handler. It is kept after closing, so checks use
    /// IsVisible rather than null.
    /// </summary>
    private Window? _activeModal = null;
    private bool _windowInitialized;

    private readonly MainWindow _mainWindow;
    private readonly NotifyIconWrapper _notifyIcon;
    private readonly TrayIconContextMenuView _contextMenuView;
    private readonly IAnalyticsService _analyticsService;
    private readonly IDebugMenu _debugMenu;
    private readonly LogOutConfirmationDialogViewModel _logoutConfirmationViewModel;
    private readonly IExceptionHandler<MainWindowService> _exceptionHandler;

    public MainWindowService(MainWindow mainWindow,
        LogOutConfirmationDialogViewModel? logoutConfirmationViewModel,
        IExceptionHandler<MainWindowService> exceptionHandler,
        IAnalyticsService analyticsService, IDebugMenu debugMenu)
    {
        // The parameter is nullable, but the logout dialog handler calls Initialize on the stored
        // value.
        _logoutConfirmationViewModel = logoutConfirmationViewModel!;
        _exceptionHandler = exceptionHandler;

        _mainWindow = mainWindow;
        _analyticsService = analyticsService;
        _debugMenu = debugMenu;

        // The tray icon becomes visible as soon as it is constructed, and clicks are routed to
        // these callbacks.
        _notifyIcon = new NotifyIconWrapper
        {
            OnLeftClicked = ToggleShowWindow,
            OnRightClicked = ShowTrayIconContextMenu,
        };

        // Hiding or showing the main window applies the same visibility to the open dialog.
        _mainWindow.IsVisibleChanged += MainWindowVisibilityChanged;

        // The menu is built once, so its labels come from Translations at construction time.
        _contextMenuView = new TrayIconContextMenuView(GetTrayIconContextMenuItems());
    }

    private (Action action, string text)[] GetTrayIconContextMenuItems()
    {
        return
        [
            (ToggleShowWindow, Translations.OpenEvriLixLabel),
            (WinFormsApplication.Exit, Translations.QuitLabel)
        ];
    }

    public void DebugMenu()
    {
        try
        {
            _debugMenu.Show();
        }
        catch (Exception ex)
        {
            // A debug menu failure is logged as a warning and not rethrown to the caller.
            _exceptionHandler.HandleAsWarning(ex, "Failed to show debug menu.");
        }
    }

    private void MainWindowVisibilityChanged(object? sender, DependencyPropertyChangedEventArgs e)
    {
        if (_activeModal is null)
        {
            return;
        }
        try
        {
            // Any exception from setting the dialog's visibility is swallowed.
            _activeModal.Visibility = _mainWindow.Visibility;
        }
        catch (Exception)
        {
        }
    }

    public void InitializeWindow()
    {
        // This guard keeps repeated calls from re-running InitializeComponent, adding a second
        // Deactivated handler or sending ApplicationStarted twice.
        if (_windowInitialized)
        {
            return;
        }
        _windowInitialized = true;

        // Dispatcher.Invoke blocks, so the analytics event is sent only after the UI setup has
        // finished.
        Application.Current.Dispatcher.Invoke(() =>
        {
            // This lets WPF windows opened modelessly from the Windows Forms message loop receive
            // keyboard input.
            ElementHost.EnableModelessKeyboardInterop(_mainWindow);
            ElementHost.EnableModelessKeyboardInterop(_contextMenuView);

            _mainWindow.InitializeComponent();
            _mainWindow.Deactivated += MainWindowOnDeactivated;
        });

        _analyticsService.SendEvent(AnalyticsEvent.ApplicationStarted);
    }

    /// <summary>
    /// Clicking away hides the main window, except while the logout dialog is showing.
    /// </summary>
    private void MainWindowOnDeactivated(object? sender, EventArgs e)
    {
        //Don't hide the app when a subwindow is visible. 
        if (_activeModal?.IsVisible ?? false)
        {
            return;
        }

        HideWindow();
    }

    public void ShowWindow()
    {
        Application.Current.Dispatcher.Invoke(() =>
        {
            _mainWindow.AlignToPosition();
            _mainWindow.Show();
            // If Activate cannot bring the window to the foreground, minimising and then restoring
            // it is used as a fallback.
            if (!_mainWindow.Activate())
            {
                ForceActivate();
            }
        });
    }
    /// <summary>
    /// Should be used only when window was not activated with the Activate() method.
    /// </summary>
    public void ForceActivate()
    {
        SystemCommands.MinimizeWindow(_mainWindow);
        SystemCommands.RestoreWindow(_mainWindow);
    }
    /// <summary>
    /// This does not marshal to the dispatcher itself. ToggleShowWindow wraps it in
    /// Dispatcher.Invoke.
    /// </summary>
    public void HideWindow()
    {
        _mainWindow.Hide();
    }
    public void ToggleShowWindow()
    {
        if (_mainWindow.IsVisible)
        {
            Application.Current.Dispatcher.Invoke(HideWindow);
        }
        else
        {
            ShowWindow();
        }
    }

    public void CloseWindow()
    {
        Application.Current.Dispatcher.Invoke(() =>
        {
            _mainWindow.Close();
        });
    }

    public void ShowTrayIconContextMenu()
    {
        Application.Current.Dispatcher.Invoke(() =>
        {
            // The order matters: the host window is shown and activated before the menu opens from
            // it.
            _contextMenuView.Show();
            _contextMenuView.Activate();
            _contextMenuView.ShowContextMenu();
        });
    }

    public void Dispose()
    {
        // Only the tray icon is released here. The main window is closed separately through
        // CloseWindow.
        _notifyIcon.Dispose();
    }

    public Task Handle(ShowMainWindowMessage notification, CancellationToken cancellationToken)
    {
        try
        {
            ShowWindow();
        }
        catch (Exception ex)
        {
            // A failure to show the window becomes a warning, so the notification still completes.
            _exceptionHandler.HandleAsWarning(ex, "Error during showing of main window");
        }

        return Task.CompletedTask;
    }

    public Task Handle(ShowLogoutConfirmationDialog notification, CancellationToken cancellationToken)
    {
        _logoutConfirmationViewModel.Initialize(notification.LogoutFromAllDevices);
        // Each message creates a new dialog that replaces _activeModal. Making the main window its
        // Owner keeps it above that window.
        _activeModal = new LogOutConfirmationDialogView() { DataContext = _logoutConfirmationViewModel, Owner = _mainWindow };
        ElementHost.EnableModelessKeyboardInterop(_activeModal);
        _activeModal.Show();

        return Task.CompletedTask;
    }

    public Task Handle(ApplicationStateChanged notification, CancellationToken cancellationToken)
    {
        // The tooltip has two lines: the app name, then the description of the new state.
        var toolTip = "EvriLix\r\n" + notification.NewState.ToDescription();
        _notifyIcon.SetToolTip(toolTip);
        _notifyIcon.ChangeTrayIcon(notification.NewState);
        return Task.CompletedTask;
    }

    public Task Handle(LogoutChainStartedMessage notification, CancellationToken cancellationToken)
    {
        // If no dialog has been shown, nothing happens.
        _activeModal?.Close();

        return Task.CompletedTask;
    }

    public Task Handle(CloseApplicationMessage notification, CancellationToken cancellationToken)
    {
        // This ends the Windows Forms message loop, the same exit the tray's quit item uses.
        WinFormsApplication.Exit();
        return Task.CompletedTask;
    }
}
