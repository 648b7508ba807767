/*
 * Rich edit control whose window class is RichEdit50W from msftedit.dll, located by full path in
 * the folder of the executing assembly. The class information is cached in a static field on first
 * use and shared by all instances.
 */
namespace RENVETIX.CustomRichEdit.Native
{
    using System.Reflection;
    using System.Windows.Forms;

    public class RichEdit50 : Native.RichEdit
    {
        private static RichEditInformation _ClassInformation;
        public override RichEditInformation ClassInformation
        {
            get
            {
                if (_ClassInformation == null)
                {
                    var assembly = Assembly.GetExecutingAssembly();
                    string folder = System.IO.Path.GetDirectoryName(assembly.Location);

                    string newpath = System.IO.Path.Combine(folder, "msftedit.dll");
                    _ClassInformation = RichEditInformation.Open(newpath, "RichEdit50W");
                }
                return _ClassInformation;
            }
        }
    }
}
