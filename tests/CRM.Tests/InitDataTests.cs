/*
 * Exercises the static lookups in InitData against a live database. Each test takes a fresh
 * company id from NewCid and seeds rows for it through the business-layer classes or raw SQL. It
 * then compares InitData's tables and strings with what was seeded. AddEmployee and AddRightGroup
 * insert a row and read its generated id back by its name. The assertions cover result order,
 * fallbacks for id "0", and how the boss flag and right-group names change what an employee may
 * see.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using CRM.Common;
using CRM.Model;
using Xunit;
using static CRM.Tests.TestData;

namespace CRM.Tests
{
    /// <summary>
    /// CRM.Common.InitData：页面数据与检查
    /// </summary>
    public class InitDataTests
    {
        static IEnumerable<string> Column(DataTable table, string column)
        {
            // Reads one column from every row and converts each value with ToString, so numbers
            // and dates compare as text.
            return table.Rows.Cast<DataRow>().Select(r => r[column].ToString());
        }

        static int AddEmployee(int cid, string loginName, int department = 0, int rightGroup = 0, bool boss = false)
        {
            // Inserts an employee under cid and returns the generated EID by finding the row with
            // this login name, so the name must be unique within the company or Single throws.
            // When boss is set, the flag is written afterwards with raw SQL.
            new CRM.BLL.Employees().EmployeesAdd(Employee(cid, loginName, department, rightGroup));
            int eid = new CRM.BLL.Employees().GetEmployeesByCid(cid.ToString()).Single(e => e.登录名 == loginName).EID;
            if (boss)
                Sql("update 员工表 set boss=1 where eid=@eid", new SqlParameter("eid", eid));
            return eid;
        }

        static int AddRightGroup(int cid, string name, string rights = "")
        {
            var bll = new CRM.BLL.EmployeesRight();
            bll.EmployeesRightAdd(new EmployeesRightInfo(0, cid, name, rights, 1, "", ""));
            // The id is found by name within cid, so each group name used for a company must be
            // unique.
            return bll.GetEmployeesRightByCid(cid.ToString()).Single(r => r.权限组名称 == name).ID;
        }

        [Fact]
        public void Drop_down_tables_hold_a_company_rows()
        {
            int cid = NewCid();
            string c = cid.ToString();
            var ordered = new[] { "甲", "乙" };
            // Rows are inserted in reverse: 乙 with sort value 1 first, then 甲 with 0. The ordered
            // assertions below pass only if results follow the sort value rather than insertion
            // order.
            foreach (int i in new[] { 1, 0 })
            {
                new CRM.BLL.ClientType().ClientTypeAdd(new ClientTypeInfo(0, cid, ordered[i], i));
                new CRM.BLL.ClientPhase().ClientPhaseAdd(new ClientPhaseInfo(0, cid, ordered[i], i));
                new CRM.BLL.ClientStatus().ClientStatusAdd(new ClientStatusInfo(0, cid, ordered[i], i));
                new CRM.BLL.ClientRank().ClientRankAdd(new ClientRankInfo(0, cid, ordered[i], i));
                new CRM.BLL.ClientIndustry().ClientIndustryAdd(new ClientIndustryInfo(0, cid, ordered[i], i));
                new CRM.BLL.Province().ProvinceAdd(new ProvinceInfo(0, cid, ordered[i], i));
                new CRM.BLL.City().CityAdd(new CityInfo(0, ordered[i], cid, i));
                new CRM.BLL.Department().DepartmentAdd(new DepartmentInfo(0, cid, ordered[i], i, 0));
                new CRM.BLL.Role().RoleAdd(new RoleInfo(0, cid, ordered[i], i, 0));
                AddRightGroup(cid, ordered[i]);
                // The empty string forces string concatenation: for cid 123, i = 1 gives "b123"
                // and i = 0 gives "a123", whereas char plus int alone would add numbers.
                AddEmployee(cid, "ab"[i] + "" + cid);
            }
            var sorted = ordered.OrderBy(n => n);
            Assert.Equal(ordered, Column(InitData.InitData_ClientType(c), "客户类型"));
            Assert.Equal(ordered, Column(InitData.InitData_ClientPhase(c), "客户阶段"));
            Assert.Equal(ordered, Column(InitData.InitData_ClientStatus(c), "客户状态"));
            Assert.Equal(ordered, Column(InitData.InitData_ClientRank(c), "客户级别"));
            Assert.Equal(ordered, Column(InitData.InitData_ClientIndustry(c), "客户行业"));
            Assert.Equal(ordered, Column(InitData.GetProvinceByCid(c), "名称"));
            // City rows were stored with cid as their third constructor argument, which is the
            // value this lookup is queried with.
            Assert.Equal(ordered, Column(InitData.GetCityByProvince(c), "名称"));
            // Departments, roles and right groups are sorted on both sides, so only their contents
            // are checked, not their order.
            Assert.Equal(sorted, Column(InitData.GetDepartmentByCid(c), "部门名称").OrderBy(n => n));
            Assert.Equal(sorted, Column(InitData.GetRoleByCid(c), "角色名称").OrderBy(n => n));
            Assert.Equal(sorted, Column(InitData.GetRightByCid(c), "权限组名称").OrderBy(n => n));
            // Employee b was added first, yet a is expected first, so the order of this result is
            // checked.
            Assert.Equal(new[] { "姓名a" + cid, "姓名b" + cid }, Column(InitData.GetSalesByCid(c), "姓名"));
        }

        [Fact]
        public void ClientStep_lists_clients_with_their_last_contact_newest_first()
        {
            int cid = NewCid();
            string[] sales = { cid + "1", cid + "2", cid + "3" };
            int[] clients = ThreeClients(cid, sales);
            // This client belongs to sales[0] but gets no contact, and it must not appear in any
            // result.
            new CRM.BLL.ClientBasic().ClientBasicAdd(Client(cid, "无联系客户", int.Parse(sales[0])));
            var contacts = new CRM.BLL.ClientContact();
            int[] days = { 20, 10, 5 };
            for (int i = 0; i < 3; i++)
                contacts.ClientContactAdd(Contact(cid, clients[i], int.Parse(sales[i]), new DateTime(2026, 3, days[i])));
            // An older second contact for 客户0; the client must still appear once, dated by its
            // newest contact.
            contacts.ClientContactAdd(Contact(cid, clients[0], int.Parse(sales[0]), new DateTime(2026, 3, 1)));
            Func<DataTable, IEnumerable<string>> names = table => Column(table, "客户名称");

            DataTable one = InitData.GetClientStep(new[] { sales[0] }, "", null, "-1", "-1", "-1");
            Assert.Equal(new[] { "客户0" }, names(one));
            // 添加日期 holds the latest contact, 20 March, not the 1 March one.
            Assert.Equal(new DateTime(2026, 3, 20), (DateTime)one.Rows[0]["添加日期"]);
            Assert.Empty(names(InitData.GetClientStep(new[] { sales[0] }, "客户", "王", "2", "-1", sales[0])));

            // With empty text and -1 filters, all three clients come back newest contact first:
            // 20, 10, then 5 March.
            Assert.Equal(new[] { "客户0", "客户1", "客户2" }, names(InitData.GetClientStep(sales, "", "", "-1", "-1", "-1")));
            Assert.Equal(new[] { "客户1", "客户2" }, names(InitData.GetClientStep(sales, "客户", "王客户", "2", "-1", "-1")));
            Assert.Equal(new[] { "客户2" }, names(InitData.GetClientStep(sales, "", "", "-1", "12", sales[2])));
        }

        [Fact]
        public void EmployeesRight_gives_a_boss_the_row_of_cid_minus_2_and_CheckBoss_tells_him()
        {
            int cid = NewCid();
            // A group under company id -2 whose rights are handed to a boss.
            AddRightGroup(-2, "老板", "全部");
            int group = AddRightGroup(cid, "销售", "1,2");
            int employee = AddEmployee(cid, "e" + cid, rightGroup: group);
            int boss = AddEmployee(cid, "b" + cid, rightGroup: group, boss: true);

            // The plain employee gets his own group's "1,2", while the boss in the same group gets
            // the -2 row's "全部".
            Assert.Equal(new[] { "1,2" }, Column(InitData.GetEmployeesRight(employee.ToString()), "权限"));
            Assert.Equal(new[] { "全部" }, Column(InitData.GetEmployeesRight(boss.ToString()), "权限"));
            // An unknown eid gives null rather than an empty table, and CheckBoss answers -1 for
            // it just as for a non-boss.
            Assert.Null(InitData.GetEmployeesRight("0"));
            Assert.Equal("1", InitData.CheckBoss(boss.ToString()));
            Assert.Equal("-1", InitData.CheckBoss(employee.ToString()));
            Assert.Equal("-1", InitData.CheckBoss("0"));
        }

        [Fact]
        public void LookRight_eids_follow_the_group_name_and_the_boss_flag()
        {
            int cid = NewCid();
            string c = cid.ToString();
            int admin = AddEmployee(cid, "admin" + cid, rightGroup: AddRightGroup(cid, "管理员"));
            int agentGroup = AddRightGroup(cid, "代理");
            // Departments cid*10+1 and cid*10+2 belong to this company alone. Agent and member
            // share the first, member has no right group, and lone sits alone in the second.
            int agent = AddEmployee(cid, "agent" + cid, department: cid * 10 + 1, rightGroup: agentGroup);
            int member = AddEmployee(cid, "member" + cid, department: cid * 10 + 1);
            int lone = AddEmployee(cid, "lone" + cid, department: cid * 10 + 2, rightGroup: agentGroup);
            int plainGroup = AddRightGroup(cid, "一般客户");
            int plain = AddEmployee(cid, "plain" + cid, rightGroup: plainGroup);
            int other = AddEmployee(cid, "other" + cid, rightGroup: AddRightGroup(cid, "其他"));
            int boss = AddEmployee(cid, "boss" + cid, rightGroup: plainGroup, boss: true);
            // Ids are parsed and sorted because only the set of visible employees is asserted.
            Func<int, IEnumerable<int>> look = eid => InitData.GetEmployeesLookRightEids(eid.ToString(), c).Select(int.Parse).OrderBy(e => e);
            int[] everyone = { admin, agent, member, lone, plain, other, boss };

            // The 管理员 group sees every employee of the company except the boss.
            Assert.Equal(everyone.Where(e => e != boss).OrderBy(e => e), look(admin));
            // The 代理 group sees its own department, including member, who has no group; lone,
            // alone in the second department, sees only himself.
            Assert.Equal(new[] { agent, member }, look(agent));
            Assert.Equal(new[] { lone }, look(lone));
            // 一般客户 sees only itself. A group named 其他 sees everyone, and the boss flag overrides
            // his 一般客户 group so he sees everyone too.
            Assert.Equal(new[] { plain }, look(plain));
            Assert.Equal(everyone.OrderBy(e => e), look(other));
            Assert.Equal(everyone.OrderBy(e => e), look(boss));
            // An unknown eid yields just itself, "0".
            Assert.Equal(new[] { "0" }, InitData.GetEmployeesLookRightEids("0", c));
        }

        [Fact]
        public void Names_by_id_and_their_fallbacks()
        {
            int cid = NewCid();
            string c = cid.ToString();
            // Department 7 is read back only by GetSalesDepartID, which returns it as the string
            // "7".
            int eid = AddEmployee(cid, "n" + cid, department: 7);
            new CRM.BLL.ClientBasic().ClientBasicAdd(Client(cid, "丁公司", eid));
            new CRM.BLL.ClientFeedbackType().ClientFeedbackTypeAdd(new ClientFeedbackTypeInfo(0, cid, "上门", 1));
            new CRM.BLL.Department().DepartmentAdd(new DepartmentInfo(0, cid, "市场部", 1, 0));
            new CRM.BLL.Role().RoleAdd(new RoleInfo(0, cid, "主管", 1, 0));
            int right = AddRightGroup(cid, "财务");
            new CRM.BLL.ClientRate().ClientRateAdd(new ClientRateInfo(0, cid, "签约", "", 1));
            new CRM.BLL.ClientPhase().ClientPhaseAdd(new ClientPhaseInfo(0, cid, "初次接触", 1));

            Assert.Equal("姓名n" + cid, InitData.GetSalesName(eid.ToString()));
            // Name lookups fall back to "无" for id 0; the client lookup returns a prompt text
            // instead.
            Assert.Equal("无", InitData.GetSalesName("0"));
            Assert.Equal("7", InitData.GetSalesDepartID(eid.ToString()));
            Assert.Equal("丁公司", InitData.GetClientName(new CRM.BLL.ClientBasic().GetClientBasicByEids(new[] { eid.ToString() })[0].ID.ToString()));
            Assert.Equal("无联系，请点击上面的按钮添加", InitData.GetClientName("0"));
            Assert.Equal("上门", InitData.GetFeedBackNameByID(new CRM.BLL.ClientFeedbackType().GetClientFeedbackTypeByCid(c)[0].ID.ToString()));
            Assert.Equal("无", InitData.GetFeedBackNameByID("0"));
            Assert.Equal("市场部", InitData.GetDepartmentNameByID(new CRM.BLL.Department().GetDepartmentByCid(c)[0].ID.ToString()));
            Assert.Equal("无", InitData.GetDepartmentNameByID("0"));
            Assert.Equal("主管", InitData.GetRoleNameByID(new CRM.BLL.Role().GetRoleByCid(c)[0].ID.ToString()));
            Assert.Equal("无", InitData.GetRoleNameByID("0"));
            Assert.Equal("财务", InitData.GetRightNameByID(right.ToString()));
            Assert.Equal("无", InitData.GetRightNameByID("0"));
            Assert.Equal("签约", InitData.GetClientRateNameById(new CRM.BLL.ClientRate().GetClientRateByCid(c)[0].ID.ToString()));
            Assert.Equal("无", InitData.GetClientRateNameById("0"));
            // GetClientPhaseID maps a phase name within a company to its id and returns -1 for a
            // name the company lacks.
            Assert.Equal(new CRM.BLL.ClientPhase().GetClientPhaseByCid(c)[0].ID, InitData.GetClientPhaseID(cid, "初次接触"));
            Assert.Equal(-1, InitData.GetClientPhaseID(cid, "成交"));
        }

        [Fact]
        public void Existence_checks()
        {
            int cid = NewCid();
            string c = cid.ToString();
            int eid = AddEmployee(cid, "login" + cid);
            new CRM.BLL.ClientBasic().ClientBasicAdd(Client(cid, "丙公司", eid));
            // Appending cid keeps the user name unique between runs.
            string boss = "Acme" + cid;
            new CRM.BLL.SystemUser().SystemUserAdd(new SystemUserInfo(0, boss, "pw", "某公司", "", "", "", "", "", "", 1, 1, 1, 1, "", "", "", 1, 1));
            Sql("update 系统用户表 set 网址=@网址 where 用户名=@用户名", new SqlParameter("网址", "http://acme.crm.example/"), new SqlParameter("用户名", boss));

            // CheckClientExistence returns the owning employee's eid as a string, or "" when the
            // company has no client by that name.
            Assert.Equal(eid.ToString(), InitData.CheckClientExistence(c, "丙公司"));
            Assert.Equal("", InitData.CheckClientExistence(c, "戊公司"));
            Assert.Equal(eid.ToString(), InitData.CheckLoginNameExistence("login" + cid));
            Assert.Equal("", InitData.CheckLoginNameExistence("nobody" + cid));
            // The lower-cased name still finds the user and gives "1"; an unknown name gives "0".
            Assert.Equal("1", InitData.CheckBossNameExistence(boss.ToLower()));
            Assert.Equal("0", InitData.CheckBossNameExistence("nobody" + cid));
            // The URL written by raw SQL is returned as stored, and "" comes back for an unknown
            // user.
            Assert.Equal("http://acme.crm.example/", InitData.CheckBossNameUrl(boss));
            Assert.Equal("", InitData.CheckBossNameUrl("nobody" + cid));
        }

        [Fact]
        public void Last_id_and_last_contact_date()
        {
            int cid = NewCid();
            var types = new CRM.BLL.ClientType();
            types.ClientTypeAdd(new ClientTypeInfo(0, cid, "一", 1));
            types.ClientTypeAdd(new ClientTypeInfo(0, cid, "二", 2));
            // GetIDENTITY returns the table's largest id as a string, which here is the second
            // type just added.
            Assert.Equal(types.GetClientTypeByCid(cid.ToString()).Max(t => t.ID).ToString(), InitData.GetIDENTITY("id", "客户类型表", "id"));
            // 还没有记录的表
            Sql("delete from 页面操作表");
            // On an emptied table the result is "" rather than "0".
            Assert.Equal("", InitData.GetIDENTITY("id", "页面操作表", "id"));

            var contacts = new CRM.BLL.ClientContact();
            contacts.ClientContactAdd(Contact(cid, 1, 1, new DateTime(2026, 3, 20, 8, 0, 0)));
            contacts.ClientContactAdd(Contact(cid, 1, 1, new DateTime(2026, 3, 1)));
            // The latest contact wins, with its time of day kept.
            Assert.Equal(new DateTime(2026, 3, 20, 8, 0, 0), InitData.GetContactLastTime(cid.ToString(), "1"));
            // Both contacts use 1 for client and salesperson, so asking with 2 finds none and
            // yields the 1900-01-01 default.
            Assert.Equal(new DateTime(1900, 1, 1), InitData.GetContactLastTime(cid.ToString(), "2"));
        }
    }
}
