/*
 * Tests CRUD for the user and permission tables: system users, sys users, user groups,
 * authorities, base authorities and login states. Each test creates two rows, reads them through
 * list and detail calls, updates one row and deletes the other, then counts or lists what is left.
 * The system-user test also checks lookups that accept several kinds of key. The login-state test
 * shows that a lookup on a shared value returns the most recent row.
 */
using System;
using Business_Logic;
using Model;
using Xunit;

namespace Backend.Tests.People
{
    public class SystemUserTests : CubeTest
    {
        [Fact]
        public void SystemUsersAreAddedListedChangedAndDeleted()
        {
            SystemUserBL users = new SystemUserBL();
            // Only U01 gets the password, admin flag, email, state and creation date; both users
            // get a department and a mobile number.
            Assert.True(users.CreateSystemUser(new SystemUserML { cUser_Id = "U01", cUser_Name = "admin", cPassword = "x1", iAdmin = 1,
                cDept = "HZ", cUserEmail = "admin@cube.cn", cUserHand = "13900000001", iState = 1, dCrDate = new DateTime(2026, 1, 5) }));
            Assert.True(users.CreateSystemUser(new SystemUserML { cUser_Id = "U02", cUser_Name = "clerk", cDept = "SH", cUserHand = "13900000002" }));

            var list = users.getSystemUserList(new SystemUserML(), "", FirstPage);
            Assert.Equal(new[] { "admin", "clerk" }, list.ConvertAll(u => u.cUser_Name));
            // The detail call takes a key model plus a second string argument, passed empty here.
            SystemUserML detail = users.getSystemUserDetails(new SystemUserML { cUser_Id = "U01" }, "");
            Assert.Equal(1, detail.iAdmin);
            Assert.Equal(new DateTime(2026, 1, 5), detail.dCrDate);
            // getcUser_Name resolves the user name from the email address; later it resolves it
            // from the user ID as well.
            Assert.Equal("admin", users.getcUser_Name("admin@cube.cn"));
            // getcUserDot returns the department field, looked up here by mobile number and below
            // by user name.
            Assert.Equal("SH", users.getcUserDot("13900000002"));

            // The update is keyed on cUser_Id and writes a new name and department for U02, and an
            // error count of 2.
            Assert.True(users.updateSystemUser(new SystemUserML { cUser_Id = "U02", cUser_Name = "cashier", cDept = "NB", iErrorCount = 2 }));
            // The department lookup by the new name must see the value written by the update.
            Assert.Equal("NB", users.getcUserDot("cashier"));
            Assert.Equal(2, users.getSystemUserDetails(new SystemUserML { cUser_Id = "U02" }, "").iErrorCount);

            Assert.True(users.DeleteSystemUser(new SystemUserML { cUser_Id = "U01" }));
            Assert.Equal(1, users.getCounts(""));
            // After U01 is deleted, the name lookup by ID returns the renamed U02.
            Assert.Equal("cashier", users.getcUser_Name("U02"));
            AssertNoErrorLogged();
        }
    }

    public class SysUserTests : CubeTest
    {
        [Fact]
        public void SysUsersAreAddedListedChangedAndDeleted()
        {
            SysUserBL users = new SysUserBL();
            // Users are keyed on cPersonEN; only amy gets a data-power value.
            Assert.True(users.CreateSysUser(new SysUserML { cPersonEN = "amy", cPassword = "p1", cRoleCode = "R1", cDataPower = "HZ" }));
            Assert.True(users.CreateSysUser(new SysUserML { cPersonEN = "bob", cPassword = "p2", cRoleCode = "R2" }));

            // The expected order is amy then bob, which is creation and name order.
            Assert.Equal(new[] { "amy", "bob" }, users.getSysUserList(new SysUserML(), FirstPage).ConvertAll(u => u.cPersonEN));
            Assert.Equal("HZ", users.getSysUserDetails(new SysUserML { cPersonEN = "amy" }).cDataPower);

            // The update is keyed on cPersonEN and moves bob from role R2 to R1.
            Assert.True(users.updateSysUser(new SysUserML { cPersonEN = "bob", cPassword = "p3", cRoleCode = "R1" }));
            // A model holding only the name filters the list to bob's row.
            Assert.Equal("R1", Assert.Single(users.getSysUserList(new SysUserML { cPersonEN = "bob" }, FirstPage)).cRoleCode);

            Assert.True(users.DeleteSysUser(new SysUserML { cPersonEN = "amy" }));
            Assert.Equal(1, users.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class UAGroupTests : CubeTest
    {
        [Fact]
        public void UserGroupsAreAddedListedChangedAndDeleted()
        {
            UAGroupBL groups = new UAGroupBL();
            Assert.True(groups.CreateUAGroup(new UAGroupML { cGroup_Id = "G1", cGroup_Name = "Managers", cRemark = "all rights" }));
            Assert.True(groups.CreateUAGroup(new UAGroupML { cGroup_Id = "G2", cGroup_Name = "Drivers" }));

            // The expected order is G1 then G2, Managers before Drivers, which follows codes, not
            // names.
            Assert.Equal(new[] { "Managers", "Drivers" }, groups.getUAGroupList(new UAGroupML(), FirstPage).ConvertAll(g => g.cGroup_Name));
            Assert.Equal("all rights", groups.getUAGroupDetails(new UAGroupML { cGroup_Id = "G1" }).cRemark);

            // The update is keyed on cGroup_Id and renames G2 and adds a remark.
            Assert.True(groups.updateUAGroup(new UAGroupML { cGroup_Id = "G2", cGroup_Name = "Fleet", cRemark = "cars" }));
            Assert.Equal("Fleet", groups.getUAGroupDetails(new UAGroupML { cGroup_Id = "G2" }).cGroup_Name);

            Assert.True(groups.DeleteUAGroup(new UAGroupML { cGroup_Id = "G1" }));
            Assert.Equal(1, groups.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class AuthTests : CubeTest
    {
        [Fact]
        public void AuthsAreAddedListedChangedAndDeleted()
        {
            AuthBL auths = new AuthBL();
            // A0101 is a grade-2 child of A01 through cSupAuth_Id and is marked as an end grade.
            Assert.True(auths.CreateAuth(new AuthML { cAuth_Id = "A01", cAuth_Name = "Waybills", cSub_Id = "WB", iGrade = 1, iOrder = 1 }));
            Assert.True(auths.CreateAuth(new AuthML { cAuth_Id = "A0101", cAuth_Name = "New waybill", cSub_Id = "WB", iGrade = 2,
                cSupAuth_Id = "A01", bEndGrade = 1, iOrder = 2 }));

            // The expected order is parent then child, following the codes A01 and A0101.
            Assert.Equal(new[] { "Waybills", "New waybill" }, auths.getAuthList(new AuthML(), "", FirstPage).ConvertAll(a => a.cAuth_Name));
            AuthML detail = auths.getAuthDetails(new AuthML { cAuth_Id = "A0101" });
            Assert.Equal("A01", detail.cSupAuth_Id);
            Assert.Equal(1, detail.bEndGrade);

            // The update is keyed on cAuth_Id and changes the parent's name and its order value
            // from 1 to 3.
            Assert.True(auths.updateAuth(new AuthML { cAuth_Id = "A01", cAuth_Name = "Orders", cSub_Id = "WB", iGrade = 1, iOrder = 3 }));
            Assert.Equal(3, auths.getAuthDetails(new AuthML { cAuth_Id = "A01" }).iOrder);

            // Deleting the child leaves no grade-2 row, so the filtered count is 0.
            Assert.True(auths.DeleteAuth(new AuthML { cAuth_Id = "A0101" }));
            Assert.Equal(1, auths.getCounts(""));
            Assert.Equal(0, auths.getCounts("where iGrade = 2"));
            AssertNoErrorLogged();
        }
    }

    public class AuthBaseTests : CubeTest
    {
        [Fact]
        public void BaseAuthsAreAddedListedChangedAndDeleted()
        {
            Auth_baseBL auths = new Auth_baseBL();
            // B0101 names B01 both as its parent and in cAllSupAuths; B01 uses "-" in that field.
            Assert.True(auths.CreateAuth_base(new Auth_baseML { cAuth_Id = "B01", cAllSupAuths = "-", cSub_Id = "GL", iGrade = 1, iOrder = 1, cAcc_Id = "001" }));
            Assert.True(auths.CreateAuth_base(new Auth_baseML { cAuth_Id = "B0101", cAllSupAuths = "B01", cSub_Id = "GL", cSupAuth_Id = "B01", iGrade = 2, bEndGrade = 1 }));

            Assert.Equal(new[] { "B01", "B0101" }, auths.getAuth_baseList(new Auth_baseML(), FirstPage).ConvertAll(a => a.cAuth_Id));
            Assert.Equal("001", auths.getAuth_baseDetails(new Auth_baseML { cAuth_Id = "B01" }).cAcc_Id);
            // The list rows include cAllSupAuths; the child at index 1 must show its parent code.
            Assert.Equal("B01", auths.getAuth_baseList(new Auth_baseML(), FirstPage)[1].cAllSupAuths);

            // The update is keyed on cAuth_Id and moves B0101 from subsystem GL to CA.
            Assert.True(auths.updateAuth_base(new Auth_baseML { cAuth_Id = "B0101", cAllSupAuths = "B01", cSub_Id = "CA", cSupAuth_Id = "B01", iGrade = 2, bEndGrade = 1 }));
            Assert.Equal("CA", auths.getAuth_baseDetails(new Auth_baseML { cAuth_Id = "B0101" }).cSub_Id);

            // Deleting the parent succeeds even though B0101 still names it, and the child
            // remains, so the count is 1.
            Assert.True(auths.DeleteAuth_base(new Auth_baseML { cAuth_Id = "B01" }));
            Assert.Equal(1, auths.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class LoginStateTests : CubeTest
    {
        [Fact]
        public void LoginStatesAreAddedListedChangedAndDeleted()
        {
            LoginStateBL states = new LoginStateBL();
            // Both login states share the same MAC; L2's last login is one day after L1's.
            Assert.True(states.CreateLoginState(new LoginStateML { cLoginCode = "L1", cMAC = "AA-01", cUser = "amy", cDot = "HZ", rState = 1,
                dLastLoginDate = new DateTime(2026, 2, 1, 8, 0, 0) }));
            Assert.True(states.CreateLoginState(new LoginStateML { cLoginCode = "L2", cMAC = "AA-01", cUser = "bob", cDot = "SH", rState = 0,
                dLastLoginDate = new DateTime(2026, 2, 2, 8, 0, 0) }));

            // L2 is listed before L1, consistent with ordering by last login time from newest to
            // oldest.
            Assert.Equal(new[] { "L2", "L1" }, states.getLoginStateList(new LoginStateML(), FirstPage).ConvertAll(s => s.cLoginCode));
            // The details lookup by MAC matches both rows and returns bob's, the later login.
            Assert.Equal("bob", states.getLoginStateDetails(new LoginStateML { cMAC = "AA-01" }, "").cUser);

            // The update is keyed on cLoginCode and changes L1's location and state; it sets no
            // last-login date.
            Assert.True(states.updateLoginState(new LoginStateML { cLoginCode = "L1", cMAC = "AA-01", cUser = "amy", cDot = "NB", rState = 2 }));
            LoginStateML changed = Assert.Single(states.getLoginStateList(new LoginStateML { cLoginCode = "L1" }, FirstPage));
            Assert.Equal("NB", changed.cDot);
            Assert.Equal(2, changed.rState);

            Assert.True(states.DeleteLoginState(new LoginStateML { cLoginCode = "L2" }));
            Assert.Equal(1, states.getCounts(""));
            // With L2 deleted, the same MAC lookup now returns L1, the only row left.
            Assert.Equal("amy", states.getLoginStateDetails(new LoginStateML { cMAC = "AA-01" }, "").cUser);
            AssertNoErrorLogged();
        }
    }
}
