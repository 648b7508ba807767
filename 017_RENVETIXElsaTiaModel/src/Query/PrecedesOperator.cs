/*
 * Proximity operator that keeps items which precede an item of the second operand within Distance,
 * scaled by the document's media type. Distance is serialized after the base data with version
 * byte 1, and the materializer constructor reads the values back in the same order. The default
 * distance is 1.
 */
namespace RENVETIX.ElsaTia.Model.Query
{
    using System.Collections.Generic;
    using System.Linq;
    using Model.Core;
    using Model.CoreModel;
    using RENVETIX.ElsaTia.Common;

    public class PrecedesOperator<T> : ProximityOperator<T>
        where T : ProjectLibraryObject
    {
        public PrecedesOperator()
            : this(1)
        {
        }

        public PrecedesOperator(int distance)
        {
            Distance = distance;
        }

        internal PrecedesOperator(QueryTermMaterializer materializer)
            : base(materializer)
        {
            // The version byte follows the base data, as in Serialize. For an unknown version
            // UnknownVersion handles it, and if it returns, Distance stays 0.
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
            get { return QueryTermType.PrecedesOperator; }
        }

        public int Distance { get; set; }

        protected override IEnumerable<T> GetQuery(IGrouping<Document, T> quotGroup1, T quot2)
        {
            // The multiplier depends on the media type of the group's document. Example: Distance
            // 2 with a multiplier of 5 lets an item be up to 10 location units before quot2.
            int multiplier = LocationDistanceMultipliers[quotGroup1.Key.Medium.MediaType];
            return quotGroup1.Where(q => ((IProximity<T>)q).Precedes(quot2, Distance * multiplier));
        }
    }
}
