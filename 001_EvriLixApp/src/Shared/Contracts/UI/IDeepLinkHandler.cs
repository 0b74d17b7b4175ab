/*
 * Declares asynchronous processing of one deep link given as a string.
 */
namespace EvriLix.Shared.Contracts.UI;

public interface IDeepLinkHandler
{
    Task ProcessDeepLink(string deepLink);
}
