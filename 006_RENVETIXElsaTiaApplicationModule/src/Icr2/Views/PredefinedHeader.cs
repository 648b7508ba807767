/*
 * An immutable description of a header. It has either a caption and an image path, or a caption, a
 * color brush, a set of code definitions and an icon choice between a semantic domain and a code.
 * The tooltip defaults to the caption.
 */
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Media;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Core.Common;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel;


namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views
{
    public class PredefinedHeader : INotifyPropertyChanged
    {
        public string? Caption { get; }
        public string? ImageSource { get; }
        public string? ToolTip { get; }
        public Brush? ColorBrush { get; }
        public bool UseCodeIconImage { get; }
        public bool UseSemanticDomainIconImage { get; }
        public ObservableCollection<CodeDefinition>? Codes { get; }

        /// <summary>
        /// The caption is reused as the tooltip.
        /// </summary>
        public PredefinedHeader(UiString caption, string imageSource) : this(caption, imageSource, caption)
        {
        }

        public PredefinedHeader(UiString caption, string imageSource, UiString toolTip)
        {
            Caption = caption.Value;
            ImageSource = imageSource;
            ToolTip = toolTip.Value;
        }

        public PredefinedHeader(UiString caption, Brush colorBrush, bool isSemanticDomain, ObservableCollection<ViewModel.CodeDefinition> codes)
            : this(caption, colorBrush, isSemanticDomain, codes, caption)
        {
        }

        public PredefinedHeader(UiString caption, Brush colorBrush, bool isSemanticDomain, ObservableCollection<ViewModel.CodeDefinition> codes, UiString toolTip)
        {
            Caption = caption.Value;
            ColorBrush = colorBrush;
            // Exactly one of the two icon flags is true.
            UseCodeIconImage = !isSemanticDomain;
            UseSemanticDomainIconImage = isSemanticDomain;
            Codes = codes;
            ToolTip = toolTip.Value;
        }

        /// <summary>
        /// All values are fixed at construction and never change, so the event accessors simply
        /// ignore every handler.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { }
            remove { }
        }
    }
}
