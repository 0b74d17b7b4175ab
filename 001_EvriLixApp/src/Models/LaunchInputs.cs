using System.IO;
using System.IO.Pipes;
using R3;

namespace EvriLix.App.Models;

/// <summary>
/// The arguments of the first launch, and those that each later launch hands to this one.
/// </summary>
public class LaunchInputs
{
    /// <summary>
    /// One pipe per user, so each user runs one program.
    /// </summary>
    public static readonly string PipeName = $"EvriLix-{Environment.UserName}";

    private const int ForwardTimeoutMs = 300;

    public required string[] StartupArgs { get; init; }
    public required Observable<string[]> SubsequentLaunches { get; init; }

    /// <summary>
    /// When the program already runs, hands it these arguments and returns null; otherwise listens for
    /// later launches until stopListening is cancelled.
    /// </summary>
    public static LaunchInputs? ForwardOrListen(string[] args, CancellationToken stopListening)
    {
        if (TryForward(args))
        {
            return null;
        }

        var launches = new Subject<string[]>();
        _ = Listen(launches, stopListening);
        return new LaunchInputs { StartupArgs = args, SubsequentLaunches = launches };
    }

    private static bool TryForward(string[] args)
    {
        using var client = new NamedPipeClientStream(".", PipeName, PipeDirection.Out);
        try
        {
            client.Connect(ForwardTimeoutMs);
        }
        catch (TimeoutException)
        {
            return false;
        }

        using var writer = new BinaryWriter(client);
        writer.Write(args.Length);
        foreach (var arg in args)
        {
            writer.Write(arg);
        }
        return true;
    }

    private static async Task Listen(Subject<string[]> launches, CancellationToken stopListening)
    {
        try
        {
            while (true)
            {
                using var server = new NamedPipeServerStream(PipeName, PipeDirection.In, 1,
                    PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
                await server.WaitForConnectionAsync(stopListening);
                try
                {
                    launches.OnNext(ReadArgs(server));
                }
                catch (IOException e)
                {
                    launches.OnErrorResume(e);
                }
            }
        }
        catch (OperationCanceledException)
        {
            launches.OnCompleted();
        }
        catch (Exception e)
        {
            launches.OnCompleted(Result.Failure(e));
        }
    }

    private static string[] ReadArgs(Stream stream)
    {
        using var reader = new BinaryReader(stream);
        var args = new string[reader.ReadInt32()];
        for (var i = 0; i < args.Length; i++)
        {
            args[i] = reader.ReadString();
        }
        return args;
    }
}
