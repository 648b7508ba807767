/*
 * Base class for the diagram view models, providing change notification and a factory that turns a
 * model entity into the matching info item. GetInfoItem picks the item type from EntityType and,
 * for tags and groups, from a second type field. It then copies the entity's name and, where
 * present, its colour data.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System.ComponentModel;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels;

public abstract class ViewModel : INotifyPropertyChanged
{
    protected ViewModel()
    {
    }

    /// <summary>
    /// Returns null for a null entity, for smart-code tags, for groups whose entries are neither
    /// documents nor tags, and for any entity type not listed here. The casts use as, so the result
    /// depends on EntityType matching the object's actual class.
    /// </summary>
    internal static InfoItem GetInfoItem(Entity entity, bool isVisible = true)
    {
        InfoItem result = null;
        if (entity == null) return result;
        switch (entity.EntityType)
        {
            case EntityType.Document:
                var doc = entity as Document;
                // The ### format writes the number without padding, so 7 gives "7", not "007".
                result = new DocumentInfoItem
                {
                    Id = $"{doc.Number:###}",
                    Name = doc.Name,
                };
                break;

            case EntityType.Memo:
                var memo = entity as Memo;
                // The memo's name fills both Id and Name.
                result = new MemoInfoItem
                {
                    Id = memo.Name,
                    Name = memo.Name,
                };
                break;

            case EntityType.Tag:
                var tag = entity as Tag;
                switch (tag.EffectiveType)
                {
                    // Smart codes get no item and leave the result null.
                    case EffectiveType.SmartCode:
                        break;

                    case EffectiveType.Tag:
                        result = new TagInfoItem
                        {
                            Name = tag.Name,
                            Color = tag.ColorDefinition.ForegroundToColor(),
                            HasOwnColor = tag.ColorDefinition != null
                        };
                        break;

                    case EffectiveType.Category:
                        result = new CategoryInfoItem()
                        {
                            Name = tag.Name,
                            Color = tag.ColorDefinition.ForegroundToColor(),
                            HasOwnColor = tag.ColorDefinition != null
                        };
                        break;

                    // Auto-coding tags use the same TagInfoItem as plain tags.
                    case EffectiveType.AutoCoding:
                        result = new TagInfoItem
                        {
                            Name = tag.Name,
                            Color = tag.ColorDefinition.ForegroundToColor(),
                            HasOwnColor = tag.ColorDefinition != null
                        };
                        break;
                }
                break;

            case EntityType.Folder:
                var folder = entity as Folder;
                result = new FolderInfoItem()
                {
                    Name = folder.Name,
                    Color = folder.ColorDefinition == null ? Colors.Transparent : folder.ColorDefinition.ForegroundToColor(),
                    HasOwnColor = folder.ColorDefinition != null
                };
                break;

            case EntityType.Group:
                var group = entity as Group;
                switch (group.EntryType)
                {
                    case EntityType.Document:
                        var docGroup = group as DocumentGroup;
                        result = new DocumentGroupInfoItem()
                        {
                            Name = docGroup.Name,
                        };
                        break;

                    case EntityType.Tag:
                        var tagGroup = group as TagGroup;
                        result = new TagGroupInfoItem()
                        {
                            Name = tagGroup.Name,
                        };
                        break;
                }
                break;
        }

        // Visibility is applied only when an item was built, so callers must handle a null result.
        if (result != null) result.IsVisible = isVisible;
        return result;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Reads the event once and invokes it with the given name. With no subscribers, nothing
    /// happens.
    /// </summary>
    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
