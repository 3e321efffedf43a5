/*
 * Holds a code and message pair carried in each list wrapper's response list.
 */
using System.Runtime.Serialization;
using System.Web;

namespace WcfService1.MODEL
{
    public class Response
    {
        [DataMember]
        public string CODE { get; set; }
        [DataMember]
        public string MESSAGE { get; set; }

    }
}
