/*
 * Sets the icon and tooltip of a real NotifyIconWrapper for each AppState value, so the test
 * throws if any state lacks an icon or its tooltip is refused.
 */
using EvriLix.App.TrayIcon;
using EvriLix.Shared.Data.Enums;
using EvriLix.UI.Core.Extensions;
using Xunit;

namespace EvriLix.Tests.App;

public class TrayIconTests
{
    [Fact]
    public void TrayTakesEveryStatesIconAndTooltip()
    {
        // Empty click handlers are enough, since no click happens here.
        using var trayIcon = new NotifyIconWrapper { OnLeftClicked = () => { }, OnRightClicked = () => { } };

        foreach (AppState state in Enum.GetValues(typeof(AppState)))
        {
            trayIcon.ChangeTrayIcon(state);
            // As MainWindowService builds it; the tray refuses more than 63 characters.
            trayIcon.SetToolTip("EvriLix\r\n" + state.ToDescription());
        }
    }
}
