/*
 * Tests CRUD for employees, departments, department scopes and duties through their business-logic
 * classes on the CubeTest base. Each test creates two rows, reads them through list and detail
 * calls, updates one, deletes the other and checks counts or the remaining list. The employee test
 * also shows that an update writes every column from the model it is given, and it sets the
 * system-user flag through PersonDA directly. Expected list orders pin how each list call sorts
 * rows.
 */
using System;
using Business_Logic;
using Data_access;
using Model;
using Xunit;

namespace Backend.Tests.People
{
    public class PersonTests : CubeTest
    {
        [Fact]
        public void EmployeesAreAddedListedChangedAndDeleted()
        {
            PersonBL people = new PersonBL();
            // The first employee is the only one given a birth date, a mobile number, the
            // system-user flag and a password, so later reads can tell the two apart.
            Assert.True(people.CreateEmployee(new PersonML { cPsn_Num = "P001", cPsn_Name = "Li Lei", cDept_num = "D01", rSex = "M",
                dBirthDate = new DateTime(1990, 5, 6), cWage = 5200.5m, cPsnMobilePhone = "139", beSystemUser = true, psd = "pw" }));
            Assert.True(people.CreateEmployee(new PersonML { cPsn_Num = "P002", cPsn_Name = "Han Mei", cDept_num = "D02", cWage = 4800m }));

            var list = people.getEmployeeList(new PersonML(), "", FirstPage);
            Assert.Equal(new[] { "P001", "P002" }, list.ConvertAll(p => p.cPsn_Num));
            // The list rows carry beSystemUser and psd, not only display columns.
            Assert.True(list[0].beSystemUser);
            Assert.Equal("pw", list[0].psd);
            // Filtering the list by department on the model must return only the second employee.
            Assert.Equal("Han Mei", Assert.Single(people.getEmployeeList(new PersonML { cDept_num = "D02" }, "", FirstPage)).cPsn_Name);

            PersonML detail = people.getEmployeeDetails(new PersonML { cPsn_Num = "P001" });
            Assert.Equal("Li Lei", detail.cPsn_Name);
            Assert.Equal(new DateTime(1990, 5, 6), detail.dBirthDate);
            Assert.Equal(5200.5m, detail.cWage);
            // getEmployeeDetailEasy takes the bare employee code rather than a model.
            Assert.Equal("139", people.getEmployeeDetailEasy("P001").cPsnMobilePhone);

            // The update omits beSystemUser and psd; the next lines show beSystemUser then reads
            // back false, so the update writes every column from the model, and unset fields take
            // their default values.
            Assert.True(people.updateEmployee(new PersonML { cPsn_Num = "P001", cPsn_Name = "Li Lei", cDept_num = "D02", cWage = 6000m }));
            Assert.Equal(6000m, people.getEmployeeDetailEasy("P001").cWage);
            Assert.False(people.getEmployeeList(new PersonML(), "", FirstPage)[0].beSystemUser);
            // updateBeState on PersonDA, built with the CubeConn connection, sets the flag for
            // P002 alone; P001 was just reset, so the count of system users is 1.
            Assert.True(new PersonDA("CubeConn").updateBeState(true, "P002"));
            Assert.Equal(1, people.getCounts("where beSystemUser = 1"));

            // After P002 is deleted, the one remaining employee is P001, whose department the
            // update changed to D02, so both counts are 1.
            Assert.True(people.DeleteEmployee(new PersonML { cPsn_Num = "P002" }));
            Assert.Equal(1, people.getCounts(""));
            Assert.Equal(1, people.getCounts("where cDept_num = 'D02'"));
            AssertNoErrorLogged();
        }
    }

    public class DepartmentTests : CubeTest
    {
        [Fact]
        public void DepartmentsAreAddedListedChangedAndDeleted()
        {
            DepartmentBL departments = new DepartmentBL();
            // Only D01 gets the begin date, the location fields and the department type, so the
            // detail read can check them.
            Assert.True(departments.CreateDepartment(new DepartmentML { cDepCode = "D01", cDepName = "Dispatch", iDepGrade = 1, bDepEnd = 1,
                dDepBeginDate = new DateTime(2020, 1, 2), cProvice = "ZJ", cTity = "HZ", cArea = "XH", rDepType = 2 }));
            Assert.True(departments.CreateDepartment(new DepartmentML { cDepCode = "D02", cDepName = "Finance", iDepGrade = 1 }));

            var list = departments.getDepartmentList(new DepartmentML(), "", FirstPage);
            // The expected order is by code, D01 then D02.
            Assert.Equal(new[] { "Dispatch", "Finance" }, list.ConvertAll(d => d.cDepName));
            // cTity is the property name the model uses for this field.
            Assert.Equal("HZ", list[0].cTity);
            DepartmentML detail = departments.getDepartmentDetails(new DepartmentML { cDepCode = "D01" });
            Assert.Equal(2, detail.rDepType);
            Assert.Equal(new DateTime(2020, 1, 2), detail.dDepBeginDate);

            Assert.True(departments.updateDepartment(new DepartmentML { cDepCode = "D02", cDepName = "Accounts", iDepGrade = 2 }));
            // getDepName looks a department up by code and must see the name written by the
            // update.
            Assert.Equal("Accounts", departments.getDepName("D02"));
            Assert.Equal(2, departments.getDepartmentDetails(new DepartmentML { cDepCode = "D02" }).iDepGrade);

            Assert.True(departments.DeleteDepartment(new DepartmentML { cDepCode = "D01" }));
            Assert.Equal(1, departments.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class DepartScopeTests : CubeTest
    {
        [Fact]
        public void DepartScopesAreAddedListedChangedAndDeleted()
        {
            DepartScopeBL scopes = new DepartScopeBL();
            // SaveDepartScope returns an int, and the test expects 0 for each save.
            Assert.Equal(0, scopes.SaveDepartScope(new DepartScopeML { Name = "Head office", Igrade = 1, Index = 1, Remark = "HQ" }));
            Assert.Equal(0, scopes.SaveDepartScope(new DepartScopeML { Name = "Branch", Igrade = 2, Index = 2 }));

            var list = scopes.GetDepartScopeList("");
            // The expected order puts the scope saved second first, so the head-office row is read
            // from index 1.
            Assert.Equal(new[] { "Branch", "Head office" }, list.ConvertAll(s => s.Name));
            DepartScopeML head = list[1];
            Assert.Equal("HQ", head.Remark);
            Assert.Equal(1, head.Index);

            // The update is keyed on the ID read back from the list and moves Index from 1 to 5.
            Assert.Equal(0, scopes.UpdateDepartScope(new DepartScopeML { ID = head.ID, Name = "Head office", Igrade = 1, Index = 5, Remark = "moved" }));
            // The where clause is built by appending the numeric ID to the text, and it must match
            // that one row.
            Assert.Equal(5, Assert.Single(scopes.GetDepartScopeList("where ID = " + head.ID)).Index);

            // Deleting the other row by its ID leaves only the updated scope, whose remark proves
            // which row remained.
            scopes.DeleteDepartScope(list[0].ID);
            Assert.Equal("moved", Assert.Single(scopes.GetDepartScopeList("")).Remark);
            AssertNoErrorLogged();
        }
    }

    public class DutyTests : CubeTest
    {
        [Fact]
        public void DutiesAreAddedListedChangedAndDeleted()
        {
            dutyBL duties = new dutyBL();
            Assert.True(duties.Createduty(new dutyML { cDutycode = "J01", dutyname = "Driver", cType = "1", remark = "B licence" }));
            Assert.True(duties.Createduty(new dutyML { cDutycode = "J02", dutyname = "Clerk", cType = "2" }));

            var list = duties.getdutyList(new dutyML(), "", FirstPage);
            // The expected order follows creation and code order (J01 then J02), not name order.
            Assert.Equal(new[] { "Driver", "Clerk" }, list.ConvertAll(d => d.dutyname));
            Assert.Equal("B licence", duties.getdutyDetails(new dutyML { cDutycode = "J01" }).remark);

            Assert.True(duties.updateduty(new dutyML { cDutycode = "J02", dutyname = "Cashier", cType = "2" }));
            Assert.Equal("Cashier", duties.getdutyDetails(new dutyML { cDutycode = "J02" }).dutyname);

            // J01 was the only duty with cType '1', so after its delete the filtered count is 0
            // and the total is 1.
            Assert.True(duties.Deleteduty(new dutyML { cDutycode = "J01" }));
            Assert.Equal(1, duties.getCounts(""));
            Assert.Equal(0, duties.getCounts("where cType = '1'"));
            AssertNoErrorLogged();
        }
    }
}
