/*
 * Defines the serialized dashboard summary and its wrapper, which carries summary rows alongside
 * Response entries. Counts and amounts are all strings, omitted when null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace WcfService1.MODEL
{
    [DataContract]
    public class dashboard_model_list
    {
        [DataMember]
        public List<dashboard_model> data { get; set; }
        [DataMember]
        public List<Response> response { get; set; }
    }

    [DataContract]
    public class dashboard_model
    {

        [DataMember(EmitDefaultValue = false)]
        public string VENDER_COUNT { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string CUSTOMER_COUNT { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string VENDER_AMOUNT { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string VENDER_AMOUNT_PAID { get; set; }

        /// <summary>
        /// Pending amounts are carried as given; no subtraction happens here, so they match the
        /// totals only if the writer made them match.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string PENDING_VENDER_AMOUNT { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string AEON_INVOICE_AMT { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string AEON_INVOICE_AMT_PAID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string PENDING_AEON_AMOUNT { get; set; }

        /// <summary>
        /// Likewise the two profit figures are plain strings, not values derived in this model.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string PROFIT_AMOUNT { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string PROFIT_AMOUNT_IN_ACCOUNT { get; set; }
    }

}
