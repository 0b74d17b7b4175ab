/*
 * Owns the Windows Forms tray icon. It loads the icon image from embedded bytes, shows the icon,
 * sets its tooltip and forwards left and right mouse-up events to the callbacks supplied at
 * initialisation. At construction it also tries to mark this executable's icon as promoted in the
 * current user's notification area settings. ChangeTrayIcon swaps the image for an app state and
 * disposes the old one.
 */
using EvriLix.Shared.Data.Enums;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using EvriLix.UI.Core.Extensions;
using WinFormsNotifyIcon = System.Windows.Forms.NotifyIcon;
using EvriLix.Resources.Pictures;

namespace EvriLix.App.TrayIcon;

public sealed class NotifyIconWrapper : IDisposable
{
    private bool _disposed;
    private readonly WinFormsNotifyIcon _notifyIcon = new WinFormsNotifyIcon();

    public NotifyIconWrapper()
    {
        using var stream = new MemoryStream(Images.tray_icon);
        _notifyIcon.Icon = new Icon(stream);
        _notifyIcon.Visible = true;

        SetToolTip("EvriLix");
        PromoteTrayIcon();
        _notifyIcon.MouseUp += HandleMouseUp;
    }

    /// <summary>
    /// Both callbacks are required init properties, so they must be set in the object initializer.
    /// </summary>
    public required Action OnLeftClicked { get; init; }
    public required Action OnRightClicked { get; init; }

    public void SetToolTip(string text)
    {
        _notifyIcon.Text = text;
    }

    /// <summary>
    /// Only the left and right buttons act. Middle and other buttons are ignored.
    /// </summary>
    private void HandleMouseUp(object? sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            OnLeftClicked();
        }
        if (e.Button == MouseButtons.Right)
        {
            OnRightClicked();
        }
    }

    public void ChangeTrayIcon(AppState state)
    {
        using var stream = new MemoryStream(state.ToTrayIcon());
        // The previous icon is captured before replacement and disposed when the method returns.
        using var previousIcon = _notifyIcon.Icon;
        _notifyIcon.Icon = new Icon(stream);
    }

    /// <summary>
    /// This scans HKCU notification icon settings for the first subkey whose ExecutablePath matches
    /// this executable, ignoring case, and sets IsPromoted to DWORD 1 unless it already is. A
    /// missing key or any registry error leaves the settings unchanged.
    /// </summary>
    private static void PromoteTrayIcon()
    {
        try
        {
            using var settingsKey = Registry.CurrentUser.OpenSubKey(@"Control Panel\NotifyIconSettings");
            if (settingsKey == null)
            {
                return;
            }

            var currentExecutablePath = Application.ExecutablePath;
            foreach (var subKeyName in settingsKey.GetSubKeyNames())
            {
                using var iconKey = settingsKey.OpenSubKey(subKeyName, writable: true);
                if (iconKey == null)
                {
                    continue;
                }

                if (iconKey.GetValue("ExecutablePath") is not string executablePath)
                {
                    continue;
                }

                if (!string.Equals(executablePath, currentExecutablePath, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                // A DWORD value is returned as an int, so an already promoted entry stops the scan
                // without writing.
                if (iconKey.GetValue("IsPromoted") is int isPromoted && isPromoted == 1)
                {
                    return;
                }

                iconKey.SetValue("IsPromoted", 1, RegistryValueKind.DWord);
                return;
            }
        }
        catch
        {
        }
    }

    public void Dispose()
    {
        // A second Dispose call returns here without touching the icon again.
        if (_disposed)
        {
            return;
        }

        _notifyIcon.Dispose();
        _notifyIcon.MouseUp -= HandleMouseUp;
        _disposed = true;
    }
}
