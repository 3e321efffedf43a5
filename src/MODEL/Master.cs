/*
 * Carries a list of id and text pairs with response entries; Response comes from
 * WcfService1.MODEL, a namespace that differs from this one by case.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;
using WcfService1.MODEL;

namespace WcfService1.Model
{
   [DataContract]
    public class Select2list
    {
        [DataMember]
        public List<Select2> data { get; set; }

        [DataMember]
        public List<Response> response { get; set; }
    }

    [DataContract]
    public class Select2
    {
        [DataMember]
        public string id { get; set; }
        [DataMember]
        public string text { get; set; }
    }
}
