/*
 * Shared base for the target pages that choose where the library lives. It keeps the validator and
 * UI service given at construction and exposes validation and path flags that raise change
 * notifications for binding. It also offers two lazily created commands whose handlers are empty
 * virtual methods for subclasses to override. DefaultLibraryPossible checks on each read whether
 * the default location is a different, existing folder that already holds a library. Going back
 * always leads to the Action page.
 */
using System;
using System.IO;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
	public class BaseTargetViewModel : BasePageViewModel
	{
		protected IUiService UiService;

		public BaseTargetViewModel(LibraryLocationConfiguration configuration, LibraryLocationValidator validator, IUiService service)
			: base(configuration)
		{
			Validator = validator;
			UiService = service;
		}

		public LibraryLocationValidator Validator { get; }

		public virtual bool DefaultLibraryPossible
		{
			get
			{
				// String == is an ordinal comparison, so paths that differ only in case or a
				// trailing separator, such as C:\Lib and C:\Lib\, count as different locations.
				if (Configuration.CurrentBaseLocation == Configuration.DefaultBaseLocation)
				{
					return false;
				}

				String libraryPath = Configuration.DefaultBaseLocation;
				// Directory.Exists runs first and returns false for a null or empty path, so the
				// validator is asked only about folders that exist.
				return Directory.Exists(libraryPath) && Validator.PathContainsLibrary(libraryPath);
			}
		}

		private bool _HasValidationError = false;
		public bool HasValidationError
		{
			get
			{
				return _HasValidationError;
			}
			set
			{
				_HasValidationError = value;
				OnPropertyChanged("HasValidationError");
			}
		}

		private string _ErrorDefinition = null;
		public string ErrorDefinition
		{
			get
			{
				return _ErrorDefinition;
			}
			set
			{
				_ErrorDefinition = value;
				OnPropertyChanged("ErrorDefinition");
			}
		}

		private bool _LibraryPathPublicAccessible;
		public bool LibraryPathPublicAccessible
		{
			get
			{
				return _LibraryPathPublicAccessible;
			}
			set
			{
				_LibraryPathPublicAccessible = value;
				OnPropertyChanged("LibraryPathPublicAccessible");
			}
		}

		private bool _LibraryPathOnNetworkDrive;
		public bool LibraryPathOnNetworkDrive
		{
			get
			{
				return _LibraryPathOnNetworkDrive;
			}
			set
			{
				_LibraryPathOnNetworkDrive = value;
				OnPropertyChanged("LibraryPathOnNetworkDrive");
			}
		}

		public GenericCommand _NewLocationCommand;
		public GenericCommand NewLocationCommand
		{
			get
			{
				// Created on first access and then reused, so every binding gets the same command
				// instance.
				if (_NewLocationCommand == null)
				{
					_NewLocationCommand = new GenericCommand(NewLocation_Execute);
				}
				return _NewLocationCommand;
			}
		}

		protected virtual void NewLocation_Execute()
		{
		}

		public GenericCommand _ExistingLocationCommand;
		public GenericCommand ExistingLocationCommand
		{
			get
			{
				if (_ExistingLocationCommand == null)
				{
					_ExistingLocationCommand = new GenericCommand(ExistingLocation_Execute);
				}
				return _ExistingLocationCommand;
			}
		}

		protected virtual void ExistingLocation_Execute()
		{
		}
		public override PageKey KeyForPreviousPage => PageKey.Action;
	}
}
