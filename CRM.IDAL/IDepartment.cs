/*
 * Contract for departments: reads by cid and id, by cid and fid, by cid, or across all cids.
 * Update and add take a DepartmentInfo; delete takes a cid and an id.
 */
using System.Collections.Generic;
using CRM.Model;

namespace CRM.IDAL
{
    /// <summary>
    /// 公司部门信息操作接口
    /// </summary>
    public interface IDepartment
    {
        IList<DepartmentInfo> GetDepartmentById(string cid, string id);
        IList<DepartmentInfo> GetDepartmentByFid(string cid, string fid);
        IList<DepartmentInfo> GetDepartmentByCid(string cid);
        IList<DepartmentInfo> GetDepartment();
        void DepartmentUpdateById(DepartmentInfo departmentinfo);
        void DepartmentAdd(DepartmentInfo departmentinfo);
        void DepartmentDeleteById(string cid, string id);
    }
}
