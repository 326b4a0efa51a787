/*
 * Contract for employees: reads by id, by cid, or by cid and department id, all returning lists,
 * plus update, add and delete by id.
 */
using System.Collections.Generic;
using CRM.Model;

namespace CRM.IDAL
{
    /// <summary>
    /// 员工信息操作接口
    /// </summary>
    public interface IEmployees
    {
        IList<EmployeesInfo> GetEmployeesById(string id);
        IList<EmployeesInfo> GetEmployeesByCid(string cid);
        IList<EmployeesInfo> GetEmployeesByDepatID(string cid, string departID);
        void EmployeesUpdateById(EmployeesInfo employeesinfo);
        void EmployeesAdd(EmployeesInfo employeesinfo);
        void EmployeesDeleteById(string id);
    }
}
