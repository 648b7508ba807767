/*
 * Wraps each WPF Clipboard call and IDataObject access in a retry loop. Every public method hands
 * its call, as a delegate, to a SecureExecute overload, which skips a null delegate and passes a
 * parameterless action to SecureExecuteWithRetry. That loop tries up to five times, logging each
 * exception and waiting 100 ms before the next attempt. Once all attempts fail it returns without
 * rethrowing, so callers see no exception and the getters return default.
 */
using System;
using System.Threading;
using System.Windows;
using NLog;

namespace RENVETIX.ElsaTia.UI.DragAndDrop;

public static class SecureClipboard
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();
    
    /// <exception cref="SecurityException"><see cref="Clipboard"/> access error.</exception>
    [System.Security.SecurityCritical]
    public static void Clear()
    {
        SecureExecute(Clipboard.Clear);
    }

    /// <exception cref="SecurityException"><see cref="Clipboard"/> access error.</exception>
    public static IDataObject GetDataObject()
    {
        return SecureExecute(Clipboard.GetDataObject);
    }

    /// <exception cref="SecurityException"><see cref="Clipboard"/> access error.</exception>
    public static object GetData(IDataObject dataObject, string dragDropFormat)
    {
        return SecureExecute(() => dataObject.GetData(dragDropFormat));
    }

    /// <exception cref="SecurityException"><see cref="Clipboard"/> access error.</exception>
    public static string[] GetFormats(IDataObject dataObject)
    {
        return SecureExecute(dataObject.GetFormats);
    }

    /// <exception cref="SecurityException"><see cref="Clipboard"/> access error.</exception>
    public static void SetDataObject(object data)
    {
        SecureExecute(Clipboard.SetDataObject, data);
    }

    /// <exception cref="SecurityException"><see cref="Clipboard"/> access error.</exception>
    public static void SetData(IDataObject dataObject, string format, object data)
    {
        SecureExecute(() => dataObject.SetData(format, data));
    }

    /// <exception cref="SecurityException"><see cref="Clipboard"/> access error.</exception>
    public static void SetText(string text)
    {
        SecureExecute(Clipboard.SetText, text);
    }

    /// <exception cref="SecurityException"><see cref="Clipboard"/> access error.</exception>
    public static void SetImage(System.Windows.Media.Imaging.BitmapSource bitmap)
    {
        SecureExecute(Clipboard.SetImage, bitmap);
    }
    
    /// <summary>
    /// Runs the action once per pass: a success breaks out, and a failure is logged and followed by
    /// a 100 ms sleep. The sleep also follows the fifth failure, so five failures cost about 500 ms
    /// of sleeping and then end silently.
    /// </summary>
    private static void SecureExecuteWithRetry(Action action)
    {
        for (int run = 0; run < 5; run++)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Log.Error(e);
                Thread.Sleep(100);
                continue;
            }

            break;
        }
    } 

    private static void SecureExecute<T>(Action<T>? action, T parameter)
    {
        if (action == null)
        {
            return;
        }
        SecureExecuteWithRetry(() => action(parameter));
    }
    
    /// <summary>
    /// Binds a format and a value into a parameterless action, so the same retry loop can run a
    /// two-argument call.
    /// </summary>
    private static void SecureExecute<T>(Action<string, T>? action, string format, T parameter)
    {
        if (action == null)
        {
            return;
        }
        SecureExecuteWithRetry(() => action(format, parameter));
    }

    private static TResult? SecureExecute<TResult>(Func<TResult>? function)
    {
        // Stays default (null for reference types) unless some attempt returns, because the lambda
        // writes to this captured local. So GetDataObject, GetData and GetFormats yield null when
        // every attempt throws.
        TResult? result = default;
        if (function != null)
        {
            SecureExecuteWithRetry(() => result = function());
        }

        return result;
    }

    private static void SecureExecute(Action? action)
    {
        if (action == null)
        {
            return;
        }
        SecureExecuteWithRetry(action);
    }
}
