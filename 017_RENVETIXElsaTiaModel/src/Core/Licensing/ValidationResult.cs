/*
 * Immutable pass/fail outcome with an explanation. Instances come only from Success or Fail,
 * because the constructor is private.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Core.Licensing
{
    public struct ValidationResult
    {
        internal static ValidationResult Success()
        {
            return new ValidationResult(true, UiString.Empty);
        }

        internal static ValidationResult Fail(UiString explanation)
        {
            return new ValidationResult(false, explanation);
        }

        private ValidationResult(bool success, UiString explain)
        {
            Succeeded = success;
            Explanation = explain;
        }

        public bool Succeeded { get; }

        public bool Failed
        {
            get { return !Succeeded; }
        }

        /// <summary>
        /// Success yields UiString.Null whatever was stored, and a failure whose explanation IsNull
        /// yields UiString.Empty. A failed result therefore never hands back a null-state
        /// explanation.
        /// </summary>
        public UiString GetExplanation()
        {
            if (Succeeded)
            {
                return UiString.Null;
            }
            else if (Explanation.IsNull)
            {
                return UiString.Empty;
            }
            else
            {
                return Explanation;
            }
        }

        private UiString Explanation;
    }
}
