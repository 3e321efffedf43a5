using System;
using System.IO;
using System.Linq;
using WcfService1.MODEL;

namespace WcfService1.Tests
{
    /// <summary>
    /// Makes the rows that a test needs through the service itself, each with a name of its own, so
    /// tests do not meet each other's rows in the shared database.
    /// </summary>
    internal static class TestData
    {
        public static string Unique(string prefix)
        {
            return prefix + " " + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        /// <summary>The checkout's root, where start.sh keeps .run/ (the mail stand-in writes into .run/mail).</summary>
        public static string ProjectRoot()
        {
            var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(folder.FullName, "stubs")))
            {
                folder = folder.Parent;
            }
            return folder.FullName;
        }

        /// <summary>Adds a city to the state and answers its CITY_ID.</summary>
        public static string City(Service1 service, string state)
        {
            service.insert_city(new User_Model { STATE = state, CITY = "Surat" });
            return service.Get_CITY_Dropdown(state).data.Single().id;
        }

        /// <summary>Adds a vendor in a city of its own and answers it as Get_VENDER lists it.</summary>
        public static VENDER_Model Vendor(Service1 service)
        {
            string name = Unique("Vendor");
            service.Insert_VENDER(new VENDER_Model
            {
                NAME = name, CONATCT_PERSON = "Ravi", MOBILE = "9800000002", CITY = City(service, Unique("State")),
                ADDRESS = "Ring Road", CREATED_BY = "1"
            });
            return service.Get_VENDER("", "").data.Single(vendor => vendor.NAME == name);
        }

        /// <summary>A work order as a form sends it: the amounts given, the other fields empty.</summary>
        public static CUSTOMER_Model NewCustomer(string venderId, string venderAmount, string venderPaid, string invoice, string invoicePaid)
        {
            return new CUSTOMER_Model
            {
                VENDER_ID = venderId, CUSTOMER_NAME = Unique("Customer"), SUB_CUSTOMER_NAME = "Sub", SITE_DESCRIPTION = "Site",
                CONATCT_PERSON = "Asha", MOBILE = "9800000003", CITY = "", ADDRESS = "", GST = "", AMOUNT_PAYABLE = "",
                SGST = "", CGST = "", VENDER_AMOUNT = venderAmount, VENDER_AMOUNT_PAID = venderPaid, AEON_INVOICE_AMT = invoice,
                AEON_INVOICE_AMT_PAID = invoicePaid, AEON_INVOICE_AMT_TDS = "", MODE_OF_PAYMENT = "", CONTRACTOR_INVOICE_NO = "",
                REMARKS = "", AEON_REMARKS = "", AEON_MODE_OF_PAYMENT = "", AEON_INVOICE_NO = "", AEON_INVOICE_DATE = "",
                CREATED_BY = "1"
            };
        }

        /// <summary>Adds the work order and answers its CUSTOMER_ID.</summary>
        public static string Customer(Service1 service, string venderId, string venderAmount = "1000", string venderPaid = "0",
            string invoice = "1500", string invoicePaid = "0")
        {
            return service.Insert_CUSTOMER(NewCustomer(venderId, venderAmount, venderPaid, invoice, invoicePaid)).data[0].CUSTOMER_ID;
        }

        /// <summary>The work order as Get_CUSTOMER lists it.</summary>
        public static CUSTOMER_Model Listed(Service1 service, string customerId)
        {
            return service.Get_CUSTOMER(customerId, "").data.SingleOrDefault();
        }
    }
}
