/*
 * Wraps one project tag as a code belonging to a semantic domain and presents it as a selectable,
 * removable item. Its two commands send selection and removal to the domain's main model. Its
 * quotations are those of the main model's totals document that carry the wrapped tag. When the
 * project's tags change, the item removes itself from the main model if its tag is gone. Export
 * adds the tag's name as a code to a semantic domain export model.
 */
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel;

using Visiting;

public sealed class CodeDefinition : ModelBase, IEventListener, ISelectableItem
{
    public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
        nameof(IsSelected),
        typeof(bool),
        typeof(CodeDefinition),
        new PropertyMetadata(null));

    private Brush? _ColorBrush;

    public CodeDefinition(SemanticDomainDefinition semanticDomain, Tag tag, Color color)
    {
        Contract.RequiresNotNull(tag, nameof(tag));
        Contract.RequiresNotNull(semanticDomain, nameof(semanticDomain));

        SemanticDomain = semanticDomain;
        WrappedTag = tag;
        Color = color;
        RemoveCommand = new GenericCommand(RemoveCommand_Execute);
        SelectItemCommand = new GenericCommand(SelectItem_Execute);
    }

    public SemanticDomainDefinition SemanticDomain { get; }

    public Tag WrappedTag { get; }

    public ICommand RemoveCommand { get; }

    public Brush ColorBrush
    {
        get
        {
            // Built on first read and then reused; Color is get-only, so the cached hatch brush
            // never falls out of step with it.
            _ColorBrush ??= SemanticDomainDefinition.ConstructHatchBrush(Color);
            return _ColorBrush;
        }
    }

    public Color Color { get; }

    internal IEnumerable<Tag> GetTags()
    {
        // Always a one-element list holding the wrapped tag.
        return new List<Tag>
        {
            WrappedTag,
        };
    }

    public ICommand SelectItemCommand { get; }

    private void SelectItem_Execute()
    {
        SemanticDomain.MainModel.SelectItem(this);
    }

    public bool IsSelected
    {
        get { return (bool)GetValue(IsSelectedProperty); }
        set { SetValue(IsSelectedProperty, value); }
    }

    IEnumerable<Quotation> ISelectableItem.GetQuotations()
    {
        // Keeps only quotations whose tag equals the wrapped tag; the quotation and user arguments
        // are ignored.
        return SemanticDomain.MainModel.TotalsDocument
            .GetQuotations((quotation, tag, user) => tag == WrappedTag);
    }

    DocumentBase ISelectableItem.Document => SemanticDomain.MainModel.GetGlobalDocument();

    private void RemoveCommand_Execute()
    {
        SemanticDomain.MainModel.RemoveCodeDefinition(this);
    }

    internal void Accept(IModelVisitor visitor)
    {
        visitor.Visit(this);
    }

    void IEventListener.OnModelTagsChanged()
    {
        // Runs whenever the model's tags change; removal happens only once the project no longer
        // contains the wrapped tag, so other tag edits leave this item in place.
        if (!SemanticDomain.MainModel.Session.Project.Tags.Contains(WrappedTag))
        {
            SemanticDomain.MainModel.RemoveCodeDefinition(this);
        }
    }

    public override string ToString()
    {
        return string.Format("Code: {0}".NlsNeutral(), WrappedTag?.Name);
    }

    internal void Export(BusinessFramework.Analysis.Icr2.ExportSemanticDomainModel semanticDomianModel)
    {
        var code = new BusinessFramework.Analysis.Icr2.ExportCodeModel(WrappedTag.Name);
        semanticDomianModel.AddCode(code);
    }
}
