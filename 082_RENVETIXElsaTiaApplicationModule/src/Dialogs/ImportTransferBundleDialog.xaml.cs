/*
 * Wraps the BundleChooser control for importing a transfer bundle. It tracks IsReady, which is
 * true when the chooser is complete and the dialog is not blocked. The dialog is blocked when a
 * non-archived local project with the same validated name is open in a project session. The
 * constructor, Loaded and SetFilename each wire the chooser and recheck readiness; chooser
 * property changes then rerun the clash check. On Accept, the bundle info, the resolved name and
 * the overwrite flag are stored for the caller to read. While the dialog is loaded, it cancels any
 * cancelable request to close the session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.TransferBundle;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.Data;
using System.ComponentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;

public partial class ImportTransferBundleDialog : DialogContentUserControl, IItemWithHelp
{
    private IUiService UiService;

    /// <summary>
    /// This dependency property defaults to false, so Accept starts disabled until CheckIfReady
    /// says otherwise.
    /// </summary>
    public static readonly DependencyProperty IsReadyProperty = DependencyProperty.Register(nameof(IsReady), typeof(bool), typeof(ImportTransferBundleDialog), new PropertyMetadata(false));

    public TransferBundleProject ProjectBundleInfo { get; private set; }
    public bool OverwriteExistingProject { get; private set; }
    private ApplicationUiSession AppUiSession { get; }
    public bool IsBlocked { get; private set; }

    public LinkedMediaSupportRule DesiredLinkingRule => BundleChooser?.DesiredLinkingRule;

    /// <summary>
    /// The new modifier hides the base class's IsReady and points it at this dependency property.
    /// </summary>
    public new bool IsReady
    {
        get { return (bool)GetValue(IsReadyProperty); }
        set { SetValue(IsReadyProperty, value); }
    }

    private void CheckIfReady()
    {
        // For example, if the chooser is complete but a clashing project is open, IsBlocked is
        // true, so IsReady becomes false.
        IsReady = BundleChooser != null && BundleChooser.IsComplete && !IsBlocked;
    }

    public string DesiredProjectName { get; private set; } = string.Empty;


    public ImportTransferBundleDialog(IUiService service, ApplicationUiSession appUiSession = null)
    {
        this.Loaded += ImportTransferBundleDialog_Loaded;
        this.Unloaded += ImportTransferBundleDialog_Unloaded;

        InitializeComponent();
        CheckIfReady();
        AppUiSession = appUiSession;
        UiService = service;
    }

    public void SetFilename(string filename)
    {
        // The session is given to the chooser before the filename, and the clash check runs right
        // after the bundle is set.
        BundleChooser.AppUiSession = AppUiSession;
        BundleChooser.SetFilename(filename);
        OnProjectBundleChanged();
        CheckIfReady();
    }

    public void ImportTransferBundleDialog_Loaded(object sender, RoutedEventArgs e)
    {
        BundleChooser.GetUiServiceFunction = () => UiService;
        // The chooser gets the non-blocking clash test. A clash with an open project is handled by
        // blocked mode instead.
        BundleChooser.NameChecker = ProjectNameCountsAsExisting;
        BundleChooser.DefaultBundleDirectoryPath = LastUsedFolderUtility.GetLastUsedFolderByDomain(AppUiSession, LastUsedFolderUtility.DOMAIN_PROJECTIMPORTEXPORT, true);
        BundleChooser.PropertyChanged += BundleChooser_PropertyChanged;

        if (AppUiSession != null) AppUiSession.PrepareClosing += AppUiSession_PrepareClosing;
        CheckIfReady();
    }

    public override void EnableDisableButtons()
    {
        EnableDisableAcceptButton(IsReady);
    }

    private void BundleChooser_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Changes to the bundle or the name rerun the clash check, a change to IsComplete only
        // recomputes readiness, and every change refreshes the Accept button.
        if (e.PropertyName.Equals(nameof(BundleChooser.BundleProjectInfo)))
        {
            OnProjectBundleChanged();
        }
        else if (e.PropertyName.Equals(nameof(BundleChooser.DesiredProjectName)))
        {
            OnProjectBundleChanged();
        }
        else if (e.PropertyName.Equals(nameof(BundleChooser.IsComplete)))
        {
            CheckIfReady();
        }
        EnableDisableAcceptButton(IsReady);
    }

    private string ValidatedDesiredProjectName(TransferBundleProject bundleProjectInfo, string desiredProjectName = null)
    {
        // Name order: the explicit argument, else the chooser's name. The name is conformed by
        // EntityNamingRule; if the result is blank, a valid bundle supplies its own project name.
        // For example, a blank name with a valid bundle named "Study" gives "Study".
        desiredProjectName ??= BundleChooser.DesiredProjectName;
        if (!string.IsNullOrWhiteSpace(desiredProjectName))
        {
            var entityNamingRule = new EntityNamingRule { Name = desiredProjectName };
            desiredProjectName = entityNamingRule.ConformingName;
            if (!string.IsNullOrWhiteSpace(desiredProjectName))
            {
                return desiredProjectName;
            }
        }

        if (!bundleProjectInfo.IsValid)
        {
            // For an invalid bundle, this returns the blank name: either the input as given or the
            // blank conformed result.
            return desiredProjectName; // No info, take any name
        }
        return bundleProjectInfo.Info.ProjectName;         // Suggest name if bundle is found

    }

    private void OnProjectBundleChanged()
    {
        TransferBundleProject bundleProjectInfo = BundleChooser?.BundleProjectInfo;

        // Until the chooser is complete, there is no clash to report, so blocked mode is cleared.
        if (bundleProjectInfo == null || !BundleChooser.IsComplete)
        {
            // Too early to decide...
            SetBlockedMode(false);
            return;
        }
        IEnumerable<ProjectInfo> infosOfExsitingProjects = [];
        if (bundleProjectInfo != null)
        {
            if (AppUiSession?.LocalLibrary?.ProjectInfos != null)
            {
                var desiredProjectName = ValidatedDesiredProjectName(bundleProjectInfo);
                // These filters are lazy, so they are evaluated again on each Any call below.
                infosOfExsitingProjects = AppUiSession.LocalLibrary.ProjectInfos.Where(pi => ProjectCountsAsExisting(bundleProjectInfo, desiredProjectName, pi));
                infosOfExsitingProjects = infosOfExsitingProjects.Where(pi => !pi.IsArchived);
            }
        }

        if (!infosOfExsitingProjects.Any())
        {
            SetBlockedMode(false);
            return;
        }

        // The dialog is blocked when any open session's current library Uuid equals the
        // LibraryUuid of a clashing project.
        if (AppUiSession.ProjectSessions.Where(ps => ps.State == SessionState.open && infosOfExsitingProjects.Any(pi => pi.LibraryUuid.Equals(ps.CurrentLibrary.Uuid))).Any())
        {
            SetBlockedMode(true);
            return;
        }
        SetBlockedMode(false);
    }

    /// <summary>
    /// Returns true only when the name clashes with an existing non-archived project that is not
    /// open. It returns false for a missing or invalid bundle, no library, no clash, or an open
    /// clash.
    /// </summary>
    private bool ProjectNameCountsAsExisting(TransferBundleProject bundleProjectInfo, string name)
    {
        if (bundleProjectInfo == null || !bundleProjectInfo.IsValid)
        {
            return false;
        }

        if (AppUiSession?.LocalLibrary?.ProjectInfos == null)
        {
            return false;
        }

        string desiredProjectName = ValidatedDesiredProjectName(bundleProjectInfo, name);
        IEnumerable<ProjectInfo> infosOfExsitingProjects = AppUiSession.LocalLibrary.ProjectInfos.Where
            (pi => ProjectCountsAsExisting(bundleProjectInfo, desiredProjectName, pi));
        infosOfExsitingProjects = infosOfExsitingProjects.Where(pi => !pi.IsArchived);

        if (!infosOfExsitingProjects.Any())
        {
            return false;
        }

        if (AppUiSession.ProjectSessions.Where(ps => ps.State == SessionState.open && infosOfExsitingProjects.Any(pi => pi.LibraryUuid.Equals(ps.CurrentLibrary.Uuid))).Any())
        {
            return false;
        }
        return true;
    }

    private static bool ProjectCountsAsExisting(TransferBundleProject bundleProjectInfo, string desiredProjectName, ProjectInfo projectInfo)
    {
        // Two empty names (null or "") count as a match, and exactly one empty name never matches.
        // Otherwise string.Equals compares ordinally and is case-sensitive, so "Study" against
        // "study" gives false.
        if (string.IsNullOrEmpty(projectInfo.Name) && string.IsNullOrEmpty(desiredProjectName))
        {
            return true;
        }
        if (string.IsNullOrEmpty(projectInfo.Name) && !string.IsNullOrEmpty(desiredProjectName))
        {
            return false;
        }
        if (!string.IsNullOrEmpty(projectInfo.Name) && string.IsNullOrEmpty(desiredProjectName))
        {
            return false;
        }
        return projectInfo.Name.Equals(desiredProjectName);
    }

    private void SetBlockedMode(bool blockedMode)
    {
        // Hidden keeps the info's layout space, so the dialog does not resize when blocking
        // toggles.
        ProjectBlockedInfo.Visibility = blockedMode ? Visibility.Visible : Visibility.Hidden;
        IsBlocked = blockedMode;
        CheckIfReady();
    }

    private void ImportTransferBundleDialog_Unloaded(object sender, RoutedEventArgs e)
    {
        // This removes both handlers attached in Loaded, so an unloaded dialog no longer vetoes
        // session closing or reacts to the chooser.
        if (AppUiSession != null) AppUiSession.PrepareClosing -= AppUiSession_PrepareClosing;
        BundleChooser.PropertyChanged -= BundleChooser_PropertyChanged;
    }

    public override void ButtonPresssed(MessageResult result)
    {
        // On No, nothing is stored, and the public result properties keep their previous values.
        if (result == MessageResult.No)
        {
            return;
        }
        if (this.AppUiSession == null)
        {
            throw new InvalidOperationException("Session property is not set.".NlsNeutral());
        }

        // Documents with missing content are accepted automatically, so the hand-over is not
        // stopped by unresolved issues.
        if (BundleChooser.AmountOfUnresolvedContentIssues > 0)
        {
            BundleChooser.AcceptLinkableDocumentsWithMissingContent();
        }

        ProjectBundleInfo = BundleChooser.HandOverBundleProjectInfo();
        // If the hand-over gives null, DesiredProjectName and OverwriteExistingProject are left
        // unchanged.
        if (ProjectBundleInfo == null)
        {
            return;
        }
        DesiredProjectName = ValidatedDesiredProjectName(ProjectBundleInfo);
        OverwriteExistingProject = BundleChooser.OverwriteExistingProject;
    }

    private void AppUiSession_PrepareClosing(object sender, CloseApplicationSessionEventArgs e)
    {
        // Only cancelable close requests are vetoed; a non-cancelable close goes ahead even while
        // the dialog is loaded.
        if (e.CanCancel)
        {
            e.Cancel();
        }
    }

    string IItemWithHelp.GetHelpTopic()
    {
        return HelpIdHelper.ExistingProjectImportId;
    }
}
