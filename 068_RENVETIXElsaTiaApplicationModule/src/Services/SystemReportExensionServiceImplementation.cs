/*
 * Adds the project launch and window settings of the navigation lists and managers to a system
 * report, and claims the request only for XML reports. InternalExecute appends sections in a fixed
 * order: a launch-settings heading, the auto-open groups for lists and managers, a window heading,
 * then the open-option groups for the same six lists and six managers. Each item pairs a neutral
 * label with an application setting and a value type, Numeric for auto-open settings and Enum for
 * open settings. InternalQueryMerit returns NoMerits for every other category.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Documents;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Links;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Memos;
using RENVETIX.ElsaTia.ApplicationModules.Managers.NetworkViews;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Quotations;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Tags;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Services
{
	internal class SystemReportExensionServiceImplementation : SystemReportExensionService
	{
		/// <summary>
		/// Adds no checks of its own beyond those of the base class.
		/// </summary>
		protected override void CheckParameters(Parameters parameters)
		{
			base.CheckParameters(parameters);
		}

		protected override void InternalExecute(Parameters parameters)
		{
			// Heading sections such as this one are added with no items, ahead of the groups they
			// introduce.
			parameters.AddSection(new Parameters.Section("## Project Launch Settings ##".NlsNeutral()));
			{
				// Each group sits in its own brace block so that the local name section can be
				// declared again in the next block.
				Parameters.Section section = new Parameters.Section("Auto Open Navigation Tools".NlsNeutral());
				// Auto-open settings are reported with ValueType.Numeric and the open-option
				// settings further down with ValueType.Enum, though both are
				// ApplicationSetting<int>.
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Documents List".NlsNeutral(), DocumentsBrowser.AutoOpenOptionSetting, Parameters.ValueType.Numeric));
				// Quotations use the Project-prefixed settings of QuotationsBrowser, unlike the
				// other lists.
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Quotations List".NlsNeutral(), QuotationsBrowser.ProjectAutoOpenOptionSetting, Parameters.ValueType.Numeric));
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Codes List".NlsNeutral(), CodesBrowser.AutoOpenOptionSetting, Parameters.ValueType.Numeric));
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Memos List".NlsNeutral(), MemosBrowser.AutoOpenOptionSetting, Parameters.ValueType.Numeric));
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Networks List".NlsNeutral(), NetworkViewsBrowser.AutoOpenOptionSetting, Parameters.ValueType.Numeric));
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Project Explorer".NlsNeutral(), ProjectExplorerBrowser.AutoOpenOptionSetting, Parameters.ValueType.Numeric));
				parameters.AddSection(section);
			}

			{
				Parameters.Section section = new Parameters.Section("Auto Open Managers".NlsNeutral());
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Document Manager".NlsNeutral(), DocumentsManager.AutoOpenOptionSetting, Parameters.ValueType.Numeric));
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Quotations Manager".NlsNeutral(), QuotationsManager.AutoOpenOptionSetting, Parameters.ValueType.Numeric));
				// The Codes labels map to CodesBrowser in the list groups and to TagsManager in
				// the manager groups.
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Codes Manager".NlsNeutral(), TagsManager.AutoOpenOptionSetting, Parameters.ValueType.Numeric));
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Memos Manager".NlsNeutral(), MemosManager.AutoOpenOptionSetting, Parameters.ValueType.Numeric));
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Networks Manager".NlsNeutral(), NetworkViewsManager.AutoOpenOptionSetting, Parameters.ValueType.Numeric));
				// The manager groups end with Link Manager, which has no counterpart in the list
				// groups.
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Link Manager".NlsNeutral(), LinkManager.AutoOpenOptionSetting, Parameters.ValueType.Numeric));

				parameters.AddSection(section);
			}

			parameters.AddSection(new Parameters.Section("## Window Location and Size ##".NlsNeutral()));
			{
				Parameters.Section section = new Parameters.Section("Open Navigation Tools".NlsNeutral());
				// Lists the same six lists as the auto-open group, in the same order, so each list
				// appears once under each heading.
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Documents List".NlsNeutral(), DocumentsBrowser.OpenOptionSetting, Parameters.ValueType.Enum));
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Quotations List".NlsNeutral(), QuotationsBrowser.ProjectOpenOptionSetting, Parameters.ValueType.Enum));
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Codes List".NlsNeutral(), CodesBrowser.OpenOptionSetting, Parameters.ValueType.Enum));
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Memos List".NlsNeutral(), MemosBrowser.OpenOptionSetting, Parameters.ValueType.Enum));
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Networks List".NlsNeutral(), NetworkViewsBrowser.OpenOptionSetting, Parameters.ValueType.Enum));
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Project Explorer".NlsNeutral(), ProjectExplorerBrowser.OpenOptionSetting, Parameters.ValueType.Enum));

				parameters.AddSection(section);
			}

			{
				Parameters.Section section = new Parameters.Section("Open Managers".NlsNeutral());
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Document Manager".NlsNeutral(), DocumentsManager.OpenOptionSetting, Parameters.ValueType.Enum));
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Quotations Manager".NlsNeutral(), QuotationsManager.OpenOptionSetting, Parameters.ValueType.Enum));
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Codes Manager".NlsNeutral(), TagsManager.OpenOptionSetting, Parameters.ValueType.Enum));
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Memos Manager".NlsNeutral(), MemosManager.OpenOptionSetting, Parameters.ValueType.Enum));
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Networks Manager".NlsNeutral(), NetworkViewsManager.OpenOptionSetting, Parameters.ValueType.Enum));
				section.AddItem(new Parameters.Item<ApplicationSetting<int>>("Link Manager".NlsNeutral(), LinkManager.OpenOptionSetting, Parameters.ValueType.Enum));

				parameters.AddSection(section);
            }
        }

        protected override RENVETIX.ElsaTia.Common.Services.ServiceMerit InternalQueryMerit(Parameters parameters)
        {
			// Starts from NoMerits so that any category other than XmlReport is declined.
			RENVETIX.ElsaTia.Common.Services.ServiceMerit result = new RENVETIX.ElsaTia.Common.Services.ServiceMerit(RENVETIX.ElsaTia.Common.Services.ServiceMerit.MeritEnum.NoMerits);

			if (parameters.RequestCategory == Parameters.Category.XmlReport)
			{
				// The merit for XML reports is the raw integer 2000 cast to MeritEnum rather than
				// a named member.
				result = new RENVETIX.ElsaTia.Common.Services.ServiceMerit((RENVETIX.ElsaTia.Common.Services.ServiceMerit.MeritEnum)2000);
			}

			return result;
		}
	}
}
