/*
 * Seeds one row in most master tables and checks that PublicBL turns each code back into its name;
 * a second test checks that raw SQL strings passed to PublicBL are run as given. Creation results
 * carry the error log text as their assertion message, so a failed insert shows what was logged.
 */
using Business_Logic;
using Model;
using Xunit;

namespace Backend.Tests.Numbering
{
    public class LookupTests : CubeTest
    {
        [Fact]
        public void NamesAreLookedUpByCode()
        {
            Assert.True(new DepartmentBL().CreateDepartment(new DepartmentML { cDepCode = "D01", cDepName = "Finance" }), ErrorLog());
            // This insert's result is not checked; the duty name lookup below is what shows the
            // row landed.
            new dutyBL().Createduty(new dutyML { cDutycode = "U01", dutyname = "Accountant" });
            Assert.True(new PersonBL().CreateEmployee(new PersonML { cPsn_Num = "P01", cPsn_Name = "Li Lei", cDept_num = "D01" }), ErrorLog());
            Assert.True(new SupplierBL().CreateSupplier(new SupplierML { cVenCode = "V01", cVenName = "Fast Oil Company", cVenAbbName = "FastOil" }), ErrorLog());
            Assert.True(new SupplierBL().CreateSupplier(new SupplierML { cVenCode = "V02", cVenName = "Tyre Works" }), ErrorLog());
            Assert.True(new TransSectionBL().CreateTransSection(new TransSectionML { id = "T1", name = "HZ-SH" }), ErrorLog());
            Assert.True(new CustomerBL().CreateCustomer(new CustomerML { cCusCode = "C01", cCusName = "Acme Trading", cCusAbbName = "Acme" }), ErrorLog());
            Assert.True(new CustomerBL().CreateCustomer(new CustomerML { cCusCode = "C02", cCusName = "Bolt Freight" }), ErrorLog());
            Assert.True(new codeBL().Createcode(new codeML { ccode = "1002", ccode_name = "Bank", igrade = 1 }), ErrorLog());
            Assert.True(new cfitemBL().Createcfitem(new cfitemML { citemcode = "01", citemname = "Sales receipts", citemccode = "1" }), ErrorLog());

            PublicBL publicBL = new PublicBL();
            Assert.Equal("Finance", publicBL.getDeptName("D01"));
            Assert.Equal("Accountant", publicBL.getDutyname("U01"));
            Assert.Equal("Li Lei", publicBL.getPsn_Name("P01"));
            // For suppliers and customers, the lookup returns the abbreviation when one is set
            // (FastOil, Acme) and the full name otherwise.
            Assert.Equal("FastOil", publicBL.getVenName("V01"));
            Assert.Equal("Tyre Works", publicBL.getVenName("V02"));
            Assert.Equal("HZ-SH", publicBL.getTSName("T1"));
            Assert.Equal("Acme", publicBL.getCusName("C01"));
            Assert.Equal("Bolt Freight", publicBL.getCusName("C02"));
            Assert.Equal("Bank", publicBL.getCode_name("1002"));
            Assert.Equal("Sales receipts", publicBL.getCitemname("01"));
            // An unknown code gives empty text.
            Assert.Equal("", publicBL.getDeptName("D99"));
            AssertNoErrorLogged();
        }

        [Fact]
        public void CallerSqlIsRun()
        {
            PublicBL publicBL = new PublicBL();
            Assert.True(new CustomerBL().CreateCustomer(new CustomerML { cCusCode = "C09", cCusName = "Acme Trading" }), ErrorLog());
            // exeUpdateSql runs the update text as is, and getCostColumns runs the select and
            // returns its rows as a DataTable.
            Assert.True(publicBL.exeUpdateSql("update Customer set cCusName = 'Acme Logistics' where cCusCode = 'C09'"));
            var table = publicBL.getCostColumns("select cCusCode, cCusName from Customer where cCusCode = 'C09'");
            Assert.Equal(1, table.Rows.Count);
            Assert.Equal("Acme Logistics", table.Rows[0]["cCusName"]);
            AssertNoErrorLogged();
        }
    }
}
