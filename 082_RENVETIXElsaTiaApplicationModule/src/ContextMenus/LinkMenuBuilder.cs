/*
 * Fills a WPF context menu with the links of one entity, grouped into titled sections for
 * documents, quotations, codes, memos, networks and groups. BuildContextMenu runs its steps in a
 * fixed order. BuildSections first creates six MenuItemSection objects, each seeded with a styled
 * header item. The incoming and outgoing passes then append items, sorted by name, to the section
 * matching the linked entity's type, and a new-memo item is added to the memo section. Finally the
 * non-empty sections are copied into the menu, or into a Links submenu, with separators between
 * them. Link items open the linked entity through the session, and the new-memo item creates a
 * memo linked to this entity.
 */
using DevExpress.Mvvm;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static RENVETIX.ElsaTia.Common.StringExtensions;
using static RENVETIX.ElsaTia.Common.UiStringExtensions;
using static RENVETIX.ElsaTia.I18N.UiStrings;
using RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels;
using Size = RENVETIX.ElsaTia.UI.Resources.Size;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;

/// <summary>
/// Each BuildContextMenu call replaces Sections with fresh ones, so a second call on the same
/// instance rebuilds from scratch instead of appending to the earlier sections.
/// </summary>
public class LinkMenuBuilder
{
    /// <summary>
    /// Passed to every NewMemoCommandHandler. If it is still null when the menu is built, that
    /// handler's CanExecute returns false, so WPF shows the new-memo item disabled.
    /// </summary>
    public IUiService? UiService { get; set; }
    public ProjectSession Session { get; }
    public Entity Entity { get; }

    /// <summary>
    /// Builds the link entries of the given entity in the given session.
    /// </summary>
    public LinkMenuBuilder(ProjectSession session, Entity entity)
    {
        Session = session;
        Entity = entity;
    }

    /// <summary>
    /// When insertLinksItem is true, everything goes under a new Links submenu appended to menu.
    /// When it is false, the section items are appended straight to menu after whatever it already
    /// holds.
    /// </summary>
    public void BuildContextMenu(ContextMenu menu, bool insertLinksItem)
    {
        // BuildSections must run first, because every later step dereferences Sections with the
        // null-forgiving operator. If the resource is missing or is not a Style, the as-cast
        // yields null and the header items get a null Style.
        BuildSections(menu.TryFindResource(NlsNeutral("SpecialMenuItemHeader")) as Style);

        BuildIncomingSections();
        BuildOutgoingSections();
        // Runs after both link passes, so the new-memo item comes after the memo links. It also
        // lifts the memo section above the IsEmpty threshold, so that section is shown even when
        // the entity has no memo links.
        AddNewMemoItem();

        // The cast gives both branches of the conditional the common type ItemsControl, which
        // MenuItem and ContextMenu share.
        var control = insertLinksItem ? AddSubMenu(menu) : (ItemsControl)menu;
        AddItems(control);
    }

    /// <summary>
    /// Null until BuildSections runs. The array order fixes the order in which sections appear in
    /// the final menu.
    /// </summary>
    MenuItemSection[]? Sections;

    /// <summary>
    /// Ranks entity types for OrderBy through Array.IndexOf; a type missing from the array gets -1
    /// and therefore sorts first. Each top-level link group fills its own section, so there the
    /// ranking only changes the fill order. Inside the group section it decides which entry types
    /// come first.
    /// </summary>
    EntityType[] SortingOrder = [EntityType.Document, EntityType.Quotation, EntityType.Code, EntityType.Memo, EntityType.Network, EntityType.Group];

    /// <summary>
    /// Compares each section by reference with the last non-empty one, so separators go between
    /// sections but never after the last. Example: non-empty Document, Memo and Group sections give
    /// Document items, separator, Memo items, separator, Group items, each block starting with its
    /// header.
    /// </summary>
    void AddItems(ItemsControl control)
    {
        var lastSection = CurrentSections.LastOrDefault();

        foreach (var sec in CurrentSections)
        {
            foreach (var item in sec.AllItems)
            {
                control.Items.Add(item);
            }
            if (sec != lastSection) control.Items.Add(new Separator());
        }
    }

    /// <summary>
    /// The returned submenu becomes the container for all section items, while the context menu
    /// itself only gains this one entry.
    /// </summary>
    private static ItemsControl AddSubMenu(ContextMenu menu)
    {
        MenuItem linkMenu = new()
        {
            IsEnabled = true,
            Header = Global__Links.UiString(),
            Icon = IconLoader.GetImage(Size.Standard, "UI/Entities/GenericLink".NlsNeutral())
        };
        menu.Items.Add(linkMenu);
        return linkMenu;
    }

    /// <summary>
    /// Re-evaluated on every enumeration. A section is left out while it holds nothing but its
    /// header item.
    /// </summary>
    IEnumerable<MenuItemSection> CurrentSections => Sections!.Where(each => !each.IsEmpty);

    void AddNewMemoItem()
    {
        // The null-conditional call skips the new-memo item if no memo section exists.
        var memoSection = Sections!.FirstOrDefault(each => each.EntityType == EntityType.Memo);
        memoSection?.AddNewMemoItem(new NewMemoCommandHandler(Session, Entity.Name, Entity, UiService!));
    }

    /// <summary>
    /// Builds a standalone new-memo item without touching Sections, so it works without
    /// BuildContextMenu having run; the caller must place the item itself.
    /// </summary>
    public MenuItem GetNewMemoItem()
    {
        return MenuItemSection.GetNewMemoItem(new NewMemoCommandHandler(Session, Entity.Name, Entity, UiService!));
    }

    /// <summary>
    /// Creates one section per listed type, in the order the menu will show them, each headed by an
    /// item that uses itemStyle.
    /// </summary>
    void BuildSections(Style? itemStyle)
    {
        Sections = [
           new MenuItemSection(EntityType.Document, itemStyle!),
           new MenuItemSection(EntityType.Quotation, itemStyle!),
           new MenuItemSection(EntityType.Code, itemStyle!),
           new MenuItemSection(EntityType.Memo, itemStyle!),
           new MenuItemSection(EntityType.Network, itemStyle!),
           new MenuItemSection(EntityType.Group, itemStyle!),
        ];
    }

    void BuildIncomingSections()
    {
        // Groups incoming links by the type of their source entity. Each case then sorts by source
        // name, so memos named B and A appear as A, B.
        foreach (var link in Entity.IncomingLinks.GroupBy(lnk => lnk.SourceType).OrderBy(lnk => Array.IndexOf(SortingOrder, lnk.Key)))
        {
            var section = Sections!.FirstOrDefault(each => each.EntityType == link.Key);
            // Source types without a section are ignored.
            if (section == null) continue;

            switch (link.Key)
            {
                case EntityType.Group:
                    // this is in the outgoing links since the link source isn't a group
                    break;
                case EntityType.Document:
                    // this is in the outgoing links since the link source isn't a document
                    break;
                case EntityType.Network:
                    // this is in the outgoing links since the link source isn't a network
                    break;
                // Incoming memo links are listed whatever the current entity's type, unlike
                // incoming quotation and code links.
                case EntityType.Memo:
                    foreach (var memoLink in link.OrderBy(l => l.Source.Name))
                    {
                        section.AddItem((memoLink.Source as Memo)!, new OpenEntityCommandHandler(memoLink.Source, Session));
                    }
                    break;
                // Quotation sources are listed only for a quotation or memo entity.
                // Quotation-to-quotation links get a header with the relation name, while links to
                // a memo get a plain quotation item. For any other entity type nothing is added,
                // so the section keeps only its header and is hidden.
                case EntityType.Quotation:
                    if (Entity.EntityType == EntityType.Quotation)
                    {
                        foreach (var quotationLink in link.OrderBy(l => l.Source.Name))
                        {
                            section.AddIncomingHyperLink(quotationLink, new OpenEntityCommandHandler(quotationLink.Source, Session));
                        }
                    }
                    if (Entity.EntityType == EntityType.Memo)
                    {
                        foreach (var memoQuotationLink in link.OrderBy(l => l.Source.Name))
                        {
                            section.AddItem((memoQuotationLink.Source as Quotation)!, new OpenEntityCommandHandler(memoQuotationLink.Source, Session));
                        }
                    }
                    break;
                // Same rule as for quotations: a code entity shows incoming code links with their
                // relation name, a memo shows plain code items, and other entity types add
                // nothing.
                case EntityType.Code:
                    if (Entity.EntityType == EntityType.Code)
                    {
                        foreach (var codeLink in link.OrderBy(l => l.Source.Name))
                        {
                            section.AddIncomingCodeLink(codeLink, new OpenEntityCommandHandler(codeLink.Source, Session));
                        }
                    }
                    if (Entity.EntityType == EntityType.Memo)
                    {
                        foreach (var memoCodeLink in link.OrderBy(l => l.Source.Name))
                        {
                            section.AddItem((memoCodeLink.Source as Tag)!, new OpenEntityCommandHandler(memoCodeLink.Source, Session));
                        }
                    }
                    break;
            }
        }
    }

    void BuildOutgoingSections()
    {
        // Mirrors the incoming pass, but groups by target type and sorts each group by target
        // name.
        foreach (var outgoingLink in Entity.OutgoingLinks.GroupBy(lnk => lnk.TargetType).OrderBy(lnk => Array.IndexOf(SortingOrder, lnk.Key)))
        {
            var section = Sections!.FirstOrDefault(each => each.EntityType == outgoingLink.Key);
            if (section == null) continue;
            switch (outgoingLink.Key)
            {
                case EntityType.Group:
                    // Group targets are sub-grouped by the group's EntryType, ranked by
                    // SortingOrder, and only then sorted by name. So all document groups come
                    // before code groups, then memo and network groups, whatever their names.
                    foreach (var entryTypeGroups in outgoingLink.GroupBy(l => ((Group)l.Target).EntryType).OrderBy(lnk => Array.IndexOf(SortingOrder, lnk.Key)))
                    {
                        foreach (var groupLink in entryTypeGroups.OrderBy(l => l.Target.Name))
                        {
                            section.AddItem((groupLink.Target as Group)!, new OpenEntityCommandHandler(groupLink.Target, Session));
                        }
                    }
                    break;
                case EntityType.Document:
                    // Document items show the document number before the name.
                    foreach (var documentLink in outgoingLink.OrderBy(l => l.Target.Name)!)
                    {
                        section.AddItem((documentLink.Target as Document)!, new OpenEntityCommandHandler(documentLink.Target, Session));
                    }
                    break;
                case EntityType.Memo:
                    foreach (var memoLink in outgoingLink.OrderBy(l => l.Target.Name)!)
                    {
                        section.AddItem((memoLink.Target as Memo)!, new OpenEntityCommandHandler(memoLink.Target, Session));
                    }
                    break;

                case EntityType.Quotation:
                    // Like the incoming pass, quotation targets appear only for a quotation
                    // entity, with relation names, or for a memo entity, as plain items.
                    if (Entity.EntityType == EntityType.Quotation)
                    {
                        foreach (var refLink in outgoingLink.OrderBy(l => l.Target.Name)!)
                        {
                            section.AddOutgoingHyperLink(refLink, new OpenEntityCommandHandler(refLink.Target, Session));
                        }
                    }
                    if (Entity.EntityType == EntityType.Memo)
                    {
                        foreach (var quotationLink in outgoingLink.OrderBy(l => l.Target.Name)!)
                        {
                            section.AddItem((quotationLink.Target as Quotation)!, new OpenEntityCommandHandler(quotationLink.Target, Session));
                        }
                    }
                    break;
                case EntityType.Code:
                    // Code targets appear only for a code entity, with relation names, or for a
                    // memo entity, as plain items with category-aware icons.
                    if (Entity.EntityType == EntityType.Code)
                    {
                        foreach (var tagLink in outgoingLink.OrderBy(l => l.Target.Name)!)
                        {
                            section.AddOutgoingCodeLink(tagLink, new OpenEntityCommandHandler(tagLink.Target, Session));
                        }
                    }
                    if (Entity.EntityType == EntityType.Memo)
                    {
                        foreach (var memoTagLink in outgoingLink.OrderBy(l => l.Target.Name)!)
                        {
                            section.AddItem((memoTagLink.Target as Tag)!, new OpenEntityCommandHandler(memoTagLink.Target, Session));
                        }
                    }
                    break;
                case EntityType.Network:
                    // Network targets are listed for every entity type and sorted by name.
                    foreach (var networkLink in outgoingLink.OrderBy(l => l.Target.Name)!)
                    {
                        section.AddItem((networkLink.Target as NetworkView)!, new OpenEntityCommandHandler(networkLink.Target, Session));
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Collects the menu items for one entity type. The typed constructor puts a header item first,
    /// and every Add method appends after it, so the item order matches the order of calls.
    /// </summary>
    class MenuItemSection
    {
        const string DocumentIconPath = "UI/Entities/GenericDocument";
        const string MemoIconPath = "UI/Entities/Memo";
        const string CodeIconPath = "UI/Entities/Code";
        const string CodeCategoryIconPath = "UI/Entities/CodeCategory";
        const string FolderIconPath = "UI/Entities/CodeFolder";
        const string QuotationIconPath = "UI/Entities/GenericQuotation";
        const string NetworkIconPath = "UI/Entities/Network";

        const string DocumentGroupIconPath = "UI/Entities/DocumentGroup";
        const string CodeGroupIconPath = "UI/Entities/CodeGroup";
        const string MemoGroupIconPath = "UI/Entities/MemoGroup";
        const string NetworkGroupIconPath = "UI/Entities/NetworkGroup";


        const string NewMemoIconPath = "UI/Commands/Memos/NewMemo";

        const string UnknownSectionIconPath = "UI/Entities/GenericDocument";

        public MenuItemSection()
        {
            MenuItems = new List<MenuItem>();
        }

        /// <summary>
        /// A type outside the six known ones gets an empty Name but still a header item.
        /// </summary>
        public MenuItemSection(EntityType type, Style sectionStyle) : this()
        {
            EntityType = type;
            Icon = GetNewIcon(EntityType);
            Name = type switch
            {
                EntityType.Document => Global__Documents.UiString(),
                EntityType.Quotation => Global__Quotations.UiString(),
                EntityType.Memo => Global__Memos.UiString(),
                EntityType.Code => Global__Codes.UiString(),
                EntityType.Network => Global__Networks.UiString(),
                EntityType.Group => Global__Groups.UiString(),
                _ => string.Empty
            };

            // This header item is what IsEmpty discounts; it has no command and takes the style
            // passed in by the builder.
            MenuItems.Add(new MenuItem
            {
                Header = new LinkMenuItemHeader { Name = Name },
                Style = sectionStyle
            });
        }

        public IReadOnlyCollection<MenuItem> AllItems => MenuItems;

        public EntityType EntityType { get; }
        public string? Name { get; }
        public Image? Icon { get; }

        /// <summary>
        /// Tags whose EffectiveType is CATEGORY get the category icon; all other tags get the plain
        /// code icon.
        /// </summary>
        static Image? GetNewIcon(Tag code)
        {
            return code.EffectiveType == EffectiveType.CATEGORY
                ? IconLoader.GetImage(Size.Standard, CodeCategoryIconPath)
                : IconLoader.GetImage(Size.Standard, CodeIconPath);
        }

        /// <summary>
        /// Types without a path of their own, including Group, fall back to the generic document
        /// icon.
        /// </summary>
        static Image? GetNewIcon(EntityType type)
        {
            return IconLoader.GetImage(Size.Standard, type switch
            {
                EntityType.Document => DocumentIconPath,
                EntityType.Memo => MemoIconPath,
                EntityType.Code => CodeIconPath,
                EntityType.Quotation => QuotationIconPath,
                EntityType.Network => NetworkIconPath,
                _ => DocumentIconPath,
            });
        }

        /// <summary>
        /// Picks the icon by the group's entry type. An entry type with no group icon, such as
        /// Quotation, falls back to the generic document icon, not the document group icon.
        /// </summary>
        static Image? GetNewGroupIcon(EntityType type)
        {
            return IconLoader.GetImage(Size.Standard, type switch
            {
                EntityType.Document => DocumentGroupIconPath,
                EntityType.Memo => MemoGroupIconPath,
                EntityType.Code => CodeGroupIconPath,
                EntityType.Network => NetworkGroupIconPath,
                _ => DocumentIconPath,
            });
        }

        List<MenuItem> MenuItems { get; }

        public void AddItem(Memo memo, ICommand? command)
        {
            MenuItems.Add(GetNewItem(memo.Name, EntityType.Memo, command));
        }

        /// <summary>
        /// Returns without adding anything when the source is not a quotation. The header pairs the
        /// quotation's location title, built with ShowSource off, with the link's relation name.
        /// </summary>
        public void AddIncomingHyperLink(Link link, ICommand? command)
        {
            if (link.Source is not Quotation quotation) return;

            var locationContext = new LocationContextViewModel(quotation, true) { ShowSource = false };
            var header = new IncomingLinkWithRelationHeader { EntityName = locationContext.Title, RelationName = link.RelationType.Name };

            MenuItems.Add(GetNewItem(header, EntityType.Quotation, command));
        }

        /// <summary>
        /// Same as the incoming variant, but reads the link's target and uses the outgoing header
        /// type.
        /// </summary>
        public void AddOutgoingHyperLink(Link link, ICommand? command)
        {
            if (link.Target is not Quotation quotation) return;

            var locationContext = new LocationContextViewModel(quotation, true) { ShowSource = false };
            var header = new OutgoingLinkWithRelationHeader { EntityName = locationContext.Title, RelationName = link.RelationType.Name };

            MenuItems.Add(GetNewItem(header, EntityType.Quotation, command));
        }

        /// <summary>
        /// Incoming code links always get the generic code icon, even when the source tag is a
        /// category.
        /// </summary>
        public void AddIncomingCodeLink(Link link, ICommand? command)
        {
            if (link.Source is not Tag tag) return;

            var header = new IncomingLinkWithRelationHeader { EntityName = tag.Name, RelationName = link.RelationType.Name };

            MenuItems.Add(GetNewItem(header, EntityType.Code, command));
        }

        public void AddOutgoingCodeLink(Link link, ICommand? command)
        {
            if (link.Target is not Tag tag) return;

            var header = new OutgoingLinkWithRelationHeader { EntityName = tag.Name, RelationName = link.RelationType.Name };
            // The Tag overload maps to tag.EntityType and GetNewIcon(EntityType), so this icon
            // does not distinguish categories either.
            MenuItems.Add(GetNewItem(header, tag, command));
        }

        public void AddNewMemoItem(ICommand? command) => MenuItems.Add(GetNewMemoItem(command));
        /// <summary>
        /// Static, so the builder's GetNewMemoItem can create the same item without any section.
        /// </summary>
        public static MenuItem GetNewMemoItem(ICommand? command) =>
            new()
            {
                Header = Global__New_Memo.UiString(),
                Icon = IconLoader.GetImage(Size.Standard, NewMemoIconPath),
                Command = command
            };

        public static MenuItem GetNewItem(object header, EntityType entityType, ICommand? command)
        {
            var source = new MenuItem();
            source.Header = header;
            source.Icon = GetNewIcon(entityType);
            source.Command = command;
            return source;
        }

        public static MenuItem GetNewItem(object header, Tag tag, ICommand? command) => GetNewItem(header, tag.EntityType, command);

        /// <summary>
        /// A document numbered 3 and named Interview gets the header "3 : Interview".
        /// </summary>
        public void AddItem(Document document, ICommand? command)
        {
            MenuItems.Add(new MenuItem
            {
                Header = $"{document.Number} : {document.Name}",
                Icon = GetNewIcon(EntityType.Document),
                Command = command
            });
        }

        public void AddItem(Tag tag, ICommand? command)
        {
            MenuItems.Add(new MenuItem
            {
                Header = tag.Name,
                Icon = GetNewIcon(tag),
                Command = command
            });
        }

        /// <summary>
        /// Uses the quotation's location title, with the source hidden, as the header, as the
        /// hyperlink variants do.
        /// </summary>
        public void AddItem(Quotation quotation, ICommand? command)
        {
            var locationContext = new LocationContextViewModel(quotation, true) { ShowSource = false };
            MenuItems.Add(new MenuItem
            {
                Header = locationContext.Title,
                Icon = GetNewIcon(quotation.EntityType),
                Command = command
            });
        }

        public void AddItem(NetworkView network, ICommand? command)
        {
            MenuItems.Add(new MenuItem
            {
                Header = network.Name,
                Icon = GetNewIcon(EntityType.Network),
                Command = command
            });
        }

        /// <summary>
        /// The icon reflects the kind of entries the group holds, not the group type itself.
        /// </summary>
        public void AddItem(Group group, ICommand? command)
        {
            MenuItems.Add(new MenuItem
            {
                Header = group.Name,
                Icon = GetNewGroupIcon(group.EntryType),
                Command = command
            });
        }

        /// <summary>
        /// A count below 2 means only the header exists. A section with its header plus one link
        /// has 2 items and is shown.
        /// </summary>
        public bool IsEmpty => MenuItems.Count < 2;
    }

    /// <summary>
    /// Opens its entity through the session's OpenEntityService when the menu item is invoked.
    /// CanExecuteChanged is raised only when OnCanExecuteChanged is called explicitly.
    /// </summary>
    class OpenEntityCommandHandler(Entity entity, ProjectSession session) : ICommand
    {
        public Entity Entity { get; } = entity;
        public ProjectSession Session { get; } = session;

        public event EventHandler? CanExecuteChanged;

        public bool CanExecute(object? parameter) => Entity != null && Session != null;
        public void Execute(object? parameter) => Session!.ExecuteService<OpenEntityService, OpenEntityService.Parameters>(new OpenEntityService.Parameters(Entity));
        public void OnCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Creates a memo through NewMemoService, passing the UI service, the builder entity's name and
    /// that entity as the link target.
    /// </summary>
    class NewMemoCommandHandler : ICommand
    {
        public event EventHandler? CanExecuteChanged;

        public string Name { get; init; }
        public ProjectSession Session { get; }
        public Entity LinkTarget { get; }
        public IUiService UiService { get; }

        public NewMemoCommandHandler(ProjectSession session,string? name, Entity linkTarget, IUiService service)
        {
            Session = session;
            LinkTarget = linkTarget;
            UiService = service;
            // A null name is stored as null; the null-forgiving operator only silences the
            // compiler warning.
            Name = name!;
        }

        /// <summary>
        /// LinkTarget is not checked; only a missing UiService or Session makes the command
        /// unavailable.
        /// </summary>
        public bool CanExecute(object? parameter) => UiService is not null && Session is not null;

        public void Execute(object? parameter)
        {
            Session.ExecuteService<NewMemoService, NewMemoService.Parameters, Memo>(new NewMemoService.Parameters(UiService) { Name = Name, LinkTarget= LinkTarget });
        }

        public void OnCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }
}
