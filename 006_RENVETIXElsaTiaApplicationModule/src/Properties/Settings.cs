using System.Configuration;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Properties;

/// <summary>
/// The user settings of the analysis tables: what the code co-occurrence table and the code-document
/// table show and how wide their parts are.
/// </summary>
internal sealed class Settings : ApplicationSettingsBase {
    private static Settings defaultInstance = ((Settings)(Synchronized(new Settings())));

    public static Settings Default => defaultInstance;

    /// <summary>
    /// Saves the settings; a failure to write them is ignored.
    /// </summary>
    public void SilentSave() {
        try {
            Save();
        }
        catch (ConfigurationErrorsException) {
        }
    }

    /// <summary>
    /// The duration in milliseconds of the selection lists' show and hide animation.
    /// </summary>
    [UserScopedSetting]
    [DefaultSettingValue("200")]
    public double SelectionListAnimationDuration {
        get => ((double)(this["SelectionListAnimationDuration"]));
        set => this["SelectionListAnimationDuration"] = value;
    }

    /// <summary>
    /// Whether the code co-occurrence table shows the coefficients.
    /// </summary>
    [UserScopedSetting]
    [DefaultSettingValue("False")]
    public bool CoocTableShowCoefficient {
        get => ((bool)(this["CoocTableShowCoefficient"]));
        set => this["CoocTableShowCoefficient"] = value;
    }

    /// <summary>
    /// Whether the code co-occurrence table clusters the quotations.
    /// </summary>
    [UserScopedSetting]
    [DefaultSettingValue("False")]
    public bool CoocTableCluster {
        get => ((bool)(this["CoocTableCluster"]));
        set => this["CoocTableCluster"] = value;
    }

    /// <summary>
    /// Whether the code co-occurrence table keeps its row headers in view.
    /// </summary>
    [UserScopedSetting]
    [DefaultSettingValue("True")]
    public bool CoocTableFreezeRowHeaders {
        get => ((bool)(this["CoocTableFreezeRowHeaders"]));
        set => this["CoocTableFreezeRowHeaders"] = value;
    }

    /// <summary>
    /// Whether the code co-occurrence table sizes its columns by their headers.
    /// </summary>
    [UserScopedSetting]
    [DefaultSettingValue("False")]
    public bool CoocTableAutoSizeColumns {
        get => ((bool)(this["CoocTableAutoSizeColumns"]));
        set => this["CoocTableAutoSizeColumns"] = value;
    }

    /// <summary>
    /// The width of the code co-occurrence table's data columns.
    /// </summary>
    [UserScopedSetting]
    [DefaultSettingValue("160")]
    public int CoocTableColumnWidth {
        get => ((int)(this["CoocTableColumnWidth"]));
        set => this["CoocTableColumnWidth"] = value;
    }

    /// <summary>
    /// The width of the code co-occurrence table's selection lists, relative to the results.
    /// </summary>
    [UserScopedSetting]
    [DefaultSettingValue("1")]
    public double CoocTableSelectionListsWidth {
        get => ((double)(this["CoocTableSelectionListsWidth"]));
        set => this["CoocTableSelectionListsWidth"] = value;
    }

    /// <summary>
    /// The width of the code co-occurrence table's results, relative to the selection lists.
    /// </summary>
    [UserScopedSetting]
    [DefaultSettingValue("3")]
    public double CoocTableResultsWidth {
        get => ((double)(this["CoocTableResultsWidth"]));
        set => this["CoocTableResultsWidth"] = value;
    }

    /// <summary>
    /// Whether the code co-occurrence table shows its selection lists.
    /// </summary>
    [UserScopedSetting]
    [DefaultSettingValue("True")]
    public bool CoocTableShowSelectionLists {
        get => ((bool)(this["CoocTableShowSelectionLists"]));
        set => this["CoocTableShowSelectionLists"] = value;
    }

    /// <summary>
    /// Whether the code-document table shows its selection lists.
    /// </summary>
    [UserScopedSetting]
    [DefaultSettingValue("True")]
    public bool CDTableShowSelectionLists {
        get => ((bool)(this["CDTableShowSelectionLists"]));
        set => this["CDTableShowSelectionLists"] = value;
    }

    /// <summary>
    /// Whether the code-document table keeps its row headers in view.
    /// </summary>
    [UserScopedSetting]
    [DefaultSettingValue("True")]
    public bool CDTableFreezeRowHeaders {
        get => ((bool)(this["CDTableFreezeRowHeaders"]));
        set => this["CDTableFreezeRowHeaders"] = value;
    }

    /// <summary>
    /// The width of the code-document table's data columns.
    /// </summary>
    [UserScopedSetting]
    [DefaultSettingValue("160")]
    public int CDTableColumnWidth {
        get => ((int)(this["CDTableColumnWidth"]));
        set => this["CDTableColumnWidth"] = value;
    }

    /// <summary>
    /// The width of the code-document table's selection lists, relative to the results.
    /// </summary>
    [UserScopedSetting]
    [DefaultSettingValue("1")]
    public double CDTableSelectionListsWidth {
        get => ((double)(this["CDTableSelectionListsWidth"]));
        set => this["CDTableSelectionListsWidth"] = value;
    }

    /// <summary>
    /// The width of the code-document table's results, relative to the selection lists.
    /// </summary>
    [UserScopedSetting]
    [DefaultSettingValue("3")]
    public double CDTableResultsWidth {
        get => ((double)(this["CDTableResultsWidth"]));
        set => this["CDTableResultsWidth"] = value;
    }
}
