using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;

using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Legacy.Dialog
{
    /// <summary>
    /// View model of the legacy project validation: the path of the project to import, the rows of
    /// its validation results, and whether the import may go ahead. Setting the path validates the
    /// project through the interaction service; fixing a row re-judges the import.
    /// </summary>
    public class LegacyProjectValidationViewModel : DependencyObject
    {
        private readonly ILegacyProjectValidationViewModelInteractionService InteractionService;

        private LegacyProjectValidationResult[] ModelResults = Array.Empty<LegacyProjectValidationResult>();

        private bool IsProject;

        public static readonly DependencyProperty ProjectPathProperty =
            DependencyProperty.Register(nameof(ProjectPath), typeof(string), typeof(LegacyProjectValidationViewModel), new PropertyMetadata(null));

        /// <summary>
        /// Path of the project to import; setting a new path validates it.
        /// </summary>
        public string ProjectPath
        {
            get { return (string)GetValue(ProjectPathProperty); }
            set
            {
                SetValue(ProjectPathProperty, value);
                ProjectPathIsValid = false;
                IsProject = false;
                SetResults(null);
                if (!string.IsNullOrEmpty(value))
                {
                    IsProject = InteractionService.ValidateNewProject();
                }
                UpdateImportIsValid();
            }
        }

        public static readonly DependencyProperty ProjectPathIsValidProperty =
            DependencyProperty.Register(nameof(ProjectPathIsValid), typeof(bool), typeof(LegacyProjectValidationViewModel), new PropertyMetadata(false));

        /// <summary>
        /// True once the project at <see cref="ProjectPath"/> has been validated.
        /// </summary>
        public bool ProjectPathIsValid
        {
            get { return (bool)GetValue(ProjectPathIsValidProperty); }
            set { SetValue(ProjectPathIsValidProperty, value); }
        }

        /// <summary>
        /// One row per validation result.
        /// </summary>
        public ObservableCollection<LegacyProjectValidationResultViewModel> Results { get; } = new ObservableCollection<LegacyProjectValidationResultViewModel>();

        public LegacyProjectValidationViewModel(ILegacyProjectValidationViewModelInteractionService interactionService, LegacyProjectValidationResult[] results)
        {
            InteractionService = interactionService;
            if (results != null)
            {
                SetResults(results);
            }
        }

        /// <summary>
        /// Replaces the rows with the given validation results (null clears them).
        /// </summary>
        public void SetResults(LegacyProjectValidationResult[] results)
        {
            var isUnresolved = DependencyPropertyDescriptor.FromProperty(LegacyProjectValidationResultViewModel.IsUnresolvedProperty, typeof(LegacyProjectValidationResultViewModel));
            foreach (var row in Results)
            {
                isUnresolved.RemoveValueChanged(row, Row_IsUnresolvedChanged);
            }
            Results.Clear();

            ModelResults = results ?? Array.Empty<LegacyProjectValidationResult>();
            foreach (var result in ModelResults)
            {
                var row = new LegacyProjectValidationResultViewModel(result, InteractionService);
                isUnresolved.AddValueChanged(row, Row_IsUnresolvedChanged);
                Results.Add(row);
            }
            UpdateImportIsValid();
        }

        private void Row_IsUnresolvedChanged(object sender, EventArgs e)
        {
            UpdateImportIsValid();
        }

        /// <summary>
        /// The import is valid for a validated project with no critical result left unresolved.
        /// </summary>
        private void UpdateImportIsValid()
        {
            InteractionService.SetImportIsValid(ProjectPathIsValid && IsProject && !ModelResults.Any(r => r.IsCriticalUnresolved));
        }
    }
}
