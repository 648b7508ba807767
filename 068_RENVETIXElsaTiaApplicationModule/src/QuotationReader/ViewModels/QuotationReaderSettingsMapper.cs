/*
 * Maps three quotation reader options (margin visibility, comment visibility and item size) onto
 * named properties of an ApplicationSettingsBase. Each property looks up its setting name in
 * Mappings, reads the value through the settings indexer and converts it. On assignment it writes
 * the value and calls SilentSave straight away, so every single set is saved on its own.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using RENVETIX.ElsaTia.Common.Settings;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;

public class QuotationReaderSettingsMapper
{
    /// <summary>
    /// Takes caller-chosen setting names for the three options, so one mapper type can serve
    /// readers that keep these options under different keys.
    /// </summary>
    public QuotationReaderSettingsMapper(ApplicationSettingsBase settings, string marginVisibilitySettingsName, string commentVisibilitySettingsName, string itemSizeSettingsName)
    {
        Settings = settings;
        Mappings = new Dictionary<string, string>
        {
            { nameof(QuotationReaderMargin), marginVisibilitySettingsName },
            { nameof(QuotationReaderComment), commentVisibilitySettingsName },
            { nameof(QuotationReaderItemSize), itemSizeSettingsName }
        };
    }

    /// <summary>
    /// Uses each option's own property name as its setting name.
    /// </summary>
    public QuotationReaderSettingsMapper(ApplicationSettingsBase settings)
    {
        Settings = settings;
        Mappings = new Dictionary<string, string>
        {
            { nameof(QuotationReaderMargin), nameof(QuotationReaderMargin) },
            { nameof(QuotationReaderComment), nameof(QuotationReaderComment) },
            { nameof(QuotationReaderItemSize), nameof(QuotationReaderItemSize) }
        };
    }

    public bool QuotationReaderMargin
    {
        // A stored null converts to false. A key removed from the public Mappings dictionary makes
        // this throw KeyNotFoundException.
        get => Convert.ToBoolean(Settings[Mappings[nameof(QuotationReaderMargin)]]);
        
        set
        {
            Settings[Mappings[nameof(QuotationReaderMargin)]] = value;
            Settings.SilentSave();
        }
    }

    public bool QuotationReaderComment
    {
        get => Convert.ToBoolean(Settings[Mappings[nameof(QuotationReaderComment)]]);

        set
        {
            Settings[Mappings[nameof(QuotationReaderComment)]] = value;
            Settings.SilentSave();
        }
    }

    public string QuotationReaderItemSize
    {
        // A stored null becomes an empty string, which SetSettings in the view model treats as
        // keeping the list's current size.
        get => Convert.ToString(Settings[Mappings[nameof(QuotationReaderItemSize)]]);

        set
        {
            Settings[Mappings[nameof(QuotationReaderItemSize)]] = value;
            Settings.SilentSave();
        }
    }

    public ApplicationSettingsBase Settings { get; }
    public Dictionary<string, string> Mappings { get; }
}
