/*
 * Holds the display state of one info entry and raises a property change only when a value
 * actually differs. Changing Color or HasOwnColor recomputes TextColor before notifying, so
 * bindings see a readable text color together with the new background. The subclasses add no
 * members and serve only to tell entry kinds apart by type.
 */
using System.Windows.Media;
using RENVETIX.ElsaTia.UI.ColorModel;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels;

public class InfoItem : ViewModel
{

    private string _Id;
    private string _Name;
    private Color _Color;
    private bool _IsVisible;
    private bool _HasOwnColor;
    private Color _TextColor;

    public string Id
    {

        get => _Id;

        set
        {
            var changed = _Id != value;
            _Id = value;
            if (changed)
            {
                OnPropertyChanged(nameof(Id));
            }
        }

    }
    public string Name
    {

        get => _Name;

        set
        {
            var changed = _Name != value;
            _Name = value;
            if (changed)
            {
                OnPropertyChanged(nameof(Name));
            }
        }

    }

    public Color Color
    {

        get => _Color;

        set
        {
            var changed = _Color != value;
            _Color = value;
            if (changed)
            {
                UpdateTextColor();
                OnPropertyChanged(nameof(Color));
            }
        }

    }
    public bool IsVisible
    {

        get => _IsVisible;

        set
        {
            var changed = _IsVisible != value;
            _IsVisible = value;
            if (changed)
            {
                OnPropertyChanged(nameof(IsVisible));
            }
        }

    }
    public bool HasOwnColor
    {

        get => _HasOwnColor;

        set
        {
            var changed = _HasOwnColor != value;
            _HasOwnColor = value;
            if (changed)
            {
                UpdateTextColor();
                OnPropertyChanged(nameof(HasOwnColor));
            }
        }

    }

    public Color TextColor
    {

        get => _TextColor;

        set
        {
            var changed = _TextColor != value;
            _TextColor = value;
            if (changed)
            {
                OnPropertyChanged(nameof(TextColor));
            }
        }

    }

    /// <summary>
    /// The Color setter runs UpdateTextColor here, which leaves TextColor alone because HasOwnColor
    /// is still false.
    /// </summary>
    public InfoItem()
    {
        Color = Colors.White;
    }

    /// <summary>
    /// Acts only when the entry has its own color: a perceived brightness above 200 picks black
    /// text, otherwise white. For example, 230 gives black and 150 gives white. Without an own
    /// color, TextColor keeps its last value.
    /// </summary>
    internal void UpdateTextColor()
    {
        if (HasOwnColor)
        {
            if (ColorExtensions.PerceivedBrightness(Color) > 200)
            {
                TextColor = System.Windows.Media.Colors.Black;
            }
            else
            {
                TextColor = System.Windows.Media.Colors.White;
            }
        }
    }
}

public class TagInfoItem : InfoItem
{

}

public class CategoryInfoItem : InfoItem
{
}

public class FolderInfoItem : InfoItem
{
}

public class DocumentInfoItem : InfoItem
{
}

public class MemoInfoItem : InfoItem
{

}

public class DocumentGroupInfoItem : InfoItem
{
}

public class TagGroupInfoItem : InfoItem
{
}
