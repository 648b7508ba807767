/*
 * Shows optional title, description, image and up to three link texts. Each text or image change
 * flips a matching bool visibility property, which defaults to false. Link clicks are passed on as
 * parameterless events. The control is also a drop target. DragEnter and DragOver call
 * AcceptsDragDrop, which finds the nearest IUiServiceHost element and its session and checks the
 * dragged entities. Drop then uses that Parent and Session to build a new group from dropped
 * entities or to pass dropped files to the application drag-drop service.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.DragDrop;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Controls.EmptyStates
{
	/// <summary>
	/// Interaction logic for EmptyStatesControl.xaml
	/// </summary>
	public partial class EmptyStatesControl
	{
		/// <summary>
		/// Each event gets an empty handler so the click and drop handlers can call Invoke without
		/// a null check. DropEntityType starts as None, so AcceptsDragDrop refuses entity drops
		/// until a type is set.
		/// </summary>
		public EmptyStatesControl()
		{
			InitializeComponent();
			this.Action1ExecuteEvent += delegate {};
			this.Action2ExecuteEvent += delegate {};
			this.HelpExecuteEvent += delegate {};
			this.DropEntityType = EntityType.None;
			this.DropExecuteEvent += delegate {};
		}

		/// <summary>
		/// Shared parameterless signature for the link and drop notifications. Subscribers get no
		/// arguments, so drop subscribers read DropPosition instead.
		/// </summary>
		public delegate void ActionExecuteEventHandler();
		public event ActionExecuteEventHandler? Action1ExecuteEvent;
		public event ActionExecuteEventHandler? Action2ExecuteEvent;
		public event ActionExecuteEventHandler? HelpExecuteEvent;
		/// <summary>
		/// Raised on every Drop, before the command or group logic runs and even when the drop is
		/// later ignored.
		/// </summary>
		public event ActionExecuteEventHandler? DropExecuteEvent;

		#region Dependency Properties

		#region Properties

		public static readonly DependencyProperty Action1ExecuteCommandProperty
			= DependencyProperty.Register("Action1ExecuteCommand", typeof(GenericCommand), typeof(EmptyStatesControl), new PropertyMetadata(null));

		public GenericCommand Action1ExecuteCommand
		{
			get => (GenericCommand)GetValue(Action1ExecuteCommandProperty);
			set => SetValue(Action1ExecuteCommandProperty, value);
		}

		public static readonly DependencyProperty Action2ExecuteCommandProperty
			= DependencyProperty.Register("Action2ExecuteCommand", typeof(GenericCommand), typeof(EmptyStatesControl), new PropertyMetadata(null));

		public GenericCommand Action2ExecuteCommand
		{
			get => (GenericCommand)GetValue(Action2ExecuteCommandProperty);
			set => SetValue(Action2ExecuteCommandProperty, value);
		}

		public static readonly DependencyProperty HelpMainTopicProperty =
			DependencyProperty.Register("HelpMainTopic", typeof(string), typeof(EmptyStatesControl), new PropertyMetadata(null));

		public string HelpMainTopic
		{
			get => (string)GetValue(HelpMainTopicProperty);
			set => SetValue(HelpMainTopicProperty, value);
		}

		public static readonly DependencyProperty HelpSubTopicProperty =
			DependencyProperty.Register("HelpSubTopic", typeof(string), typeof(EmptyStatesControl), new PropertyMetadata(null));

		public string HelpSubTopic
		{
			get => (string)GetValue(HelpSubTopicProperty);
			set => SetValue(HelpSubTopicProperty, value);
		}

		/// <summary>
		/// Drop point relative to this control, written in the Drop handler just before
		/// DropExecuteEvent fires. It is a plain CLR property, so bindings are not notified when it
		/// changes.
		/// </summary>
		public Point DropPosition { get; set; }

		public static readonly DependencyProperty HelpLinkExecuteCommandProperty
			= DependencyProperty.Register("HelpLinkExecuteCommand", typeof(GenericCommand<object[]>), typeof(EmptyStatesControl), new PropertyMetadata(null));

		public GenericCommand<object[]> HelpLinkExecuteCommand
		{
			get => (GenericCommand<object[]>)GetValue(HelpLinkExecuteCommandProperty);
			set => SetValue(HelpLinkExecuteCommandProperty, value);
		}

		#region Accept Drops

		/// <summary>
		/// When set and CanExecute returns true for the dragged data, this command takes over.
		/// AcceptsDragDrop reports Move, and Drop executes the command and skips the built-in
		/// handling.
		/// </summary>
		public static readonly DependencyProperty FileDropCommandProperty
			= DependencyProperty.Register("FileDropCommand", typeof(GenericCommand<IDataObject>), typeof(EmptyStatesControl), new PropertyMetadata(null));

		public GenericCommand<IDataObject> FileDropCommand
		{
			get => (GenericCommand<IDataObject>)GetValue(FileDropCommandProperty);
			set => SetValue(FileDropCommandProperty, value);
		}

		public static readonly DependencyProperty DropEntityTypeProperty
			= DependencyProperty.Register("DropEntityType", typeof(EntityType), typeof(EmptyStatesControl), new PropertyMetadata(null));

		/// <summary>
		/// Selects which entity kind is accepted and which group type Drop creates. None refuses
		/// everything except FileDropCommand, and Project accepts any kind from the session's
		/// library.
		/// </summary>
		public EntityType DropEntityType
		{
			get => (EntityType)GetValue(DropEntityTypeProperty);
			set => SetValue(DropEntityTypeProperty, value);
		}

		#endregion Drop Accepted Files

		#endregion Properties

		#region Title 

		public static readonly DependencyProperty TitleProperty
			= DependencyProperty.Register("Title", typeof(string), typeof(EmptyStatesControl),
				new PropertyMetadata(null, new PropertyChangedCallback(TitleTextChangend)));

		public string Title
		{
			get => (string)GetValue(TitleProperty);
			set => SetValue(TitleProperty, value);
		}

		/// <summary>
		/// Null and empty text both hide the title, and any other text shows it.
		/// </summary>
		private static void TitleTextChangend(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var EmptyStateCtrl = (EmptyStatesControl)d;
			if (string.IsNullOrEmpty(EmptyStateCtrl.Title))
				EmptyStateCtrl.TitleVisible = false;
			else
				EmptyStateCtrl.TitleVisible = true;
		}

		#endregion

		#region Description

		public static readonly DependencyProperty DescriptionProperty
			= DependencyProperty.Register("Description", typeof(string), typeof(EmptyStatesControl),
				new PropertyMetadata(null, new PropertyChangedCallback(DescriptionTextChangend)));

		public string Description
		{
			get => (string)GetValue(DescriptionProperty);
			set => SetValue(DescriptionProperty, value);
		}

		/// <summary>
		/// Same rule as the title: the description is visible only for non-empty text.
		/// </summary>
		private static void DescriptionTextChangend(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var EmptyStateCtrl = (EmptyStatesControl)d;
			if (string.IsNullOrEmpty(EmptyStateCtrl.Description))
				EmptyStateCtrl.DescriptionVisible = false;
			else
				EmptyStateCtrl.DescriptionVisible = true;
		}

		#endregion

		#region Action1LinkText

		public static readonly DependencyProperty Action1LinkTextProperty
			= DependencyProperty.Register("Action1LinkText", typeof(string), typeof(EmptyStatesControl),
				new PropertyMetadata(null, new PropertyChangedCallback(Action1LinkTextChangend)));

		public string Action1LinkText
		{
			get => (string)GetValue(Action1LinkTextProperty);
			set => SetValue(Action1LinkTextProperty, value);
		}

		/// <summary>
		/// Empty or null link text hides the first action link.
		/// </summary>
		private static void Action1LinkTextChangend(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var EmptyStateCtrl = (EmptyStatesControl)d;
			if (string.IsNullOrEmpty(EmptyStateCtrl.Action1LinkText))
				EmptyStateCtrl.ActionLink1Visible = false;
			else
				EmptyStateCtrl.ActionLink1Visible = true;
		}

		#endregion

		#region Action2LinkText

		public static readonly DependencyProperty Action2LinkTextProperty
			= DependencyProperty.Register("Action2LinkText", typeof(string), typeof(EmptyStatesControl),
				new PropertyMetadata(null, new PropertyChangedCallback(Action2LinkTextChangend)));

		public string Action2LinkText
		{
			get => (string)GetValue(Action2LinkTextProperty);
			set => SetValue(Action2LinkTextProperty, value);
		}

		/// <summary>
		/// Empty or null link text hides the second action link.
		/// </summary>
		private static void Action2LinkTextChangend(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var EmptyStateCtrl = (EmptyStatesControl)d;
			if (string.IsNullOrEmpty(EmptyStateCtrl.Action2LinkText))
				EmptyStateCtrl.ActionLink2Visible = false;
			else
				EmptyStateCtrl.ActionLink2Visible = true;
		}

		#endregion

		#region HelpText

		public static readonly DependencyProperty HelpLinkTextProperty
			= DependencyProperty.Register("HelpLinkText", typeof(string), typeof(EmptyStatesControl),
				new PropertyMetadata(null, new PropertyChangedCallback(HelpLinkTextChangend)));

		public string HelpLinkText
		{
			get => (string)GetValue(HelpLinkTextProperty);
			set => SetValue(HelpLinkTextProperty, value);
		}

		/// <summary>
		/// Empty or null link text hides the help link.
		/// </summary>
		private static void HelpLinkTextChangend(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var EmptyStateCtrl = (EmptyStatesControl)d;
			if (string.IsNullOrEmpty(EmptyStateCtrl.HelpLinkText))
				EmptyStateCtrl.HelpLinkVisible = false;
			else
				EmptyStateCtrl.HelpLinkVisible = true;
		}

		#endregion

		#region Image

		public static readonly DependencyProperty ImageSourceProperty
			= DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(EmptyStatesControl),
				new PropertyMetadata(null, new PropertyChangedCallback(ImageSourceChanged)));

		public ImageSource ImageSource
		{
			get => (ImageSource)GetValue(ImageSourceProperty);
			set => SetValue(ImageSourceProperty, value);
		}

		/// <summary>
		/// A null image hides the image area, and any source shows it.
		/// </summary>
		private static void ImageSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var EmptyStateCtrl = (EmptyStatesControl)d;
			if (EmptyStateCtrl.ImageSource is null)
				EmptyStateCtrl.ImageVisible = false;
			else
				EmptyStateCtrl.ImageVisible = true;
		}

		#endregion

		/// <summary>
		/// Nearest element implementing IUiServiceHost, possibly this control itself, found by
		/// GetParent during drag feedback. Drop casts it to IUiServiceHost to reach its UiService.
		/// </summary>
		private DependencyObject Parent { get; set; }

		/// <summary>
		/// Session of the host, copied from the IProjectUiSessionAwareItem element by
		/// AcceptsDragDrop and passed to the group and drag-drop services on drop.
		/// </summary>
		public ProjectUiSession Session { get; set; }

		#region Visibilities

		/// <summary>
		/// The visibility flags default to false, so each part stays hidden until its text or image
		/// is set. The change callbacks above keep them in step with the content.
		/// </summary>
		public static readonly DependencyProperty ActionLink1VisibleProperty
			= DependencyProperty.Register("ActionLink1Visible", typeof(bool), typeof(EmptyStatesControl),
				new PropertyMetadata(false));

		public bool ActionLink1Visible
		{
			get => (bool)GetValue(ActionLink1VisibleProperty);
			set => SetValue(ActionLink1VisibleProperty, value);
		}

		public static readonly DependencyProperty ActionLink2VisibleProperty
			= DependencyProperty.Register("ActionLink2Visible", typeof(bool), typeof(EmptyStatesControl),
				new PropertyMetadata(false));

		public bool ActionLink2Visible
		{
			get => (bool)GetValue(ActionLink2VisibleProperty);
			set => SetValue(ActionLink2VisibleProperty, value);
		}

		public static readonly DependencyProperty HelpLinkVisibleProperty
			= DependencyProperty.Register("HelpLinkVisible", typeof(bool), typeof(EmptyStatesControl),
				new PropertyMetadata(false));

		public bool HelpLinkVisible
		{
			get => (bool)GetValue(HelpLinkVisibleProperty);
			set => SetValue(HelpLinkVisibleProperty, value);
		}

		public static readonly DependencyProperty TitleVisibleProperty
			= DependencyProperty.Register("TitleVisible", typeof(bool), typeof(EmptyStatesControl),
				new PropertyMetadata(false));

		public bool TitleVisible
		{
			get => (bool)GetValue(TitleVisibleProperty);
			set => SetValue(TitleVisibleProperty, value);
		}

		public static readonly DependencyProperty DescriptionVisibleProperty
			= DependencyProperty.Register("DescriptionVisible", typeof(bool), typeof(EmptyStatesControl),
				new PropertyMetadata(false));

		public bool DescriptionVisible
		{
			get => (bool)GetValue(DescriptionVisibleProperty);
			set => SetValue(DescriptionVisibleProperty, value);
		}

		public static readonly DependencyProperty ImageVisibleProperty
			= DependencyProperty.Register("ImageVisible", typeof(bool), typeof(EmptyStatesControl),
				new PropertyMetadata(false));

		public bool ImageVisible
		{
			get => (bool)GetValue(ImageVisibleProperty);
			set => SetValue(ImageVisibleProperty, value);
		}

		#endregion

		#endregion Dependency Properties

		/// <summary>
		/// The link handlers only raise their events and run no command here.
		/// </summary>
		private void Action1Link_Click(object sender, RoutedEventArgs e)
		{
			this.Action1ExecuteEvent.Invoke();
		}

		private void Action2Link_Click(object sender, RoutedEventArgs e)
		{
			this.Action2ExecuteEvent.Invoke();
		}

		private void HelpLink_Click(object sender, RoutedEventArgs e)
		{
			this.HelpExecuteEvent.Invoke();
		}

		#region DragDrop Methods

		/// <summary>
		/// The effect is recomputed on enter and on every drag-over, so the cursor follows
		/// AcceptsDragDrop. Setting Handled stops the event from routing further.
		/// </summary>
		private void EmptyStatesCtrl_DragEnter(object sender, DragEventArgs e)
		{
			e.Effects = AcceptsDragDrop(sender, e);
			e.Handled = true;
		}
		private void EmptyStatesCtrl_DragOver(object sender, DragEventArgs e)
		{
			e.Effects = AcceptsDragDrop(sender, e);
			e.Handled = true;
		}
		private void EmptyStatesCtrl_Drop(object sender, DragEventArgs e)
		{
			e.Handled = true;
			// The position is stored before DropExecuteEvent fires so that subscribers can read
			// it.
			this.DropPosition = e.GetPosition(this);
			this.DropExecuteEvent.Invoke();
			{
				// custom FileDropCommand should have priority
				if (this.FileDropCommand is System.Windows.Input.ICommand fileDropCommand && fileDropCommand.CanExecute(e.Data))
				{
					// Runs with the raw IDataObject and returns, skipping group creation and file
					// import.
					fileDropCommand.Execute(e.Data);
					return;
				}
			}
			// Both formats are read. If both are present, the internal data wins and the file list
			// is ignored.
			var files = e.Data.GetData(DataFormats.FileDrop) as string[];
			var ataData = e.Data.GetData(DragDropFormats.DragDropData) as IDragDropData;
			if (ataData is null && files is null) // unknown drop
				return;
			if (ataData is not null) // internal data
			{
				// Items of the accepted type become a new group of the matching group type; for
				// example, Memo items with DropEntityType Memo go to NewGroupService<MemoGroup,
				// Memo>. A null item list becomes empty, and other types, including Project, do
				// nothing. The Parent cast expects AcceptsDragDrop to have found an IUiServiceHost
				// earlier.
				switch (this.DropEntityType)
				{
					case EntityType.Document:
						var documentsParams =
							new NewGroupService<DocumentGroup, Document>.Parameters<Document>(
								ataData.GetItems<Document>() ?? [], ((IUiServiceHost)this.Parent).UiService);
						NewGroupService<DocumentGroup, Document>.Execute(this.Session, documentsParams);
						break;
					case EntityType.Memo:
						var memosParams =
							new NewGroupService<MemoGroup, Memo>.Parameters<Memo>(
								ataData.GetItems<Memo>() ?? [], ((IUiServiceHost)this.Parent).UiService);
						NewGroupService<MemoGroup, Memo>.Execute(this.Session, memosParams);
						break;
					case EntityType.Tag:
						var tagsParams =
							new NewGroupService<TagGroup, Tag>.Parameters<Tag>(
								ataData.GetItems<Tag>() ?? [], ((IUiServiceHost)this.Parent).UiService);
						NewGroupService<TagGroup, Tag>.Execute(this.Session, tagsParams);
						break;
					case EntityType.NetworkView:
						var networkViewsParams =
							new NewGroupService<NetworkViewGroup, NetworkView>.Parameters<NetworkView>(
								ataData.GetItems<NetworkView>() ?? [], ((IUiServiceHost)this.Parent).UiService);
						NewGroupService<NetworkViewGroup, NetworkView>.Execute(this.Session, networkViewsParams);
						break;
				}
			}
			else if (files is not null) // files
			{
				// Files are handled only for Document targets. This control and the event args are
				// passed to the application drag-drop service.
				switch (this.DropEntityType)
				{
					case EntityType.Document:
						Services.DragDrop.ApplicationDragDropService.Execute(this.Session,
							new Services.DragDrop.DragDropService<object>.Parameters(((IUiServiceHost)this.Parent).UiService,
								this, e, false));
						break;
				}
			}
		}

		/// <summary>
		/// Decides the cursor effect. Returns Move when FileDropCommand accepts the data and Copy
		/// when every dragged entity fits or files are dragged onto a document drop target,
		/// otherwise None. As a side effect it refreshes Parent and
		/// Session, which Drop depends on.
		/// </summary>
		private DragDropEffects AcceptsDragDrop(object sender, DragEventArgs e)
		{
			// Only drags over this control type count; other senders get None and the event is not
			// marked handled.
			if (sender is not EmptyStatesControl)
				return DragDropEffects.None;
			e.Handled = true;

			// custom FileDropCommand should have priority
			if (this.FileDropCommand is System.Windows.Input.ICommand fileDropCommand && fileDropCommand.CanExecute(e.Data))
				return DragDropEffects.Move;

			// This check comes after FileDropCommand, so a custom command still works when no
			// entity type is set.
			if (this.DropEntityType == EntityType.None)
				return DragDropEffects.None;

			// Parent is refreshed on every call. If the walk finds no host, the value from an
			// earlier call stays and is checked here.
			GetParent();
			if (this.Parent is null || this.Parent is not IUiServiceHost)
				return DragDropEffects.None;
			// The host must also expose a session, and Drop uses the Session stored here.
			var sessionAware = this.Parent as IProjectUiSessionAwareItem;
			if (sessionAware is null)
				return DragDropEffects.None;
			this.Session = sessionAware.Session;

			// get entities from sender data
			var entities = GetDropSources(e);
			// An empty or non-entity payload is refused, except files dropped for documents.
			if (!entities.Any())
				return this.DropEntityType == EntityType.Document && e.Data.GetDataPresent(DataFormats.FileDrop)
					? DragDropEffects.Copy
					: DragDropEffects.None;

			// validation
			CheckProjectIdentity(this.Session, entities.First());

			// With DropEntityType Tag, two Tags from the session project's library give Copy. One
			// Memo, or one Tag from another library, gives None. A Project target skips the type
			// test but still needs the same library.
			if (entities.All(item => (this.DropEntityType == EntityType.Project || item.EntityType == this.DropEntityType)
									 && CheckProjectIdentity(this.Session, item)))
				return DragDropEffects.Copy;

			return DragDropEffects.None;
		}

		/// <summary>
		/// Same project means the same library Uuid. A null session, project, entity or entity
		/// library gives false.
		/// </summary>
		private bool CheckProjectIdentity(ProjectUiSession session, Entity entity)
		{
			if (session is not null && session.Project is not null &&
				entity is not null && entity.Library is not null)
				if (session.Project.Library.Uuid.Equals(entity.Library.Uuid))
					return true;
			return false;
		}

		/// <summary>
		/// Reads only the internal drag format. A missing format or a null item list yields an
		/// empty sequence, so file drags produce no entities.
		/// </summary>
		private IEnumerable<Entity> GetDropSources(DragEventArgs e)
		{
			return (e.Data.GetData(DragDropFormats.DragDropData) as IDragDropData)?.GetItems<Entity>() ?? [];
		}

		#region VisualTree Methods

		/// <summary>
		/// True only for a non-null object implementing IUiServiceHost.
		/// </summary>
		private bool HasUiService(DependencyObject obj)
		{
			if (obj is not null &&
				obj is IUiServiceHost)
				return true;
			return false;
		}

		/// <summary>
		/// Searches upward from this control, first through the logical tree and then, if no host
		/// is found, through the visual tree. The first match becomes Parent, and nothing is
		/// changed when neither walk finds one.
		/// </summary>
		private void GetParent()
		{
			DependencyObject? tmp = this;
			while (tmp != null)
			{
				if (HasUiService(tmp))
				{
					this.Parent = tmp;
					return;
				}
				tmp = LogicalTreeHelper.GetParent(tmp);
			}

			tmp = this;
			while (tmp != null)
			{
				if (HasUiService(tmp))
				{
					this.Parent = tmp;
					return;
				}
				tmp = VisualTreeHelper.GetParent(tmp);
			}
		}

		#endregion

		#endregion
	}
}
