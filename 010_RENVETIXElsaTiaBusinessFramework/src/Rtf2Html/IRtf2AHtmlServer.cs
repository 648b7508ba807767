/*
 * Declares a COM-visible interface to a file converter. A caller sets TargetPath, starts work with
 * BeginConvertFile, and watches IsConverting, Status or GetConversionState. The caller may call
 * AbortConvertFile, and afterwards reads MainFile or the error members, then calls CleanUp. The
 * two enums below report the stage reached and the cause of a failure.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Rtf2Html
{
    /// <summary>
    /// The fixed Guid is the interface's COM identity, so changing it or reordering members breaks
    /// existing COM callers.
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(true)]
    [Guid("FD884BB3-F273-4b49-9163-E5BEA3369450")]
    internal interface IRtf2AHtmlServer
    {
        [CanBeNull]
        string TargetPath { get; set; }

        void UseVersion3Control();

        bool IsConverting { get; }

        void BeginConvertFile([Localizable(false)][CanBeNull] string fileName);

        [CanBeNull]
        int[] Status { get; }

        [CanBeNull]
        string ErrorMessage { get; }

        void AbortConvertFile();

        [CanBeNull]
        string MainFile { get; }

        void CleanUp();

        [CanBeNull]
        string VersionInfo { get; }

        ConversionState GetConversionState();

        ConversionError GetConversionError();

        Version GetVersion();
    }

    /// <exclude/>
    [CLSCompliant(false)]
    public enum ConversionError
    {
        /// <summary>
        /// The other members take 1 to 3 implicitly, so inserting or reordering them changes the
        /// numbers seen across COM.
        /// </summary>
        None = 0,
        UnexpectedException,
        MissingSourceFile,
        FailedToLoadSourceFile
    }

    /// <exclude/>
    [CLSCompliant(false)]
    public enum ConversionState
    {
        Undefined = 0,
        ReadingDom,
        PreparingDom, 
        GeneratingHtml,
        /// <summary>
        /// Finished, Canceled and Error carry explicit values. ReadingDom through GeneratingHtml
        /// are 1 to 3, and a new stage added after GeneratingHtml would take 4 without shifting
        /// these three.
        /// </summary>
        Finished = 42,
        Canceled = 100,
        Error = 1000
    }
}
