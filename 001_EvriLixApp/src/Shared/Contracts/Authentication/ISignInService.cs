/*
 * Declares logging out, from this device or from all devices.
 */
namespace EvriLix.Shared.Contracts.Authentication;

public interface ISignInService
{
    Task Logout(bool fromAllDevices);
}
