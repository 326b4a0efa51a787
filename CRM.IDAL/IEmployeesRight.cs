/*
 * Contract for employee-right entries: list reads by id or by cid, and update, add and delete
 * working on one id.
 */
using System.Collections.Generic;
using CRM.Model;

namespace CRM.IDAL
{
    /// <summary>
    /// 员工权限信息操作接口
    /// </summary>
    public interface IEmployeesRight
    {
        IList<EmployeesRightInfo> GetEmployeesRightById(string id);
        IList<EmployeesRightInfo> GetEmployeesRightByCid(string cid);
        void EmployeesRightUpdateById(EmployeesRightInfo employeesRightinfo);
        void EmployeesRightAdd(EmployeesRightInfo employeesRightinfo);
        void EmployeesRightDeleteById(string id);
    }
}
