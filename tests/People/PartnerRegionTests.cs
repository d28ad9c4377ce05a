/*
 * Exercises the business-logic classes for customer payments, suppliers, own companies, company
 * info and the three region tables against a database reached through the shared CubeTest base.
 * Each test follows one pattern. It creates two rows and reads them back, checking list order and
 * the optional fields. It then updates one row, deletes the other and counts or lists what is
 * left. Row keys are chosen by the test: codes or names for most tables, database IDs read back
 * from the list for company info. Each test ends with AssertNoErrorLogged, so it passes only when
 * that base-class check also holds after every data assertion.
 */
using System;
using Business_Logic;
using Data_access;
using Model;
using Xunit;

namespace Backend.Tests.People
{
    public class CustomerPayTests : CubeTest
    {
        [Fact]
        public void CustomerPaymentsAreAddedListedChangedAndDeleted()
        {
            CustomerPayBL payments = new CustomerPayBL();
            // The first payment fills the optional date and order code so the detail read below
            // can prove they round-trip; the second payment carries only the code, type, customer
            // and amount.
            Assert.True(payments.CreateCustomerPay(new CustomerPayML { cCusPayCode = "CP1", rPayType = 1, cCusCode = "C001", cCusName = "Acme",
                mm = 150.75m, dDate = new DateTime(2026, 4, 1), cPOrderCode = "PO1" }));
            Assert.True(payments.CreateCustomerPay(new CustomerPayML { cCusPayCode = "CP2", rPayType = 2, cCusCode = "C002", mm = 20m }));

            // The expected order is CP1's 150.75 then CP2's 20, so the list call must return rows
            // in creation and code order; ConvertAll works because the call returns a List.
            Assert.Equal(new[] { 150.75m, 20m }, payments.getCustomerPayList(new CustomerPayML(), FirstPage).ConvertAll(p => p.mm));
            // Details are looked up with a model that holds only the payment code.
            CustomerPayML detail = payments.getCustomerPayDetails(new CustomerPayML { cCusPayCode = "CP1" });
            Assert.Equal("PO1", detail.cPOrderCode);
            Assert.Equal(new DateTime(2026, 4, 1), detail.dDate);

            // The update is keyed on cCusPayCode and rewrites CP2's amount from 20 to 35.5 and
            // sets the remark that the filtered count below searches for.
            Assert.True(payments.updateCustomerPay(new CustomerPayML { cCusPayCode = "CP2", rPayType = 2, cCusCode = "C002", mm = 35.5m, cPayRemark = "late" }));
            Assert.Equal(35.5m, payments.getCustomerPayDetails(new CustomerPayML { cCusPayCode = "CP2" }).mm);

            Assert.True(payments.DeleteCustomerPay(new CustomerPayML { cCusPayCode = "CP1" }));
            // getCounts takes a raw where clause, and an empty string counts every row; after CP1
            // is deleted only CP2 is left.
            Assert.Equal(1, payments.getCounts(""));
            // A count of 1 here confirms that the update wrote cPayRemark, since CP2 was created
            // without one.
            Assert.Equal(1, payments.getCounts("where cPayRemark = 'late'"));
            AssertNoErrorLogged();
        }
    }

    public class SupplierTests : CubeTest
    {
        [Fact]
        public void SuppliersAreAddedListedChangedAndDeleted()
        {
            SupplierBL suppliers = new SupplierBL();
            Assert.True(suppliers.CreateSupplier(new SupplierML { cVenCode = "V01", cVenName = "East Tyres", cVenAbbName = "ET", iVenTaxRate = 13,
                dVenCreateDatetime = new DateTime(2025, 12, 1), rType = 1, cUseDot = "HZ" }));
            Assert.True(suppliers.CreateSupplier(new SupplierML { cVenCode = "V02", cVenName = "West Oil", rType = 2, cUseDot = "SH" }));

            // getSupplierList takes a filter model and an extra where string; an empty model with
            // an empty string returns both suppliers in code order, V01 then V02.
            Assert.Equal(new[] { "East Tyres", "West Oil" }, suppliers.getSupplierList(new SupplierML(), "", FirstPage).ConvertAll(s => s.cVenName));
            SupplierML detail = suppliers.getSupplierDetails(new SupplierML { cVenCode = "V01" });
            Assert.Equal(13, detail.iVenTaxRate);
            Assert.Equal(new DateTime(2025, 12, 1), detail.dVenCreateDatetime);

            // The update is keyed on cVenCode and writes a new name and phone for V02; the detail
            // read below checks the phone.
            Assert.True(suppliers.updateSupplier(new SupplierML { cVenCode = "V02", cVenName = "West Fuel", cVenPhone = "021-9", rType = 2, cUseDot = "SH" }));
            Assert.Equal("021-9", suppliers.getSupplierDetails(new SupplierML { cVenCode = "V02" }).cVenPhone);

            Assert.True(suppliers.DeleteSupplier(new SupplierML { cVenCode = "V01" }));
            Assert.Equal(1, suppliers.getCounts(""));
            // A null model is accepted when a where clause is given; rType = 2 matches only V02,
            // now under its new name.
            Assert.Equal("West Fuel", Assert.Single(suppliers.getSupplierList(null, "where rType = 2", FirstPage)).cVenName);
            AssertNoErrorLogged();
        }
    }

    public class OwnCompanyTests : CubeTest
    {
        [Fact]
        public void OwnCompaniesAreAddedListedChangedAndDeleted()
        {
            OwnCompanyBL companies = new OwnCompanyBL();
            // Only the first company gets the legal person, phone and road-transport number, so
            // the list check can find it by index.
            Assert.True(companies.CreateOwnCompany(new OwnCompanyML { cOwnCompName = "Cube Logistics", cOwnCompAbbName = "Cube", cLegalPerson = "Wang",
                cHeadPhone = "0571-8", cRoadTransOperateNum = "RT-1" }));
            Assert.True(companies.CreateOwnCompany(new OwnCompanyML { cOwnCompName = "Cube Freight", cOwnCompAbbName = "CF" }));

            var list = companies.getOwnCompanyList(new OwnCompanyML(), FirstPage);
            // The expected order puts the company created second first, which is why the
            // road-transport number is read from index 1.
            Assert.Equal(new[] { "Cube Freight", "Cube Logistics" }, list.ConvertAll(c => c.cOwnCompName));
            Assert.Equal("RT-1", list[1].cRoadTransOperateNum);

            // The row is found by cOwnCompName, which stays the same, while the abbreviation and
            // address are changed.
            Assert.True(companies.updateOwnCompany(new OwnCompanyML { cOwnCompName = "Cube Logistics", cOwnCompAbbName = "CL", cAddress = "Hangzhou" }));
            // Filtering the list by that name must match exactly one row, and that row must carry
            // the new address.
            Assert.Equal("Hangzhou", Assert.Single(companies.getOwnCompanyList(new OwnCompanyML { cOwnCompName = "Cube Logistics" }, FirstPage)).cAddress);

            Assert.True(companies.DeleteOwnCompany(new OwnCompanyML { cOwnCompName = "Cube Freight" }));
            Assert.Equal(1, companies.getCounts(""));
            // getOwnCompanyDetails takes no key; with one row left it returns that row, showing
            // the abbreviation written by the update.
            Assert.Equal("CL", companies.getOwnCompanyDetails().cOwnCompAbbName);
            AssertNoErrorLogged();
        }
    }

    public class CompanyInfoTests : CubeTest
    {
        [Fact]
        public void CompanyInfosAreAddedListedChangedAndDeleted()
        {
            companyInfoBL infos = new companyInfoBL();
            // SavecompanyInfo returns an int, and the test expects 0 from every successful save;
            // only the first row gets phone, culture and logo.
            Assert.Equal(0, infos.SavecompanyInfo(new companyInfoML { Name = "Cube Logistics", ShortName = "Cube", Phone = "0571-8", Culture = "Fast", LogoPic = "logo.png" }));
            Assert.Equal(0, infos.SavecompanyInfo(new companyInfoML { Name = "Cube Freight", ShortName = "CF" }));

            var list = infos.GetcompanyInfoList("");
            // The expected order puts the row saved second first, so the list indexes pick the
            // right ID for the update and the delete that follow.
            Assert.Equal(new[] { "Cube Freight", "Cube Logistics" }, list.ConvertAll(c => c.Name));
            Assert.Equal("logo.png", list[1].LogoPic);

            // The update is keyed on the database ID taken from the list, not on the name.
            Assert.Equal(0, infos.UpdatecompanyInfo(new companyInfoML { ID = list[1].ID, Name = "Cube Logistics", ShortName = "CL", Address = "Hangzhou" }));
            Assert.Equal("Hangzhou", Assert.Single(infos.GetcompanyInfoList("where ShortName = 'CL'")).Address);

            // DeletecompanyInfo returns nothing the test checks; the single row that remains
            // proves the delete ran.
            infos.DeletecompanyInfo(list[0].ID);
            Assert.Equal("CL", Assert.Single(infos.GetcompanyInfoList("")).ShortName);
            AssertNoErrorLogged();
        }
    }

    public class RegionTests : CubeTest
    {
        [Fact]
        public void ProvincesAreAddedListedChangedAndDeleted()
        {
            provincesBL provinces = new provincesBL();
            // Province IDs are set explicitly, so the delete below can target id 1 without reading
            // the table first.
            Assert.Equal(0, provinces.Saveprovinces(new provincesML { id = 1, provinceid = "330000", province = "Zhejiang" }));
            Assert.Equal(0, provinces.Saveprovinces(new provincesML { id = 2, provinceid = "310000", province = "Shanghai" }));
            // The expected order puts the row saved second first.
            Assert.Equal(new[] { "Shanghai", "Zhejiang" }, provinces.GetprovincesList("").ConvertAll(p => p.province));

            Assert.Equal(0, provinces.Updateprovinces(new provincesML { id = 2, provinceid = "310000", province = "Shanghai City" }));
            // Filtering on provinceid must match only the updated row.
            Assert.Equal("Shanghai City", Assert.Single(provinces.GetprovincesList("where provinceid = '310000'")).province);

            provinces.Deleteprovinces(1);
            // After deleting id 1, the only remaining row must be id 2.
            Assert.Equal(2, Assert.Single(provinces.GetprovincesList("")).id);
            AssertNoErrorLogged();
        }

        [Fact]
        public void CitiesAreSavedChangedDeletedAndListed()
        {
            // Writes go through the data-access class, built with the connection name CubeConn,
            // while the read goes through citiesBL, so the business-layer read must see rows
            // written at the data-access layer.
            citiesDA cities = new citiesDA("CubeConn");
            Assert.Equal(0, cities.Savecities(new citiesML { id = 1, cityid = "330100", city = "Hangzhou", provinceid = "330000" }));
            Assert.Equal(0, cities.Savecities(new citiesML { id = 2, cityid = "330200", city = "Ningbo", provinceid = "330000" }));
            Assert.Equal(0, cities.Updatecities(new citiesML { id = 2, cityid = "330200", city = "Ningbo City", provinceid = "330000" }));
            cities.Deletecities(1);

            // Both cities share the province code, so a single match proves the delete of id 1 and
            // leaves the updated id 2 row.
            citiesML city = Assert.Single(new citiesBL().GetcitiesList("where provinceid = '330000'"));
            Assert.Equal("Ningbo City", city.city);
            Assert.Equal("330200", city.cityid);
            AssertNoErrorLogged();
        }

        [Fact]
        public void AreasAreSavedChangedDeletedAndListed()
        {
            // The same split as for cities: areasDA writes with the CubeConn connection and
            // areasBL reads.
            areasDA areas = new areasDA("CubeConn");
            Assert.Equal(0, areas.Saveareas(new areasML { id = 1, areaid = "330106", area = "Xihu", cityid = "330100" }));
            Assert.Equal(0, areas.Saveareas(new areasML { id = 2, areaid = "330108", area = "Binjiang", cityid = "330100" }));
            Assert.Equal(0, areas.Updateareas(new areasML { id = 1, areaid = "330106", area = "West Lake", cityid = "330100" }));
            areas.Deleteareas(2);

            // After id 2 is deleted, the one area left under the city code must be id 1 with the
            // name written by the update.
            areasML area = Assert.Single(new areasBL().GetareasList("where cityid = '330100'"));
            Assert.Equal("West Lake", area.area);
            Assert.Equal(1, area.id);
            AssertNoErrorLogged();
        }
    }
}
