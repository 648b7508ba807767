/*
 * Represents one auxiliary item: a piece of content that sits docked in the left or right area, in
 * the upper or lower location, or floats in its own window. The dock, float, close and move
 * methods hand each request to the owning AuxiliaryContent. SetProperties applies a new placement,
 * runs the before and after hooks in order and refreshes the commands. A floating window exists
 * only while the item floats and is closed on docking or closing. The floating position and
 * floating flag are restored from a project or application setting at construction and written
 * back on closing.
 */
using System;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI.Controls.TextEditor;
using RENVETIX.ElsaTia.UI.Converters;
using RENVETIX.ElsaTia.UI.Framework.Windows;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Internal;

namespace RENVETIX.ElsaTia.UI.Framework
{
    internal class AuxiliaryAreaItemImplementation: AuxiliaryItem, IFloatableItem, IUiServiceHost, ITextEditorHostWindow
    {
        /// <summary>
        /// Checked non-null in the constructor; every placement operation, visibility check and
        /// session lookup goes through it.
        /// </summary>
        private readonly AuxiliaryContent _Owner;

        private readonly object _Content;

        /// <summary>
        /// Area, location and floating flag change through SetProperties; RestoreWindowPosition may
        /// also replace the floating flag during construction.
        /// </summary>
        private ContentArea _Area;

        private ContentLocation _Location;

        private bool _IsFloating;

        /// <summary>
        /// Never null after construction, because a missing value in the parameters becomes
        /// FloatingPosition.Default.
        /// </summary>
        private FloatingPosition _FloatingPosition;

        /// <summary>
        /// Cached result of UpdateIsVisible, so that IsVisible change notifications fire only on a
        /// real change.
        /// </summary>
        private bool _IsVisible;

        public CommandsImplementation Commands { get; }

        public bool SkipPositionCheck { get; }

        /// <summary>
        /// Order matters: the fields are filled from the parameters first so RestoreWindowPosition
        /// can use them as fallbacks and overwrite them with saved values. UpdateIsVisible then
        /// runs so visibility reflects the restored floating flag. Session, used by the restore
        /// step, needs _Owner, which is assigned first.
        /// </summary>
        internal AuxiliaryAreaItemImplementation(AuxiliaryContent owner, AddAuxiliaryItemParameters parameters)
        {
            Contract.RequiresNotNull(owner, "owner");

            _Owner = owner;
            Title = parameters.Title;
            _Content = parameters.Content;
            _Area = parameters.Area;
            _Location = parameters.Location;
            _IsFloating = parameters.Floating;
            _FloatingPosition = parameters.FloatingPosition ?? FloatingPosition.Default;
            SkipPositionCheck = parameters.SkipPositionCheck;

            // When a title binding is given it drives Title and takes over from the plain title
            // assigned above.
            if(parameters.TitleBinding!=null)
            {
                BindingOperations.SetBinding(this, TitleProperty, parameters.TitleBinding);
            }

            Commands = new CommandsImplementation(this);
            RestoreWindowPosition(parameters);
            // The telemetry reports the placement from the parameters, before any restored
            // floating flag is applied.
            TelemetryHelper.SendAuxiliaryItemDockingState(parameters.Content.GetType().Name, parameters.Area.ToString("G"), parameters.Floating);
            UpdateIsVisible();

            // Content is fixed from here on, so this is its only change notification.
            OnPropertyChanged("Content");
        }

        public override ProjectUiSession Session => _Owner?.Session;

        internal AuxiliaryContent OwnerImplementation => _Owner;

        public override IAuxiliaryContent Owner => _Owner;

        public override object Content => _Content;

        public override ContentArea Area => _Area;

        public override ContentLocation Location => _Location;

        public override bool IsFloating => _IsFloating;

        public override FloatingPosition FloatingPosition => _FloatingPosition;

        /// <summary>
        /// The can/do pairs below forward to the owner, which decides whether the operation is
        /// allowed and carries it out for this item.
        /// </summary>
        public override bool CanClose()
        {
            return _Owner.CanCloseItem(this);
        }

        public override bool Close()
        {
            return _Owner.CloseItem(this);
        }

        public override bool CanFloat()
        {
            return _Owner.CanFloatItem(this);
        }

        public override bool Float()
        {
            return _Owner.FloatItem(this);
        }

        public override bool CanDockLeft()
        {
            return _Owner.CanDockItemLeft(this);
        }

        public override void DockLeft()
        {
            _Owner.DockItemLeft(this);
        }

        public override bool CanDockRight()
        {
            return _Owner.CanDockItemRight(this);
        }

        public override void DockRight()
        {
            _Owner.DockItemRight(this);
        }

        public override bool CanDock()
        {
            return _Owner.CanDockItem(this);
        }

        public override bool Dock()
        {
            return _Owner.DockItem(this);
        }

        public override bool CanDock(ContentArea area)
        {
            return _Owner.CanDockItem(this, area);
        }

        public override void Dock(ContentArea area)
        {
            _Owner.DockItem(this, area);
        }

        public override bool CanDock(ContentArea area, ContentLocation location)
        {
            return _Owner.CanDockItem(this, area, location);
        }

        public override void Dock(ContentArea area, ContentLocation location)
        {
            _Owner.DockItem(this, area, location);
        }

        public override bool CanMoveArea()
        {
            return _Owner.CanMoveItemArea(this);
        }

        public override void MoveArea()
        {
            _Owner.MoveItemArea(this);
        }

        public override bool CanMoveLocation()
        {
            return _Owner.CanMoveItemLocation(this);
        }

        public override void MoveLocation()
        {
            _Owner.MoveItemLocation(this);
        }

        /// <summary>
        /// Unlike the operations above, this is handled locally rather than by the owner.
        /// </summary>
        public override void EnsureVisible()
        {
            InternalEnsureVisible();
        }

        /// <summary>
        /// Applies a new placement. "before" means the item goes from floating to docked; "after"
        /// means it goes from docked to floating; "changed" means area or location differ. Example:
        /// an item floating with Left/Upper, called with (Right, Lower, false): before is true, so
        /// OnDocking runs. Area, Location and IsFloating then change and notify, and visibility is
        /// recomputed. After the owner collections update, OnDocked closes the floating window.
        /// When the floating flag stays the same but area or location differ, OnMoving and OnMoved
        /// run instead. With no difference at all, no hooks fire, but telemetry, the collection
        /// update, the UiService notification and the command refresh still happen.
        /// </summary>
        internal void SetProperties(ContentArea area, ContentLocation location, bool floating)
        {
            bool before = IsFloating && !floating;
            bool after = !IsFloating && floating;
            bool changed = (_Area != area || _Location != location);
            TelemetryHelper.SendAuxiliaryItemDockingState(Content.GetType().Name, area.ToString("G"), floating);

            // Pre-hooks run while the fields still hold the old placement.
            if (before)
            {
                OnDocking(area, location);
            }
            if (after)
            {
                OnFloating();
            }
            if (!before && !after && changed)
            {
                OnMoving(area, location);
            }
            if (_Area != area)
            {
                _Area = area;
                OnPropertyChanged("Area");
            }
            if (_Location != location)
            {
                _Location = location;
                OnPropertyChanged("Location");
            }
            // Visibility depends on the floating flag, so it is recomputed only when that flag
            // changes here.
            if (_IsFloating != floating)
            {
                _IsFloating = floating;
                OnPropertyChanged("IsFloating");
                UpdateIsVisible();
            }
            // The owner's collections must reflect the new fields before the post-hooks run.
            _Owner.UpdateItemInCollections(this);
            if (before)
            {
                OnDocked(area, location);
            }
            // EnsureFloatingWindow returns early unless IsFloating is already true, so it must
            // come after the field update.
            if (after)
            {
                EnsureFloatingWindow();
                OnFloated();
            }
            if (!before && !after && changed)
            {
                OnMoved(area, location);
            }
            // UiService depends on whether a floating window exists, which the steps above may
            // have changed.
            OnPropertyChanged("UiService");
            // CanExecute of every command depends on area, location and floating state, so all
            // commands re-query here.
            Commands.UpdateCommands();
        }

        /// <summary>
        /// The Equals check skips moving the window and raising the notification when the position
        /// is unchanged; without a floating window only the stored value changes.
        /// </summary>
        public void SetFloatingPosition(FloatingPosition position)
        {
            if(!_FloatingPosition.Equals(position))
            {
                _FloatingPosition = position;

                SetFloatingWindowPosition(position);
                OnPropertyChanged("FloatingPosition");
            }
        }

        /// <summary>
        /// The internal *Internal methods let the owner raise this item's protected lifecycle
        /// hooks.
        /// </summary>
        internal void OnRequestSaveInternal(RequestSaveReason reason, bool canCancel, ref bool cancel)
        {
            OnRequestSave(reason, canCancel, ref cancel);
        }

        internal void OnPrepareClosingInternal(CloseReason closeReason, bool canCancel, ref bool cancel)
        {
            OnPrepareClosing(closeReason, canCancel, ref cancel);
        }

        /// <summary>
        /// The position is saved after the closing hook but before OnClosed closes the floating
        /// window; it is taken from the stored FloatingPosition, not from the window.
        /// </summary>
        internal void OnClosingInternal(CloseReason closeReason)
        {
            OnClosing(closeReason);
            SaveWindowPosition();
        }

        internal void OnClosedInternal(CloseReason closeReason)
        {
            OnClosed(closeReason);
        }

        /// <summary>
        /// Closes the floating window after the base hook, so handlers of the closed event still
        /// see it.
        /// </summary>
        protected override void OnClosed(CloseReason closeReasion)
        {
            base.OnClosed(closeReasion);
            CloseFloatingWindow();
        }

        /// <summary>
        /// A docked item no longer needs its floating window, so the window is closed once the
        /// docked hook has run.
        /// </summary>
        protected override void OnDocked(ContentArea area, ContentLocation location)
        {
            base.OnDocked(area, location);
            CloseFloatingWindow();
        }

        internal void OnMovedInternal(ContentArea area, ContentLocation location)
        {
            OnMoved(area, location);
        }

        public override bool IsVisible => _IsVisible;

        /// <summary>
        /// A floating item is always visible. A docked item is visible only while it is the
        /// selected item of its own location. Example: an item docked Right/Lower while another
        /// item is selected there gives false.
        /// </summary>
        internal void UpdateIsVisible()
        {
            AuxiliaryContentArea area = Area == ContentArea.Left ? OwnerImplementation.LeftArea : OwnerImplementation.RightArea;
            AuxiliaryContentAreaLocation location = Location == ContentLocation.Upper ? area.UpperLocation : area.LowerLocation;
            bool visible = this.IsFloating || location.SelectedItem == this;
            bool changed = (this._IsVisible != visible);
            this._IsVisible = visible;

            if(changed)
            {
                OnPropertyChanged("IsVisible");
            }                
        }

        /// <summary>
        /// While floating with an open window, the window's service is used; otherwise the main
        /// window's.
        /// </summary>
        public override IUiService UiService => GetFloatingUiService() ?? Session.MainWindow.UiService;

        /// <summary>
        /// When the content implements the application-level interface, that setting is used even
        /// if the project-level one is also implemented. Nothing is saved when the content
        /// implements neither interface or the chosen setting is null.
        /// </summary>
        private void SaveWindowPosition()
        {
            bool useApplication = false;
            IRemembersLastWindowPositionInApplication iremembersLastWindowPositionInApplication = Content as IRemembersLastWindowPositionInApplication;

            if (iremembersLastWindowPositionInApplication != null)
            {
                useApplication = true;
            }

            IRemembersLastWindowPosition iremembersLastWindowPosition = Content as IRemembersLastWindowPosition;
            if(!useApplication && iremembersLastWindowPosition == null)
            {
                return;
            }

            ProjectSetting<SimpleValueDictionary> simpleValuesDictionarySettingModel = null;
            ApplicationSetting<SimpleValueDictionary> simpleValuesDictionarySettingApplication = null;

            if (!useApplication)
            {
                simpleValuesDictionarySettingModel = iremembersLastWindowPosition.Setting;
                if (simpleValuesDictionarySettingModel == null)
                {
                    return;
                }
            }
            else
            {
                simpleValuesDictionarySettingApplication = iremembersLastWindowPositionInApplication.Setting;
                if (simpleValuesDictionarySettingApplication == null)
                {
                    return;
                }
            }

            FloatingPosition position = FloatingPosition;

            // The stored dictionary holds the saved position plus an IsFloating entry, which
            // RestoreWindowPosition reads back.
            SimpleValueDictionary toStore =
                position.SavePosition().With(dict => {
                    dict.SetBoolean("IsFloating".NlsNeutral(), IsFloating);
                    return dict;
                });


            if (useApplication)
            {
                Session.ApplicationSession.SetSetting(simpleValuesDictionarySettingApplication, toStore);
            }
            else
            {
                Session.SetSetting(simpleValuesDictionarySettingModel, toStore);
            }
        }

        /// <summary>
        /// Mirror of SaveWindowPosition with the same choice between application and project
        /// setting. It does nothing unless the parameters ask for restoring and a value is already
        /// stored for the chosen setting.
        /// </summary>
        private void RestoreWindowPosition(AddAuxiliaryItemParameters parameters)
        {
            if (!parameters.RestoreLastWindowPosition)
            {
                return;
            }

            bool useApplication = false;
            IRemembersLastWindowPositionInApplication iremembersLastWindowPositionInApplication = parameters.Content as IRemembersLastWindowPositionInApplication;
            IRemembersLastWindowPosition iremembersLastWindowPosition = parameters.Content as IRemembersLastWindowPosition;

            if (iremembersLastWindowPositionInApplication != null)
            {
                useApplication = true;
            }

            ApplicationSetting<SimpleValueDictionary> simpleValuesDictionarySettingApplication = null;
            ProjectSetting<SimpleValueDictionary> simpleValuesDictionarySettingModel = null;

            if (!useApplication)
            {
                if (iremembersLastWindowPosition == null)
                {
                    return;
                }

                simpleValuesDictionarySettingModel = iremembersLastWindowPosition.Setting;
                if (simpleValuesDictionarySettingModel == null || (!Session.HasSetting(simpleValuesDictionarySettingModel)))
                {
                    return;
                }
            }
            else
            {
                if (iremembersLastWindowPositionInApplication == null)
                {
                    return;
                }

                simpleValuesDictionarySettingApplication = iremembersLastWindowPositionInApplication.Setting;
                if (simpleValuesDictionarySettingApplication == null || (!Session.ApplicationSession.HasSetting(simpleValuesDictionarySettingApplication)))
                {
                    return;
                }
            }

            SimpleValueDictionary storedPosition = null;

            if (!useApplication)
            {
                storedPosition = Session.GetSetting(simpleValuesDictionarySettingModel);
            }
            else
            {
                storedPosition = Session.ApplicationSession.GetSetting(simpleValuesDictionarySettingApplication);
            }

            // The current position and floating flag, taken from the parameters, are passed as
            // fallbacks for anything the stored dictionary does not supply.
            _FloatingPosition = FloatingPosition.FromSavedPosition(storedPosition, true, FloatingPosition);
            _IsFloating = storedPosition.GetBoolean("IsFloating".NlsNeutral(), IsFloating);
        }

        /// <summary>
        /// Non-null only between EnsureFloatingWindow creating it and CloseFloatingWindow clearing
        /// it.
        /// </summary>
        internal FloatingAuxiliaryWindow FloatingWindow { get; private set; }

        /// <summary>
        /// Idempotent: creates and shows the window only when floating and none exists yet,
        /// parented to the main window's internal window.
        /// </summary>
        internal void EnsureFloatingWindow()
        {
            if(!IsFloating)
            {
                return;
            }

            if(FloatingWindow == null)
            {
                FloatingWindow = new FloatingAuxiliaryWindow(this, _Owner.Session.MainWindow.InternalWindow);
                FloatingWindow.Show();
            }
        }

        /// <summary>
        /// A floating item with a window is activated, raised and focused. Otherwise the item is
        /// made the selected item of its area and location, but only if that location's docked
        /// items contain it.
        /// </summary>
        internal void InternalEnsureVisible()
        {
            if(IsFloating  && FloatingWindow!=null)
            {
                FloatingWindow.Activate();
                FloatingWindowExtensions.BringToFront(FloatingWindow);
                FloatingWindow.TryToSetFocus();
                return;
            }

            AuxiliaryContentArea area = Area == ContentArea.Left ? OwnerImplementation.LeftArea : OwnerImplementation.RightArea;
            AuxiliaryContentAreaLocation location = Location == ContentLocation.Upper ? area.UpperLocation : area.LowerLocation;

            if (location.DockedItems.Contains(this))
            {
                location.SelectedItem = this;
            }
        }

        /// <summary>
        /// Clearing the reference lets a later EnsureFloatingWindow create a fresh window and makes
        /// UiService fall back to the main window.
        /// </summary>
        private void CloseFloatingWindow()
        {
            if(FloatingWindow!=null)
            {
                FloatingWindow.Close();
            }

            FloatingWindow = null;
        }

        private void SetFloatingWindowPosition(FloatingPosition position)
        {
            if(FloatingWindow!=null)
            {
                FloatingWindow.SetPosition(position);
            }
        }

        private IUiService GetFloatingUiService()
        {
            return FloatingWindow?.UiService;
        }

        /// <summary>
        /// The explicit interface events map onto this item's own RequestSave and Closed events, so
        /// subscribers through either route get the same notifications.
        /// </summary>
        event EventHandler<RequestSaveEventArgs> ITextEditorHostWindow.RequestSave
        {
            add { RequestSave += value; }

            remove { RequestSave -= value; }
        }

        event EventHandler<CloseEventArgs> ITextEditorHostWindow.Closed
        {
            add { Closed += value; }

            remove { Closed -= value; }
        }

        /// <summary>
        /// Wraps the item's operations as UI commands. Each GenericCommand pairs a CanExecute check
        /// with an action on Owner. UpdateCommands must be called after placement changes so the UI
        /// re-queries availability.
        /// </summary>
        public class CommandsImplementation
        {
            public AuxiliaryAreaItemImplementation Owner { get; }

            /// <summary>
            /// Every command except Dock and Close binds IsVisible to its own CanExecute, so those
            /// commands are hidden rather than disabled when unavailable.
            /// </summary>
            public CommandsImplementation(AuxiliaryAreaItemImplementation owner)
            {
                Owner = owner;
                Dock = new UiCommand(new GenericCommand(Dock_CanExecute, Doc_Execute), UiStrings.AuxiliaryAreaItemImplementation_CommandsImplementation__Dock.UiString(), "UI.Framework/Auxiliary/Dock1");
                Float = new UiCommand(new GenericCommand(Float_CanExecute, Float_Executed), UiStrings.Global__Float.UiString(), "UI.Framework/Auxiliary/Float").WithBind(UiCommand.IsVisibleProperty, "CanExecute");
                    // Heading and tip title are bound to the owner's title through a
                    // StringFormatConverter and a format resource, so the text follows later title
                    // changes.
                    Close = new UiCommand(new GenericCommand(Close_CanExecute, Close_Execute), UiString.Null, "UI.Framework/Auxiliary/Close", UiString.Empty, UiString.Empty).With(cmd => {
                        var binding0 = Owner.CreateBinding(item => item.Title.Value).With(bnd => {
                            bnd.Converter = new StringFormatConverter();
                            bnd.ConverterParameter = UiStrings.Global__Close_〳QuotOpen〵〳0〵〳QuotClose〵;
                            return bnd;
                        });
                        BindingOperations.SetBinding(cmd, UiCommand.HeadingProperty, binding0);
                        BindingOperations.SetBinding(cmd, UiCommand.TipTitleProperty, binding0);
                    });
                    // Only the heading is bound here, with its own format resource; no tip title
                    // is set.
                    CloseAllInAreaButThis = new UiCommand(new GenericCommand(CloseAllInAreaButThis_CanExecute, CloseAllInAreaButThis_Executed)).With(cmd => {
                        var binding1 = Owner.CreateBinding(item => item.Title.Value).With(bnd => {
                            bnd.Converter = new StringFormatConverter();
                            bnd.ConverterParameter = UiStrings.Global__Close_All_but_〳QuotOpen〵〳0〵〳QuotClose〵;
                            return bnd;
                        });                        
                        BindingOperations.SetBinding(cmd, UiCommand.HeadingProperty, binding1);
                    }).WithBind(UiCommand.IsVisibleProperty, "CanExecute");

                    MoveLeftArea = new UiCommand(new GenericCommand(MoveLeftArea_CanExecute, MoveLeftArea_Executed), UiStrings.AuxiliaryAreaItemImplementation_CommandsImplementation__Move_Left.UiString(), "UI.Framework/Auxiliary/MoveLeft").WithBind(UiCommand.IsVisibleProperty, "CanExecute");
                MoveRightArea = new UiCommand(new GenericCommand(MoveRightArea_CanExecute, MoveRightArea_Executed), UiStrings.AuxiliaryAreaItemImplementation_CommandsImplementation__Move_Right.UiString(), "UI.Framework/Auxiliary/MoveRight").WithBind(UiCommand.IsVisibleProperty, "CanExecute");
                MoveUpperLocation = new UiCommand(new GenericCommand(MoveUpperLocation_CanExecute, MoveUpperLocation_Executed), UiStrings.AuxiliaryAreaItemImplementation_CommandsImplementation__Move_Up.UiString(), "UI.Framework/Auxiliary/MoveUpper").WithBind(UiCommand.IsVisibleProperty, "CanExecute");
                MoveLowerLocation = new UiCommand(new GenericCommand(MoveLowerLocation_CanExecute, MoveLowerLocation_Executed), UiStrings.AuxiliaryAreaItemImplementation_CommandsImplementation__Move_Down.UiString(), "UI.Framework/Auxiliary/MoveLower").WithBind(UiCommand.IsVisibleProperty, "CanExecute");
                Split = new UiCommand(new GenericCommand(Split_CanExecute, Split_Executed), UiStrings.Global__Split.UiString(), "UI.Framework/Auxiliary/Split").WithBind(UiCommand.IsVisibleProperty, "CanExecute");
                Merge = new UiCommand(new GenericCommand(Merge_CanExecute, Merge_Executed), UiStrings.Global__Merge.UiString(), "UI.Framework/Auxiliary/Merge").WithBind(UiCommand.IsVisibleProperty, "CanExecute");
            }

            /// <summary>
            /// Passes all ten commands created in the constructor.
            /// </summary>
            internal void UpdateCommands()
            {
                UpdateCommands(Close, CloseAllInAreaButThis, Dock, Float, Merge, MoveLeftArea, MoveLowerLocation, MoveRightArea, MoveUpperLocation, Split);
            }

            /// <summary>
            /// Only commands whose inner command is a GenericCommand get the CanExecuteChanged
            /// raise; others are passed over.
            /// </summary>
            private static void UpdateCommands(params UiCommand[] commands)
            {
                if(commands==null)
                {
                    return;
                }

                foreach(UiCommand command in commands)
                {
                    (command.InnerCommand as GenericCommand)?.OnCanExecuteChanged();
                }
            }

            public UiCommand Dock { get; }

            private bool Dock_CanExecute()
            {
                return Owner.CanDock();
            }

            /// <summary>
            /// After docking, EnsureVisible selects the item in its new location so it is shown at
            /// once.
            /// </summary>
            private void Doc_Execute()
            {
                Owner.Dock();
                Owner.EnsureVisible();
            }

            public UiCommand Float { get; }

            private bool Float_CanExecute()
            {
                return Owner.CanFloat();
            }

            private void Float_Executed()
            {
                Owner.Float();
            }

            public UiCommand Close { get; }

            private bool Close_CanExecute()
            {
                return Owner.CanClose();
            }

            private void Close_Execute()
            {
                Owner.Close();
            }

            public UiCommand CloseAllInAreaButThis { get; }

            private bool CloseAllInAreaButThis_CanExecute()
            {
                return Owner.OwnerImplementation.CanCloseAllInAreaAndLocationBut(Owner);
            }

            private void CloseAllInAreaButThis_Executed()
            {
                Owner.OwnerImplementation.CloseAllInAreaAndLocationBut(Owner);
            }

            public UiCommand MoveLeftArea { get; }

            /// <summary>
            /// Hidden while the item is already in the left area, even if the owner would allow a
            /// move.
            /// </summary>
            private bool MoveLeftArea_CanExecute()
            {
                return Owner.CanMoveArea() && Owner.Area != ContentArea.Left;
            }

            /// <summary>
            /// The owner chooses the location within the new area; EnsureVisible runs only if the
            /// item ended up docked.
            /// </summary>
            private void MoveLeftArea_Executed()
            {
                Owner.Dock(ContentArea.Left);
                if(!Owner.IsFloating)
                {
                    Owner.EnsureVisible();
                }
            }

            public UiCommand MoveRightArea { get; }

            private bool MoveRightArea_CanExecute()
            {
                return Owner.CanMoveArea() && Owner.Area != ContentArea.Right;
            }

            private void MoveRightArea_Executed()
            {
                Owner.Dock(ContentArea.Right);
                if (!Owner.IsFloating)
                {
                    Owner.EnsureVisible();
                }
            }

            public UiCommand MoveUpperLocation { get; }

            private bool MoveUpperLocation_CanExecute()
            {
                return Owner.CanMoveLocation() && Owner.Location != ContentLocation.Upper;
            }

            /// <summary>
            /// Keeps the current area and only changes the location to upper.
            /// </summary>
            private void MoveUpperLocation_Executed()
            {
                Owner.Dock(Owner.Area, ContentLocation.Upper);
                if (!Owner.IsFloating)
                {
                    Owner.EnsureVisible();
                }
            }

            public UiCommand MoveLowerLocation { get; }

            private bool MoveLowerLocation_CanExecute()
            {
                return Owner.CanMoveLocation() && Owner.Location != ContentLocation.Lower;
            }

            /// <summary>
            /// Same as the upper move but targets the lower location within the current area.
            /// </summary>
            private void MoveLowerLocation_Executed()
            {
                Owner.Dock(Owner.Area, ContentLocation.Lower);
                if (!Owner.IsFloating)
                {
                    Owner.EnsureVisible();
                }
            }

            public UiCommand Split { get; }

            /// <summary>
            /// Availability of splitting is decided by the owner for this item.
            /// </summary>
            private bool Split_CanExecute()
            {
                return Owner.OwnerImplementation.CanSplitArea(Owner);
            }

            private void Split_Executed()
            {
                Owner.OwnerImplementation.SplitArea(Owner);
                if (!Owner.IsFloating)
                {
                    Owner.EnsureVisible();
                }
            }

            public UiCommand Merge { get; }

            /// <summary>
            /// Merging works on the whole area the item is in, not on the item itself.
            /// </summary>
            private bool Merge_CanExecute()
            {
                return Owner.OwnerImplementation.CanMergeArea(Owner.Area);
            }

            private void Merge_Executed()
            {
                Owner.OwnerImplementation.MergeArea(Owner.Area);
            }
        }
    }
}
