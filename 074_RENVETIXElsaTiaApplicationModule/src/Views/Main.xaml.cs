/*
 * Query editor content control that exposes the term and atomic term node styles and a node
 * decoration installer as dependency properties. These can be set or bound from XAML and read by
 * code that builds the graph. The control also assigns the standard quick-access templates for its
 * session.
 */
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Views;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.QuickAccess;
using yWorks.Graph.Styles;
using System.Windows;
using System.Windows.Controls;
using yWorks.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Views
{
	public class QueryEditorUserControl : PrimaryContentUserControl
	{
		/// <summary>
		/// The three properties are registered without metadata, so each defaults to null until
		/// XAML or code assigns it.
		/// </summary>
		public static readonly DependencyProperty TermNodeControlNodeStyleProperty = DependencyProperty.Register("TermNodeControlNodeStyle", typeof(NodeControlNodeStyle), typeof(QueryEditorUserControl));
        public static readonly DependencyProperty AtomicTermNodeControlNodeStyleProperty = DependencyProperty.Register("AtomicTermNodeControlNodeStyle", typeof(NodeControlNodeStyle), typeof(QueryEditorUserControl));
        public static readonly DependencyProperty NodeStyleDecorationInstallerProperty = DependencyProperty.Register("NodeStyleDecorationInstaller", typeof(NodeStyleDecorationInstaller), typeof(QueryEditorUserControl));

        #region -- ctor --
        /// <summary>
        /// Initializes a new instance of the <see cref="QueryEditorUserControl"/>
        ///	class.
        /// </summary>
        public QueryEditorUserControl()
		{

		}

		public QueryEditorUserControl(ProjectUiSession session) : base(session)
		{ }
		#endregion

		/// <summary>
		/// XAML and bindings call SetValue on the dependency property directly, so logic added to
		/// these wrappers would not run for them.
		/// </summary>
		public NodeControlNodeStyle TermNodeControlNodeStyle
		{
			get { return (NodeControlNodeStyle)GetValue(TermNodeControlNodeStyleProperty); }
			set { SetValue(TermNodeControlNodeStyleProperty, value); }
		}

        public NodeControlNodeStyle AtomicTermNodeControlNodeStyle
        {
            get { return (NodeControlNodeStyle)GetValue(AtomicTermNodeControlNodeStyleProperty); }
            set { SetValue(AtomicTermNodeControlNodeStyleProperty, value); }
        }

        public NodeStyleDecorationInstaller NodeStyleDecorationInstaller
        {
            get { return (NodeStyleDecorationInstaller)GetValue(NodeStyleDecorationInstallerProperty); }
            set { SetValue(NodeStyleDecorationInstallerProperty, value); }
        }

        protected override void InstallQuickAccess()
		{
			// Base setup runs first; the templates assigned afterwards are built from this
			// control's Session.
			base.InstallQuickAccess();

			StandardQuickAccessTemplates = new RENVETIX.ElsaTia.ApplicationModules.Common.StandardQuickAccessTemplates(this.Session);
		}
	}
}
