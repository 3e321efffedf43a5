/*
 * Defines the serialized vendor record and its list wrapper, which returns vendor rows together
 * with Response entries. Every record member is a string dropped from output when null, and wire
 * names match property names exactly.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace WcfService1.MODEL
{
    [DataContract]
    public class VENDER_Model_List
    {
        [DataMember]
        public List<VENDER_Model> data { get; set; }
        [DataMember]
        public List<Response> response { get; set; }
    }

    [DataContract]
    public class VENDER_Model
    {

        [DataMember(EmitDefaultValue = false)]
        public string VENDER_ID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string NAME { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string CONATCT_PERSON { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string MOBILE { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string CITY { get; set; }

        /// <summary>
        /// CITY and CITY_ID are separate members, and nothing here keeps them consistent with each
        /// other.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string CITY_ID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ADDRESS { get; set; }

        /// <summary>
        /// TOTAL_BUSINESS_GIVEN, TOTAL_BUSINESS_PAID and TOTAL_PENDING_BUSINESS_AMOUNT are stored
        /// strings; the model computes none of them and enforces no relation between them.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string TOTAL_BUSINESS_GIVEN { get; set; }

        /// <summary>
        /// CREATED_ON is a string, so its format depends on the writer.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string CREATED_ON { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string CREATED_BY { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string STATE { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string STATUS { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string DELETED { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string TOTAL_BUSINESS_PAID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string TOTAL_PENDING_BUSINESS_AMOUNT { get; set; }
    }

}
