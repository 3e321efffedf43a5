/*
 * Defines the serialized shape of customer billing records and the wrapper that returns them.
 * CUSTOMER_Model_List pairs a list of records with a list of Response entries. Every record member
 * is a string that is left out of the output when null, so callers fill in only the fields a given
 * operation needs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace WcfService1.MODEL
{
    /// <summary>
    /// Both lists are written even when null, because these members keep the default
    /// EmitDefaultValue of true; a reply with no rows still carries a data member.
    /// </summary>
    [DataContract]
    public class CUSTOMER_Model_List
    {
        [DataMember]
        public List<CUSTOMER_Model> data { get; set; }
        [DataMember]
        public List<Response> response { get; set; }
    }

    /// <summary>
    /// No Name is set on any DataMember, so each wire name is the property name exactly, spellings
    /// such as CONATCT_PERSON included; renaming a property breaks clients that read the old name.
    /// </summary>
    [DataContract]
    public class CUSTOMER_Model
        {

        /// <summary>
        /// EmitDefaultValue = false drops a member whose value is null, so a record with nothing
        /// set serializes with no members and readers must treat a missing member as null.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string VENDER_ID { get; set; }


        [DataMember(EmitDefaultValue = false)]
        public string VENDER_SETTLE_ID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string AEON_INVOICE_AMT_TDS { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string VENDER_ADJUST_AMOUNT { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string VENDER_ADJUST_REMARK { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string CUSTOMER_TRANSACTION_ID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string VENDER_TRANSACTION_ID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string CUSTOMER_ID { get; set; }


        [DataMember(EmitDefaultValue = false)]
        public string VENDER_NAME { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string CUSTOMER_NAME { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string SUB_CUSTOMER_NAME { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string SITE_DESCRIPTION { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string CONATCT_PERSON { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string MOBILE { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string CITY { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string CITY_ID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string STATE { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ADDRESS { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string GST { get; set; }

        /// <summary>
        /// Amounts are strings, so the contract does no numeric check; any sum or comparison needs
        /// parsing first, and a value like "1,200.50" arrives as that exact text.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string AMOUNT_PAYABLE { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string SGST { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string CGST { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string VENDER_AMOUNT { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string VENDER_AMOUNT_PAID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string VEDER_PAYMENT_STATUS { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string CUSTOMER_PAYMENT_STATUS { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string REMARKS { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string MODE_OF_PAYMENT { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string CONTRACTOR_INVOICE_NO { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string AMOUNT_PAID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string FINAL_AMOUNT { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string VENDER_BILL_ID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string VENDER_INVOICE_PATH { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string AEON_INVOICE_PATH { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string AEON_INVOICE_AMT { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string AEON_INVOICE_AMT_PAID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string AEON_REMARKS { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string AEON_MODE_OF_PAYMENT { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string AEON_INVOICE_NO { get; set; }

        /// <summary>
        /// Dates are strings too, so their format is whatever the writer put in.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string AEON_INVOICE_DATE { get; set; }
        
        /// <summary>
        /// STATUS and DELETED are plain strings as well; the contract fixes no set of allowed
        /// values.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string STATUS { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string DELETED { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string CREATED_ON { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string CREATED_BY { get; set; }
        
    }

}
