/*
 * Forwards department queries and edits to an IDepartment from DataAccess.CreateDepartment.
 * Lookups by id or fid, and the delete, require cid as well, while GetDepartment takes no key at
 * all. No method adds checks, so scoping and null handling are left to the data layer.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DALFactory;
using CRM.Model;
namespace CRM.BLL
{
    public class Department
    {
        private static readonly IDepartment dal = DataAccess.CreateDepartment();

        public IList<DepartmentInfo> GetDepartmentById(string cid, string id)
        {
            return dal.GetDepartmentById(cid, id);
        }

        public IList<DepartmentInfo> GetDepartmentByFid(string cid, string fid)
        {
            return dal.GetDepartmentByFid(cid, fid);
        }

        public IList<DepartmentInfo> GetDepartmentByCid(string cid)
        {
            return dal.GetDepartmentByCid(cid);
        }

        /// <summary>
        /// Takes no arguments and returns whatever the data layer yields for an unscoped read.
        /// </summary>
        public IList<DepartmentInfo> GetDepartment()
        {
            return dal.GetDepartment();
        }



        public void DepartmentUpdateById(DepartmentInfo departmentinfo)
        {
            dal.DepartmentUpdateById(departmentinfo);
        }

        public void DepartmentAdd(DepartmentInfo departmentinfo)
        {
            dal.DepartmentAdd(departmentinfo);
        }

        /// <summary>
        /// Both cid and id are passed, so the pair, not id alone, is what reaches the data layer.
        /// </summary>
        public void DepartmentDeleteById(string cid, string id)
        {
            dal.DepartmentDeleteById(cid, id);
        }
    }
}
