/*
 * Builds the XAML ribbon for a project and keeps the project session it was created for.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Ribbons;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools
{
  /// <summary>
  /// MainRibbon.xaml
  /// </summary>
	public partial class MainRibbon : Ribbon
	{
    # region Properties

    private readonly ProjectUiSession Session;

    #endregion

    #region Constructors

    /// <summary>
    /// Chains to the parameterless constructor, so InitializeComponent runs before Session is
    /// stored.
    /// </summary>
    public MainRibbon(ProjectUiSession session) : this()
    {
      Session = session;
    }

    [Obsolete("Designer purpose only")]
    public MainRibbon()
    {
      InitializeComponent();
    }

	  #endregion
	}
}
