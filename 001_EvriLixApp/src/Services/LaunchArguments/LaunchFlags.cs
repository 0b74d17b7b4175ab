/*
 * Reports whether the startup arguments contain the post-update or post-crash flag, matching whole
 * arguments case-insensitively, so "postcrash" counts but "--PostCrash" does not.
 */
using System;
using EvriLix.App.Contracts;
using EvriLix.App.Models;

namespace EvriLix.App.Services.LaunchArguments;

internal class LaunchFlags : ILaunchFlags
{
    private readonly string[] _args;

    public LaunchFlags(LaunchInputs launchInputs)
    {
        _args = launchInputs.StartupArgs;
    }

    public bool IsPostUpdate => Has("PostForcedUpdate");
    public bool IsPostCrash => Has("PostCrash");

    private bool Has(string flag) => _args.Contains(flag, StringComparer.OrdinalIgnoreCase);
}
