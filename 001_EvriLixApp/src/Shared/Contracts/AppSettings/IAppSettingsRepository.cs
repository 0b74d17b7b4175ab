/*
 * Marker contract for the settings store; it declares no members.
 */
namespace EvriLix.Shared.Contracts.AppSettings;

public interface IAppSettingsRepository
{
}
