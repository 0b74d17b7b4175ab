/*
 * Checks that LaunchFlags sets PostForcedUpdate and PostCrash from the startup arguments by
 * whole-argument, case-insensitive match.
 */
using EvriLix.App.Models;
using EvriLix.App.Services.LaunchArguments;
using R3;
using Xunit;

namespace EvriLix.Tests.App;

public class LaunchFlagsTests
{
    /// <summary>
    /// Extra text such as a leading -- or a trailing =1 prevents a match, so the third case sets
    /// neither flag.
    /// </summary>
    [Theory]
    [InlineData(new[] { "PostForcedUpdate" }, true, false)]
    [InlineData(new[] { "x", "postcrash" }, false, true)]
    [InlineData(new[] { "--PostCrash", "PostForcedUpdate=1" }, false, false)]
    public void FlagsMatchWholeArgumentsInAnyCase(string[] startupArgs, bool postUpdate, bool postCrash)
    {
        var flags = new LaunchFlags(new LaunchInputs { StartupArgs = startupArgs, SubsequentLaunches = Observable.Never<string[]>() });

        Assert.Equal(postUpdate, flags.IsPostUpdate);
        Assert.Equal(postCrash, flags.IsPostCrash);
    }
}
