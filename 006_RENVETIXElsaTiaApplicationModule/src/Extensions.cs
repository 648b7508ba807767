namespace RENVETIX.ElsaTia.ApplicationModules.Analysis;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Preferences;

/// <summary>
///		<para lang="en">
///		Extensions.
///		</para>
///		<para lang="de">
///		Erweiterungen.
///		</para>
/// </summary>
public static class Extensions
{
	#region Methods (4)

	// Public Methods (4) 

	/// <summary>
	///		<para lang="en">
	///		Moves all items that satisfy a predicate to the end of the list.
	///		</para>
	///		<para lang="de">
	///		Verschiebt alle Elemente, die einem Prädikat entsprechen, an das Ende der Sammlung.
	///		</para>
	/// </summary>
	/// <typeparam name="TItem">
	///		<para lang="en">The type of item in the collection.</para>
	///		<para lang="de">Der Typ des Elements in der Sammlung.</para>
	/// </typeparam>
	/// <param name="self">
	///		<para lang="en">The instance to operate on.</para>
	///		<para lang="de">Die zu bearbeitende Instanz.</para>
	/// </param>
	/// <param name="predicate">
	///		<para lang="en">A statement.</para>
	///		<para lang="de">Eine Aussage.</para>
	/// </param>
	public static void MoveToEnd<TItem>(this IList<TItem> self, Func<TItem, Boolean> predicate)
	{
		Contract.RequiresNotNull(self, nameof(self));
		Contract.RequiresNotNull(predicate, nameof(predicate));

		// ToArray takes a snapshot before the list is modified, so removal does not disturb the
		// enumeration.
		var items = self.Where(predicate).ToArray();
		if (items.Length == 0)
		{
			return;
		}

		// Items removed then appended keep their relative order; with [a, B, c, D] and an
		// uppercase predicate the result is [a, c, B, D].
		self.RemoveRange(items);
		// Items already at the end are still removed and re-added, which raises change
		// notifications on observable lists.
		self.AddRange(items);
	}

	/// <summary>
	///		<para lang="en">
	///		Moves all items that satisfy a predicate to the beginning of the list.
	///		</para>
	///		<para lang="de">
	///		Verschiebt alle Elemente, die einem Prädikat entsprechen, an den Anfang der Sammlung.
	///		</para>
	/// </summary>
	/// <typeparam name="TItem">
	///		<para lang="en">The type of item in the collection.</para>
	///		<para lang="de">Der Typ des Elements in der Sammlung.</para>
	/// </typeparam>
	/// <param name="self">
	///		<para lang="en">The instance to operate on.</para>
	///		<para lang="de">Die zu bearbeitende Instanz.</para>
	/// </param>
	/// <param name="predicate">
	///		<para lang="en">A statement.</para>
	///		<para lang="de">Eine Aussage.</para>
	/// </param>
	public static void MoveToStart<TItem>(this IList<TItem> self, Func<TItem, Boolean> predicate)
	{
		Contract.RequiresNotNull(self, nameof(self));
		Contract.RequiresNotNull(predicate, nameof(predicate));

		var items = self.Where(predicate).ToArray();
		if (items.Length == 0)
		{
			return;
		}

		self.RemoveRange(items);
		// Inserting in reverse at index 0 keeps the matches in their original order; [a, B, c, D]
		// becomes [B, D, a, c].
		foreach (TItem item in items.Reverse())
		{
			self.Insert(0, item);
		}
	}

	/// <summary>
	/// <para lang="en">
	///		Prints all Ancestors of the Visual Tree
	/// </para>
	/// <para lang="de">
	///		Gibt alle Vorfahren des Visuellen Baums aus
	/// </para>.
	/// </summary>
	/// <param name="self">
	///		<para lang="en">This instance</para>
	///		<para lang="de">Die Instanz</para>.
	/// </param>
	/// <returns>
	/// <para lang="en">
	///		Returns all Ancestors of the Visual Tree
	/// </para>
	/// <para lang="de">
	///		Gibt alle Vorfahren des Visuellen Baums zurück
	/// </para>.
	/// </returns>
	public static String PrintHierarchy(this Object self)
	{
		var result = new StringBuilder();
		// Only DependencyObject instances advance to a parent; any other object ends the walk after
		// its own line.
		while (self is not null)
		{
			result.AppendFormat("{0} - ".NlsNeutral(), self.GetType().FullName);
			if (self is DependencyObject visual)
			{
				// Name is appended only for FrameworkElement; other visuals contribute just their
				// type name.
				result.Append((self as FrameworkElement)?.Name);
				self = VisualTreeHelper.GetParent(visual);
			}
			else
			{
				self = null;
			}

			result.AppendLine();
		}

		return result.ToString();
    }

    /// <summary>
    /// d must be ApplicationPreferences, otherwise the cast throws; this is only registered on its
    /// dependency properties.
    /// </summary>
    public static void WindowOpenOptionPropertyChanged(this ApplicationSetting<int> setting, DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var p = (ApplicationPreferences)d;

        if (p.Session is null)
        {
            return;
        }

        DropDownPreference.Option<WindowOpenOption>? option = (DropDownPreference.Option<WindowOpenOption>)e.NewValue;
        WindowOpenOption? newValue = option?.Value;

        // Clearing the selection leaves the stored setting unchanged.
        if (newValue is null)
        {
            return;
        }

        // Compared as ints so re-selecting the stored value does not write the setting again.
        int oldValue = p.Session.GetSetting(setting);
        int newValueInt = newValue.Value.AsInt();

        if (oldValue != newValueInt)
        {
            p.Session.SetSetting(setting, newValueInt);
        }
    }

    #endregion Methods
}
