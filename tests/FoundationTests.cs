/*
 * Checks customer records through add, list, detail, change, delete and count calls. It also
 * checks that a call with a bad where clause returns an empty list and writes one error-log row
 * instead of throwing.
 */
using System;
using Business_Logic;
using Model;
using Xunit;

namespace Backend.Tests
{
    public class FoundationTests : CubeTest
    {
        [Fact]
        public void CustomersAreAddedListedChangedAndDeleted()
        {
            CustomerBL customers = new CustomerBL();
            Assert.True(customers.CreateCustomer(new CustomerML { cCusCode = "C001", cCusName = "Acme Trading", cCusAbbName = "Acme",
                cCusPhone = "0571-1", dCusCreateDatetime = new DateTime(2026, 3, 1, 9, 30, 0), cUseDot = "HZ" }));
            Assert.True(customers.CreateCustomer(new CustomerML { cCusCode = "C002", cCusName = "Bolt Freight", cCusAbbName = "Bolt", cUseDot = "SH" }));

            var list = customers.getCustomerList(new CustomerML(), "", FirstPage);
            Assert.Equal(new[] { "C001", "C002" }, list.ConvertAll(c => c.cCusCode));
            Assert.Equal("Bolt Freight", list[1].cCusName);
            Assert.Equal("SH", list[1].cUseDot);
            // A cCusAbbName of Bo is expected to match exactly one customer, so the abbreviation
            // filter accepts a partial value.
            Assert.Single(customers.getCustomerList(new CustomerML { cCusAbbName = "Bo" }, "", FirstPage));

            CustomerML detail = customers.getCustomerDetails(new CustomerML { cCusCode = "C001" });
            Assert.Equal("Acme Trading", detail.cCusName);
            Assert.Equal("0571-1", detail.cCusPhone);
            Assert.Equal("HZ", detail.cUseDot);
            Assert.Equal(new DateTime(2026, 3, 1, 9, 30, 0), detail.dCusCreateDatetime);

            // The update sends no phone or creation time, and only the changed name is checked
            // afterwards.
            Assert.True(customers.updateCustomer(new CustomerML { cCusCode = "C001", cCusName = "Acme Logistics", cCusAbbName = "Acme", cUseDot = "HZ" }));
            Assert.Equal("Acme Logistics", customers.getCustomerDetails(new CustomerML { cCusCode = "C001" }).cCusName);

            Assert.True(customers.DeleteCustomer(new CustomerML { cCusCode = "C002" }));
            Assert.Equal(1, customers.getCounts(""));
            Assert.Equal(1, customers.getCounts("where cUseDot = 'HZ'"));
            AssertNoErrorLogged();
        }

        /// <summary>
        /// Both tests share one database through the class fixture, so this test removes its own
        /// log row at the end. That keeps the other test's AssertNoErrorLogged true whichever order
        /// the two tests run in.
        /// </summary>
        [Fact]
        public void FailedCallReturnsEmptyAndWritesErrorLog()
        {
            var list = new CustomerBL().getCustomerList(null, "WHERE noSuchColumn = 1", FirstPage);

            Assert.Empty(list);
            error_logBL errorLog = new error_logBL();
            var rows = errorLog.geterror_logList(null, "", FirstPage);
            Assert.Single(rows);
            // The row is expected to carry the customer module name as fun_module and the name of
            // the bad column in its error text.
            Assert.Equal("客户档案", rows[0].fun_module);
            Assert.Contains("noSuchColumn", rows[0].erro_text);
            Assert.Equal(1, errorLog.getCounts("where fun_module = '客户档案'"));
            // Deleting by userName DEMO is expected to remove the logged row and leave the error
            // table empty.
            Assert.True(errorLog.Deleteerror_log(new error_logML { userName = "DEMO" }));
            Assert.Equal(0, errorLog.getCounts(""));
        }
    }
}
