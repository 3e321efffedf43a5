/*
 * Every test starts from a new vendor and a new customer with a vendor amount of 1000 and an
 * invoice of 1500, and these two figures fix every expected total. Helpers build the request
 * models and call insert or update according to whether an id is given. Each test reads a new
 * row's id back from the matching Get_ route before updating or deleting it, then reads the
 * customer again to check the totals the service keeps.
 */
using System.Linq;
using WcfService1.MODEL;
using Xunit;

namespace WcfService1.Tests
{
    /// <summary>Customer payments, vendor payments, vendor bills, vendor settle amounts and the dashboard.</summary>
    public class PaymentTests
    {
        private readonly Service1 service = new Service1();
        private readonly string venderId;
        private readonly string customerId;

        /// <summary>
        /// xUnit runs the constructor before each test, and the assertions assume this customer
        /// starts with nothing paid either way.
        /// </summary>
        public PaymentTests()
        {
            venderId = TestData.Vendor(service).VENDER_ID;
            customerId = TestData.Customer(service, venderId, venderAmount: "1000", invoice: "1500");
        }

        /// <summary>
        /// Reads the customer again on each call, so calls made before and after a payment show the
        /// totals at each point.
        /// </summary>
        private CUSTOMER_Model Customer()
        {
            return TestData.Listed(service, customerId);
        }

        /// <summary>
        /// A null transactionId inserts a new payment. Any other value updates the payment with
        /// that id, including an id such as 0 that matches none.
        /// </summary>
        private CUSTOMER_Model_List PayCustomer(string amount, string transactionId = null)
        {
            var payment = new CUSTOMER_Model
            {
                CUSTOMER_TRANSACTION_ID = transactionId, VENDER_ID = venderId, CUSTOMER_ID = customerId, AEON_INVOICE_AMT_PAID = amount,
                AEON_MODE_OF_PAYMENT = "NEFT", AEON_INVOICE_NO = "INV-1", AEON_INVOICE_DATE = "2026-12-01", STATUS = "ACTIVE",
                REMARKS = "part", CREATED_BY = "1"
            };
            return transactionId == null ? service.Insert_CUSTOMER_TRANSACTION(payment) : service.Update_CUSTOMER_TRANSACTION(payment);
        }

        /// <summary>
        /// The id goes into VENDER_TRANSACTION_ID here, while Get_VENDER_TRANSACTION returns it in
        /// CUSTOMER_TRANSACTION_ID.
        /// </summary>
        private CUSTOMER_Model_List PayVendor(string amount, string transactionId = null)
        {
            var payment = new CUSTOMER_Model
            {
                VENDER_TRANSACTION_ID = transactionId, VENDER_ID = venderId, CUSTOMER_ID = customerId, VENDER_AMOUNT_PAID = amount,
                MODE_OF_PAYMENT = "NEFT", CONTRACTOR_INVOICE_NO = "CI-1", STATUS = "ACTIVE", REMARKS = "part", CREATED_BY = "1"
            };
            return transactionId == null ? service.Insert_VENDER_TRANSACTION(payment) : service.Update_VENDER_TRANSACTION(payment);
        }

        /// <summary>
        /// FINAL_AMOUNT stays 1180, which is 1000 plus 18 percent GST split into SGST 9 and CGST 9,
        /// whatever amount is passed. Only AMOUNT_PAID follows the argument.
        /// </summary>
        private CUSTOMER_Model Bill(string amount, string billId = null)
        {
            return new CUSTOMER_Model
            {
                VENDER_BILL_ID = billId, VENDER_ID = venderId, CUSTOMER_ID = customerId, AMOUNT_PAID = amount, FINAL_AMOUNT = "1180",
                GST = "18", SGST = "9", CGST = "9", REMARKS = "bill", CREATED_BY = "1"
            };
        }

        private CUSTOMER_Model Settle(string amount, string settleId = null)
        {
            return new CUSTOMER_Model
            {
                VENDER_SETTLE_ID = settleId, VENDER_ID = venderId, CUSTOMER_ID = customerId, AMOUNT_PAID = amount, REMARKS = "settle",
                CREATED_BY = "1"
            };
        }

        [Fact]
        public void InsertCustomerTransaction_AddsToTheInvoicePaid_AndRefusesAnUnknownCustomer()
        {
            var first = PayCustomer("500");
            // Taken between the two payments: 500 of the 1500 invoice gives PARTIALLY PAID. After
            // the next 1000, the paid total is 1500 and the status is PAID.
            CUSTOMER_Model partly = Customer();
            PayCustomer("1000");
            // Customer id 0 matches no customer, so the insert is refused with 409.
            var unknown = service.Insert_CUSTOMER_TRANSACTION(new CUSTOMER_Model { CUSTOMER_ID = "0", AEON_INVOICE_AMT_PAID = "5" });

            Assert.Equal("CUSTOMER added successfully.", first.response[0].MESSAGE);
            Assert.Equal(500m, decimal.Parse(partly.AEON_INVOICE_AMT_PAID));
            Assert.Equal("PARTIALLY PAID", partly.CUSTOMER_PAYMENT_STATUS);
            Assert.Equal(1500m, decimal.Parse(Customer().AEON_INVOICE_AMT_PAID));
            Assert.Equal("PAID", Customer().CUSTOMER_PAYMENT_STATUS);
            Assert.Equal("409", unknown.response[0].CODE);
        }

        [Fact]
        public void UpdateCustomerTransaction_MovesTheInvoicePaidByTheDifference()
        {
            PayCustomer("1500");
            string id = service.Get_CUSTOMER_TRANSACTION(customerId, "", "").data.Single().CUSTOMER_TRANSACTION_ID;

            // The update replaces 1500 with 400, so the total moves by 400 - 1500 = -1100 to 400.
            // That is below the 1500 invoice, hence PARTIALLY PAID.
            var updated = PayCustomer("400", id);
            var unknown = PayCustomer("400", "0");

            Assert.Equal("Customer updated successfully.", updated.response[0].MESSAGE);
            Assert.Equal(400m, decimal.Parse(Customer().AEON_INVOICE_AMT_PAID));
            Assert.Equal("PARTIALLY PAID", Customer().CUSTOMER_PAYMENT_STATUS);
            Assert.Equal("409", unknown.response[0].CODE);
        }

        [Fact]
        public void DeletedCustomerTransaction_TakesTheAmountPassedOff_WhileAStatusChangeLeavesItAlone()
        {
            PayCustomer("500");
            string id = service.Get_CUSTOMER_TRANSACTION(customerId, "", "").data.Single().CUSTOMER_TRANSACTION_ID;

            // The first argument is the transaction id, not a customer id. STATUS HOLD with ACTION
            // ACTIVE changes only the status, so the paid total stays at 500.
            var held = service.Deleted_CUSTOMER_TRANSACTION(id, "HOLD", "ACTIVE", "1", "500");
            decimal paidAfterHold = decimal.Parse(Customer().AEON_INVOICE_AMT_PAID);
            // DELETE takes the 500 passed off the total, 500 - 500 = 0, and the status falls to
            // UNPAID. Repeating the delete finds no row and gives Data not available.
            var deleted = service.Deleted_CUSTOMER_TRANSACTION(id, "DELETED", "DELETE", "1", "500");
            var again = service.Deleted_CUSTOMER_TRANSACTION(id, "DELETED", "DELETE", "1", "500");

            Assert.Equal("CUSTOMER HOLD successfully.", held.response[0].MESSAGE);
            Assert.Equal(500m, paidAfterHold);
            Assert.Equal("CUSTOMER DELETED successfully.", deleted.response[0].MESSAGE);
            Assert.Equal(0m, decimal.Parse(Customer().AEON_INVOICE_AMT_PAID));
            Assert.Equal("UNPAID", Customer().CUSTOMER_PAYMENT_STATUS);
            Assert.Equal("Data not available", again.response[0].MESSAGE);
            // data must be an empty list here and not null, or FirstOrDefault would throw.
            Assert.Null(service.Get_CUSTOMER_TRANSACTION(customerId, "", "").data.FirstOrDefault());
        }

        [Fact]
        public void GetCustomerTransaction_ListsThePaymentsWithTheirNames_FilteredByStatus()
        {
            PayCustomer("500");
            string id = service.Get_CUSTOMER_TRANSACTION(customerId, "", "").data.Single().CUSTOMER_TRANSACTION_ID;
            // The amount can be empty because a HOLD leaves the total alone.
            service.Deleted_CUSTOMER_TRANSACTION(id, "HOLD", "ACTIVE", "1", "");

            // The payment is found under HOLD and no longer under ACTIVE, so STATUS filters on the
            // row's current status.
            CUSTOMER_Model listed = service.Get_CUSTOMER_TRANSACTION(customerId, venderId, "HOLD").data.Single();

            Assert.Equal(500m, decimal.Parse(listed.AEON_INVOICE_AMT_PAID));
            Assert.Equal("INV-1", listed.AEON_INVOICE_NO);
            Assert.Equal(Customer().CUSTOMER_NAME, listed.CUSTOMER_NAME);
            Assert.StartsWith("Vendor ", listed.VENDER_NAME);
            Assert.Empty(service.Get_CUSTOMER_TRANSACTION(customerId, venderId, "ACTIVE").data);
        }

        [Fact]
        public void InsertVenderTransaction_AddsToTheVendorPaid_AndRefusesAnUnknownCustomer()
        {
            var first = PayVendor("400");
            // 400 of the 1000 vendor amount gives PARTIALLY PAID in VEDER_PAYMENT_STATUS. The next
            // 600 brings the total to 1000 and PAID.
            CUSTOMER_Model partly = Customer();
            PayVendor("600");
            var unknown = service.Insert_VENDER_TRANSACTION(new CUSTOMER_Model { CUSTOMER_ID = "0", VENDER_AMOUNT_PAID = "5" });

            Assert.Equal("CUSTOMER added successfully.", first.response[0].MESSAGE);
            Assert.Equal("PARTIALLY PAID", partly.VEDER_PAYMENT_STATUS);
            Assert.Equal(1000m, decimal.Parse(Customer().VENDER_AMOUNT_PAID));
            Assert.Equal("PAID", Customer().VEDER_PAYMENT_STATUS);
            Assert.Equal("409", unknown.response[0].CODE);
        }

        [Fact]
        public void UpdateVenderTransaction_MovesTheVendorPaidByTheDifference()
        {
            PayVendor("1000");
            string id = service.Get_VENDER_TRANSACTION(customerId, "", "").data.Single().CUSTOMER_TRANSACTION_ID;

            // 1000 paid is updated to 250, so the total moves by 250 - 1000 = -750 and ends at
            // 250.
            var updated = PayVendor("250", id);
            var unknown = PayVendor("250", "0");

            Assert.Equal("Customer updated successfully.", updated.response[0].MESSAGE);
            Assert.Equal(250m, decimal.Parse(Customer().VENDER_AMOUNT_PAID));
            Assert.Equal("PARTIALLY PAID", Customer().VEDER_PAYMENT_STATUS);
            Assert.Equal("409", unknown.response[0].CODE);
        }

        [Fact]
        public void DeletedVenderTransaction_TakesTheAmountPassedOff_WhileAStatusChangeLeavesItAlone()
        {
            PayVendor("300");
            string id = service.Get_VENDER_TRANSACTION(customerId, "", "").data.Single().CUSTOMER_TRANSACTION_ID;

            // HOLD keeps the 300. The later DELETE takes the 300 passed off, leaving 0 and UNPAID.
            var held = service.Deleted_VENDER_TRANSACTION(id, "HOLD", "ACTIVE", "1", "300");
            decimal paidAfterHold = decimal.Parse(Customer().VENDER_AMOUNT_PAID);
            var deleted = service.Deleted_VENDER_TRANSACTION(id, "DELETED", "DELETE", "1", "300");
            // Id 0 matches no vendor payment, so the answer is Data not available rather than 409.
            var unknown = service.Deleted_VENDER_TRANSACTION("0", "DELETED", "DELETE", "1", "300");

            Assert.Equal("CUSTOMER HOLD successfully.", held.response[0].MESSAGE);
            Assert.Equal(300m, paidAfterHold);
            Assert.Equal("CUSTOMER DELETED successfully.", deleted.response[0].MESSAGE);
            Assert.Equal(0m, decimal.Parse(Customer().VENDER_AMOUNT_PAID));
            Assert.Equal("UNPAID", Customer().VEDER_PAYMENT_STATUS);
            Assert.Equal("Data not available", unknown.response[0].MESSAGE);
        }

        [Fact]
        public void GetVenderTransaction_ListsThePaymentsWithTheirNames()
        {
            PayVendor("300");

            CUSTOMER_Model listed = service.Get_VENDER_TRANSACTION(customerId, venderId, "").data.Single();

            Assert.Equal(300m, decimal.Parse(listed.VENDER_AMOUNT_PAID));
            Assert.Equal("CI-1", listed.CONTRACTOR_INVOICE_NO);
            Assert.Equal(Customer().CUSTOMER_NAME, listed.CUSTOMER_NAME);
            Assert.StartsWith("Vendor ", listed.VENDER_NAME);
        }

        [Fact]
        public void InsertVenderBill_RecordsTheBill_AndRefusesAnUnknownCustomer()
        {
            var added = service.Insert_VENDER_Bill(Bill("1000"));
            // Only the customer id differs from the bill that succeeds, so the refusal comes from
            // the unknown customer, even though the message says already in the system.
            CUSTOMER_Model unknownCustomer = Bill("1000");
            unknownCustomer.CUSTOMER_ID = "0";
            var unknown = service.Insert_VENDER_Bill(unknownCustomer);

            Assert.Equal("Vender Bill Record added successfully.", added.response[0].MESSAGE);
            Assert.Equal("Vender Bill Record already in the system.", unknown.response[0].MESSAGE);
        }

        [Fact]
        public void UpdateVenderBill_ChangesTheBill_AndNotAnUnknownOne()
        {
            service.Insert_VENDER_Bill(Bill("1000"));
            // The bill's id comes back in CUSTOMER_TRANSACTION_ID, and Bill puts it into
            // VENDER_BILL_ID for the update.
            string id = service.Get_VENDER_Bill(customerId, "", "").data.Single().CUSTOMER_TRANSACTION_ID;

            var updated = service.Update_VENDER_Bill(Bill("900", id));
            var unknown = service.Update_VENDER_Bill(Bill("900", "0"));

            Assert.Equal("Vender Bill Record updated successfully.", updated.response[0].MESSAGE);
            Assert.Equal(900m, decimal.Parse(service.Get_VENDER_Bill(customerId, "", "").data.Single().AMOUNT_PAYABLE));
            Assert.Equal("409", unknown.response[0].CODE);
        }

        [Fact]
        public void DeletedVenderBill_SetsTheStatus_DeleteLeavesTheList_UnknownIdIsNotAvailable()
        {
            service.Insert_VENDER_Bill(Bill("1000"));
            string id = service.Get_VENDER_Bill(customerId, "", "").data.Single().CUSTOMER_TRANSACTION_ID;

            // Here the first argument is the bill id, and the last is the bill's final amount.
            var held = service.Deleted_VENDER_Bill(id, "HOLD", "ACTIVE", "1", "1180");
            bool listedAsHeld = service.Get_VENDER_Bill(customerId, "", "HOLD").data.Any();
            var deleted = service.Deleted_VENDER_Bill(id, "DELETED", "DELETE", "1", "1180");
            var unknown = service.Deleted_VENDER_Bill("0", "DELETED", "DELETE", "1", "1180");

            Assert.Equal("Vender Bill Record HOLD successfully.", held.response[0].MESSAGE);
            Assert.True(listedAsHeld);
            Assert.Equal("Vender Bill Record DELETED successfully.", deleted.response[0].MESSAGE);
            Assert.Empty(service.Get_VENDER_Bill(customerId, "", "").data);
            Assert.Equal("Data not available", unknown.response[0].MESSAGE);
        }

        [Fact]
        public void GetVenderBill_ListsTheAmountPaidAsAmountPayable_WithTheNames()
        {
            service.Insert_VENDER_Bill(Bill("1000"));

            CUSTOMER_Model listed = service.Get_VENDER_Bill(customerId, venderId, "").data.Single();

            // The 1000 sent as AMOUNT_PAID comes back as AMOUNT_PAYABLE, while FINAL_AMOUNT and
            // GST come back as sent.
            Assert.Equal(1000m, decimal.Parse(listed.AMOUNT_PAYABLE));
            Assert.Equal(1180m, decimal.Parse(listed.FINAL_AMOUNT));
            Assert.Equal("18", listed.GST);
            Assert.Equal(Customer().CUSTOMER_NAME, listed.CUSTOMER_NAME);
            Assert.StartsWith("Vendor ", listed.VENDER_NAME);
        }

        [Fact]
        public void InsertVenderSettle_RecordsTheAmount_AndRefusesAnUnknownCustomer()
        {
            var added = service.Insert_VENDER_SETTLE(Settle("50"));
            CUSTOMER_Model unknownCustomer = Settle("50");
            unknownCustomer.CUSTOMER_ID = "0";
            var unknown = service.Insert_VENDER_SETTLE(unknownCustomer);

            Assert.Equal("Vendor Settle Amount Record added successfully.", added.response[0].MESSAGE);
            Assert.Equal("Vendor Settle Amount Record already in the system.", unknown.response[0].MESSAGE);
        }

        [Fact]
        public void UpdateVenderSettle_ChangesTheAmount_AndNotAnUnknownOne()
        {
            service.Insert_VENDER_SETTLE(Settle("50"));
            string id = service.Get_VENDER_SETTLE(customerId, "", "").data.Single().CUSTOMER_TRANSACTION_ID;

            // Settle puts the read-back id into VENDER_SETTLE_ID. The 60 sent as AMOUNT_PAID comes
            // back as AMOUNT_PAYABLE, and id 0 gives 409.
            var updated = service.Update_VENDER_SETTLE(Settle("60", id));
            var unknown = service.Update_VENDER_SETTLE(Settle("60", "0"));

            Assert.Equal("Vendor Settle Amount Record updated successfully.", updated.response[0].MESSAGE);
            Assert.Equal(60m, decimal.Parse(service.Get_VENDER_SETTLE(customerId, "", "").data.Single().AMOUNT_PAYABLE));
            Assert.Equal("409", unknown.response[0].CODE);
        }

        [Fact]
        public void DeletedVenderSettle_SetsTheStatus_DeleteLeavesTheList_UnknownIdIsNotAvailable()
        {
            service.Insert_VENDER_SETTLE(Settle("50"));
            string id = service.Get_VENDER_SETTLE(customerId, "", "").data.Single().CUSTOMER_TRANSACTION_ID;

            // Follows the same cycle as the bill test. HOLD keeps the row listed under HOLD,
            // DELETE leaves the list with no filter empty, and id 0 gives Data not available.
            var held = service.Deleted_VENDER_SETTLE(id, "HOLD", "ACTIVE", "1", "50");
            bool listedAsHeld = service.Get_VENDER_SETTLE(customerId, "", "HOLD").data.Any();
            var deleted = service.Deleted_VENDER_SETTLE(id, "DELETED", "DELETE", "1", "50");
            var unknown = service.Deleted_VENDER_SETTLE("0", "DELETED", "DELETE", "1", "50");

            Assert.Equal("Vendor Settle Amount Record HOLD successfully.", held.response[0].MESSAGE);
            Assert.True(listedAsHeld);
            Assert.Equal("Vendor Settle Amount Record DELETED successfully.", deleted.response[0].MESSAGE);
            Assert.Empty(service.Get_VENDER_SETTLE(customerId, "", "").data);
            Assert.Equal("Data not available", unknown.response[0].MESSAGE);
        }

        [Fact]
        public void GetVenderSettle_ListsTheAmountWithTheNames()
        {
            service.Insert_VENDER_SETTLE(Settle("50"));

            CUSTOMER_Model listed = service.Get_VENDER_SETTLE(customerId, venderId, "").data.Single();

            Assert.Equal(50m, decimal.Parse(listed.AMOUNT_PAYABLE));
            Assert.Equal("settle", listed.REMARKS);
            Assert.Equal(Customer().CUSTOMER_NAME, listed.CUSTOMER_NAME);
            Assert.StartsWith("Vendor ", listed.VENDER_NAME);
        }

        [Fact]
        public void Dashboard_SumsTheVendorsWorkOrdersNotDeleted()
        {
            // The expected totals: 1000 - 400 = 600 still owed to the vendor, 1500 - 600 = 900
            // still to be received, profit 1500 - 1000 = 500, and 600 - 400 = 200 profit already
            // in the account.
            PayVendor("400");
            PayCustomer("600");
            // A second customer of 7000 and 9000 is deleted at once, so none of its amounts may
            // reach the totals and CUSTOMER_COUNT stays at 1.
            string deleted = TestData.Customer(service, venderId, venderAmount: "7000", invoice: "9000");
            service.Deleted_CUSTOMER(deleted, "DELETED", "DELETE");

            dashboard_model totals = service.Get_dashboard(venderId, "", "").data.Single();
            // January 1999 matches none of the customers just made, yet one row still comes back,
            // with a count of 0 and zero amounts.
            var otherMonth = service.Get_dashboard(venderId, "1999", "1").data.Single();

            Assert.Equal("1", totals.VENDER_COUNT);
            Assert.Equal("1", totals.CUSTOMER_COUNT);
            Assert.Equal(1000m, decimal.Parse(totals.VENDER_AMOUNT));
            Assert.Equal(400m, decimal.Parse(totals.VENDER_AMOUNT_PAID));
            Assert.Equal(600m, decimal.Parse(totals.PENDING_VENDER_AMOUNT));
            Assert.Equal(1500m, decimal.Parse(totals.AEON_INVOICE_AMT));
            Assert.Equal(600m, decimal.Parse(totals.AEON_INVOICE_AMT_PAID));
            Assert.Equal(900m, decimal.Parse(totals.PENDING_AEON_AMOUNT));
            Assert.Equal(500m, decimal.Parse(totals.PROFIT_AMOUNT));
            Assert.Equal(200m, decimal.Parse(totals.PROFIT_AMOUNT_IN_ACCOUNT));
            Assert.Equal("0", otherMonth.CUSTOMER_COUNT);
            Assert.Equal(0m, decimal.Parse(otherMonth.VENDER_AMOUNT));
        }
    }
}
