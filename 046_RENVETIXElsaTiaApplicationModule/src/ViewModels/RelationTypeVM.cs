/*
 * Wraps a RelationType for drawing the editor's links. It keeps an uppercase label, a line style
 * and foreground, background and edge colours, and it decides where arrow tips go and whether a
 * link may be cut. The constructor subscribes to the model's PropertyChanged; later model changes
 * refresh the label on the UI thread and ask the EditorVM to redraw edges, until Unbind detaches
 * the handler. Path and custom-like categories get fixed styles in CheckOverrides. Other
 * categories derive their colours from the model's colour definition and the current colour theme.
 */
using System;
using System.ComponentModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.ColorModel;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public class RelationTypeVM : ViewModel
    {
        #region Properties

        private string _LabelText;

        public string LabelText
        {
            get => _LabelText;
            set
            {
                var hasChanged = _LabelText != value;
                _LabelText = value;
                if (hasChanged) OnPropertyChanged();
            }
        }

        private string _SymbolicText;

        public string SymbolicText
        {
            get => _SymbolicText;
            set
            {
                var hasChanged = _SymbolicText != value;
                _SymbolicText = value;
                if (hasChanged) OnPropertyChanged();
            }
        }

        private string _ShortText;

        public string ShortText
        {
            get => _ShortText;
            set
            {
                var hasChanged = _ShortText != value;
                _ShortText = value;
                if (hasChanged) OnPropertyChanged();
            }
        }

        public RelationType Model { get; }

        public EditorVM ParentViewModel { get; }

        public RgbColorValue? ForegroundColorValue { get; set; }

        public RgbColorValue? BackgroundColorValue { get; set; }

        public RgbColorValue? EdgeColorValue { get; set; }

        /// <summary>
        /// Null until LineStyle is assigned. Until then the getter falls back to the model's style,
        /// then to RelationTypeStyle.DefaultLineStyle.
        /// </summary>
        private RelationTypeDashStyle? _LineStyle;
        public RelationTypeDashStyle LineStyle
        {
            get => _LineStyle ?? Model?.LineStyle ?? RelationTypeStyle.DefaultLineStyle;

            set => _LineStyle = value;
        }

        /// <summary>
        /// A view model created without a model is treated as Virtual, so the arrow and cut rules
        /// below still give answers.
        /// </summary>
        public RelationCategory Category => Model?.Category ?? RelationCategory.Virtual;

        private bool TipAtTarget { get; }

        /// <summary>
        /// A source tip appears only on symmetric, non-virtual types when arrows are not hidden.
        /// Such links show tips at both ends.
        /// </summary>
        public bool ShowTipForSource => !HideArrows && !IsVirtual() && IsSymmetric();

        /// <summary>
        /// TipAtTarget forces the target tip. Otherwise it shows unless the type is both virtual
        /// and symmetric, so a virtual symmetric link has no tips unless forced.
        /// </summary>
        public bool ShowTipForTarget => TipAtTarget || (!HideArrows && (!IsVirtual() || !IsSymmetric()));

        #endregion Properties

        public RelationTypeVM()
        {
        }

        /// <summary>
        /// Wraps a relation type of the editor. tipAtTarget forces the arrow at the target even
        /// where arrows are hidden. The view model follows the model's changes until Unbind.
        /// </summary>
        public RelationTypeVM(RelationType model, EditorVM parentViewModel, bool tipAtTarget = false)
        {
            Model = model;
            ParentViewModel = parentViewModel;
            TipAtTarget = tipAtTarget;
            // Subscribing before the initial update means later model changes reach the label.
            // CheckOverrides runs last, so its fixed styles win over the defaults.
            Model.PropertyChanged += Model_PropertyChanged;
            UpdatePropertiesFromModel();
            CheckOverrides();
        }

        /// <summary>
        /// Recomputing colours leaves the fixed colours of the categories handled in CheckOverrides
        /// untouched, because DetermineRelationTypeColors returns early for them.
        /// </summary>
        public void UpdateColors()
        {
            DetermineRelationTypeColors();
        }

        private void CheckOverrides()
        {
            // Path and the custom-like categories get a solid line and a fixed edge colour, each
            // group its own. Every other category gets colours from DetermineRelationTypeColors.
            switch (Category)
            {
                case RelationCategory.Path:
                    LineStyle = RelationTypeDashStyle.Solid;
                        EdgeColorValue = new RgbColorValue(146, 206, 172);
                    break;
                case RelationCategory.Prime:
                case RelationCategory.First:
                case RelationCategory.Second:
                case RelationCategory.CustomTransient:
                case RelationCategory.Custom:
                case RelationCategory.CustomSymmetric:
                    LineStyle = RelationTypeDashStyle.Solid;
                    EdgeColorValue = new RgbColorValue(236, 173, 212);
                    break;
                default:
                    DetermineRelationTypeColors();
                    break;
            }
        }

        private void UpdatePropertiesFromModel()
        {
            // The label is the model name converted with ToUpper, which uses the current culture.
            LabelText = Model.Name.ToUpper();
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Model changes may arrive off the UI thread. They are applied directly when on it,
            // otherwise queued on the Dispatcher without waiting.
            if (Dispatcher.CheckAccess() == true)
            {
                this.UpdateFromModel();
            }
            else
            {
                _ = Dispatcher.InvokeAsync(this.UpdateFromModel);
            }
        }

        /// <summary>
        /// Only the label is refreshed on a model change; colours and line style stay as computed
        /// at construction or by the last UpdateColors.
        /// </summary>
        private void UpdateFromModel()
        {
            UpdatePropertiesFromModel();
            ParentViewModel.UpdateGraphEdges(this);
        }

        public bool IsSymmetric()
        {
            // A missing model counts as not symmetric.
            return Model?.IsSymmetric == true;
        }

        internal void Unbind()
        {
            Model.PropertyChanged -= Model_PropertyChanged;
        }

        public bool IsVirtual()
        {
            return Category == RelationCategory.Virtual;
        }

        public bool HideArrows { get; private set; } = false;

        /// <summary>
        /// Only the two delegation categories are external. Every other category, including ones
        /// not listed, counts as internal.
        /// </summary>
        public bool IsInternal()
        {
            switch (Category)
            {
                case RelationCategory.Path:
                case RelationCategory.Prime:
                case RelationCategory.First:
                case RelationCategory.Second:
                case RelationCategory.ConnectedToPreviousCodeInPath:
                case RelationCategory.Virtual:
                case RelationCategory.CustomTransient:
                case RelationCategory.Custom:
                case RelationCategory.CustomSymmetric:
                    return true;
                case RelationCategory.DelegationPrime:// user should be able to cut this but not delete
                case RelationCategory.DelegationSecond: // only cuttable if delegation is zone of validity.
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Delegation links, Path and the custom-like categories can be cut. Virtual,
        /// ConnectedToPreviousCodeInPath and any unlisted category cannot.
        /// </summary>
        public bool IsCuttable()
        {
            switch (Category)
            {
                case RelationCategory.DelegationPrime:// user should be able to cut this but not delete
                case RelationCategory.DelegationSecond: // only cuttable if delegation is zone of validity.
                case RelationCategory.Path:
                case RelationCategory.Prime:
                case RelationCategory.First:
                case RelationCategory.Second:
                case RelationCategory.CustomTransient:
                case RelationCategory.CustomSymmetric:
                case RelationCategory.Custom:
                    return true;
                default:
                    return false;
            }
        }

        public override string ToString()
        {
            return base.ToString() + ":" + LabelText;
        }

        /// <summary>
        /// These are the categories whose colours CheckOverrides fixes; colour recalculation must
        /// not overwrite them.
        /// </summary>
        private bool HasManualSetColors()
        {
            switch (Category)
            {
                case RelationCategory.Path:
                case RelationCategory.Prime:
                case RelationCategory.First:
                case RelationCategory.Second:
                case RelationCategory.CustomTransient:
                case RelationCategory.CustomSymmetric:
                case RelationCategory.Custom:
                    return true;
                default:
                    return false;
            }
        }

        private void DetermineRelationTypeColors()
        {
            if (HasManualSetColors())
            {
                return;    
            }

            // Internal types take the model's foreground colour as the edge colour, which may be
            // null. Their foreground and background values are not touched.
            if (IsInternal())
            {
                EdgeColorValue = Model?.ColorDefinition?.ForgroundColorValue;
                return;
            }

            // Without a defined colour, the previous values are kept.
            var colorValue = Model?.ColorDefinition?.ForgroundColorValue;
            if (colorValue == null)
            {
                return;
            }

            var foregroundDefinedColor = System.Windows.Media.Color.FromRgb(colorValue.Value.Red, colorValue.Value.Green, colorValue.Value.Blue);

            var backgroundColor = System.Windows.Media.Colors.Black;
            var edgeColor = System.Windows.Media.Colors.Black;
            var foregroundColor = System.Windows.Media.Colors.Black;

            foregroundColor = foregroundDefinedColor;

            // In a dark theme, black would vanish, so it gets slightly lightened tints and light
            // grey text. Other colours get lightened text with darkened edge and background.
            if (ColorThemeManager.Current.IsDarkTheme == true)
            {
                if (foregroundDefinedColor == System.Windows.Media.Colors.Black)
                {
                    backgroundColor = foregroundDefinedColor.Lighter(0.09f);
                    edgeColor = foregroundDefinedColor.Lighter(0.44f);
                    foregroundColor = System.Windows.Media.Colors.LightGray;
                }
                else
                {
                    foregroundColor = foregroundDefinedColor.Lighter(0.5f);
                    edgeColor = foregroundDefinedColor.Darker(0.22f);
                    backgroundColor = foregroundDefinedColor.Darker(0.8f);
                }
            }
            else
            {
                // In a light theme, the background and edge are strong tints of the defined
                // colour. The text is darkened if it is not bright enough against that background.
                backgroundColor = foregroundDefinedColor.Lighter(0.96f);
                edgeColor = foregroundDefinedColor.Lighter(0.8f);
                
                var bgColorPercievedBrightness = foregroundDefinedColor.PerceivedBrightness();
                var mediumColorPercievedBrightness = backgroundColor.PerceivedBrightness();
                var brightnessDifferenceFgBg = mediumColorPercievedBrightness - bgColorPercievedBrightness;
                if (brightnessDifferenceFgBg < 100) // a threshold value: a value between 0 and 255.
                {
                    // we need to darker the fg
                    var diff = mediumColorPercievedBrightness - bgColorPercievedBrightness;
                    var neededDifference = 100 - diff;
                    // The darkening factor grows with the missing contrast and is capped at 0.4. A
                    // difference of 70 needs 30 more and gives 0.3; a difference of 20 gives 0.8,
                    // capped to 0.4.
                    var factorAmount = (float)(neededDifference / 100);
                    if (factorAmount > 0.4f)
                    {
                        factorAmount = 0.4f;
                    }
                    foregroundColor = foregroundDefinedColor.Darker(factorAmount);
                }
            }


            // All three colours are written together, so the foreground, background and edge
            // always come from the same calculation.
            ForegroundColorValue = new RgbColorValue(foregroundColor.R, foregroundColor.G, foregroundColor.B);
            BackgroundColorValue = new RgbColorValue(backgroundColor.R, backgroundColor.G, backgroundColor.B);
            EdgeColorValue = new RgbColorValue(edgeColor.R, edgeColor.G, edgeColor.B);
        }
    }
}
