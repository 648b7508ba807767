/*
 * Holds a WPF user control and an HTML report generator. The control binds its XAML to itself,
 * exposes a Session dependency property and returns the merge-project help id. MergeHTMLGenerator
 * creates an HtmlGenerator with a title and at once writes a CSS style block into its head. The
 * colours in that block come from a light or dark palette. Subclasses reach the generator, the
 * merge helper and WriteTableHeader through protected members, and the styles already exist before
 * any of their content is written.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Generation;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using System.Windows.Controls.Primitives;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    /// <summary>
    /// Interaction logic for MergeControl.xaml
    /// </summary>
    public partial class MergeControl: UserControl, IItemWithHelp
    {
        /// <summary>
        /// Registered without metadata, so the default value is null and no change callback runs
        /// when Session is set.
        /// </summary>
        public static readonly DependencyProperty SessionProperty = DependencyProperty.Register("Session", 
            typeof(ProjectUiSession), typeof(MergeControl));

        public MergeControl()
        {
            InitializeComponent();

            // Making the control its own DataContext lets bindings in the XAML resolve directly
            // against properties such as Session, with no outside view model.
            this.DataContext = this; 
        }
        public  ProjectUiSession Session
        {
            // The CLR wrapper only forwards to GetValue and SetValue, so bindings and styles that
            // set the dependency property directly stay consistent with this getter.
            get { return (ProjectUiSession)GetValue(SessionProperty); }
            set { SetValue(SessionProperty, value); }
        }

        #region IItemWithHelp Members

        public string GetHelpTopic()
        {
            // The help system asks for this id through IItemWithHelp, and it is the same for every
            // instance.
            return HelpIdHelper.MergeProjectId;
        }
        #endregion

    }
    public class MergeHTMLGenerator
    {
        public List<RelationType> SystemRelationTypes { get; set; }
        protected HtmlGenerator Generator;
        protected RENVETIX.ElsaTia.Model.BusinessModel.Projects.MergeResultHelper Helper;
        private ColorThemeOption DiplayTheme;

        /// <summary>
        /// Builds the generator in a fixed order: the HtmlGenerator must exist before SetStyles
        /// writes into its head, and the theme must be stored first because SetStyles reads it.
        /// </summary>
        public MergeHTMLGenerator(UiString title, ColorThemeOption displayTheme)
        {
            Generator = new HtmlGenerator(title);
            DiplayTheme = displayTheme;

            SetStyles();
            Helper = new Model.BusinessModel.Projects.MergeResultHelper();
        }

        /// <summary>
        /// Writes one style element holding every selector the merge report uses, with colours
        /// chosen from the stored theme.
        /// </summary>
        private void SetStyles()
        {
            // These light-palette values are the defaults and are used for any theme other than
            // dark.
            var fontColorLight = "#696969".NlsNeutral();//"#696969"
            var backGroundColorLigh = "#ffffff".NlsNeutral(); ;
            var borderColorLight = "1px solid #696969".NlsNeutral();
            var mergeLeftColorLight = "#454545".NlsNeutral();
            var noMergeLeftColorLight = "#a7a7a7".NlsNeutral();

            // Only dark replaces the palette: white text on a #272727 background, white borders,
            // and a lighter grey for the nomerge classes.
            if (DiplayTheme == ColorThemeOption.dark)
            {
                fontColorLight = "#ffffff".NlsNeutral();
                backGroundColorLigh = "#272727".NlsNeutral();
                borderColorLight = "1px solid #ffffff".NlsNeutral();
                mergeLeftColorLight = "#ffffff".NlsNeutral();
                noMergeLeftColorLight= "#b0b0b0".NlsNeutral();
            }

            // The style object is disposed at the end of this block, after every selector has been
            // added.
            using (var style = Generator.Head.AddStyle())
            {
                style.AddSelector("body", new CssStyle("color", fontColorLight), new CssStyle("background-color", backGroundColorLigh),
                    new CssStyle("font-family", "Segoe UI".NlsNeutral()), new CssStyle("font-size", "12pt".NlsNeutral()));

                style.AddSelector("p", new CssStyle("margin-top", "0".NlsNeutral()), new CssStyle("margin-bottom", "0".NlsNeutral()));

                style.AddSelector("table", new CssStyle("border-collapse", "collapse".NlsNeutral()),
                       new CssStyle("border", borderColorLight));

                style.AddSelector("th", new CssStyle("border", borderColorLight), new CssStyle("text-align", "left".NlsNeutral()),
                        new CssStyle("color", fontColorLight), new CssStyle("padding", "5".NlsNeutral()),
                        new CssStyle("font-family", "Segoe UI".NlsNeutral()), new CssStyle("font-size", "12pt".NlsNeutral()));


                style.AddSelector("td", new CssStyle("border", borderColorLight), new CssStyle("text-align", "left".NlsNeutral()),
                     new CssStyle("color", fontColorLight), new CssStyle("padding", "5".NlsNeutral()), new CssStyle("font-family", "Segoe UI".NlsNeutral()),
                        new CssStyle("font-size", "12pt".NlsNeutral()));


                style.AddSelector("ul", new CssStyle("text-align", "left".NlsNeutral()));

                style.AddSelector("li", new CssStyle("text-align", "left".NlsNeutral()));

                // Calls with null as the first argument pass a name such as reportTitle as the
                // second, and the same palette variables feed these named rules.
                style.AddSelector(null, "reportTitle", new CssStyle("color", fontColorLight), new CssStyle("font-weight", "bold".NlsNeutral()),
                        new CssStyle("display", "inline-block".NlsNeutral()),
                        new CssStyle("margin-top", "8px".NlsNeutral()), new CssStyle("margin-Bottom", "8px".NlsNeutral()));

                // The merge and nomerge pairs differ only in colour and alignment: merge entries
                // are bold in the main text colour, while nomerge entries use the paler grey
                // without bold.
                style.AddSelector(null, "mergeLeft", new CssStyle("color", mergeLeftColorLight), new CssStyle("text-align", "left".NlsNeutral()),
                      new CssStyle("font-weight", "bold".NlsNeutral()));

                style.AddSelector(null, "nomergeLeft", new CssStyle("color", noMergeLeftColorLight), new CssStyle("text-align", "left".NlsNeutral()));

                style.AddSelector(null, "mergeCenter", new CssStyle("color", mergeLeftColorLight), new CssStyle("text-align", "center".NlsNeutral()),
                      new CssStyle("font-weight", "bold".NlsNeutral()));

                style.AddSelector(null, "nomergeCenter", new CssStyle("color", noMergeLeftColorLight), new CssStyle("text-align", "center".NlsNeutral()));


                style.AddSelector(null, "center", new CssStyle("text-align", "center".NlsNeutral()));

                style.AddSelector(null, "bold", new CssStyle("font-weight", "bold".NlsNeutral()));

                style.AddSelector(null, "noBorder", new CssStyle("border", "none".NlsNeutral()),new CssStyle("text-align", "left".NlsNeutral()),
                       new CssStyle("padding", "5".NlsNeutral()));

                // tdNoBorder and tdNoBorderBold fix the height at 14px with overflow hidden, so
                // longer text is clipped rather than growing the row; the bold variant also fixes
                // the width at 120px.
                style.AddSelector(null, "tdNoBorder",new CssStyle("border", "none".NlsNeutral()), new CssStyle("text-align", "left".NlsNeutral()),
                    new CssStyle("color", fontColorLight), new CssStyle("height","14px".NlsNeutral()), new CssStyle("padding", "5".NlsNeutral()),
                    new CssStyle("overflow", "hidden".NlsNeutral()));

                style.AddSelector(null, "tdNoBorderBold", new CssStyle("border", "none".NlsNeutral()), new CssStyle("text-align", "left".NlsNeutral()),
                    new CssStyle("color", fontColorLight), new CssStyle("padding", "5".NlsNeutral()),new CssStyle("font-weight", "bold".NlsNeutral()),
                    new CssStyle("width", "120px".NlsNeutral()), new CssStyle("height", "14px".NlsNeutral()),new CssStyle("overflow", "hidden".NlsNeutral()));

            }
        }
        /// <summary>
        /// Adds a header section with a single row, then one header cell per column string in array
        /// order. An empty array yields a header row with no cells.
        /// </summary>
        protected void WriteTableHeader(RENVETIX.ElsaTia.Common.Text.Ahtml.Generation.Table table, string[] columns)
        {
            // The stacked using statements dispose the row before the header section, in reverse
            // order of creation.
            using (var th = table.AddTableHeader())
            using (var tr = th.AddTableRow())
                foreach (var cell in columns)
                    tr.AddTableHeaderCell(cell);
        }
    }
}
