/*
 * Tests that call the CRM.BLL classes and check what comes back from the database: each test adds
 * rows, reads them back, then updates or deletes them and reads again. Most tests scope their rows
 * by a value from NewCid and filter or count by it, so rows left by other tests do not disturb the
 * assertions. Repeated shapes go through helpers: CheckSubtreeDelete for the department and role
 * trees, and CheckCrud for the simple lookup tables. Conditional searches are checked both for
 * real matches and for the single placeholder row some of them return when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using CRM.Model;
using Xunit;
using static CRM.Tests.TestData;

namespace CRM.Tests
{
    /// <summary>
    /// CRM.BLL 的业务调用，经 DataAccess 与 CRM.SQLServer 到数据库
    /// </summary>
    public class BllTests
    {
        #region 菜单、系统用户、部门、角色、员工、权限、页面操作
        [Fact]
        public void Menu_lists_the_children_of_a_menu()
        {
            int fid = NewCid();
            // Two menus sit under fid and one under fid + 1, so the read must filter on the parent
            // and leave out the third.
            foreach (var menu in new[] { new { 名称 = "客户管理", 上级 = fid }, new { 名称 = "员工管理", 上级 = fid }, new { 名称 = "其他", 上级 = fid + 1 } })
                Sql("insert into 菜单表(菜单名称,上级菜单,文件路径,菜单图片) values(@菜单名称,@上级菜单,'a.aspx','a.png')",
                    new SqlParameter("菜单名称", menu.名称), new SqlParameter("上级菜单", menu.上级));
            IList<MenuInfo> menus = new CRM.BLL.Menu().GetMenuByFid(fid.ToString());
            // Sorting by name makes the check independent of the order in which the query returns
            // rows.
            Assert.Equal(new[] { "员工管理", "客户管理" }, menus.Select(m => m.菜单名称).OrderBy(n => n));
            Assert.All(menus, m => Assert.Equal("a.aspx", m.文件路径));
        }

        [Fact]
        public void SystemUser_add_list_update_delete()
        {
            var bll = new CRM.BLL.SystemUser();
            string name = "company" + NewCid();
            // The new user is found again by 用户名, kept distinct by the NewCid suffix, because its
            // key is assigned on insert and known only after reading it back.
            bll.SystemUserAdd(new SystemUserInfo(0, name, "pw", "某公司", "010", "011", "张三", "139", "地址", "e@crm.example", 1, 2, 3, 4, "备注", "部门", "职务", 5, 6));
            SystemUserInfo saved = bll.GetSystemUserByAll().Single(u => u.用户名 == name);
            // 地区 is the last column read, so this checks that the positional mapping holds to the
            // end.
            Assert.Equal(6, saved.地区);
            // The cid assigned on insert is taken from the read-back row and used for every later
            // call.
            string cid = saved.CID.ToString();
            saved.客户名称 = "新公司";
            bll.SystemUserUpdateByCid(saved);
            Assert.Equal("新公司", Assert.Single(bll.GetSystemUserByCid(cid)).客户名称);
            bll.SystemUserDeleteByCid(cid);
            Assert.Empty(bll.GetSystemUserByCid(cid));
        }

        [Fact]
        public void Department_add_read_update()
        {
            var bll = new CRM.BLL.Department();
            int cid = NewCid();
            string c = cid.ToString();
            // A parent of 0 makes 销售部 a top-level department; its read-back ID then serves as the
            // parent of 销售一组.
            bll.DepartmentAdd(new DepartmentInfo(0, cid, "销售部", 1, 0));
            DepartmentInfo root = Assert.Single(bll.GetDepartmentByCid(c));
            bll.DepartmentAdd(new DepartmentInfo(0, cid, "销售一组", 1, root.ID));
            // Exactly one row has root.ID as its parent, so the read by fid must return just the
            // child.
            DepartmentInfo child = Assert.Single(bll.GetDepartmentByFid(c, root.ID.ToString()));
            child.部门名称 = "销售二组";
            bll.DepartmentUpdateById(child);
            Assert.Equal("销售二组", Assert.Single(bll.GetDepartmentById(c, child.ID.ToString())).部门名称);
            // GetDepartment reads across all cids, so the count is narrowed to this test's cid:
            // root plus child gives 2.
            Assert.Equal(2, bll.GetDepartment().Count(d => d.CID == cid));
        }

        [Fact]
        public void Role_add_read_update()
        {
            var bll = new CRM.BLL.Role();
            int cid = NewCid();
            string c = cid.ToString();
            bll.RoleAdd(new RoleInfo(0, cid, "经理", 1, 0));
            RoleInfo root = Assert.Single(bll.GetRoleByCid(c));
            bll.RoleAdd(new RoleInfo(0, cid, "业务员", 1, root.ID));
            RoleInfo child = Assert.Single(bll.GetRoleByFid(c, root.ID.ToString()));
            child.角色名称 = "助理";
            bll.RoleUpdateById(child);
            Assert.Equal("助理", Assert.Single(bll.GetRoleById(c, child.ID.ToString())).角色名称);
            // As in the department test, the unfiltered GetRole is narrowed to this cid and must
            // hold exactly the two roles.
            Assert.Equal(2, bll.GetRole().Count(r => r.CID == cid));
        }

        /// <summary>
        /// 建 A→B→C、A→D 与另一棵 E，删 A 后只剩 E
        /// </summary>
        static void CheckSubtreeDelete(Action<string, int> add, Func<IEnumerable<KeyValuePair<int, string>>> list, Action<string> delete)
        {
            // The add actions return nothing, so addNode adds a node and then finds its key
            // through list() by its unique name.
            Func<string, int, int> addNode = (name, parent) => { add(name, parent); return list().Single(n => n.Value == name).Key; };
            int a = addNode("A", 0);
            int b = addNode("B", a);
            addNode("C", b);
            addNode("D", a);
            addNode("E", 0);
            // Deleting A must remove its children B and D and its grandchild C, while E, a
            // separate root, stays; list() may return only that one name.
            delete(a.ToString());
            Assert.Equal(new[] { "E" }, list().Select(n => n.Value));
        }

        [Fact]
        public void Department_delete_removes_the_subtree_and_nothing_else()
        {
            var bll = new CRM.BLL.Department();
            int cid = NewCid();
            // The three lambdas adapt the department BLL to the helper: add with a parent, list as
            // id/name pairs within this cid, and delete by cid and id.
            CheckSubtreeDelete((name, parent) => bll.DepartmentAdd(new DepartmentInfo(0, cid, name, 1, parent)),
                () => bll.GetDepartmentByCid(cid.ToString()).Select(d => new KeyValuePair<int, string>(d.ID, d.部门名称)),
                id => bll.DepartmentDeleteById(cid.ToString(), id));
        }

        [Fact]
        public void Role_delete_removes_the_subtree_and_nothing_else()
        {
            var bll = new CRM.BLL.Role();
            int cid = NewCid();
            // Same adaptation for roles, so both trees are checked by one routine.
            CheckSubtreeDelete((name, parent) => bll.RoleAdd(new RoleInfo(0, cid, name, 1, parent)),
                () => bll.GetRoleByCid(cid.ToString()).Select(r => new KeyValuePair<int, string>(r.ID, r.角色名称)),
                id => bll.RoleDeleteById(cid.ToString(), id));
        }

        [Fact]
        public void Employees_add_read_update_delete()
        {
            var bll = new CRM.BLL.Employees();
            int cid = NewCid();
            string c = cid.ToString();
            // The employee is built with department 7, so the department lookup below finds it
            // under "7" and not under "8".
            bll.EmployeesAdd(Employee(cid, "zhang" + cid, department: 7));
            EmployeesInfo saved = Assert.Single(bll.GetEmployeesByCid(c));
            Assert.Equal("zhang" + cid, saved.登录名);
            Assert.Equal(0, saved.Boss);
            Assert.Single(bll.GetEmployeesByDepatID(c, "7"));
            Assert.Empty(bll.GetEmployeesByDepatID(c, "8"));
            // EID is the key that the by-id calls take.
            string id = saved.EID.ToString();
            saved.姓名 = "张三";
            bll.EmployeesUpdateById(saved);
            Assert.Equal("张三", Assert.Single(bll.GetEmployeesById(id)).姓名);
            bll.EmployeesDeleteById(id);
            Assert.Empty(bll.GetEmployeesById(id));
        }

        [Fact]
        public void EmployeesRight_add_keeps_the_rights_then_update_delete()
        {
            var bll = new CRM.BLL.EmployeesRight();
            int cid = NewCid();
            // 权限 holds a comma-separated list as one string, and the read-back must equal it
            // exactly.
            bll.EmployeesRightAdd(new EmployeesRightInfo(0, cid, "销售", "1,2,3", 1, "部门", "员工"));
            EmployeesRightInfo saved = Assert.Single(bll.GetEmployeesRightByCid(cid.ToString()));
            Assert.Equal("1,2,3", saved.权限);
            string id = saved.ID.ToString();
            saved.权限 = "4";
            bll.EmployeesRightUpdateById(saved);
            Assert.Equal("4", Assert.Single(bll.GetEmployeesRightById(id)).权限);
            bll.EmployeesRightDeleteById(id);
            Assert.Empty(bll.GetEmployeesRightById(id));
        }

        [Fact]
        public void PagesRight_add_read_update_delete()
        {
            var bll = new CRM.BLL.PagesRight();
            int pid = NewCid();
            // CheckCrud receives the new row, the add call, the reads by owner and by id, update
            // and delete, then selectors for the key and the compared text, and the change to
            // apply before updating.
            CheckCrud(new PagesRightInfo(0, pid, "添加", 1), bll.PagesRightAdd, () => bll.GetPagesRightByPid(pid.ToString()), bll.GetPagesRightById,
                bll.PagesRightUpdateById, bll.PagesRightDeleteById, x => x.ID, x => x.操作名称, x => x.操作名称 = "改名");
        }
        #endregion

        #region 客户基本信息
        [Fact]
        public void ClientBasic_add_read_update_delete()
        {
            var bll = new CRM.BLL.ClientBasic();
            int cid = NewCid();
            // sales: cid makes the salesperson id equal to cid, which is why cid.ToString() below
            // works as an eid.
            bll.ClientBasicAdd(Client(cid, "甲公司", sales: cid));
            ClientBasicInfo saved = bll.GetClientBasic().Single(x => x.CID == cid);
            // Duration takes the absolute gap, so 创建日期 must lie within five minutes either side of
            // now.
            Assert.True((DateTime.Now - saved.创建日期).Duration() < TimeSpan.FromMinutes(5));
            Assert.Equal("甲公司", Assert.Single(bll.GetClientBasicByEids(new[] { cid.ToString() })).客户名称);
            string id = saved.ID.ToString();
            saved.客户名称 = "乙公司";
            // Changing a text column and an int column checks that the update writes both kinds.
            saved.客户状态 = 3;
            bll.ClientBasicUpdateById(saved);
            ClientBasicInfo updated = Assert.Single(bll.GetClientBasicById(id));
            Assert.Equal("乙公司", updated.客户名称);
            Assert.Equal(3, updated.客户状态);
            bll.ClientBasicDeleteById(id);
            Assert.Empty(bll.GetClientBasicById(id));
        }

        [Fact]
        public void ClientBasic_by_salespeople_and_by_conditions()
        {
            var bll = new CRM.BLL.ClientBasic();
            int cid = NewCid();
            // This is string concatenation, not addition: with cid 42 the salesperson ids are
            // "421", "422" and "423", each parsed back to an int for the rows.
            string s1 = cid + "1", s2 = cid + "2", s3 = cid + "3";
            bll.ClientBasicAdd(Client(cid, "北方机械", int.Parse(s1), province: 1, city: 11));
            bll.ClientBasicAdd(Client(cid, "南方机械", int.Parse(s2), province: 2, city: 21));
            bll.ClientBasicAdd(Client(cid, "南方纺织", int.Parse(s3), province: 2, city: 22, type: 5));
            string[] one = { s1 }, several = { s1, s2, s3 };
            // search fixes the last four filters at "-1", which the results show means no filter
            // on that field.
            Func<string[], string, string, string, string, string, string, IEnumerable<string>> search = (eids, name, person, province, city, sales, type) =>
                bll.GetClientBasicByConditions(eids, name, person, province, city, sales, type, "-1", "-1", "-1", "-1").Select(x => x.客户名称).OrderBy(n => n);

            Assert.Equal(3, bll.GetClientBasicByEids(several).Count);
            // An eid with no clients yields one placeholder row named 无客户，请添加 rather than an empty
            // list.
            Assert.Equal(new[] { "无客户，请添加" }, bll.GetClientBasicByEids(new[] { cid + "9" }).Select(x => x.客户名称));

            // Empty and null text filters both act as no filter, so with one eid only 北方机械
            // remains.
            Assert.Equal(new[] { "北方机械" }, search(one, "", null, "-1", "-1", "-1", "-1"));
            // "机械" matches part of the name, and every other supplied filter (province 1, city 11,
            // salesperson s1) agrees with 北方机械.
            Assert.Equal(new[] { "北方机械" }, search(one, "机械", "王北方", "1", "11", s1, "-1"));
            // The eids restrict the search first: 南方纺织 matches the name but belongs to s3, so the
            // placeholder comes back.
            Assert.Equal(new[] { "无客户，请添加" }, search(one, "纺织", "", "-1", "-1", "-1", "-1"));

            Assert.Equal(new[] { "北方机械", "南方机械", "南方纺织" }, search(several, "", "", "-1", "-1", "-1", "-1"));
            // Name part 南方 and province 2 select both southern clients across the three eids.
            Assert.Equal(new[] { "南方机械", "南方纺织" }, search(several, "南方", "王南方", "2", "-1", "-1", "-1"));
            // City 22 together with type 5 picks only 南方纺织.
            Assert.Equal(new[] { "南方纺织" }, search(several, "", "", "-1", "22", "-1", "5"));
            Assert.Equal(new[] { "南方机械" }, search(several, "", "", "-1", "-1", s2, "-1"));
            // No client has type 6, so the placeholder row comes back again.
            Assert.Equal(new[] { "无客户，请添加" }, search(several, "", "", "-1", "-1", "-1", "6"));
        }
        #endregion

        #region 客户联系、提醒
        [Fact]
        public void ClientContact_add_read_edit_delete()
        {
            var bll = new CRM.BLL.ClientContact();
            int cid = NewCid();
            string c = cid.ToString(), sales = cid + "1", client = cid + "0";
            // The date carries a time of day, and 添加日期 must read back equal to it.
            DateTime day = new DateTime(2026, 3, 1, 10, 30, 0);
            bll.ClientContactAdd(Contact(cid, int.Parse(client), int.Parse(sales), day));
            ClientContactInfo saved = Assert.Single(bll.GetClientContactByClientID(c, client));
            Assert.Equal(day, saved.添加日期);
            // The salesperson id alone finds the record through the eids lookup within cid.
            Assert.Single(bll.GetClientContactByEids(c, new[] { sales }));
            string id = saved.ID.ToString();
            saved.主题 = "回访";
            bll.ClientContactEdit(saved);
            Assert.Equal("回访", Assert.Single(bll.GetClientContactByID(id)).主题);
            bll.ClientContactDeleteByID(id);
            Assert.Empty(bll.GetClientContactByID(id));
            bll.ClientContactAdd(Contact(cid, int.Parse(client), int.Parse(sales), day));
            // DeleteByCID removes every contact of this cid; a read by client then gives one
            // placeholder whose 主题 is 无数据，请添加.
            bll.ClientContactDeleteByCID(c);
            Assert.Equal("无数据，请添加", Assert.Single(bll.GetClientContactByClientID(c, client)).主题);
        }

        [Fact]
        public void ClientContact_by_salespeople_and_by_conditions()
        {
            var bll = new CRM.BLL.ClientContact();
            int cid = NewCid();
            string c = cid.ToString();
            string[] sales = { cid + "1", cid + "2", cid + "3" };
            int[] clients = ThreeClients(cid, sales);
            // Record i lies 10 * i days after the first and gets rate, feedback and contact type
            // i, so each filter can single out one record.
            for (int i = 0; i < 3; i++)
                bll.ClientContactAdd(Contact(cid, clients[i], int.Parse(sales[i]), new DateTime(2026, 3, 1 + 10 * i), rate: i, feedback: i, contactType: i));
            // 另一公司同一业务员的联系记录不在本公司的查询之列
            bll.ClientContactAdd(Contact(NewCid(), clients[0], int.Parse(sales[0]), new DateTime(2026, 3, 1)));
            string[] one = { sales[0] };
            // search keeps the name empty and city, salesperson, feedback and contact type at
            // "-1"; only the date range, province and rate vary.
            Func<string[], string, string, string, string, IEnumerable<int>> search = (eids, from, to, province, rate) =>
                bll.GetClientContactByCondition(c, eids, from, to, "", province, "-1", "-1", rate, "-1", "-1").Select(x => x.客户ID).OrderBy(x => x);

            // The count is three, not four: the record under the other cid is left out although it
            // has the same salesperson.
            Assert.Equal(3, bll.GetClientContactByEids(c, sales).Count);
            Assert.Equal(new[] { clients[0] }, search(one, "", null, "-1", "-1"));
            // The first record falls inside the given range, and province 1 with rate 0 keeps only
            // the first client.
            Assert.Equal(new[] { clients[0] }, search(one, "2026-02-01", "2026-03-02", "1", "0"));
            // Only a start date is given, and it lies after the one record of sales[0]; unlike the
            // client search, contacts return an empty list here, not a placeholder.
            Assert.Empty(search(one, "2026-03-02", "", "-1", "-1"));
            Assert.Equal(clients, search(sales, "", "", "-1", "-1"));
            // This range holds only the middle record, the one 10 days after the first.
            Assert.Equal(new[] { clients[1] }, search(sales, "2026-03-05", "2026-03-15", "2", "-1"));
            Assert.Equal(new[] { clients[2] }, search(sales, "", "", "-1", "2"));
            // All filters set at once (name 客户1, city 11, salesperson sales[1], rate, feedback and
            // contact type 1) agree only with the second record.
            IList<ClientContactInfo> found = bll.GetClientContactByCondition(c, sales, "", "", "客户1", "-1", "11", sales[1], "1", "1", "1");
            Assert.Equal(clients[1], Assert.Single(found).客户ID);
        }

        [Fact]
        public void ClientRemind_add_read_edit_delete()
        {
            var bll = new CRM.BLL.ClientRemind();
            int cid = NewCid();
            string c = cid.ToString(), client = cid + "0";
            DateTime day = new DateTime(2026, 4, 1, 9, 0, 0);
            bll.ClientRemindAdd(Remind(cid, int.Parse(client), cid, day));
            ClientRemindInfo saved = Assert.Single(bll.GetClientRemindByClientID(c, client));
            // 提醒日期 must round-trip together with its time of day.
            Assert.Equal(day, saved.提醒日期);
            string id = saved.ID.ToString();
            saved.提醒内容 = "再访";
            // 是否完成 is set to 1 to check that the edit writes the int column along with the text.
            saved.是否完成 = 1;
            bll.ClientRemindEdit(saved);
            ClientRemindInfo edited = Assert.Single(bll.GetClientRemindByID(id));
            Assert.Equal("再访", edited.提醒内容);
            Assert.Equal(1, edited.是否完成);
            bll.ClientRemindDeleteByID(id);
            Assert.Empty(bll.GetClientRemindByID(id));
            bll.ClientRemindAdd(Remind(cid, int.Parse(client), cid, day));
            bll.ClientRemindDeleteByCID(c);
            // After DeleteByCID the read by client yields one placeholder whose 提醒内容 is 无数据，请添加.
            Assert.Equal("无数据，请添加", Assert.Single(bll.GetClientRemindByClientID(c, client)).提醒内容);
        }

        [Fact]
        public void ClientRemind_by_salespeople_and_by_conditions_with_a_date_range()
        {
            var bll = new CRM.BLL.ClientRemind();
            int cid = NewCid();
            string c = cid.ToString();
            string[] sales = { cid + "1", cid + "2", cid + "3" };
            int[] clients = ThreeClients(cid, sales);
            // Reminders are spaced 10 days apart, one per salesperson and client.
            for (int i = 0; i < 3; i++)
                bll.ClientRemindAdd(Remind(cid, clients[i], int.Parse(sales[i]), new DateTime(2026, 5, 1 + 10 * i)));
            // 另一公司同一业务员的提醒不在本公司的查询之列
            bll.ClientRemindAdd(Remind(NewCid(), clients[0], int.Parse(sales[0]), new DateTime(2026, 5, 1)));
            string[] one = { sales[0] };
            // Joining 提醒内容 and 客户ID lets one string check both the content and the client.
            Func<string[], string, string, string, string, IEnumerable<string>> search = (eids, from, to, name, salesman) =>
                bll.GetClientRemindByCondition(c, eids, from, to, name, "-1", "-1", salesman).Select(x => x.提醒内容 + x.客户ID).OrderBy(x => x);

            Assert.Equal(new[] { "回访" + clients[0] }, search(one, "", null, "", "-1"));
            // The range brackets the first reminder, and the name part 客户0 and salesperson
            // sales[0] also match it.
            Assert.Equal(new[] { "回访" + clients[0] }, search(one, "2026-04-30", "2026-05-02", "客户0", sales[0]));
            // Unlike contacts, an empty reminder search returns a placeholder with content 无数据，请添加
            // and 客户ID -1, hence the -1 suffix.
            Assert.Equal(new[] { "无数据，请添加-1" }, search(one, "2026-05-02", "", "", "-1"));
            Assert.Equal(clients.Select(x => "回访" + x), search(sales, "", "", "", "-1"));
            // The range covers the second and third reminders, and the name part 客户 matches every
            // client.
            Assert.Equal(new[] { "回访" + clients[1], "回访" + clients[2] }, search(sales, "2026-05-05", "2026-05-25", "客户", "-1"));
            Assert.Equal(new[] { "回访" + clients[2] }, search(sales, "", "", "", sales[2]));
            // Province 2 and city 12 narrow the result to the third client alone.
            IList<ClientRemindInfo> byPlace = bll.GetClientRemindByCondition(c, sales, "", "", "", "2", "12", "-1");
            Assert.Equal(clients[2], Assert.Single(byPlace).客户ID);
        }
        #endregion

        #region 客户类型、阶段、状态、级别、行业、联系类型、进度、商品、省份、地区
        [Fact]
        public void ClientType_add_read_update_delete()
        {
            var bll = new CRM.BLL.ClientType();
            int cid = NewCid();
            // The lookup tables share one pattern: rows owned by this cid, listed by cid, and
            // checked by CheckCrud on the text column that names the entry.
            CheckCrud(new ClientTypeInfo(0, cid, "代理商", 1), bll.ClientTypeAdd, () => bll.GetClientTypeByCid(cid.ToString()), bll.GetClientTypeById,
                bll.ClientTypeUpdateById, bll.ClientTypeDeleteById, x => x.ID, x => x.客户类型, x => x.客户类型 = "改名");
        }

        [Fact]
        public void ClientPhase_add_read_update_delete()
        {
            var bll = new CRM.BLL.ClientPhase();
            int cid = NewCid();
            CheckCrud(new ClientPhaseInfo(0, cid, "初次接触", 1), bll.ClientPhaseAdd, () => bll.GetClientPhaseByCid(cid.ToString()), bll.GetClientPhaseById,
                bll.ClientPhaseUpdateById, bll.ClientPhaseDeleteById, x => x.ID, x => x.客户阶段, x => x.客户阶段 = "改名");
        }

        [Fact]
        public void ClientStatus_add_read_update_delete()
        {
            var bll = new CRM.BLL.ClientStatus();
            int cid = NewCid();
            CheckCrud(new ClientStatusInfo(0, cid, "有效", 1), bll.ClientStatusAdd, () => bll.GetClientStatusByCid(cid.ToString()), bll.GetClientStatusById,
                bll.ClientStatusUpdateById, bll.ClientStatusDeleteById, x => x.ID, x => x.客户状态, x => x.客户状态 = "改名");
        }

        [Fact]
        public void ClientRank_add_read_update_delete()
        {
            var bll = new CRM.BLL.ClientRank();
            int cid = NewCid();
            CheckCrud(new ClientRankInfo(0, cid, "重要", 1), bll.ClientRankAdd, () => bll.GetClientRankByCid(cid.ToString()), bll.GetClientRankById,
                bll.ClientRankUpdateById, bll.ClientRankDeleteById, x => x.ID, x => x.客户级别, x => x.客户级别 = "改名");
        }

        [Fact]
        public void ClientIndustry_add_read_update_delete()
        {
            var bll = new CRM.BLL.ClientIndustry();
            int cid = NewCid();
            CheckCrud(new ClientIndustryInfo(0, cid, "机械", 1), bll.ClientIndustryAdd, () => bll.GetClientIndustryByCid(cid.ToString()), bll.GetClientIndustryById,
                bll.ClientIndustryUpdateById, bll.ClientIndustryDeleteById, x => x.ID, x => x.客户行业, x => x.客户行业 = "改名");
        }

        [Fact]
        public void ClientFeedbackType_add_read_update_delete()
        {
            var bll = new CRM.BLL.ClientFeedbackType();
            int cid = NewCid();
            CheckCrud(new ClientFeedbackTypeInfo(0, cid, "电话", 1), bll.ClientFeedbackTypeAdd, () => bll.GetClientFeedbackTypeByCid(cid.ToString()), bll.GetClientFeedbackTypeById,
                bll.ClientFeedbackTypeUpdateById, bll.ClientFeedbackTypeDeleteById, x => x.ID, x => x.联系类型, x => x.联系类型 = "改名");
        }

        [Fact]
        public void ClientRate_add_read_update_delete()
        {
            var bll = new CRM.BLL.ClientRate();
            int cid = NewCid();
            // Joining 进度名称 and 进度描述 with / checks both text columns, and the change touches 进度描述
            // only.
            CheckCrud(new ClientRateInfo(0, cid, "报价", "已报价", 1), bll.ClientRateAdd, () => bll.GetClientRateByCid(cid.ToString()), bll.GetClientRateById,
                bll.ClientRateUpdateById, bll.ClientRateDeleteById, x => x.ID, x => x.进度名称 + "/" + x.进度描述, x => x.进度描述 = "已成交");
        }

        [Fact]
        public void ClientGoods_keep_price_and_quantity()
        {
            var bll = new CRM.BLL.ClientGoods();
            int cid = NewCid();
            // The compared text joins name, price and quantity, so the read-back must be 机床/1200/3
            // before the change and 机床/1300/5 after it.
            CheckCrud(new ClientGoodsInfo(0, cid, "机床", 1200, 3, 1), bll.ClientGoodsAdd, () => bll.GetClientGoodsByCid(cid.ToString()), bll.GetClientGoodsById,
                bll.ClientGoodsUpdateById, bll.ClientGoodsDeleteById, x => x.ID, x => x.商品名称 + "/" + x.商品价格 + "/" + x.商品数量,
                x => { x.商品价格 = 1300; x.商品数量 = 5; });
        }

        [Fact]
        public void Province_add_read_update_delete()
        {
            var bll = new CRM.BLL.Province();
            int cid = NewCid();
            CheckCrud(new ProvinceInfo(0, cid, "江苏", 1), bll.ProvinceAdd, () => bll.GetProvinceByCid(cid.ToString()), bll.GetProvinceById,
                bll.ProvinceUpdateById, bll.ProvinceDeleteById, x => x.ID, x => x.名称, x => x.名称 = "改名");
        }

        [Fact]
        public void City_add_read_by_province_update_delete()
        {
            var bll = new CRM.BLL.City();
            int province = NewCid();
            // Here the NewCid value serves as the province id that owns the city, and the list
            // read goes through GetCityByPrivince.
            CheckCrud(new CityInfo(0, "南京", province, 1), bll.CityAdd, () => bll.GetCityByPrivince(province.ToString()), bll.GetCityById,
                bll.CityUpdateById, bll.CityDeleteById, x => x.ID, x => x.名称, x => x.名称 = "改名");
        }
        #endregion
    }
}
