/*
 * View models for the problems found while importing a project. Each wraps a ValidationResult: the
 * base class copies the result's default error text into Name and sets IsError when the result is
 * a ValidationError. The subclasses add no behaviour beyond marking the kind of problem, except
 * that ExternalContentFileMissing also carries a command. Both properties raise PropertyChanged
 * only when their value actually changes.
 */
using RENVETIX.ElsaTia.Model.BusinessModel;
using System.ComponentModel;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ProjectImport.ViewModels
{
	public class ImportProblemViewModel : INotifyPropertyChanged
	{
		private string _Name;
		public ValidationResult ValidationResult { get; }
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				// The comparison is taken before the assignment, so assigning the same text again
				// raises no PropertyChanged event.
				var changed = _Name != value;
				_Name = value;
				if(changed)
					this.OnPropertyChanged(nameof(Name));
			}
		}

		private bool _IsError;
		public bool IsError
		{
			get
			{
				return this._IsError;
			}
			set
			{
				var changed = _IsError != value;
				_IsError = value;
				if (changed)
					this.OnPropertyChanged(nameof(IsError));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(string propertyName)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Leaves ValidationResult and Name null and IsError false.
		/// </summary>
		public ImportProblemViewModel() { }

		public ImportProblemViewModel(ValidationResult validationResult)
		{
			// validationResult must not be null, because the next line reads its DefaultErrorText.
			ValidationResult = validationResult;
			this.Name = validationResult.DefaultErrorText;
			// Any ValidationResult that is not a ValidationError, or a subclass of it, becomes a
			// problem with IsError false.
			this.IsError = validationResult is ValidationError;
		}
	}

	public class ExternalContentFileMissing : ImportProblemViewModel
	{
		public ExternalContentFileMissing() { }
		public ExternalContentFileMissing(ValidationResult validationResult, ICommand command)
			: base(validationResult)
		{
			// Stored for the view to invoke; the parameterless constructor leaves it null.
			this.Command = command;
		}

		public ICommand Command { get; }
	}

	public class InvalidProject : ImportProblemViewModel
	{
		public InvalidProject() { }
		public InvalidProject(ValidationResult validationResult)
			: base(validationResult) { }
	}

	public class InvalidProjectName : ImportProblemViewModel
	{
		public InvalidProjectName() { }
		public InvalidProjectName(ValidationResult validationResult)
			: base(validationResult) { }
	}

	public class PrjectNameNotUnique : ImportProblemViewModel
	{
		public PrjectNameNotUnique() { }
		public PrjectNameNotUnique(ValidationResult validationResult)
			: base(validationResult) { }
	}
}
