/*
 * Builds the quotation list shown in the insert-quotations dialog. The constructor creates a
 * QuotationReaderViewModel with this object as its user interface and loads quotations at once.
 * After that, each scope selection change wired through RegisterEvents stores the new entities and
 * scope and reloads. A reload clears the reader, then queues a background task. That task collects
 * quotations from the selected entities, or from the whole project when none are selected, and
 * passes them to the reader as location contexts. It then sets the empty-state flag and message.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher;
using RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Tools.Properties;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.EmptyStates;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using System.Collections.ObjectModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.InsertQuotations;

public class InsertQuotationsControlViewModel : DependencyObject, INotifyPropertyChanged, IQuotationReaderUserInterface
{
	#region Dependency Properties

	public QuotationReaderViewModel QuotationReaderVM
	{
		get => (QuotationReaderViewModel)GetValue(QuotationReaderVMProperty);
		set => SetValue(QuotationReaderVMProperty,value);

	}
	public static readonly DependencyProperty QuotationReaderVMProperty = DependencyProperty.Register(nameof(QuotationReaderVM), typeof(QuotationReaderViewModel), typeof(InsertQuotationsControlViewModel), new PropertyMetadata());

	public string NoContentDescription
	{
		get => (string)GetValue(NoContentDescriptionProperty);
		set => SetValue(NoContentDescriptionProperty, value);
	}
	public static readonly DependencyProperty NoContentDescriptionProperty = DependencyProperty.Register(nameof(NoContentDescription), typeof(string), typeof(InsertQuotationsControlViewModel), new PropertyMetadata(string.Empty));

	/// <summary>
	/// Set by ShowEmptyState after each reload. When true, NoContentDescription holds the message
	/// to show in place of the list.
	/// </summary>
	public bool IsEmptyStateVisible
	{
		get => (bool)GetValue(IsEmptyStateVisibleProperty);
		set => SetValue(IsEmptyStateVisibleProperty, value);
	}
	public static readonly DependencyProperty IsEmptyStateVisibleProperty = DependencyProperty.Register(nameof(IsEmptyStateVisible), typeof(bool), typeof(InsertQuotationsControlViewModel), new PropertyMetadata(false));

	#endregion

	internal ProjectUiSession Session;
	internal IUiService UiService;
	/// <summary>
	/// Entities last reported by the scope list. If this is null or empty, UpdateResultViewModel
	/// takes quotations from the whole project.
	/// </summary>
	protected List<Entity> ScopeEntities;
	/// <summary>
	/// Decides in UpdateResultViewModel whether entities are read as memos (MappedMemo, Familiy) or
	/// directly as quotation containers.
	/// </summary>
	protected ScopeClassification CurrentScopeClassification;

	public InsertQuotationsControlViewModel(ScopeClassification classification, ProjectUiSession session, IUiService service)
	{
		Session = session;
		UiService = service;
		ScopeEntities = new List<Entity>();
		CurrentScopeClassification = classification;
		InitializeQuotationReader();
		UpdateQuotations();
	}

	private void InitializeQuotationReader()
	{
		var settingsMapper = new QuotationReaderSettingsMapper(Settings.Default);
		// This object is passed as the reader's IQuotationReaderUserInterface. The nested
		// initializer sets ShowUnresolvedContext on the ListViewModel the reader already holds
		// rather than creating a new one.
		QuotationReaderVM = new QuotationReaderViewModel(this, Session, UiService, settingsMapper, true, true, false, false)
		{
			ListViewModel =
			{
				ShowUnresolvedContext = true
			}
		};
	}

	public event PropertyChangedEventHandler PropertyChanged;
	protected void OnPropertyChanged(string propertyName)
	{
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}

	public void Close()
	{
	}

	public void EditComment(Entity entity)
	{
		CommentaryControl.EditComment(entity, Session, UiService, true);
	}

	#region Updates

	internal void RegisterEvents(ScopeListControlViewModel scopeControlViewModel)
	{
		scopeControlViewModel.SelectionChanged += EntitiesSelectionChanged;
	}

	internal void DeRegisterEvents(ScopeListControlViewModel scopeControlViewModel)
	{
		scopeControlViewModel.SelectionChanged -= EntitiesSelectionChanged;
	}

	private void EntitiesSelectionChanged(ScopeClassification scope, List<Entity> selectedEntities)
	{
		// Replaces the stored selection rather than merging with it, so a reload reflects only the
		// latest scope choice.
		ScopeEntities = selectedEntities;
		CurrentScopeClassification = scope;
		UpdateQuotations();
	}

	/// <summary>
	/// Guards against re-entry: a call made while the clear-and-queue steps are running returns
	/// without doing anything. The flag covers only queuing the task, not the background work
	/// itself.
	/// </summary>
	private bool UpdateInProcess = false;
	public void UpdateQuotations()
	{
		if (UpdateInProcess) { return; }
		try
		{
			UpdateInProcess = true;
			ClearQuotationReader();
			UpdateResultViewModel();
		}
		catch (Exception)
		{
			throw;
		}
		finally
		{
			// Reset in finally so an exception does not leave the flag set, which would block
			// every later update.
			UpdateInProcess = false;
		}
	}

	#endregion

	#region Implementations

	internal void UpdateResultViewModel()
	{
		// If the session's ApplicationSession is not an ApplicationUiSession, nothing is queued,
		// the reader stays cleared and ShowEmptyState is never called.
		if (Session.ApplicationSession is ApplicationUiSession appSession)
		{
			appSession.EnqueueBackgroundTask(new GenericBackgroundTask(() =>
			{
				// A set, so a quotation reached through several entities, memos or layers appears
				// once. For example, two selected groups that both hold quotation Q yield a single
				// context for Q.
				HashSet<Quotation> quotations = new HashSet<Quotation>();
				// A null selection and an empty selection both fall through to the whole project.
				if (ScopeEntities?.Count > 0)
				{
					// Memo scopes are first resolved to memos, and the quotations of every layer
					// of each memo are collected. Any other scope casts each entity to
					// IQueryContext<Quotation>, and the cast throws for an entity that does not
					// implement it.
					if (CurrentScopeClassification == ScopeClassification.MappedMemo || CurrentScopeClassification == ScopeClassification.Familiy)
					{
						foreach(Memo memo in ResolveMemos(ScopeEntities))
						{
							foreach(Layer layer in memo.Layers)
							{
								quotations.UnionWith(layer.Quotations);
							}
						}
					}
					else
					{
						foreach (var each in ScopeEntities)
						{
							quotations.UnionWith(((IQueryContext<Quotation>)each).AllQueryElements);
						}
					}
				}
				else
				{
					IQueryContext<Quotation> project = Session.Project;
					quotations.AddRange(project.AllQueryElements);
				}

				((QuotationReaderViewModel)QuotationReaderVM).ContextList = new ReadOnlyCollection<LocationContext>(quotations.Select(each => new LocationContext(each)).ToList());

				// Runs inside the task after ContextList has been replaced, so the empty-state
				// decision follows the new list.
				ShowEmptyState();
			},this,"UpdateResultViewModel"));
		}
	}

	/// <summary>
	/// For MappedMemo, resolution is left to FolderEntityHelper. Otherwise only MemoGroup entities
	/// are expanded to their memos, other entity types are ignored, and a memo found in two groups
	/// is listed once.
	/// </summary>
	private List<Memo> ResolveMemos(List<Entity> entities)
	{
		if (CurrentScopeClassification == ScopeClassification.MappedMemo)
		{
			return FolderEntityHelper.ResolveEntities<Memo>(entities);
		}

		HashSet<Memo> memos = new HashSet<Memo>();
		foreach (var each in entities.OfType<MemoGroup>())
		{
			foreach (var entry in ((IQueryContext<Memo>)each).AllQueryElements)
			{
				memos.Add(entry);
			}
		}
		return memos.ToList();
	}

	public void ClearQuotationReader()
	{
		// Called before each reload so the old list is dropped while the background task builds
		// the new one.
		QuotationReaderVM.ContextList = null;
	}

	private void ShowEmptyState()
	{
		if (QuotationReaderVM.ListViewModel.Items.Any())
		{
			IsEmptyStateVisible = false;
		}
		else
		{
			IsEmptyStateVisible = true;

			// With no selection, the message asks the user to select entities. With a selection,
			// it says no quotations were found for it. AppendLine ends every line with a newline.
			if(ScopeEntities == null || !ScopeEntities.Any())
			{
				StringBuilder stringBuilder = new();
				stringBuilder.AppendLine(UiStrings.Global__There_are_no_entities_selected_in_the_entities_list.UiString());
				stringBuilder.AppendLine(UiStrings.InsertQuotationsControlViewModel__Please_select_some_entities.UiString());
				NoContentDescription = stringBuilder.ToString();
			}
			else
			{
				StringBuilder stringBuilder = new ();
				stringBuilder.AppendLine(UiStrings.InsertQuotationsControlViewModel__No_quotations_found_for_the_selected_entities.UiString());
				NoContentDescription = stringBuilder.ToString();
			}
		}
	}

	#endregion
}
