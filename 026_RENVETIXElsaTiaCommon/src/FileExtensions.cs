/*
 * Wraps file-system calls so that short-lived IO errors and a missing parent directory do not stop
 * reads, writes and deletes, and copies whole directory trees asynchronously. Reads, writes and
 * deletes all go through RetryFileOperation, which repeats an operation on IOException with a
 * short random pause. Writes first create the parent directory through SafeFilePath and then
 * compare the file with the new text, so an unchanged file is not rewritten. Directory copying
 * walks the source tree recursively, and CopyFileAsync refuses to overwrite any existing target
 * file.
 */
using NLog;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common;

public static class FileExtensions
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Creates the parent directory of filePath if it is missing and returns the path unchanged. A
    /// bare file name has no parent directory, so nothing is created for it. Any exception is
    /// logged as fatal and turned into a null result.
    /// </summary>
    public static string? SafeFilePath(this string filePath)
    {
        try
        {
            string? parentDirectory = Path.GetDirectoryName(filePath);
            if (parentDirectory is not null)
            {
                if (!Directory.Exists(parentDirectory))
                {
                    Log.Info("Directory '{TargetDirectory}' does not exist. Creating…", parentDirectory);
                    Directory.CreateDirectory(parentDirectory);
                }
            }

            return filePath;
        }
        catch (Exception e)
        {
            Log.Fatal(e, "Could not ensure that parent directory for '{FilePath}' exists", filePath);
        }

        // Reached only after an exception, so null here means the directory could not be ensured.
        return null;
    }

    /// <summary>
    /// Some errors (like automated anti-virus scans) should be resolved by just trying a bit later…
    /// </summary>
    private static int RandomDelay => new Random().Next(75, 125);

    /// <summary>
    /// Runs function up to ten times while it throws IOException and returns its result from the
    /// first success. Other exception types are not caught and pass straight to the caller. After
    /// the tenth failure it logs an error and returns null.
    /// </summary>
    private static string? RetryFileOperation(string identifier, string filePath,
        Func<string, string> function)
    {
        int remainingRetryCount = 0;
        do
        {
            try
            {
                if (Log.IsTraceEnabled) Log.Trace("Trying to {Identifier} file {FilePath}…", identifier, filePath);
                string result = function(filePath);
                if (Log.IsTraceEnabled)
                    Log.Trace("Successfully performed {Identifier} on file {FilePath}", identifier, filePath);
                return result;
            }
            catch (IOException e)
            {
                // The counter counts failures upward. Failures one to nine each sleep and retry,
                // and the tenth failure breaks out, so at most ten attempts and nine pauses occur.
                const int MaxRetryCount = 10;
                remainingRetryCount++;
                if (remainingRetryCount >= MaxRetryCount)
                {
                    Log.Error(e, "Could not perform {Identifier} operation after {MaxRetryCount} attempts",
                        identifier, MaxRetryCount);
                    break;
                }

                // Random.Next excludes its upper bound, so each pause lasts 75 to 124 ms.
                int delay = RandomDelay;
                Log.Warn(e, "Could not perform {Identifier}, retrying in {Delay} ms…", identifier, delay);
                Thread.Sleep(delay);
            }
        } while (true);

        return null;
    }

    /// <summary>
    /// Returns null both for a missing file and for a read that failed on all ten attempts, so
    /// callers cannot tell these two cases apart.
    /// </summary>
    public static string? SafeReadAllText(this string filePath)
    {
        if (!File.Exists(filePath)) return null;
        return RetryFileOperation("Read", filePath, File.ReadAllText);
    }

    /// <summary>
    /// Writes a given string <paramref name="contents"/> to a target <paramref name="filePath"/>.
    /// Takes care of many pitfalls in the whole process.
    /// </summary>
    /// <param name="filePath">Path to destination file.</param>
    /// <param name="contents">Content to write to destination file.</param>
    public static void SafeFileWriteAllText(this string filePath, string contents)
    {
        // SafeFilePath returns null only after an exception, which is rethrown here as an
        // ArgumentException.
        string? safeFilePath = SafeFilePath(filePath);
        if (safeFilePath is null) throw new ArgumentException("Could not get safe path for '" + filePath + "'");

        string? currentContents = SafeReadAllText(safeFilePath);

        // Skips the write when the file already holds exactly this text, so the file is not
        // touched and its timestamp stays the same.
        if (currentContents is not null && currentContents == contents)
        {
            if (Log.IsTraceEnabled) Log.Trace("Not saving to file {TargetFilePath}, as content is the same", safeFilePath);
            return;
        }

        // The lambda returns null! only to fit Func<string,string>. The result of the write is
        // ignored, so a write that fails ten times does not throw.
        RetryFileOperation("Write", safeFilePath, outputFilePath =>
        {
            File.WriteAllText(outputFilePath, contents);
            return null!;
        });
    }

    /// <summary>
    /// A missing file is a no-op. A delete that fails ten times is logged and then ignored.
    /// </summary>
    public static void SafeFileDelete(this string filePath)
    {
        if (!File.Exists(filePath)) return;
        RetryFileOperation("Delete", filePath, deleteFilePath =>
        {
            File.Delete(deleteFilePath);
            return null!;
        });
    }

    /// <summary>
    /// Throws if the source directory is missing and creates the target directory if needed. The
    /// copy time is logged only when it exceeds 10 ms.
    /// </summary>
    public static async Task CopyDirectoryAsync(this string sourceDirectory, string targetDirectory,
        CancellationToken cancellationToken = default)
    {
        if (!Directory.Exists(sourceDirectory))
            throw new DirectoryNotFoundException("Source directory does not exist or could not be found: "
                                                 + sourceDirectory);

        if (!Directory.Exists(targetDirectory)) Directory.CreateDirectory(targetDirectory);

        Stopwatch stopWatch = Stopwatch.StartNew();
        await CopyAllAsync(new DirectoryInfo(sourceDirectory),
            new DirectoryInfo(targetDirectory), cancellationToken);
        stopWatch.Stop();
        long totalMilliseconds = stopWatch.ElapsedMilliseconds;
        if (totalMilliseconds > 10) Log.Info("Copy directory {SourceDirectory} took {ElapsedMilliseconds} ms",
            sourceDirectory, totalMilliseconds);
    }

    public static async Task CopyFileAsync(this string sourceFile, string destinationFile,
        CancellationToken cancellationToken = default)
    {
        const int bufferSize = 65536;

        await using FileStream sourceStream = new(sourceFile, FileMode.Open, FileAccess.Read, FileShare.Read,
            bufferSize: bufferSize, FileOptions.SequentialScan | FileOptions.Asynchronous);
        // FileMode.CreateNew throws IOException when the destination exists, so copying into a
        // directory that already holds a file of the same name fails rather than overwriting it.
        await using FileStream destinationStream = new(destinationFile, FileMode.CreateNew, FileAccess.Write,
            FileShare.None, bufferSize: bufferSize, FileOptions.SequentialScan | FileOptions.Asynchronous);
        await sourceStream.CopyToAsync(destinationStream, bufferSize, cancellationToken)
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Copies the files at this level first and then recurses into each subdirectory.
    /// CreateDirectory and CreateSubdirectory leave existing directories in place.
    /// </summary>
    private static async Task CopyAllAsync(DirectoryInfo source, DirectoryInfo target,
        CancellationToken cancellationToken = default)
    {
        Directory.CreateDirectory(target.FullName);

        // Copy each file into the new directory.
        foreach (FileInfo fileInfo in source.GetFiles())
        {
            string targetFile = Path.Combine(target.FullName, fileInfo.Name);
            await CopyFileAsync(fileInfo.FullName, targetFile, cancellationToken)
                .ConfigureAwait(false);
        }

        // Copy each subdirectory using recursion.
        foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
        {
            DirectoryInfo nextTargetSubDir = target.CreateSubdirectory(diSourceSubDir.Name);
            await CopyAllAsync(diSourceSubDir, nextTargetSubDir, cancellationToken);
        }
    }
}
