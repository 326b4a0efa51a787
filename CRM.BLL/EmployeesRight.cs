/*
 * Passes employee-right reads by id or cid, and add, update and delete, to an IEmployeesRight made
 * by DataAccess.CreateEmployeesRight. Results and exceptions come back unchanged.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DALFactory;
using CRM.Model;
namespace CRM.BLL
{
    public class EmployeesRight
    {
        /// <summary>
        /// Shared static instance that every EmployeesRight object uses.
        /// </summary>
        private static readonly IEmployeesRight dal = DataAccess.CreateEmployeesRight();

        public IList<EmployeesRightInfo> GetEmployeesRightById(string id)   
        {
            return dal.GetEmployeesRightById(id);
        }
        public IList<EmployeesRightInfo> GetEmployeesRightByCid(string cid)
        {
            return dal.GetEmployeesRightByCid(cid);
        }

        /// <summary>
        /// Nothing here checks the object before the update is forwarded.
        /// </summary>
        public void EmployeesRightUpdateById(EmployeesRightInfo EmployeesRightinfo)
        {
            dal.EmployeesRightUpdateById(EmployeesRightinfo);
        }

        public void EmployeesRightAdd(EmployeesRightInfo EmployeesRightinfo)
        {
            dal.EmployeesRightAdd(EmployeesRightinfo);
        }

        public void EmployeesRightDeleteById(string id)
        {
            dal.EmployeesRightDeleteById(id);
        }
    }
}
