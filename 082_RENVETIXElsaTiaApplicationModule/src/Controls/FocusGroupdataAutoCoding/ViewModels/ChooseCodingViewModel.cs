/*
 * Backs the page that lists coding items to choose from. It forwards two kinds of state to its
 * parent view model. Execute is enabled while at least one item is checked, or after changes to
 * the list, while the list is not empty. A validation error is reported while any item has one.
 * Per-item error flags live in a dictionary that follows item removals and resets. Parent must be
 * set before items change, because the collection handler calls it without a null check.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding.ViewModels;

public class ChooseCodingViewModel : ViewModel
{
    #region init
    public ChooseCodingViewModel()
    {
        SelectCommand = new RelayCommand( OnSelect );

        DeselectCommand = new RelayCommand( OnDeselect );

        // This subscription is made once, on the items collection that lives as long as the view
        // model, so it is never removed.
        items.CollectionChanged += Items_CollectionChanged;
    }

    private void Items_CollectionChanged( object sender, NotifyCollectionChangedEventArgs e )
    {
        // Additions carry no OldItems, so they skip the validation update. Items only enter
        // validationState once they report through ValidationStateChanged.
        if( e.Action == NotifyCollectionChangedAction.Reset || e.OldItems != null )
        {
            if( e.Action == NotifyCollectionChangedAction.Reset )
            {
                validationState.Clear();
            }
            else
            {
                foreach( ChooseCodingItem oldItem in e.OldItems )
                {
                    validationState.Remove( oldItem );
                }
            }
            Parent.ValidationStateChanged( validationState.ContainsValue( true ) );
        }

        // This is based on count, not on checked state. Removing the last item disables Execute,
        // and any change that leaves items present enables it, even if none are checked.
        if( items.Count == 0 )
        {
            Parent.SetExecuteButtonState( false );
        }
        else
        {
            Parent.SetExecuteButtonState( true );
        }
    }
    #endregion

    #region private
    private FocusGroupdataAutoCodingViewModel ParentItem;
    private readonly ObservableCollection<ChooseCodingItem> items = new ObservableCollection<ChooseCodingItem>();
    /// <summary>
    /// Holds true for each item that currently has a validation error. Items that never reported
    /// are absent, and they count as valid.
    /// </summary>
    private Dictionary<ChooseCodingItem, bool> validationState = new Dictionary<ChooseCodingItem, bool>();

    private void OnDeselect()
    {
        SetSelectionState( false );
        // Execute is disabled right away, because deselecting leaves nothing checked.
        Parent.SetExecuteButtonState( false );
    }

    private void OnSelect()
    {
        SetSelectionState( true );

        // Select-all on an empty list would check nothing, so Execute stays as it was.
        if( Items.Count != 0 )
        {
            Parent.SetExecuteButtonState( true );
        }
    }

    private void SetSelectionState( bool state )
    {
        foreach( ChooseCodingItem viewModel in items )
        {
            viewModel.Checked = state;
        }
    }
    #endregion

    #region public
    public FocusGroupdataAutoCodingViewModel Parent
    {
        get { return ParentItem; }
        set
        {
            ParentItem = value;
            // Assigning a parent starts it with Execute disabled. Assigning null would throw here,
            // because the setter dereferences the new value.
            Parent.SetExecuteButtonState( false );
        }
    }

    public ObservableCollection<ChooseCodingItem> Items => items;

    public RelayCommand SelectCommand { get; }
    public RelayCommand DeselectCommand { get; }

    /// <summary>
    /// Called when an item's check changes. Execute is enabled if any item is checked, so with zero
    /// items or none checked it is disabled.
    /// </summary>
    public void SelectionStateChanged( )
    {
        bool selectionState = false;

        foreach( ChooseCodingItem ccItem in Items )
        {
            if( ccItem.Checked )
            {
                selectionState = true;
            }
        }

        if( selectionState )
        {
            Parent.SetExecuteButtonState( true );
        }
        else
        {
            Parent.SetExecuteButtonState( false );
        }
    }

    /// <summary>
    /// Updates one item's flag and then reports whether any item still has an error. For example,
    /// if A is true and B is false, the parent gets true. Once A turns false, the parent gets
    /// false.
    /// </summary>
    public void ValidationStateChanged( bool validationError, ChooseCodingItem item )
    {
        // Reports made before a parent is assigned are dropped, and they are not stored for later.
        if( Parent == null )
        {
            return;
        }

        if( validationState.ContainsKey( item ) )
        {
            if( validationState[item] != validationError )
            {
                validationState[item] = validationError;
            }
        }
        else
        {
            validationState.Add( item, validationError );
        }

        bool validationStateChanged = false;

        foreach( KeyValuePair<ChooseCodingItem, bool> result in validationState )
        {
            if( result.Value )
            {
                validationStateChanged = true;
                break;
            }
        }
        Parent.ValidationStateChanged( validationStateChanged );
    }
    #endregion
}
