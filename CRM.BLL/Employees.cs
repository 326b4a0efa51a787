/*
 * Exposes employee reads by id, cid or department, plus add, update and delete, by forwarding each
 * call to an IEmployees from DataAccess.CreateEmployees with no extra logic.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DALFactory;
using CRM.Model;
namespace CRM.BLL
{
    public class Employees
    {
        private static readonly IEmployees dal = DataAccess.CreateEmployees();

        public IList<EmployeesInfo> GetEmployeesById(string id)
        {
            return dal.GetEmployeesById(id);
        }

        public IList<EmployeesInfo> GetEmployeesByCid(string cid)
        {
            return dal.GetEmployeesByCid(cid);
        }
        /// <summary>
        /// The only read here that takes two keys: cid and departID go to the data layer in that
        /// order.
        /// </summary>
        public IList<EmployeesInfo> GetEmployeesByDepatID(string cid, string departID)
        {
            return dal.GetEmployeesByDepatID(cid, departID);
        }
        public void EmployeesUpdateById(EmployeesInfo employeesinfo)
        {
            dal.EmployeesUpdateById(employeesinfo);
        }

        public void EmployeesAdd(EmployeesInfo employeesinfo)
        {
            dal.EmployeesAdd(employeesinfo);
        }

        /// <summary>
        /// Deletes by id alone, with no cid.
        /// </summary>
        public void EmployeesDeleteById(string id)
        {
            dal.EmployeesDeleteById(id);
        }
    }
}
