/*
 * Wraps a document for list display, exposing its name, number, grounding, comment flag, quotation
 * count, media details, groups and icon name. Model property changes are handed to the view
 * model's dispatcher and turned there into change notifications for each view property that
 * depends on them. The icon name is computed on construction and again when comments or the medium
 * change.
 */
using System;
using System.ComponentModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;

public class DocumentViewModel : HierarchicalEntityViewModel<Document>
{
    public DocumentViewModel(Document document, Action<IEntityViewModel> action = null)
        : base(document, action)
    {
        RegisterForModelPropertyChanges();
        SetDocumentIcon();
    }

    public Document Document => Model;

    public string LocalName => Model.Name;

    public string Name => Model.Name;

    public int Grounding => Model.Grounding;

    public bool HasComments => Model.HasComments;

    public int QuotationCount => Document.AllQueryElements.Count;

    public string MediumType => DocumentMediaTypeConverter.GetMediumType(Document);

    public string MediaLocation => DocumentMediaLocationConverter.Location(Document);

    public string IconName { get; private set; }

    public int Number => Document.Number;

    /// <summary>
    /// Example: number 3 and name Interview give "D3: Interview".
    /// </summary>
    public string DisplayName => $"D{Document.Number}: {Document.Name}".NlsNeutral();

    public object EntityGroups => Model.DocumentGroups;

    public virtual Medium Medium => Document.Medium;

    protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        base.OnModelPropertyChanged(sender, e);
        // InvokeAsync queues the work, so view notifications arrive later on the dispatcher
        // thread, not on the thread that changed the model.
        Dispatcher.InvokeAsync(() => OnModelPropertyChangedInternal(e.PropertyName));
    }

    private void OnModelPropertyChangedInternal(string propertyName)
    {
        // One model change can affect several view properties: Medium and HasComments both feed
        // the icon, and Name and Number both feed DisplayName.
        if (propertyName == nameof(Document.HasComments)
            || propertyName == nameof(Document.Medium))
        {
            SetDocumentIcon();
            OnPropertyChanged(nameof(HasComments));
            if (propertyName == nameof(Document.Medium))
            {
                OnPropertyChanged(nameof(Medium));
            }
        }
        else if (propertyName == nameof(Document.Grounding))
        {
            OnPropertyChanged(nameof(Grounding));
        }
        else if (propertyName == nameof(Document.Name))
        {
            OnPropertyChanged(nameof(LocalName));
            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(DisplayName));
        }
        else if (propertyName == nameof(Document.Number))
        {
            OnPropertyChanged(nameof(Number));
            OnPropertyChanged(nameof(DisplayName));
        }
        else if (propertyName == "DocumentGroups")
        {
            OnPropertyChanged(nameof(EntityGroups));
        }
    }

    /// <summary>
    /// The two overloads let a filter test either the wrapped document or this view model.
    /// </summary>
    public bool Filter(Predicate<Document> predicate)
    {
        return predicate(Document);
    }

    public bool Filter(Predicate<DocumentViewModel> predicate)
    {
        return predicate(this);
    }

    private void SetDocumentIcon()
    {
        string newIconName = DocIconConverter.GetImageName(Document.Medium.MediaType, Document.HasComments, Document.IsTranscript);
        // IconName and its notification change only when the computed name differs from the
        // current one.
        if (newIconName != IconName)
        {
            IconName = newIconName;
            OnPropertyChanged(nameof(IconName));
        }
    }

    protected override string EntityDisplayName => Document?.Name;
}
