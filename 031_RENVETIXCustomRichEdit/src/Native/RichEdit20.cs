/*
 * Rich edit control whose window class is RichEdit20W from RichEd20.dll, with the class
 * information cached in a static field on first use and shared by all instances.
 */
namespace RENVETIX.CustomRichEdit.Native
{
    using Callback;
    using System.Windows.Forms;

    public class RichEdit20 : Native.RichEdit
    {
        private static RichEditInformation _ClassInformation;
        public override RichEditInformation ClassInformation
        {
            get
            {
                if (_ClassInformation == null)
                {
                    _ClassInformation = RichEditInformation.Open("RichEd20.dll", "RichEdit20W");
                }
                return _ClassInformation;
            }
        }
    }
}
