using RENVETIX.ElsaTia.ApplicationModules.Common.CreateGroupFromItems;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services.DragDrop.Managers;

using System.Windows;
using DragDropEffects = System.Windows.DragDropEffects;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;

/// <summary>
/// Generic over the item type of the dropped items.
/// </summary>
internal class CreateGroupFromItemsDropHelper<TItem>
{
}
