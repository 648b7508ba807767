/*
 * Carries the outcome of a repair attempt. HasBeenRepaired is true only for Done, and
 * ValidationError is set only through ForValidationError.
 */
using RENVETIX.ElsaTia.Model.BusinessModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.NoContent.Services
{
    public class RepairResult
    {
        public enum RepairStatus
        {
            Canceled = 0,
            MediumHasNoContentIdentifier = 1,
            Done = 2,
            NoFileFound = 3,
            FailedWithValidationError = 4
        }

        public RepairStatus Status { get; }

        public bool HasBeenRepaired => Status == RepairStatus.Done;

        public ValidationError ValidationError { get; private set; }


        public RepairResult(RepairStatus repairStatus)
        {
            Status = repairStatus;
        }

        /// <summary>
        /// This is the only way to attach a ValidationError, and it always pairs the error with the
        /// FailedWithValidationError status.
        /// </summary>
        public static RepairResult ForValidationError(ValidationError validationError) => 
            new RepairResult(RepairStatus.FailedWithValidationError)
            {
                ValidationError = validationError
            };
         
    }
}
