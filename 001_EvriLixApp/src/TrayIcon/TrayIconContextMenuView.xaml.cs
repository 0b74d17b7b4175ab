using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace EvriLix.App.TrayIcon;

/// <summary>
/// An invisible window that owns the tray icon's context menu.
/// </summary>
public partial class TrayIconContextMenuView : Window
{
    private readonly (Action action, string text)[] _items;

    public TrayIconContextMenuView((Action action, string text)[] items)
    {
        _items = items;
        InitializeComponent();
    }

    /// <summary>
    /// Opens the menu at the pointer, one entry per item; the view hides when the menu closes.
    /// </summary>
    public void ShowContextMenu()
    {
        var menu = new ContextMenu { Placement = PlacementMode.MousePoint };
        foreach (var (action, text) in _items)
        {
            var menuItem = new MenuItem { Header = text };
            menuItem.Click += (_, _) => action();
            menu.Items.Add(menuItem);
        }
        menu.Closed += (_, _) => Hide();
        menu.IsOpen = true;
    }
}
