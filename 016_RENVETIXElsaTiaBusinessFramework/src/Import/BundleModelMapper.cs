using System.Collections.Generic;
using System.Diagnostics;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import
{
  /// <summary>
  /// Provides quick access to properties of the corresponding <see cref="ProjectBundle"/>.
  /// </summary>
  public class BundleModelMapper
  {
    #region Properties

    /// <summary>
    /// Synchronized <see cref="ProjectBundle"/>.
    /// </summary>
    public ProjectBundle ProjectBundle { get; }

    #region Fields

    private List<string> _InternalDataSourceLocations;
    private List<string> _ExternalDataSourceLocations;

    #endregion Fields

    /// <summary>
    /// Returns the locations to internal data sources.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public IEnumerable<string> InternalDataSourceLocations
    {
      // The getter fills both lists on first use, so the first read walks the whole model.
      get
      {
        RetrieveDataSourceLocations();
        return _InternalDataSourceLocations;
      }
    }

    /// <summary>
    /// Returns the locations to external data sources.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public IEnumerable<string> ExternalDataSourceLocations
    {
      get
      {
        RetrieveDataSourceLocations();
        return _ExternalDataSourceLocations;
      }
    }

    #endregion Properties

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="BundleModelMapper"/> class.
    /// </summary>
    /// <param name="projectBundle">Bundle to map.</param>
    public BundleModelMapper(ProjectBundle projectBundle)
    {
      Contract.RequiresNotNull(projectBundle, "projectBundle");
      ProjectBundle = projectBundle;
    }

    #endregion Constructor

    #region Implementation

    /// <summary>
    /// Collects the internal and external data source locations once.
    /// </summary>
    private void RetrieveDataSourceLocations()
    {
      // Both lists are built together; if either is null the whole walk is repeated from fresh
      // lists.
      if (_ExternalDataSourceLocations != null && _InternalDataSourceLocations != null)
      {
        return;
      }
      // The lists are assigned before the walk, so a throw inside it leaves partly filled lists
      // that later reads return without a rescan.
      _ExternalDataSourceLocations = new List<string>();
      _InternalDataSourceLocations = new List<string>();
      void retrieve(SSDXElement xmlElement)
      {
        RetrieveDataSourceLocations(xmlElement);
      }
      ProjectBundle.WithXmlModelRootElementDo(retrieve);
    }

    private void RetrieveDataSourceLocations(SSDXElement xmlElement)
    {
      var dataSourceLocations = ProjectBundle.Specification.GetReferencedDataSourceLocations(xmlElement, out var iterateChildElements);
      foreach (var dataSourceLocation in dataSourceLocations)
      {
        // A location matching neither test is dropped; one matching both counts only as internal.
        if (ProjectBundle.Specification.DescribesInternalDataSource(dataSourceLocation))
        {
          _InternalDataSourceLocations.Add(dataSourceLocation);
        }
        else if (ProjectBundle.Specification.DescribesExternalDataSource(dataSourceLocation))
        {
          _ExternalDataSourceLocations.Add(dataSourceLocation);
        }
      }

      // The specification decides whether to descend, so subtrees it stops at are never scanned
      // for further locations.
      if (!iterateChildElements)
      {
        return;
      }
      void retrieve(SSDXElement xmlChildElement)
      {
        RetrieveDataSourceLocations(xmlChildElement);
      }
      xmlElement.WithAllChildElementsDo(retrieve);
    }
    #endregion Implementation
  }
}
