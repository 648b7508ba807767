/*
 * Base for locations inside a PDF, holding an inclusive page range (FirstPage, LastPage) in the
 * model's property storage and leaving the spatial relations to concrete subclasses. Both page
 * numbers are read and written through static property definitions that reach private slots of the
 * nested Properties storage. Relations such as enclosing, overlapping, following and preceding are
 * declared once per argument kind, text or graphic, so each subclass supplies the comparison for
 * both partner types. The description properties derive start, end and page count from the two
 * page numbers.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    [InternalDoNotObfuscate]
    public abstract class PDFLocation: Location, IPDFLocation
    {
        /// <summary>
        /// Hides the base Definition with the typed PDF definition; it casts whatever
        /// DefinitionOverride returns, which here is AtlasModelDefinition.Current.PDFLocation.
        /// </summary>
        public new PDFLocationDefinition Definition => (PDFLocationDefinition) DefinitionOverride;
        private protected override CoreFramework.Definitions.ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.PDFLocation;

        protected override CoreFramework.PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }
        
        /// <summary>
        /// Holds both page numbers in private slots that only the nested definition classes touch.
        /// </summary>
        public class Properties : Location.Properties
        {
            // ReSharper disable once UnusedAutoPropertyAccessor.Local
            private int FirstPage { get; set; }
            // ReSharper disable once UnusedAutoPropertyAccessor.Local
            private int LastPage { get; set; }

            /// <summary>
            /// Both definitions are taken from AtlasModelDefinition.Current when Properties is
            /// first initialized.
            /// </summary>
            internal static readonly FirstPagePropertyDefinition FirstPageProperty = AtlasModelDefinition.Current.PDFLocation.FirstPageProperty;
            internal static readonly LastPagePropertyDefinition LastPageProperty = AtlasModelDefinition.Current.PDFLocation.LastPageProperty;

            /*
            ** FirstPageProperty
            */
            public sealed class FirstPagePropertyDefinition : CoreFramework.Definitions.PropertyDefinition<PDFLocation, Properties, int>
            {
                public PDFLocationDefinition Class { get; }

                /// <summary>
                /// The name handed to the base follows the outer FirstPage property through nameof.
                /// </summary>
                internal FirstPagePropertyDefinition(PDFLocationDefinition @class)
                    : base(@class, nameof(PDFLocation.FirstPage))
                {
                    Class = @class;
                }

                /// <summary>
                /// Owner and transaction are ignored; the value is the raw slot, and every other
                /// accessor in both definitions works the same way.
                /// </summary>
                protected override int GetPropertyValue(PDFLocation propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
                {
                    return propertyStorage.FirstPage;
                }

                protected override void SetPropertyValue(PDFLocation propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, int value)
                {
                    propertyStorage.FirstPage = value;
                }
            }

            /*
            ** LastPageProperty
            */
            public sealed class LastPagePropertyDefinition : CoreFramework.Definitions.PropertyDefinition<PDFLocation, Properties, int>
            {
                public PDFLocationDefinition Class { get; }

                internal LastPagePropertyDefinition(PDFLocationDefinition @class)
                    : base(@class, nameof(PDFLocation.LastPage))
                {
                    Class = @class;
                }

                protected override int GetPropertyValue(PDFLocation propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction)
                {
                    return propertyStorage.LastPage;
                }

                protected override void SetPropertyValue(PDFLocation propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, int value)
                {
                    propertyStorage.LastPage = value;
                }
            }
        }

        /// <summary>
        /// Reads and writes go through the property definition, never the storage slot directly.
        /// </summary>
        public int FirstPage
        {
            get => GetProperty(Properties.FirstPageProperty);
            set => SetProperty(Properties.FirstPageProperty, value);
        }

        public int LastPage
        {
            get => GetProperty(Properties.LastPageProperty);
            set => SetProperty(Properties.LastPageProperty, value);
        }

        // For materialization only
        private PDFLocation() : base(InstantiationReason.Materialization, Guid.Empty)
        {
        }

        /// <summary>
        /// Subclasses pass their own instantiation reason and id straight through to Location.
        /// </summary>
        protected PDFLocation(InstantiationReason reason, Guid guid) : base(reason, guid)
        {
        }

        /// <summary>
        /// The explicit interface method hands back this instance itself, not a copy.
        /// </summary>
        PDFLocation IPDFLocation.ToLibraryLocation()
        {
            return this;
        }

        /// <summary>
        /// No PDF-specific checks; the base checks run unchanged, here and in CheckModelIntegrity.
        /// </summary>
        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);
        }

        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);
        }

        /// <summary>
        /// Each relation comes in a text and a graphic variant typed to the concrete argument, so
        /// implementations need no casts; every concrete PDF location must implement all twelve.
        /// </summary>
        internal abstract bool EnclosesTextLocation(PDFTextLocation location);
        internal abstract bool EnclosesGraphicLocation(PDFGraphicLocation location);

        internal abstract bool WithinTextLocation(PDFTextLocation location);
        internal abstract bool WithinGraphicLocation(PDFGraphicLocation location);

        internal abstract bool OverlappedByTextLocation(PDFTextLocation location);
        internal abstract bool OverlappedByGraphicLocation(PDFGraphicLocation location);

        internal abstract bool OverlapsTextLocation(PDFTextLocation location);
        internal abstract bool OverlapsGraphicLocation(PDFGraphicLocation location);

        /// <summary>
        /// Follows and Precedes also take a maxDistance bound, passed in by the caller.
        /// </summary>
        internal abstract bool FollowsTextLocation(PDFTextLocation location, int maxDistance);
        internal abstract bool FollowsGraphicLocation(PDFGraphicLocation location, int maxDistance);

        internal abstract bool PrecedesTextLocation(PDFTextLocation location, int maxDistance);
        internal abstract bool PrecedesGraphicLocation(PDFGraphicLocation location, int maxDistance);

        /// <summary>
        /// Start and end descriptions are the bare page numbers.
        /// </summary>
        public override string StartDescription => $"{FirstPage}".NlsNeutral();

        public override string EndDescription => $"{LastPage}".NlsNeutral();
             
        /// <summary>
        /// Counts pages inclusively: FirstPage 3 and LastPage 5 give 3; equal pages give 1.
        /// </summary>
        public override string ExtentDescription => $"{LastPage - FirstPage + 1}".NlsNeutral();
    }
}
