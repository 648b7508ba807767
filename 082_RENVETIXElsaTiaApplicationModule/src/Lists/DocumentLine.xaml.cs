/*
 * Code-behind for a user control whose constructor only loads its XAML-defined content through
 * InitializeComponent. It adds no behavior of its own.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Markup;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    using RENVETIX.ElsaTia.UI.ViewModels;

    public partial class DocumentLine : UserControl
    {
        #region Constructors

        public DocumentLine()
        {
            InitializeComponent();
        }


        #endregion Constructors
    }
}
