using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery
{
    /// <summary>
    /// Lists the hits of a text search: the entity found, its kind, where in it the text was found
    /// and the text around the hit. Double-clicking a hit in a quotation or a document opens it.
    /// </summary>
    public class HitlistControl : PrimaryContentUserControl
    {
        private readonly DataGrid HitGrid;

        /// <summary>
        /// Shows the given hits; the configuration and the searched entities are kept for the
        /// search they came from.
        /// </summary>
        public HitlistControl(ProjectUiSession session, IEnumerable<Hit> hits, TextSearchConfiguration configuration, IEnumerable<Entity> entities)
            : base(session)
        {
            Hits = hits?.ToList() ?? new List<Hit>();
            Configuration = configuration;
            Entities = entities?.ToList() ?? new List<Entity>();

            HitGrid = new DataGrid
            {
                AutoGenerateColumns = false,
                IsReadOnly = true,
                CanUserAddRows = false,
                SelectionMode = DataGridSelectionMode.Single,
                ItemsSource = Hits
            };
            HitGrid.Columns.Add(new DataGridTextColumn { Header = UiStrings.Global__Name, Binding = new Binding("Entity.Name") });
            HitGrid.Columns.Add(new DataGridTextColumn { Header = UiStrings.Global__Type, Binding = new Binding(nameof(Hit.Type)) });
            HitGrid.Columns.Add(new DataGridTextColumn { Header = UiStrings.Global__Location, Binding = new Binding(nameof(Hit.HitType)) });
            HitGrid.Columns.Add(new DataGridTemplateColumn { Header = UiStrings.Global__Text, CellTemplate = CreateHitTextTemplate(), Width = new DataGridLength(1, DataGridLengthUnitType.Star) });
            HitGrid.MouseDoubleClick += HitGrid_MouseDoubleClick;
            Content = HitGrid;
        }

        /// <summary>
        /// The hits shown.
        /// </summary>
        public IReadOnlyList<Hit> Hits { get; }

        /// <summary>
        /// The configuration of the search the hits come from.
        /// </summary>
        public TextSearchConfiguration Configuration { get; }

        /// <summary>
        /// The entities that were searched.
        /// </summary>
        public IReadOnlyList<Entity> Entities { get; }

        /// <summary>
        /// The text before the hit, the hit in bold and the text after it, on one line.
        /// </summary>
        private static DataTemplate CreateHitTextTemplate()
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            foreach (var (path, bold) in new[] { ("Text.Head", false), ("Text.Hit", true), ("Text.Tail", false) })
            {
                var part = new FrameworkElementFactory(typeof(TextBlock));
                part.SetBinding(TextBlock.TextProperty, new Binding(path));
                if (bold)
                {
                    part.SetValue(TextBlock.FontWeightProperty, FontWeights.Bold);
                }
                panel.AppendChild(part);
            }
            return new DataTemplate { VisualTree = panel };
        }

        private void HitGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            switch ((HitGrid.SelectedItem as Hit)?.Entity)
            {
                case Quotation quotation:
                    DefaultQuotationActionService.Execute(Session, new DefaultQuotationActionService.Parameters
                    {
                        Quotation = quotation,
                        UiService = UiService,
                        WasMouseInitiated = true
                    });
                    break;
                case Document document:
                    DefaultDocumentActionService.Execute(Session, new DefaultDocumentActionService.Parameters
                    {
                        Source = document,
                        UiService = UiService,
                        WasMouseInitiated = true
                    });
                    break;
            }
        }
    }
}
