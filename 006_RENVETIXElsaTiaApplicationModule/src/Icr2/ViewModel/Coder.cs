/*
 * Represents one project user as a coder in the main model, with a display color and commands that
 * select or remove it through that model. Its quotations are those of the main model's totals
 * document made by its user. When the project's users change, it removes itself if its user has
 * left the project. Export adds an observer named after the user with the coder's color.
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

using BusinessFramework.Analysis.Icr2;
using Visiting;

public sealed class Coder : ModelBase, IEventListener, ISelectableItem
{
    public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
        nameof(IsSelected),
        typeof(bool),
        typeof(Coder),
        new PropertyMetadata(null));

    public Main MainModel { get; }

    public User User { get; }

    /// <summary>
    /// Creates a new brush on every read rather than caching one.
    /// </summary>
    public SolidColorBrush ColorBrush => new SolidColorBrush(Color);

    public Color Color { get; }

    public Coder(Main mainModel, User user, Color color)
    {
        Contract.RequiresNotNull(mainModel, nameof(mainModel));
        Contract.RequiresNotNull(user, nameof(user));

        MainModel = mainModel;
        User = user;
        Color = color;
        RemoveCommand = new GenericCommand(RemoveCoder_Execute);
        SelectItemCommand = new GenericCommand(SelectItem_Execute);
    }

    public ICommand RemoveCommand { get; }

    private void RemoveCoder_Execute()
    {
        MainModel.RemoveCoder(this);
    }

    internal void Accept(IModelVisitor visitor)
    {
        visitor.Visit(this);
    }

    public ICommand SelectItemCommand { get; }

    private void SelectItem_Execute()
    {
        MainModel.SelectItem(this);
    }

    public bool IsSelected
    {
        get { return (bool)GetValue(IsSelectedProperty); }
        set { SetValue(IsSelectedProperty, value); }
    }

    IEnumerable<Quotation> ISelectableItem.GetQuotations()
    {
        // Keeps quotations whose user equals this coder's user; tag and quotation are ignored.
        return MainModel.TotalsDocument.GetQuotations((quotation, tag, user) => user == User);
    }

    DocumentBase ISelectableItem.Document => MainModel.GetGlobalDocument();

    void IEventListener.OnModelUsersChanged()
    {
        if (!MainModel.Session.Project.Users.Contains(User))
        {
            MainModel.RemoveCoder(this);
        }
    }

    internal void Export(ExportMainModel model)
    {
        RgbColorValue color = RgbColorValue.FromRgb(0);
        // Only the red, green and blue channels reach the export; the alpha channel of Color is
        // dropped.
        color = RgbColorValue.FromRgb(Color.R, Color.G, Color.B);
        model.AddObserver(User.Name, color);
    }

    public override string ToString()
    {
        return string.Format("Coder: {0}".NlsNeutral(), User?.Name);
    }
}
