/*
 * Pairs a uuid with a PlainJson payload; plainData is a field, not a property.
 */
namespace QuataNo.Models.Entity
{
    public class P7QRCodeNtt
    {
        public string uuid{set;get;}
        public PlainJson plainData;
    }

        public class PlainJson
        {
            public string data{set;get;}
            public string username{set;get;}
            public string projectId{set;get;}
        }
}
