/*
 * Declares a generic internal class with no members, so it carries no state or behavior.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;

using System.Windows;
using DragDropEffects = System.Windows.DragDropEffects;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;

internal class CreateGroupFromItemsDropHelper<TItem>
{
}
