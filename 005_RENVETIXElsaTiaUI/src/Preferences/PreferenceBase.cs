using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Preferences;

/// <summary>
/// Base class for all preference classes.
/// </summary>
/// <remarks>
/// <para>
/// This class can represent a single preference entry, or a grouping of such entries
/// as a category would mean.
/// </para>
/// <para>
/// This class inherits from <see cref="DependencyObject"/> so it can bind to (generated) elements in the user interface.
/// </para>
/// </remarks>
public abstract class PreferenceBase : DependencyObject, INotifyPropertyChanged
{
    private object CurrentDataContext;

    /// <summary>
    /// Called when a property changes value on this object; part of <see cref="INotifyPropertyChanged"/>.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// A helper to raise the <see cref="PropertyChanged"/> event.
    /// </summary>
    /// <param name="propertyName">The name of the property that changed value.</param>
    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new(propertyName));
    }

    /// <summary>
    /// To be called by any deriving class when one of this class's <see cref="DependencyProperty"/> values changes.
    /// </summary>
    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
        // Every dependency property change is mirrored as PropertyChanged under the property's
        // registered name, so registered names must equal the CLR property names that listeners
        // watch.
        base.OnPropertyChanged(e);
        OnPropertyChanged(e.Property.Name);
    }

    /// <summary>
    /// The internal name of this preference.
    /// </summary>
    /// <remarks>
    /// This is used to match preferences across different application/project preferences.
    /// </remarks>
    public string Name { get; set; }

    /// <summary>
    /// The index by which this preference will be sorted when strung together with other
    /// preferences.
    /// </summary>
    /// <remarks>Higher number results in later in the list.</remarks>
    public float? MergeIndex { get; set; }

    /// <summary>
    /// Whether to show the preference when the presented object's kind is different from
    /// the object being edited.
    /// </summary>
    /// <param name="forProjectBackstage"><see langword="true"/> if the preferences are being
    /// shown in the project backstage; <see langword="false"/> if they're being shown in
    /// the application preferences form.</param>
    /// <returns><see langword="true"/> if this one should be shown; <see langword="false"/>
    /// if it should not.</returns>
    /// <remarks>
    /// <para>
    /// For example, the option "Open Last Project On Startup" is defined for
    /// application preferences, so it's OK to show it on the project backstage too.
    /// </para>
    /// <para>
    /// Similarly, the option "Number of items in recent project list" is defined for
    /// application preferences, so leave it there.
    /// </para>
    /// <para>
    /// But, the option "Number of items in Recently Used Codings list" is defined for
    /// project preferences, so it should be removed from the application preferences
    /// form (not the project preferences) because it makes no sense there.
    /// </para>
    /// </remarks>
    internal bool IncludeInMerge(bool forProjectBackstage)
    {
        // The application preferences form keeps everything; only on the project backstage are
        // entries dropped whose NotVisibleOnProjectBackstage attached value is set.
        if (!forProjectBackstage)
            return true;

        return !ApplicationPreferences.GetNotVisibleOnProjectBackstage(this);
    }

    /// <summary>
    /// Used to get the potentially merged value of a given dependency property.
    /// </summary>
    /// <param name="dp">The property whose merged value should be retrieved.</param>
    /// <returns>The merged value of the specified property.</returns>
    protected object GetMergeValue(DependencyProperty dp)
    {
        // A binding is returned as the binding object, not its current value, so the merged copy
        // stays live against the same source.
        if (BindingOperations.GetBindingBase(this, dp) is BindingBase binding)
            return binding;

        // Only local values count: a metadata default reads as unset and becomes null, so the
        // merge's ??= moves on to the next source. A local null behaves the same way.
        var value = ReadLocalValue(dp);
        if (value == DependencyProperty.UnsetValue)
            return null;
        return value;
    }

    /// <summary>
    /// Used by merge logic to set a merged value in the merge result.
    /// </summary>
    /// <param name="dp">The dependency property to be set.</param>
    /// <param name="value">The value to set to the property.</param>
    /// <remarks>
    /// Even if <paramref name="value"/> is <see langword="null"/>, the value is set.
    /// Also, this method handles applying a binding.
    /// </remarks>
    protected void SetMergeValue(DependencyProperty dp, object value)
    {
        // Clearing first drops any local value so only the binding decides the property; a null
        // value clears back to the metadata default, such as UiString.Null for headings.
        if (value is BindingBase binding)
        {
            ClearValue(dp);
            BindingOperations.SetBinding(this, dp, binding);
        }
        else if (value is null)
            ClearValue(dp);
        else
            SetValue(dp, value);
    }

    /// <summary>
    /// Patches every binding on this object to use dataContext as its source; derived classes
    /// extend this to their children.
    /// </summary>
    internal virtual void SetDataContext(object dataContext)
    {
        CurrentDataContext = dataContext;

        SetDataContext(this, dataContext);
    }

    /// <summary>
    /// A plain DependencyObject has no inherited DataContext, so bindings without an explicit
    /// source have nothing to resolve against; each is replaced by a copy whose Source is
    /// dataContext.
    /// </summary>
    internal static void SetDataContext(DependencyObject self, object dataContext)
    {
        // The All filter lists properties whether or not they hold a value, so no bound property
        // is missed; those without a binding are skipped below.
        Attribute[] filter = [new PropertyFilterAttribute(PropertyFilterOptions.All)];

        foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(self, filter))
        {
            var descriptor = DependencyPropertyDescriptor.FromProperty(property);
            if (descriptor is null)
                continue;

            var dp = descriptor.DependencyProperty;
            if (dp is null)
                continue;

            var bindingExpression = BindingOperations.GetBindingExpression(self, dp);
            if (bindingExpression is null)
                continue;

            var binding = bindingExpression.ParentBindingBase;
            if (binding is null)
                continue;

            // Null means the binding names its own source and is left as it is.
            binding = GetBindingWithPatchedSource(binding, dataContext);
            if (binding is null)
                continue;

            // SetBinding replaces the existing binding on the same property.
            BindingOperations.SetBinding(self, dp, binding);
        }
    }

    private static BindingBase GetBindingWithPatchedSource(BindingBase binding, object dataContext)
    {
        // Only a top-level Binding is checked here; a MultiBinding or PriorityBinding is always
        // cloned, and its children are checked one by one in PatchBindingSource.
        if (binding is Binding concreteBinding)
        {
            if (concreteBinding.Source is not null)
                return null;

            if (concreteBinding.RelativeSource is not null)
                return null;
        }

        // WPF seals a binding once it is in use, so its Source cannot be changed in place; a copy
        // is made and patched instead.
        return CloneBinding(binding, b => PatchBindingSource(b, dataContext));
    }

    private static void PatchBindingSource(BindingBase binding, object dataContext)
    {
        if (binding is Binding concreteBinding)
        {
            // An explicit Source or RelativeSource takes precedence over the data context at every
            // nesting level.
            if (concreteBinding.Source is not null)
                return;

            if (concreteBinding.RelativeSource is not null)
                return;

            concreteBinding.Source = dataContext;
        }
    }

    private static BindingBase CloneBinding(BindingBase binding, Action<BindingBase> cloneCallback)
    {
        if (binding is null)
            return null;

        // Only the three WPF binding kinds can be copied; any other BindingBase subclass throws
        // NotSupportedException.
        var result = binding switch
        {
            Binding => (BindingBase)new Binding(),
            MultiBinding => new MultiBinding(),
            PriorityBinding => new PriorityBinding(),
            _ => throw new NotSupportedException($"Unrecognized binding type {binding.GetType().FullName}".NlsNeutral())
        };

        // work with common properties
        result.BindingGroupName = binding.BindingGroupName;
        result.Delay = binding.Delay;
        result.FallbackValue = binding.FallbackValue;
        result.StringFormat = binding.StringFormat;
        result.TargetNullValue = binding.TargetNullValue;

        if (binding is Binding existingBinding)
        {
            var newBinding = (Binding)result;

            // work with Binding-specific properties
            newBinding.AsyncState = existingBinding.AsyncState;
            newBinding.BindsDirectlyToSource = existingBinding.BindsDirectlyToSource;
            newBinding.Converter = existingBinding.Converter;
            newBinding.ConverterCulture = existingBinding.ConverterCulture;
            newBinding.ConverterParameter = existingBinding.ConverterParameter;
            // A Binding accepts only one kind of source, so ElementName and RelativeSource are
            // assigned only when present.
            if (existingBinding.ElementName is not null)
                newBinding.ElementName = existingBinding.ElementName;
            newBinding.IsAsync = existingBinding.IsAsync;
            newBinding.Mode = existingBinding.Mode;
            newBinding.NotifyOnSourceUpdated = existingBinding.NotifyOnSourceUpdated;
            newBinding.NotifyOnTargetUpdated = existingBinding.NotifyOnTargetUpdated;
            newBinding.NotifyOnValidationError = existingBinding.NotifyOnValidationError;
            newBinding.Path = existingBinding.Path;
            if (existingBinding.RelativeSource is not null)
                newBinding.RelativeSource = existingBinding.RelativeSource;
            if (existingBinding.Source is not null)
                newBinding.Source = existingBinding.Source;
            newBinding.UpdateSourceExceptionFilter = existingBinding.UpdateSourceExceptionFilter;
            newBinding.UpdateSourceTrigger = existingBinding.UpdateSourceTrigger;
            newBinding.ValidatesOnDataErrors = existingBinding.ValidatesOnDataErrors;
            newBinding.ValidatesOnExceptions = existingBinding.ValidatesOnExceptions;
            newBinding.ValidatesOnNotifyDataErrors = existingBinding.ValidatesOnNotifyDataErrors;
            newBinding.XPath = existingBinding.XPath;

            if (existingBinding.ValidationRules is not null)
                newBinding.ValidationRules.AddRange(existingBinding.ValidationRules);
        }
        else if (binding is MultiBinding existingMultiBinding)
        {
            var newMultiBinding = (MultiBinding)result;

            // work with MultiBinding-specific properties
            newMultiBinding.Converter = existingMultiBinding.Converter;
            newMultiBinding.ConverterCulture = existingMultiBinding.ConverterCulture;
            newMultiBinding.ConverterParameter = existingMultiBinding.ConverterParameter;
            newMultiBinding.Mode = existingMultiBinding.Mode;
            newMultiBinding.NotifyOnSourceUpdated = existingMultiBinding.NotifyOnSourceUpdated;
            newMultiBinding.NotifyOnTargetUpdated = existingMultiBinding.NotifyOnTargetUpdated;
            newMultiBinding.NotifyOnValidationError = existingMultiBinding.NotifyOnValidationError;
            newMultiBinding.UpdateSourceExceptionFilter = existingMultiBinding.UpdateSourceExceptionFilter;
            newMultiBinding.UpdateSourceTrigger = existingMultiBinding.UpdateSourceTrigger;
            newMultiBinding.ValidatesOnDataErrors = existingMultiBinding.ValidatesOnDataErrors;
            newMultiBinding.ValidatesOnExceptions = existingMultiBinding.ValidatesOnExceptions;
            newMultiBinding.ValidatesOnNotifyDataErrors = existingMultiBinding.ValidatesOnNotifyDataErrors;

            if (existingMultiBinding.ValidationRules is not null)
                newMultiBinding.ValidationRules.AddRange(existingMultiBinding.ValidationRules);

            // Children are cloned recursively with the same callback, so each nested Binding gets
            // its own Source patched.
            if (existingMultiBinding.Bindings is not null)
                newMultiBinding.Bindings.AddRange(existingMultiBinding.Bindings.Select(b => CloneBinding(b, cloneCallback)));
        }
        else if (binding is PriorityBinding existingPriorityBinding)
        {
            var newPriorityBinding = (PriorityBinding)result;
            if (existingPriorityBinding.Bindings is not null)
                newPriorityBinding.Bindings.AddRange(existingPriorityBinding.Bindings.Select(b => CloneBinding(b, cloneCallback)));
        }

        // The callback runs after all properties are copied, and on nested clones before their
        // parent.
        if (cloneCallback is not null)
            cloneCallback(result);

        return result;
    }
}
