/*
 * Proximity operator that keeps items which follow an item of the second operand within Distance,
 * scaled by the document's media type. Serialize writes the base data, then version byte 1, then
 * Distance as an Int32. The materializer constructor reads the same values back in that order.
 */
namespace RENVETIX.ElsaTia.Model.Query
{
    using System.Collections.Generic;
    using System.Linq;

    using Model.Core;
    using Model.CoreModel;
    using RENVETIX.ElsaTia.Common;

    public class FollowsOperator<T> : ProximityOperator<T>
        where T : ProjectLibraryObject
    {
        /// <summary>
        /// Distance defaults to 1.
        /// </summary>
        public FollowsOperator()
            : this(1)
        {
        }

        public FollowsOperator(int distance)
        {
            Distance = distance;
        }

        internal FollowsOperator(QueryTermMaterializer materializer)
            : base(materializer)
        {
            // The base constructor has already read the base data, so the version byte comes next,
            // matching the write order in Serialize. For any version other than 1 UnknownVersion
            // handles it, and if it returns, Distance keeps its default of 0.
            byte version = materializer.ReadVersion();
            if (version == 1)
            {
                Distance = materializer.Reader.ReadInt32();
            }
            else
            {
                materializer.UnknownVersion(version, this);
            }
        }

        internal override void Serialize(QueryTermSerializer serializer)
        {
            base.Serialize(serializer);

            serializer.WriteVersion(1);
            serializer.Writer.Write(Distance);
        }

        public override QueryTermType Type
        {
            get { return QueryTermType.FollowsOperator; }
        }

        public int Distance { get; set; }

        protected override IEnumerable<T> GetQuery(IGrouping<Document, T> quotGroup1, T quot2)
        {
            Contract.RequiresNotNull(quotGroup1, "quotGroup1");

            // Distance is given in units that are converted through a multiplier per media type.
            // Example: Distance 3 with a multiplier of 10 lets an item be up to 30 location units
            // after quot2.
            int multiplier = LocationDistanceMultipliers[quotGroup1.Key.Medium.MediaType];
            return quotGroup1.Where(q => ((IProximity<T>)q).Follows(quot2, Distance * multiplier));
        }
    }
}
