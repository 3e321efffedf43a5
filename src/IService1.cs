/*
 * Declares the HTTP routes of the service: dropdown lists of states, cities, customers and
 * vendors; records for users, vendors and customers; per customer, payments received, payments to
 * the vendor, vendor bills and vendor settle amounts; a dashboard of totals; and two invoice
 * uploads. Most record kinds follow one cycle. Insert_ and Update_ take the record as the JSON
 * body. Get_ reads rows filtered by ids and a STATUS. Deleted_ takes an id, STATUS and ACTION in
 * the query string and sends no body. All four transaction kinds share CUSTOMER_Model and
 * CUSTOMER_Model_List, so one model carries the fields of every kind. Each result holds a response
 * list, whose first item carries CODE and MESSAGE, and a data list.
 */
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using WcfService1.MODEL;
using WcfService1.Model;

namespace WcfService1
{
    /// <summary>
    /// The REST contract that Service1 implements: reads are GET, the rest POST; string parameters
    /// travel in the query string, a model in the JSON body, a Stream as the raw (multipart) body.
    /// </summary>
    [ServiceContract]
    public interface IService1
    {
        /// <summary>
        /// Lists the cities of the state whose name is passed as state_id, which is the name stored
        /// by insert_city. Each item's id is the city id and its text is the city name. A state
        /// without cities gives null data, not an empty list, with the message Data not available.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "Get_CITY_Dropdown?state_id={state_id}", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        Select2list Get_CITY_Dropdown(string state_id);

        [OperationContract]
        [WebGet(UriTemplate = "Get_Customer_Dropdown", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        Select2list Get_Customer_Dropdown();

        /// <summary>
        /// Each state appears once even when several cities name it. Its id and its text are both
        /// the state's name.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "Get_STATE_Dropdown", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        Select2list Get_STATE_Dropdown();

        [OperationContract]
        [WebGet(UriTemplate = "Get_Vender_select", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        Select2list Get_Vender_select();

        /// <summary>
        /// With the Bare body style, the JSON body is the User_Model itself and is not wrapped in
        /// an object named after the parameter.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Insert_User", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        User_Model_List Insert_User(User_Model model);

        /// <summary>
        /// The tests send only STATE and CITY here. A new pair answers CODE 200 with the same
        /// wording as a user insert. Repeating the same pair answers 409, User already in the
        /// system.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "insert_city", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        User_Model_List insert_city(User_Model model);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Update_User", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        User_Model_List Update_User(User_Model model);

        /// <summary>
        /// POST with no body: the id, the new STATUS and the ACTION all come from the query string,
        /// and a variable left out of the query reaches the method as null.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Deleted_User?USER_ID={USER_ID}&STATUS={STATUS}&ACTION={ACTION}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        User_Model_List Deleted_User(string USER_ID, string STATUS, string ACTION);

        [OperationContract]
        [WebGet(UriTemplate = "Get_User?USER_ID={USER_ID}&STATUS={STATUS}", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        User_Model_List Get_User(string USER_ID, string STATUS);

        /// <summary>
        /// Totals for one vendor's customers that are not deleted. Empty year and month give totals
        /// over all dates, while a year and month matching no customer give counts of 0 and zero
        /// amounts. With a vendor amount of 1000 and 400 paid, and an invoice of 1500 with 600
        /// paid, the tests expect pending amounts of 600 and 900, PROFIT_AMOUNT 500 and
        /// PROFIT_AMOUNT_IN_ACCOUNT 200.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "Get_dashboard?VENDER_ID={VENDER_ID}&year={year}&month={month}", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        dashboard_model_list Get_dashboard(string VENDER_ID, string year, string month);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Change_Password", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        User_Model_List Change_Password(User_Model model);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Forgot_Password", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        User_Model_List Forgot_Password(User_Model model);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Insert_VENDER", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        VENDER_Model_List Insert_VENDER(VENDER_Model model);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Update_VENDER", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        VENDER_Model_List Update_VENDER(VENDER_Model model);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Deleted_VENDER?VENDER_ID={VENDER_ID}&STATUS={STATUS}&ACTION={ACTION}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        VENDER_Model_List Deleted_VENDER(string VENDER_ID, string STATUS, string ACTION);

        [OperationContract]
        [WebGet(UriTemplate = "Get_VENDER?VENDER_ID={VENDER_ID}&STATUS={STATUS}", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        VENDER_Model_List Get_VENDER(string VENDER_ID, string STATUS);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Insert_CUSTOMER", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Insert_CUSTOMER(CUSTOMER_Model model);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Update_CUSTOMER", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Update_CUSTOMER(CUSTOMER_Model model);

        /// <summary>
        /// Takes and returns the customer types, although its route names a vendor.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Update_Vender_adjust", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Update_Vender_adjust(CUSTOMER_Model model);

        /// <summary>
        /// With STATUS DELETED and ACTION DELETE, the customer drops out of the dashboard's counts
        /// and sums.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Deleted_CUSTOMER?CUSTOMER_ID={CUSTOMER_ID}&STATUS={STATUS}&ACTION={ACTION}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Deleted_CUSTOMER(string CUSTOMER_ID, string STATUS, string ACTION);

        [OperationContract]
        [WebGet(UriTemplate = "Get_CUSTOMER?CUSTOMER_ID={CUSTOMER_ID}&STATUS={STATUS}", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Get_CUSTOMER(string CUSTOMER_ID, string STATUS);

        /// <summary>
        /// Adds AEON_INVOICE_AMT_PAID to the customer's paid total and sets the payment status from
        /// it. On an invoice of 1500, a payment of 500 gives PARTIALLY PAID, and a further 1000
        /// reaches 1500 and PAID. A CUSTOMER_ID that matches no customer gives CODE 409.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Insert_CUSTOMER_TRANSACTION", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Insert_CUSTOMER_TRANSACTION(CUSTOMER_Model model);

        /// <summary>
        /// Finds the payment by CUSTOMER_TRANSACTION_ID and moves the paid total by the new amount
        /// minus the old one. For example, 1500 paid and then updated to 400 leaves 400, not 1900.
        /// An unknown id gives 409.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Update_CUSTOMER_TRANSACTION", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Update_CUSTOMER_TRANSACTION(CUSTOMER_Model model);

        /// <summary>
        /// The first parameter, named CUSTOMER_ID, carries the transaction id. ACTION DELETE takes
        /// the AMOUNT_PAID given here off the customer's paid total. A status change such as HOLD
        /// with ACTION ACTIVE leaves the total alone. The message names the STATUS, and a row
        /// already deleted gives Data not available.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Deleted_CUSTOMER_TRANSACTION?CUSTOMER_ID={CUSTOMER_ID}&STATUS={STATUS}&ACTION={ACTION}&CREATED_BY={CREATED_BY}&AMOUNT_PAID={AMOUNT_PAID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Deleted_CUSTOMER_TRANSACTION(string CUSTOMER_ID, string STATUS, string ACTION, string CREATED_BY, string AMOUNT_PAID);

        /// <summary>
        /// An empty string leaves a filter out; with STATUS empty, deleted payments are not listed.
        /// Each row also carries the customer's and the vendor's names.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "Get_CUSTOMER_TRANSACTION?CUSTOMER_ID={CUSTOMER_ID}&VENDER_ID={VENDER_ID}&STATUS={STATUS}", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Get_CUSTOMER_TRANSACTION(string CUSTOMER_ID, string VENDER_ID, string STATUS);

        /// <summary>
        /// Works like the customer payment route, but on VENDER_AMOUNT_PAID against the vendor
        /// amount, with the status in VEDER_PAYMENT_STATUS. On an amount of 1000, a payment of 400
        /// gives PARTIALLY PAID and a further 600 gives PAID.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Insert_VENDER_TRANSACTION", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Insert_VENDER_TRANSACTION(CUSTOMER_Model model);

        /// <summary>
        /// The row is matched by VENDER_TRANSACTION_ID, yet Get_VENDER_TRANSACTION returns that id
        /// in CUSTOMER_TRANSACTION_ID. The paid total moves by the difference, so 1000 updated to
        /// 250 leaves 250.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Update_VENDER_TRANSACTION", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Update_VENDER_TRANSACTION(CUSTOMER_Model model);

        /// <summary>
        /// As with customer payments, CUSTOMER_ID carries the transaction id and DELETE takes
        /// AMOUNT_PAID off the vendor paid total. An id matching no row, such as 0, gives Data not
        /// available.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Deleted_VENDER_TRANSACTION?CUSTOMER_ID={CUSTOMER_ID}&STATUS={STATUS}&ACTION={ACTION}&CREATED_BY={CREATED_BY}&AMOUNT_PAID={AMOUNT_PAID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Deleted_VENDER_TRANSACTION(string CUSTOMER_ID, string STATUS, string ACTION, string CREATED_BY, string AMOUNT_PAID);

        [OperationContract]
        [WebGet(UriTemplate = "Get_VENDER_TRANSACTION?CUSTOMER_ID={CUSTOMER_ID}&VENDER_ID={VENDER_ID}&STATUS={STATUS}", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Get_VENDER_TRANSACTION(string CUSTOMER_ID, string VENDER_ID, string STATUS);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Upload_Invoice", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Upload_Invoice(Stream stream);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Upload_Invoice_AEON", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Upload_Invoice_AEON(Stream stream);

        /// <summary>
        /// AMOUNT_PAID is stored and read back as AMOUNT_PAYABLE, while FINAL_AMOUNT, GST, SGST and
        /// CGST come back as sent. An unknown CUSTOMER_ID is refused with the message Vender Bill
        /// Record already in the system.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Insert_VENDER_Bill", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Insert_VENDER_Bill(CUSTOMER_Model model);

        /// <summary>
        /// Matched by VENDER_BILL_ID, which Get_VENDER_Bill returns in CUSTOMER_TRANSACTION_ID. An
        /// unknown id gives 409.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Update_VENDER_Bill", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Update_VENDER_Bill(CUSTOMER_Model model);

        /// <summary>
        /// CUSTOMER_ID carries the bill id. After HOLD, the bill is listed under STATUS HOLD. After
        /// DELETE, the list with no filter comes back empty rather than null.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Deleted_VENDER_Bill?CUSTOMER_ID={CUSTOMER_ID}&STATUS={STATUS}&ACTION={ACTION}&CREATED_BY={CREATED_BY}&AMOUNT_PAID={AMOUNT_PAID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Deleted_VENDER_Bill(string CUSTOMER_ID, string STATUS, string ACTION, string CREATED_BY, string AMOUNT_PAID);

        [OperationContract]
        [WebGet(UriTemplate = "Get_VENDER_Bill?CUSTOMER_ID={CUSTOMER_ID}&VENDER_ID={VENDER_ID}&STATUS={STATUS}", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Get_VENDER_Bill(string CUSTOMER_ID, string VENDER_ID, string STATUS);

        /// <summary>
        /// Follows the same cycle as bills: AMOUNT_PAID is read back as AMOUNT_PAYABLE, and updates
        /// use VENDER_SETTLE_ID. An unknown customer gets the message Vendor Settle Amount Record
        /// already in the system.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Insert_VENDER_SETTLE", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Insert_VENDER_SETTLE(CUSTOMER_Model model);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Update_VENDER_SETTLE", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Update_VENDER_SETTLE(CUSTOMER_Model model);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "Deleted_VENDER_SETTLE?CUSTOMER_ID={CUSTOMER_ID}&STATUS={STATUS}&ACTION={ACTION}&CREATED_BY={CREATED_BY}&AMOUNT_PAID={AMOUNT_PAID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Deleted_VENDER_SETTLE(string CUSTOMER_ID, string STATUS, string ACTION, string CREATED_BY, string AMOUNT_PAID);

        [OperationContract]
        [WebGet(UriTemplate = "Get_VENDER_SETTLE?CUSTOMER_ID={CUSTOMER_ID}&VENDER_ID={VENDER_ID}&STATUS={STATUS}", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CUSTOMER_Model_List Get_VENDER_SETTLE(string CUSTOMER_ID, string VENDER_ID, string STATUS);
    }
}
