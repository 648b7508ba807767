using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;

/// <summary>
/// Handles the creation of quotations by a coding operation of the reader.
/// </summary>
public delegate void QuotationCreatedEventHandler(object sender, QuotationCreatedEventArgs e);
