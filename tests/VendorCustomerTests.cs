/*
 * Exercises the vendor and work-order (customer) operations of Service1 against its database. Rows
 * come from TestData, and each vendor has a unique name in a city of a unique state, so listings
 * match only the test's own rows. Ids are read back from the listings. The vendor listing's totals
 * come from its customers' amounts, and each work order's payment statuses come from the amounts
 * paid; several tests check both with worked numbers. The upload tests build a multipart body by
 * hand through Upload, then check the saved file and the path recorded on the work order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using WcfService1.MODEL;
using WcfService1.Model;
using Xunit;

namespace WcfService1.Tests
{
    public class VendorCustomerTests
    {
        private readonly Service1 service = new Service1();

        private VENDER_Model ListedVendor(string venderId)
        {
            // SingleOrDefault answers null once a deleted vendor has left the listing.
            return service.Get_VENDER(venderId, "").data.SingleOrDefault();
        }

        [Fact]
        public void InsertVender_AddsOnce_ThenAnswersDataConflictForTheSameName()
        {
            // The same model is inserted twice, so the second insert meets its own unique name; no
            // city is needed for that.
            var vendor = new VENDER_Model { NAME = TestData.Unique("Vendor"), CONATCT_PERSON = "Ravi", CITY = "", CREATED_BY = "1" };

            var first = service.Insert_VENDER(vendor);
            var again = service.Insert_VENDER(vendor);

            Assert.Equal("Vender added successfully.", first.response[0].MESSAGE);
            Assert.Equal("409", again.response[0].CODE);
            Assert.Equal("Vender already in the system.", again.response[0].MESSAGE);
        }

        [Fact]
        public void UpdateVender_ChangesTheListedVendor_AndNotAnUnknownOne()
        {
            VENDER_Model vendor = TestData.Vendor(service);
            string otherCity = TestData.City(service, TestData.Unique("State"));
            vendor.MOBILE = "9800000099";
            // The listing gives the city's name in CITY and its id in CITY_ID, while TestData.City
            // answers an id; that is why the check below compares with CITY_ID.
            vendor.CITY = otherCity;

            var updated = service.Update_VENDER(vendor);
            // VENDER_ID "0" matches no row, so this update answers 409.
            var unknown = service.Update_VENDER(new VENDER_Model { VENDER_ID = "0", NAME = "x" });

            Assert.Equal("Vender updated successfully.", updated.response[0].MESSAGE);
            VENDER_Model listed = ListedVendor(vendor.VENDER_ID);
            Assert.Equal("9800000099", listed.MOBILE);
            Assert.Equal(otherCity, listed.CITY_ID);
            Assert.Equal("409", unknown.response[0].CODE);
        }

        [Fact]
        public void DeletedVender_ActiveSetsTheStatus_DeleteLeavesTheList_UnknownIdIsNotAvailable()
        {
            VENDER_Model vendor = TestData.Vendor(service);

            var inactive = service.Deleted_VENDER(vendor.VENDER_ID, "INACTIVE", "ACTIVE");
            // This is read before the delete, since afterwards the vendor is no longer listed.
            string listedStatus = ListedVendor(vendor.VENDER_ID).STATUS;
            var deleted = service.Deleted_VENDER(vendor.VENDER_ID, "DELETED", "DELETE");
            var unknown = service.Deleted_VENDER("0", "DELETED", "DELETE");

            Assert.Equal("Vender INACTIVE successfully.", inactive.response[0].MESSAGE);
            Assert.Equal("INACTIVE", listedStatus);
            Assert.Equal("Vender DELETED successfully.", deleted.response[0].MESSAGE);
            Assert.Null(ListedVendor(vendor.VENDER_ID));
            Assert.Equal("Data not available", unknown.response[0].MESSAGE);
        }

        [Fact]
        public void GetVender_ListsItsStateAndCity_AndItsBusinessOverCustomersNotDeleted()
        {
            VENDER_Model vendor = TestData.Vendor(service);
            // Worked totals: the business given is 1000 + 500 = 1500 and the amount paid is 400 +
            // 500 = 900, leaving 600 pending. The 9000 order is deleted before the listing and
            // counts in none of them.
            TestData.Customer(service, vendor.VENDER_ID, "1000", "400");
            TestData.Customer(service, vendor.VENDER_ID, "500", "500");
            string deleted = TestData.Customer(service, vendor.VENDER_ID, "9000", "0");
            service.Deleted_CUSTOMER(deleted, "DELETED", "DELETE");

            VENDER_Model listed = ListedVendor(vendor.VENDER_ID);

            Assert.Equal("Surat", listed.CITY);
            // TestData.Vendor puts each vendor in a unique state whose name begins with the prefix
            // given to TestData.Unique.
            Assert.StartsWith("State ", listed.STATE);
            Assert.Equal(1500m, decimal.Parse(listed.TOTAL_BUSINESS_GIVEN));
            Assert.Equal(900m, decimal.Parse(listed.TOTAL_BUSINESS_PAID));
            Assert.Equal(600m, decimal.Parse(listed.TOTAL_PENDING_BUSINESS_AMOUNT));
        }

        [Fact]
        public void VenderSelect_ListsActiveVendorsOnly()
        {
            VENDER_Model active = TestData.Vendor(service);
            VENDER_Model inactive = TestData.Vendor(service);
            service.Deleted_VENDER(inactive.VENDER_ID, "INACTIVE", "ACTIVE");

            // Each item carries the vendor id in id and the vendor name in text.
            var vendors = service.Get_Vender_select().data;

            Assert.Equal(active.NAME, vendors.Single(item => item.id == active.VENDER_ID).text);
            Assert.DoesNotContain(vendors, item => item.id == inactive.VENDER_ID);
        }

        /// <summary>
        /// Every case uses a vendor amount of 1000 and an invoice of 1500. Nothing paid gives
        /// UNPAID, with an empty invoice payment counting as none. Part paid gives PARTIALLY PAID,
        /// and the full amounts give PAID, for both statuses.
        /// </summary>
        [Theory]
        [InlineData("0", "", "UNPAID")]
        [InlineData("400", "600", "PARTIALLY PAID")]
        [InlineData("1000", "1500", "PAID")]
        public void InsertCustomer_RecordsThePaymentStatusesFromTheAmountsPaid(string venderPaid, string invoicePaid, string status)
        {
            VENDER_Model vendor = TestData.Vendor(service);

            var added = service.Insert_CUSTOMER(TestData.NewCustomer(vendor.VENDER_ID, "1000", venderPaid, "1500", invoicePaid));

            Assert.Equal("Customer added successfully.", added.response[0].MESSAGE);
            CUSTOMER_Model listed = TestData.Listed(service, added.data[0].CUSTOMER_ID);
            Assert.Equal(status, listed.VEDER_PAYMENT_STATUS);
            Assert.Equal(status, listed.CUSTOMER_PAYMENT_STATUS);
            Assert.Equal(vendor.NAME, listed.VENDER_NAME);
        }

        [Fact]
        public void InsertCustomer_TheSameCustomerSubCustomerAndSite_AnswersDataConflict()
        {
            // This work order has no vendor, and inserting the same model twice keeps customer,
            // sub-customer and site alike.
            CUSTOMER_Model customer = TestData.NewCustomer("", "1000", "0", "1500", "0");
            service.Insert_CUSTOMER(customer);

            var again = service.Insert_CUSTOMER(customer);

            Assert.Equal("409", again.response[0].CODE);
            Assert.Equal("Customer already in the system.", again.response[0].MESSAGE);
        }

        [Fact]
        public void UpdateCustomer_ChangesTheWorkOrder_AndRederivesTheCustomerPaymentStatus()
        {
            VENDER_Model vendor = TestData.Vendor(service);
            string customerId = TestData.Customer(service, vendor.VENDER_ID, invoice: "1500", invoicePaid: "500");
            // The listed row supplies CUSTOMER_ID and the stored amounts that the update sends
            // back.
            CUSTOMER_Model customer = TestData.Listed(service, customerId);
            customer.SITE_DESCRIPTION = "Plant 3";
            // The update is sent the city id, which the listing keeps in CITY_ID.
            customer.CITY = customer.CITY_ID;
            // Worked status: an invoice of 1500 with 500 paid is partially paid. Cutting the
            // invoice to 500 makes it 500 of 500 paid, so the status derived on update is PAID.
            customer.AEON_INVOICE_AMT = "500";

            var updated = service.Update_CUSTOMER(customer);

            Assert.Equal("Customer updated successfully.", updated.response[0].MESSAGE);
            CUSTOMER_Model listed = TestData.Listed(service, customerId);
            Assert.Equal("Plant 3", listed.SITE_DESCRIPTION);
            Assert.Equal("PAID", listed.CUSTOMER_PAYMENT_STATUS);
        }

        [Fact]
        public void UpdateVenderAdjust_RecordsTheAdjustment()
        {
            string customerId = TestData.Customer(service, TestData.Vendor(service).VENDER_ID);

            var adjusted = service.Update_Vender_adjust(new CUSTOMER_Model
            {
                CUSTOMER_ID = customerId, VENDER_ADJUST_AMOUNT = "50", VENDER_ADJUST_REMARK = "short", CREATED_BY = "1"
            });

            Assert.Equal("Vendor Transaction adjust successfully.", adjusted.response[0].MESSAGE);
            CUSTOMER_Model listed = TestData.Listed(service, customerId);
            // The amounts are compared as decimals, so the formatting of the stored number does
            // not matter.
            Assert.Equal(50m, decimal.Parse(listed.VENDER_ADJUST_AMOUNT));
            Assert.Equal("short", listed.VENDER_ADJUST_REMARK);
        }

        [Fact]
        public void DeletedCustomer_ActiveSetsTheStatus_DeleteLeavesTheListAndDropdown()
        {
            CUSTOMER_Model customer = TestData.NewCustomer("", "1000", "0", "1500", "0");
            string customerId = service.Insert_CUSTOMER(customer).data[0].CUSTOMER_ID;

            var inactive = service.Deleted_CUSTOMER(customerId, "INACTIVE", "ACTIVE");
            // Both are read while the order is only INACTIVE; the dropdown still lists it then,
            // keyed by customer name.
            string listedStatus = TestData.Listed(service, customerId).STATUS;
            bool inDropdown = service.Get_Customer_Dropdown().data.Any(item => item.id == customer.CUSTOMER_NAME);
            var deleted = service.Deleted_CUSTOMER(customerId, "DELETED", "DELETE");
            var unknown = service.Deleted_CUSTOMER("0", "DELETED", "DELETE");

            Assert.Equal("Vender INACTIVE successfully.", inactive.response[0].MESSAGE);
            Assert.Equal("INACTIVE", listedStatus);
            Assert.True(inDropdown);
            Assert.Equal("Vender DELETED successfully.", deleted.response[0].MESSAGE);
            Assert.Null(TestData.Listed(service, customerId));
            // A null data list is read as empty, so the check still holds when the dropdown
            // answers no data.
            Assert.DoesNotContain(service.Get_Customer_Dropdown().data ?? new List<Select2>(), item => item.id == customer.CUSTOMER_NAME);
            Assert.Equal("Data not available", unknown.response[0].MESSAGE);
        }

        [Fact]
        public void CustomerDropdown_ListsEachCustomerNameOnce()
        {
            CUSTOMER_Model first = TestData.NewCustomer("", "1000", "0", "1500", "0");
            // The same name on another site is no conflict, because the conflict needs customer,
            // sub-customer and site alike; the dropdown must still give the name once, as both id
            // and text.
            CUSTOMER_Model secondSite = TestData.NewCustomer("", "1000", "0", "1500", "0");
            secondSite.CUSTOMER_NAME = first.CUSTOMER_NAME;
            secondSite.SITE_DESCRIPTION = "Another site";
            service.Insert_CUSTOMER(first);
            service.Insert_CUSTOMER(secondSite);

            var names = service.Get_Customer_Dropdown().data;

            Assert.Single(names, item => item.id == first.CUSTOMER_NAME && item.text == first.CUSTOMER_NAME);
        }

        [Theory]
        [InlineData("VENDER_INVOICE_PATH", "VENDER_INVOICE")]
        [InlineData("AEON_INVOICE_PATH", "AEON_INVOICE")]
        public void UploadInvoice_SavesTheFileUnderTheCustomersId_AndRecordsItsPath_ButNoFileTheServerWouldRun(string field, string folder)
        {
            string customerId = TestData.Customer(service, TestData.Vendor(service).VENDER_ID);
            // The test file is a readable header, then a line starting with two dashes that is not
            // the boundary, then every byte value from 0 to 255. The saved file matches only if
            // the upload keeps binary bytes and CR LF pairs and ends the part at the real boundary
            // alone.
            byte[] pdf = Encoding.ASCII.GetBytes("%PDF-1.4\r\n--not-a-boundary\r\n").Concat(Enumerable.Range(0, 256).Select(i => (byte)i)).ToArray();

            // This upload uses an .aspx name first, and the check below shows no such file was
            // saved.
            Upload(field, customerId, pdf, "bill.aspx");
            // The file is saved under the customer id rather than the uploaded name bill.pdf.
            var uploaded = Upload(field, customerId, pdf);
            // Customer id "0" matches no work order, so this upload answers failure.
            var unknown = Upload(field, "0", pdf);

            Assert.Equal("file uploaded successfully.", uploaded.response[0].MESSAGE);
            // The service joins BaseDirectory and the folder as they are (the test host's has no closing slash).
            Assert.Equal(pdf, File.ReadAllBytes(AppDomain.CurrentDomain.BaseDirectory + folder + "/" + customerId + ".pdf"));
            // A file of a kind the server would run is not saved.
            Assert.False(File.Exists(AppDomain.CurrentDomain.BaseDirectory + folder + "/" + customerId + ".aspx"));
            CUSTOMER_Model listed = TestData.Listed(service, customerId);
            string path = field == "VENDER_INVOICE_PATH" ? listed.VENDER_INVOICE_PATH : listed.AEON_INVOICE_PATH;
            // The recorded path is also built from the folder and the customer id.
            Assert.Equal("http://localhost:8080/" + folder + "/" + customerId + ".pdf", path);
            Assert.Equal("file Failed to Updated.", unknown.response[0].MESSAGE);
        }

        private CUSTOMER_Model_List Upload(string field, string customerId, byte[] file, string fileName = "bill.pdf")
        {
            const string boundary = "----form7MA4YWxkTrZu0gW";
            var body = new MemoryStream();
            // The body is multipart form data: a CUSTOMER_ID field, then the file part named after
            // the path field being set, then the closing boundary with its trailing two dashes.
            byte[] head = Encoding.ASCII.GetBytes("--" + boundary + "\r\nContent-Disposition: form-data; name=\"CUSTOMER_ID\"\r\n\r\n" +
                customerId + "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field +
                "\"; filename=\"" + fileName + "\"\r\nContent-Type: application/pdf\r\n\r\n");
            byte[] tail = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
            // The parts are written as raw bytes, so the file's binary content reaches the service
            // without passing through any text encoding.
            body.Write(head, 0, head.Length);
            body.Write(file, 0, file.Length);
            body.Write(tail, 0, tail.Length);
            // The stream is rewound so the service reads the body from its start; otherwise it
            // would find nothing left to read.
            body.Position = 0;
            // The field picks the service method, either the vendor invoice upload or the AEON
            // invoice upload.
            return field == "VENDER_INVOICE_PATH" ? service.Upload_Invoice(body) : service.Upload_Invoice_AEON(body);
        }
    }
}
