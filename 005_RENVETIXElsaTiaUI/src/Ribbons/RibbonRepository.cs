/*
 * Turns ribbon descriptions into Fluent ribbon controls: a RibbonGroup yields a RibbonGroupBox and
 * each child RibbonItem yields the control loaded from its template. GetGroup builds or loads the
 * box, names it, applies header, tooltip and merge index, then calls GetItem on every child,
 * handing down its resolved name prefix and postfix. GetItem loads a template and pushes optional
 * settings onto whatever element comes out, skipping settings that element lacks. The Copy methods
 * rebuild a description tree from base settings plus per-type values.
 */
using Fluent;
using RENVETIX.ElsaTia.Common;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Ribbons {
    /// <summary>
    /// Base for group children; GetItem may return null, and GetGroup then leaves that child out.
    /// </summary>
    public abstract class RibbonItemBase : RibbonPlaceholder {

        public abstract DependencyObject GetItem(IRibbonOwner owner, string namePrefix, string namePostfix);

        public abstract RibbonItemBase Copy();
    }

    /// <summary>
    /// ContentProperty lets XAML child elements of a group go straight into Items.
    /// </summary>
    [System.ComponentModel.DefaultProperty("Items")]
    [System.Windows.Markup.ContentProperty("Items")]
    public class RibbonGroup : RibbonPlaceholder {

        public List<RibbonItemBase> Items { get; }

        public RibbonGroup() {
            Items = new List<RibbonItemBase>();
            // An empty ResourceName makes GetGroup build a plain RibbonGroupBox instead of loading
            // a template, unless the field is later set.
            ResourceName = string.Empty;
        }

        public RibbonGroupBox GetGroup(IRibbonOwner owner, string namePrefix, string namePostfix) {
            Contract.RequiresNotNull(owner, nameof(owner));

            // ResourceName wins; a null ResourceName falls back to Name as the template key.
            string templateName = ResourceName ?? Name;
            // Null only when both ResourceName and Name are null, so no group is produced.
            if (templateName == null) { return null; }
            if (Items.Count == 0) { return null; }

            RibbonGroupBox group;

            // Empty key means no template and no data context, just a bare box.
            if (templateName == string.Empty) {
                group = new RibbonGroupBox();
            } else {
                object dataContext;
                group = (RibbonGroupBox)GetTemplate(owner, templateName, out dataContext).LoadContent();
                if (SetDataContext) { group.DataContext = dataContext; }
            }

            // Own prefix and postfix override the caller's, e.g. NamePrefix null, caller "Main_",
            // Name "Edit", NamePostfix "_1" gives "Main_Edit_1".
            string actualNamePrefix = NamePrefix ?? namePrefix;
            string actualNamePostfix = NamePostfix ?? namePostfix;
            // With no Name set, the name the template gave its root element is wrapped instead.
            string actualName = Name ?? group.Name;
            actualName = actualNamePrefix + actualName + actualNamePostfix;
            group.Name = actualName;
            // ActualName keeps the final composed name on the description.
            this.ActualName = actualName;
            if (!Header.IsNull) {
                group.Header = Header.Value;
            }

            if (ToolTip != null) {
                group.ToolTip = ToolTip;
            }

            if (this.MergeIndex != null) {
                group.SetValue(Ribbon.MergeIndexProperty, this.MergeIndex);
            }

            foreach (RibbonItemBase item in this.Items) {
                // Children get this group's resolved prefix and postfix, not the raw arguments, so
                // a group-level override reaches every child that has none of its own.
                var ribbonItem = item.GetItem(owner, actualNamePrefix, actualNamePostfix);
                if (ribbonItem != null) {
                    try {
                        group.Items.Add(ribbonItem);
                    } catch (NullReferenceException) {
                        // ReSharper disable once PossibleUnintendedReferenceComparison
                        if (group.Items[group.Items.Count - 1] == ribbonItem) {
                            // weird exception handling mechanism, operation succeeds but exception is thrown nevertheless, how lovely.
                        } else {
                            // Rethrown only when the item did not end up as the last entry.
                            throw;
                        }
                    }
                }
            }

            return group;
        }

        /// <summary>
        /// Each child goes through its own Copy, so the new list holds the copies rather than the
        /// original item objects.
        /// </summary>
        public RibbonGroup Copy() {
            var result = new RibbonGroup();
            result.CopyFrom(this);
            foreach (var item in Items) {
                result.Items.Add(item.Copy());
            }

            return result;
        }
    }

    public class RibbonItem : RibbonItemBase {
        /// <summary>
        /// All four properties default to null, and null means the element keeps its template's
        /// value.
        /// </summary>
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(object), typeof(RibbonItem), new PropertyMetadata(null));
        public static readonly DependencyProperty LargeIconProperty = DependencyProperty.Register("LargeIcon", typeof(object), typeof(RibbonItem), new PropertyMetadata(null));
        public static readonly DependencyProperty SizeDefinitionProperty = DependencyProperty.Register("SizeDefinition", typeof(RibbonControlSizeDefinition?), typeof(RibbonItem), new PropertyMetadata(null));
        public static readonly DependencyProperty KeyTipProperty = DependencyProperty.Register("KeyTip", typeof(string), typeof(RibbonItem), new PropertyMetadata(null));

        public object Icon {
            get { return (object)this.GetValue(IconProperty); }
            set { this.SetValue(IconProperty, value); }
        }

        public object LargeIcon {
            get { return (object)this.GetValue(LargeIconProperty); }
            set { this.SetValue(LargeIconProperty, value); }
        }

        public RibbonControlSizeDefinition? SizeDefinition {
            get { return (RibbonControlSizeDefinition?)this.GetValue(SizeDefinitionProperty); }
            set { this.SetValue(SizeDefinitionProperty, value); }
        }

        public string KeyTip {
            get { return (string)this.GetValue(KeyTipProperty); }
            set { this.SetValue(KeyTipProperty, value); }
        }

        public override DependencyObject GetItem(IRibbonOwner owner, string namePrefix, string namePostfix) {
            Contract.RequiresNotNull(owner, nameof(owner));

            string templateName = ResourceName ?? Name;
            // Unlike groups, an item has no template-free form, so an empty key yields null as
            // well.
            if (templateName == null || templateName == string.Empty) { return null; }

            object dataContext;
            // The template root must be a FrameworkElement or the cast throws.
            var result = (FrameworkElement)GetTemplate(owner, templateName, out dataContext).LoadContent();
            if (SetDataContext) { result.DataContext = dataContext; }

            string actualNamePrefix = NamePrefix ?? namePrefix;
            string actualNamePostfix = NamePostfix ?? namePostfix;
            string actualName = Name ?? result.Name;
            actualName = actualNamePrefix + actualName + actualNamePostfix;
            result.Name = actualName;
            this.ActualName = actualName;
            if (!Header.IsNull) {
                // Header, Icon, LargeIcon, SizeDefinition and KeyTip are set through dynamic
                // because the loaded element's type is only known at run time; if it has no such
                // settable property the binder throws and that setting is skipped.
                dynamic dynamicElement = result;
                try {
                    dynamicElement.Header = Header.Value;
                } catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException) { }
            }
            if (Icon != null) {
                dynamic dynamicElement = result;
                try {
                    dynamicElement.Icon = Icon;
                } catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException) { }
            }
            if (LargeIcon != null) {
                dynamic dynamicElement = result;
                try {
                    dynamicElement.LargeIcon = LargeIcon;
                } catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException) { }
            }
            if (SizeDefinition != null) {
                dynamic dynamicElement = result;
                try {
                    // Value unwraps the nullable that the null check above has already ruled out.
                    dynamicElement.SizeDefinition = SizeDefinition.Value;
                } catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException) { }
            }
            if (KeyTip != null) {
                dynamic dynamicElement = result;
                try {
                    dynamicElement.KeyTip = KeyTip;
                } catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException) { }
            }
            if (ToolTip != null) {
                // ToolTip lives on FrameworkElement, so it needs no dynamic call.
                result.ToolTip = ToolTip;
            }

            if (this.MergeIndex != null) {
                result.SetValue(Ribbon.MergeIndexProperty, this.MergeIndex);
            }

            return result;
        }

        /// <summary>
        /// Base settings come over through CopyFrom, then the four item properties; the icon
        /// objects are assigned, not cloned.
        /// </summary>
        public override RibbonItemBase Copy() {
            var result = new RibbonItem();
            result.CopyFrom(this);
            result.Icon = this.Icon;
            result.LargeIcon = this.LargeIcon;
            result.SizeDefinition = this.SizeDefinition;
            result.KeyTip = this.KeyTip;
            return result;
        }
    }
}
