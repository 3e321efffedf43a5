/*
 * Defines the serialized user record and its list wrapper, which pairs user rows with Response
 * entries. Each record member is a string omitted from the output when null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace WcfService1.MODEL
{
    [DataContract]
    public class User_Model_List
    {
        [DataMember]
        public List<User_Model> data { get; set; }
        [DataMember]
        public List<Response> response { get; set; }
    }

    [DataContract]
    public class User_Model
    {

        [DataMember(EmitDefaultValue = false)]
        public string USER_ID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string STATE { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string CITY { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string NAME { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string EMAIL { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string MOBILE { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string USERNAME { get; set; }

        /// <summary>
        /// PASSWORD and NEW_PASSWORD serialize like any other member, so they appear in output
        /// whenever set; leaving them null keeps them out of a reply.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string PASSWORD { get; set; }

        /// <summary>
        /// ROLE_ID is text, so a role is whatever string the writer stores; nothing here limits it.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string ROLE_ID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string STATUS { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string DELETED { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string NEW_PASSWORD { get; set; }
        
    }

}
