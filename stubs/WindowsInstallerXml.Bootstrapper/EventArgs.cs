// Stand-in for the installer engine's API: the real engine, which loads the installer's user
// interface and hosts it, isn't available here. Only the members that part 055 reads or sets.
// Status values are HRESULTs: zero or more is success. Result is the user interface's answer.
using System;

namespace Microsoft.Tools.WindowsInstallerXml.Bootstrapper
{
    public class DetectBeginEventArgs : EventArgs
    {
        public DetectBeginEventArgs(bool installed, int packageCount)
        {
            Installed = installed;
            PackageCount = packageCount;
        }

        /// <summary>
        /// Whether this bundle is already installed.
        /// </summary>
        public bool Installed { get; }
        public int PackageCount { get; }
    }

    public class DetectRelatedBundleEventArgs : EventArgs
    {
        public DetectRelatedBundleEventArgs(string productCode, RelatedOperation operation)
        {
            ProductCode = productCode;
            Operation = operation;
        }

        public string ProductCode { get; }
        public RelatedOperation Operation { get; }
    }

    public class DetectRelatedMsiPackageEventArgs : EventArgs
    {
        public DetectRelatedMsiPackageEventArgs(string packageId, Version version, RelatedOperation operation)
        {
            PackageId = packageId;
            Version = version;
            Operation = operation;
        }

        public string PackageId { get; }
        public Version Version { get; }
        public RelatedOperation Operation { get; }
    }

    public class DetectPackageBeginEventArgs : EventArgs
    {
        public DetectPackageBeginEventArgs(string packageId)
        {
            PackageId = packageId;
        }

        public string PackageId { get; }
    }

    public class DetectPackageCompleteEventArgs : EventArgs
    {
        public DetectPackageCompleteEventArgs(string packageId, PackageState state)
        {
            PackageId = packageId;
            State = state;
        }

        public string PackageId { get; }
        public PackageState State { get; }
    }

    public class DetectUpdateBeginEventArgs : EventArgs
    {
        public DetectUpdateBeginEventArgs(string updateLocation)
        {
            UpdateLocation = updateLocation;
        }

        public string UpdateLocation { get; }
    }

    public class DetectCompleteEventArgs : EventArgs
    {
        public DetectCompleteEventArgs(int status)
        {
            Status = status;
        }

        public int Status { get; }
    }

    public class PlanPackageBeginEventArgs : EventArgs
    {
        public PlanPackageBeginEventArgs(string packageId, RequestState state)
        {
            PackageId = packageId;
            State = state;
        }

        public string PackageId { get; }

        /// <summary>
        /// What the engine means to do with the package; the user interface may change it.
        /// </summary>
        public RequestState State { get; set; }
    }

    public class PlanCompleteEventArgs : EventArgs
    {
        public PlanCompleteEventArgs(int status)
        {
            Status = status;
        }

        public int Status { get; }
    }

    public class ExecuteProgressEventArgs : EventArgs
    {
        public ExecuteProgressEventArgs(string packageId, int progressPercentage, int overallPercentage)
        {
            PackageId = packageId;
            ProgressPercentage = progressPercentage;
            OverallPercentage = overallPercentage;
        }

        public string PackageId { get; }

        /// <summary>
        /// Progress of the current package.
        /// </summary>
        public int ProgressPercentage { get; }

        /// <summary>
        /// Progress of the whole run.
        /// </summary>
        public int OverallPercentage { get; }
        public Result Result { get; set; }
    }

    public class ApplyCompleteEventArgs : EventArgs
    {
        public ApplyCompleteEventArgs(int status)
        {
            Status = status;
        }

        public int Status { get; }
    }

    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(ErrorType errorType, int errorCode, string errorMessage, int uiHint)
        {
            ErrorType = errorType;
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
            UIHint = uiHint;
        }

        public ErrorType ErrorType { get; }
        public int ErrorCode { get; }
        public string ErrorMessage { get; }

        /// <summary>
        /// The low four bits tell which buttons the message would have.
        /// </summary>
        public int UIHint { get; }
        public Result Result { get; set; }
    }

    public class RestartRequiredEventArgs : EventArgs
    {
    }

    public class SystemShutdownEventArgs : EventArgs
    {
        public Result Result { get; set; }
    }

    public class ShutdownEventArgs : EventArgs
    {
        public Result Result { get; set; }
    }
}
