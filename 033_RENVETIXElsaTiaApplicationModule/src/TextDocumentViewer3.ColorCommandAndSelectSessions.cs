/*
 * Keeps a rich-edit colour command in step with a WPF colour property, and adapts selection and
 * resize sessions to text locations. ColorCommand converts between the editor's System.Drawing
 * colour value and a nullable WPF Color. Values arriving from the editor are only mirrored into
 * CurrentColor, while values set from outside also update the last-set fill and stroke colours and
 * execute the wrapped command. StoringColorSubstitute is the shared flag that tells these two
 * directions apart. The session classes forward text-location updates, completion and cancellation
 * to their SelectSession or ResizeSession base.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using DevExpress.Xpf.RichEdit;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Diagnostics;
using RENVETIX.ElsaTia.UI.Documents.Selection;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.TranscriptNavigation;
using Color = System.Windows.Media.Color;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text {
    ///<summary> 
    ///Text Documents Viewer
    ///</summary>
    [SuppressMessage(
        "Microsoft.Design",
        "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable",
        Justification = "The object has the same lifetime as the browser time superclass."
        )]
    internal partial class TextDocumentViewer3 : UserControl, IBoundsResolvingDocumentViewer, IAsyncCapableBoundsResolvingDocumentViewer, 
        ITextDocumentViewer3, ITextMatchViewer, IEditSupportingDocumentViewer, IDropClient, IDocumentPositionTableOwner, ITranscriptTextSupport, IMouseDiagnosticItem, 
        IProjectLibraryRelatedObject {
        public partial class CommandsImplementation
        {
            #region ColorCommand
            //A command based on RichEditCommandWrapper, for a value of type Drawing.Color
            private class ColorCommand : RichEditCommandWrapper<System.Drawing.Color?>
            {
                /// <summary>
                /// True only while the CurrentColor setter runs for a value that did not come from
                /// the editor; it is reset to false before the setter returns.
                /// </summary>
                private bool ColorComesFromChooser;

                private Color? _CurrentColor;
                private Color? _LastSetFillColor;
                private Color? _LastSetStrokeColor;

                /// <summary>
                /// Set while OnValueChanged mirrors the editor's value, so CurrentColor neither
                /// records last-set colours nor executes the command.
                /// </summary>
                private bool StoringColorSubstitute;

                /// <summary>
                /// Recorded as the last-set fill colour when CurrentColor is cleared to null from
                /// outside; DefaultStrokeColor plays the same role for stroke.
                /// </summary>
                public Color DefaultFillColor {
                    get;
                    set;
                }
                public Color DefaultStrokeColor {
                    get;
                    set;
                }

                public Color? CurrentColor {
                    get {
                        return _CurrentColor;
                    }

                    set {
                        var modified = _CurrentColor != value;
                        _CurrentColor = value;
                        ColorComesFromChooser = !StoringColorSubstitute;

                        // An outside assignment notifies and executes even when the value is
                        // unchanged, so picking the same colour again reapplies it; a mirrored
                        // assignment notifies only on a real change.
                        if (modified || ColorComesFromChooser) {
                            if (ColorComesFromChooser) {
                                if (CurrentColor == null) {
                                    LastSetFillColor = DefaultFillColor;
                                    LastSetStrokeColor = DefaultStrokeColor;
                                }
                                else {
                                    LastSetFillColor = CurrentColor;
                                    LastSetStrokeColor = CurrentColor;
                                }
                            }
                            OnPropertyChanged("CurrentColor");
                            ColorChanged();
                            // Cleared here so the flag never outlives this assignment.
                            ColorComesFromChooser = false;
                        }
                    }
                }

                public Color? LastSetFillColor {
                    get {
                        return _LastSetFillColor;
                    }
                    set {
                        var modified = _LastSetFillColor != value;
                        _LastSetFillColor = value;
                        if(modified) {
                            OnPropertyChanged("LastSetFillColor");
                        }
                    }
                }
                public Color? LastSetStrokeColor {
                    get {
                        return _LastSetStrokeColor;
                    }
                    set {
                        var modified = _LastSetStrokeColor != value;
                        _LastSetStrokeColor = value;
                        if (modified) {
                            OnPropertyChanged("LastSetStrokeColor");
                        }
                    }
                }

                public ColorCommand(CommandsImplementation owner, Func<CommandProvider, System.Windows.Input.ICommand> richEditCommand) : base(owner, true, richEditCommand) {
                }

                /// <summary>
                /// Runs when the editor reports a new value, pushing it into CurrentColor under
                /// StoringColorSubstitute so nothing is executed back.
                /// </summary>
                protected override void OnValueChanged(System.Drawing.Color? oldValue, System.Drawing.Color? newValue) {
                    base.OnValueChanged(oldValue, newValue);

                    var oldStoring = StoringColorSubstitute;
                    StoringColorSubstitute = true;
                    try {
                        // The editor's null becomes Transparent, Color.Empty becomes null, and any
                        // other colour is copied channel by channel; for example ARGB (255, 200,
                        // 0, 0) becomes the WPF colour (255, 200, 0, 0).
                        Color? newSubst = newValue == null ? System.Windows.Media.Colors.Transparent : newValue.Value.IsEmpty ? (Color?)null : Color.FromArgb(newValue.Value.A, newValue.Value.R, newValue.Value.G, newValue.Value.B);
                        CurrentColor = newSubst;
                    }
                    finally {
                        // Restores the previous flag value rather than false, so a nested call
                        // leaves an outer mirroring pass still protected.
                        StoringColorSubstitute = oldStoring;
                    }

                }
                private void ColorChanged() {
                    if (StoringColorSubstitute) {
                        return;
                    }
                    SetColor();
                }

                private void SetColor() {
                    // The reverse mapping sends both null and Transparent to Color.Empty; every
                    // other colour keeps its A, R, G and B channels.
                    ExecuteWithValue(CurrentColor == null || CurrentColor.Value == System.Windows.Media.Colors.Transparent ? System.Drawing.Color.Empty : System.Drawing.Color.FromArgb((int)CurrentColor.Value.A, (int)CurrentColor.Value.R, (int)CurrentColor.Value.G, (int)CurrentColor.Value.B));
                }

                protected override void ExecuteOverride(object parameter) {
                    // Writes the field directly, bypassing the setter, so LastSetFillColor and
                    // LastSetStrokeColor stay as they were while the last fill colour is
                    // reapplied.
                    _CurrentColor = LastSetFillColor;
                    OnPropertyChanged("CurrentColor");
                    ColorChanged();
                }
            }
            #endregion
        }

        #region TextSelectSession
        /// <summary>
        /// Lets a text viewer drive a SelectSession through ITextSelectionSession using
        /// RichEditTextLocation values.
        /// </summary>
        private class TextSelectSession : SelectSession, ITextSelectionSession {
            public TextSelectSession(SelectionAnnotationGroup annotationGroup) : base(annotationGroup) {
            }

            void ITextSelectionSession.UpdateCurrentBounds(RichEditTextLocation textLocation) {
                Contract.RequiresNotNull(textLocation, "textLocation");
                UpdateCurrentBounds(textLocation);
            }


            /// <summary>
            /// Applies the final location before completing, so the session closes with the bounds
            /// of the last position rather than the previous update.
            /// </summary>
            public void Completed(RichEditTextLocation textLocation) {
                Contract.RequiresNotNull(textLocation, "textLocation");
                UpdateCurrentBounds(textLocation);
                Completed();
            }
            void ITextSelectionSession.Canceled() {
                Canceled();
            }
        }
        #endregion
        #region TextResizeSession
        /// <summary>
        /// Same adapter as TextSelectSession, but over a ResizeSession of a
        /// LocationBasedAnnotationGroup.
        /// </summary>
        private class TextResizeSession : ResizeSession, ITextSelectionSession {
            public TextResizeSession(LocationBasedAnnotationGroup annotationGroup) : base(annotationGroup) {
            }

            void ITextSelectionSession.UpdateCurrentBounds(RichEditTextLocation textLocation) {
                Contract.RequiresNotNull(textLocation, "textLocation");
                UpdateCurrentBounds(textLocation);
            }

            public void Completed(RichEditTextLocation textLocation) {
                Contract.RequiresNotNull(textLocation, "textLocation");
                UpdateCurrentBounds(textLocation);
                Completed();
            }

            void ITextSelectionSession.Canceled() {
                Canceled();
            }
        }
        #endregion

        /// <summary>
        /// Common surface of TextSelectSession and TextResizeSession, letting a caller update,
        /// finish or cancel either kind without knowing which one it holds.
        /// </summary>
        private interface ITextSelectionSession {
            void UpdateCurrentBounds(RichEditTextLocation textLocation);
            void Completed(RichEditTextLocation textLocation);
            void Canceled();
        }

        /// <summary>
        /// Names the occasion on which a save happens, from leaving edit mode, an explicit request
        /// or an automatic save to closing, with Other for the rest.
        /// </summary>
        internal enum SaveReason {
            ExitEditMode,
            ExplicitSave,
            AutoSave,
            Closing,
            Other
        }
    }
}
