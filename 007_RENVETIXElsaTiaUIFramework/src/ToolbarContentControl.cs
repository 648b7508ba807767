/*
 * Builds and hosts the toolbar for whatever primary item is assigned: each change of PrimaryItem
 * rebuilds the content from that item's content. When the content exposes toolbar templates, it
 * builds either a ToolBarTray with one toolbar per band or a single ToolBar, fills them from named
 * control templates, and shows the control. Otherwise it clears its content, data context and
 * template and collapses itself. Boolean properties on the content control can drive the
 * visibility of individual toolbars, separators and tools through bindings.
 */
using RENVETIX.ElsaTia.UI.Controls.Converters;
using RENVETIX.ElsaTia.UI.Framework.Internal;
using RENVETIX.ElsaTia.UI.ToolBars;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.UI.Framework;

public class ToolbarContentControl : ContentControl
{

	public static readonly DependencyProperty PrimaryItemProperty =
		DependencyProperty.Register("PrimaryItem", typeof(PrimaryItem), typeof(ToolbarContentControl),
		new PropertyMetadata(null, PrimaryItemChanged));

	public PrimaryItem PrimaryItem
	{
		// Reads and writes the PrimaryItemProperty declared above, so the change callback here
		// follows this registration.
		get { return (PrimaryItem)GetValue(PrimaryItemProperty); }
		set { SetValue(PrimaryItemProperty, value); }
	}

	/// <summary>
	/// Dependency property callbacks are static, so this forwards the change to the instance that
	/// owns it.
	/// </summary>
	private static void PrimaryItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		((ToolbarContentControl)d).PrimaryItemChanged(e);
	}

	private void PrimaryItemChanged(DependencyPropertyChangedEventArgs e)
	{

		// check for null
		if (e.NewValue == null)
		{
			// nope!

			// internal use
			FlushToolBar();

			// get out
			return;
		}

		// Only this implementation carries Content, so any other PrimaryItem type clears the
		// toolbar just as null does.
		PrimaryAreaItemImplementation item = e.NewValue as PrimaryAreaItemImplementation;

		if (item == null)
		{
			// deal with it
			FlushToolBar();

			// get out
			return;
		}

		IToolbarItemControl toolbarControl = item.Content as IToolbarItemControl;
		if ((toolbarControl == null) || (toolbarControl.HasToolbar == false && toolbarControl.HasToolbarTray == false))
		{
			// no toolbars, so get out
			FlushToolBar();
			return;
		}

		// get the toolbars
		var toolbarTemplatesStandard = toolbarControl.StandardToolbarTemplates;
		var toolbarTemplatesCustom   = toolbarControl.ToolbarTemplates;

		// Either collection alone is enough, because CreateToolbar skips lookups in a null
		// collection.
		if (toolbarTemplatesStandard is null && toolbarTemplatesCustom is null)
		{
			// no such luck, so get out
			FlushToolBar();
			return;
		}

		// set the context
		DataContext = toolbarControl.ToolBarDataContext;

		// A tray takes precedence, and its ToolbarTray entries are used instead of ToolbarItems.
		if (toolbarControl.HasToolbarTray)
		{
			var toolbarTray = new ToolBarTray();

			int row = 0;
			foreach (ToolbarTray toolbarHeader in toolbarControl.Toolbars)
			{
				// create the containing toolbar
				ToolBar ctToolBar = CreateToolbar(toolbarControl, toolbarHeader, toolbarTemplatesStandard, toolbarTemplatesCustom, toolbarControl.ToolBarDataContext);
				// Each toolbar gets its own band, so the third one gets Band 2 and sits on its own
				// row.
				ctToolBar.Band = row;

				// A height of zero or less leaves the toolbar sized automatically.
				if (toolbarHeader.DesiredHeight > 0)
					ctToolBar.Height = toolbarHeader.DesiredHeight;

				if (toolbarHeader.RequiresVisibilityChange)
				{
					var bvc =
						new BooleanToVisibilityCollapsedConverter();
					// The path names a property on the content control, and the converter turns
					// its value into the toolbar's visibility.
					var myBinding =
						new Binding(toolbarHeader.VisibilityPropertyName)
						{
							Converter = bvc,
							Source    = toolbarControl
						};
					ctToolBar.SetBinding(VisibilityProperty, myBinding);
				}

				row++;
				toolbarTray.ToolBars.Add(ctToolBar);
			}

			Content = toolbarTray;
		}
		else
		{
			if (toolbarControl.HasToolbar)
			{
				var toolbar = CreateToolbar(toolbarControl, toolbarControl.ToolbarItems, toolbarTemplatesStandard, toolbarTemplatesCustom, toolbarControl.ToolBarDataContext);

				// set the content
				Content = toolbar;
			}
		}

        // Hands the new tray's or toolbar's CommandBindings to the content so it can merge its
        // public commands into them.
        if (item.Content is IPublicCommandProvider cmdProvider)
        {
			if (Content is UIElement content)
            cmdProvider.MergePublicCommandBindings(content.CommandBindings);
        }

		// and expose it
		Visibility = Visibility.Visible;
	}

	/// <summary>
	/// Turns each entry into a Separator or a tool loaded from a template looked up by the entry's
	/// name, and skips names with no template and templates whose root is not a Control.
	/// </summary>
	private ToolBar CreateToolbar(IToolbarItemControl control, ToolbarItemsCollection collection, ToolbarTemplateCollection standardToolbarItems, ToolbarTemplateCollection toolbarItems, object dataContext)
    {
		// retrieve the toolbar
		ToolBar toolbar = new ToolBar();

		// With Continue, Tab moves through the tools and then on to the next element instead of
		// cycling inside the toolbar.
		KeyboardNavigation.SetTabNavigation(toolbar, KeyboardNavigationMode.Continue);

		foreach(ToolbarItem item in collection)
        {
			if (item.IsSeparator)
            {
				var separator = new Separator ();

				// check for visibility binding
				if (item.RequiresVisibilityChange)
				{
					var bvc = new BooleanToVisibilityCollapsedConverter();
					var myBinding =	new Binding(item.VisibilityPropertyName)
					{
						Converter = bvc,
						Source    = control
					};

					separator.SetBinding(VisibilityProperty, myBinding);
				}

				toolbar.Items.Add(separator);
			}
            else
            {
				ControlTemplate template = null;

				// A missing name or a null collection leaves template null, so the standard
				// collection is tried next.
				toolbarItems?.TryGetValue(item.Name, out template);

				// preference for custom items
				if (template == null)
				{
					standardToolbarItems?.TryGetValue(item.Name, out template);
				}

				if (template != null)
				{
					// grab the tool
					Control control2 = template.LoadContent() as Control;

					if (control2 != null)
					{
						// set the context
						control2.DataContext = dataContext;

						// check for visibility binding
						if (item.RequiresVisibilityChange)
						{
							var bvc = new BooleanToVisibilityCollapsedConverter();
							var myBinding = new Binding(item.VisibilityPropertyName)
							{
								Converter = bvc,
								Source    = control
							};

							// apply it
							control2.SetBinding(VisibilityProperty, myBinding);
                        }

                        // add it
                        toolbar.Items.Add(control2);
					}
				}
            }
        }

		return toolbar;
    }

	private void FlushToolBar()
	{
		// Clears the previous item's toolbar and collapses the control so nothing stale stays on
		// screen.
		Content = null;
		DataContext = null;
		ContentTemplate = null;
		Visibility = Visibility.Collapsed;
	}
}
