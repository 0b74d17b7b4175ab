// Stand-in for the sign-in service: a logout is logged and reported as started, which closes the
// logout dialog; no account is signed out.
using EvriLix.Shared.Contracts.Authentication;
using EvriLix.Shared.Data.Messages.Authentication;
using MediatR;
using Microsoft.Extensions.Logging;

namespace EvriLix.Stubs;

internal class SignInService : ISignInService
{
    private readonly IMediator _mediator;
    private readonly ILogger<SignInService> _logger;

    public SignInService(IMediator mediator, ILogger<SignInService> logger)
    {
        _mediator = mediator;
        _logger = logger;
    }

    public async Task Logout(bool fromAllDevices)
    {
        _logger.LogInformation("Logout requested (all devices: {FromAllDevices})", fromAllDevices);
        await _mediator.Publish(new LogoutChainStartedMessage());
    }
}
