/*
 * Template collection carrying a plain, settable IsDataContext flag with no logic.
 */
namespace RENVETIX.ElsaTia.UI.ToolBars
{
    public class ToolbarTemplateCollection : TemplateCollection
    {
        public bool IsDataContext { get; set; }
    }
}
