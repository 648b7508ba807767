using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using System.Collections.Generic;
using static RENVETIX.ElsaTia.Common.Contract;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
    /// <summary>
    /// The service to inject report sections to the ATLAS.ti System Report.
    /// </summary>
    public abstract class SystemReportExensionService : MultipleProviderServiceBase<SystemReportExensionService.Parameters>
    {
        /// <summary>
        /// Execute the service, find appropriate service and run the service.
        /// </summary>
        /// <param name="session">Current application session.</param>
        /// <param name="parameters">An object that instance of Parameters class, the parameter to inject report sections to the ATLAS.ti System Report.</param>
        public static void Execute(ApplicationSession session, Parameters parameters) => session.ExecuteMultipleProviderService<SystemReportExensionService, Parameters>(parameters);

        /// <inheritdoc/>
        protected override void CheckParameters(Parameters parameters) => RequiresNotNull(parameters, nameof(parameters));

        /// <inheritdoc/>
        protected SystemReportExensionService() { }

        /// <summary>
        /// The container of report entries, injected into the report by implemented services.
        /// </summary>
        public class Parameters
        {
            /// <summary>
            /// Section of injected information
            /// </summary>
            public List<Section> Sections { get; } = new List<Section>();

            /// <summary>
            /// The request category of services.
            /// </summary>
            public Category RequestCategory { get; set; } = Category.Undefined;

            /// <summary>
            /// Add a section to the injected report sections.
            /// </summary>
            /// <param name="section">The section to be added.</param>
            public void AddSection(Section section) => Sections.Add(section);

            /// <summary>
            /// A list of a pair of the information name and its value.
            /// </summary>
            public class Section
            {
                /// <summary>
                /// A string that represents the name of a section.
                /// </summary>
                public string Label { get; }

                /// <summary>
                /// An list of the information to be injected.
                /// </summary>
                public List<Item> Items { get; } = new List<Item>();

                /// <summary>
                /// Every public constructor goes through this one, so a section always starts with
                /// an empty item list.
                /// </summary>
                private Section() { }

                /// <summary>
                /// Instantiates a new instance of the <see cref="Section"/>
                /// </summary>
                /// <param name="label">A string that represents the name of a section.</param>
                public Section(string label) : this() => Label = label;

                /// <summary>
                /// Add an information pair to the section.
                /// </summary>
                /// <param name="item">The information pair to be added to the injected report sections.</param>
                public void AddItem(Item item) => Items.Add(item);
            }

            /// <summary>
            /// A pair of the information name to be injected in ATLAS.ti System Report.
            /// </summary>
            public class Item
            {
                /// <summary>
                /// String representing the item's name, which is to be injected into the report.
                /// </summary>
                public string Label { get; }
                /// <summary>
                /// Value type
                /// </summary>
                public ValueType ItemType { get; }

                /// <summary>
                /// Instantiates a new instance of the <see cref="Item"/>
                /// </summary>
                /// <param name="label">String representing the item's name, which is to be injected into the report.</param>
                public Item(string label, ValueType itemType)
                {
                    // The label is stored as given, with no null or empty check.
                    Label = label;
                    ItemType = itemType;
                }
            }

            /// <summary>
            /// Typed item holding a value. ItemType is stored next to the value so a reader can
            /// tell the kind without inspecting T.
            /// </summary>
            public class Item<T> : Item
            {
                /// <summary>
                /// Value, the value of the information item.
                /// </summary>
                public T Value { get; }

                /// <summary>
                /// Instantiates a new instance of the <see cref="Item{T}"/>
                /// </summary>
                /// <param name="label">String representing the item's name, which is to be injected into the report.</param>
                /// <param name="value">Value, the value of the information item.</param>
                public Item(string label, T value, ValueType itemType) : base(label, itemType)
                {
                    Value = value;
                }
            }

            /// <summary>
            /// Service Request Classification.
            /// </summary>
            public enum Category
            {
                /// <summary>
                /// Undefined
                /// </summary>
                Undefined,

                /// <summary>
                /// Launch Settings Gallary.
                /// </summary>
                LaunchSettings,

                /// <summary>
                /// The system report written as XML, which holds the launch settings gallery.
                /// </summary>
                XmlReport = LaunchSettings
            }

            /// <summary>
            /// OpenOption is pinned to 0. AutoOpenOption follows as 1.
            /// </summary>
            public enum ValueType
            {
                OpenOption = 0,
                AutoOpenOption,

                /// <summary>
                /// Names the report's writers give: an open option is reported as an enum value,
                /// an auto-open option as a plain number.
                /// </summary>
                Enum = OpenOption,
                Numeric = AutoOpenOption
            }
        }
    }
}
