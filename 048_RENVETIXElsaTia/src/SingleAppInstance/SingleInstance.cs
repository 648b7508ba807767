using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;
using NLog;

namespace RENVETIX.ElsaTia.SingleAppInstance;

/// <summary>
/// Keeps the desktop program to one instance per user session. The first instance owns a named
/// mutex and listens on a named pipe of the same name; a later instance finds the mutex taken,
/// hands its command-line arguments on through the pipe and is told that it is not the first.
/// </summary>
public static class SingleInstance
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    private static readonly object SyncLock = new();
    private static Mutex InstanceMutex;
    private static CancellationTokenSource ListenerCancellation;
    private static Task Listener;

    /// <summary>
    /// Claims the instance under <paramref name="uniqueName"/>. Returns true for the first
    /// instance, which from then on receives the arguments of later instances through
    /// <paramref name="activateFirstInstance"/> (called on a background thread). A later instance
    /// sends its <paramref name="args"/> to the first one and gets false.
    /// </summary>
    public static bool InitializeAsFirstInstance(string uniqueName, string[] args, Action<IReadOnlyList<string>> activateFirstInstance)
    {
        ArgumentNullException.ThrowIfNull(uniqueName);

        var mutex = new Mutex(true, uniqueName, out bool createdNew);
        if (!createdNew)
        {
            mutex.Dispose();
            SignalFirstInstance(uniqueName, args ?? Array.Empty<string>());
            return false;
        }

        lock (SyncLock)
        {
            InstanceMutex = mutex;
            ListenerCancellation = new CancellationTokenSource();
            var token = ListenerCancellation.Token;
            Listener = Task.Run(() => ListenForLaterInstances(uniqueName, activateFirstInstance, token));
        }

        return true;
    }

    /// <summary>
    /// Stops listening and gives the instance up, so that a new start can claim it. Does nothing
    /// when this process holds no instance.
    /// </summary>
    public static void Cleanup()
    {
        lock (SyncLock)
        {
            ListenerCancellation?.Cancel();
            try
            {
                Listener?.Wait(TimeSpan.FromSeconds(2));
            }
            catch (AggregateException)
            {
            }
            ListenerCancellation?.Dispose();
            ListenerCancellation = null;
            Listener = null;

            if (InstanceMutex != null)
            {
                try
                {
                    InstanceMutex.ReleaseMutex();
                }
                catch (ApplicationException)
                {
                    // released from another thread than the one that claimed it: disposing frees it
                }
                InstanceMutex.Dispose();
                InstanceMutex = null;
            }
        }
    }

    private static async Task ListenForLaterInstances(string pipeName, Action<IReadOnlyList<string>> activateFirstInstance, CancellationToken token)
    {
        while (!token.IsCancellationRequested)
        {
            try
            {
                using var server = new NamedPipeServerStream(pipeName, PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
                await server.WaitForConnectionAsync(token).ConfigureAwait(false);

                var args = ReadArguments(server);
                activateFirstInstance?.Invoke(args);
            }
            catch (OperationCanceledException)
            {
                return;
            }
            catch (Exception e)
            {
                Log.Warn(e, "Failed to receive the arguments of a later instance");
            }
        }
    }

    private static void SignalFirstInstance(string pipeName, string[] args)
    {
        try
        {
            using var client = new NamedPipeClientStream(".", pipeName, PipeDirection.Out);
            client.Connect(5000);
            using var writer = new BinaryWriter(client);
            writer.Write(args.Length);
            foreach (var arg in args)
                writer.Write(arg ?? string.Empty);
            writer.Flush();
        }
        catch (Exception e)
        {
            Log.Warn(e, "Failed to hand the arguments on to the first instance");
        }
    }

    private static IReadOnlyList<string> ReadArguments(Stream stream)
    {
        using var reader = new BinaryReader(stream);
        var count = reader.ReadInt32();
        var args = new List<string>(count);
        for (var i = 0; i < count; i++)
            args.Add(reader.ReadString());
        return args;
    }
}
