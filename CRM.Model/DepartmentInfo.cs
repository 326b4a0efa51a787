/*
 * Holds one serializable record of int ID, int CID, string 部门名称, int 序号 and int 上级部门, filled
 * through the properties or by the five-argument constructor in field order.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// 实体类DepartmentInfo
    /// </summary>
    [Serializable]
    public class DepartmentInfo
    {
	
        private int id;
        private int cid;
        private string _部门名称;
        private int _序号;
        /// <summary>
        /// 上级部门 is an int of the same type as ID; the class keeps it as a bare number and does not
        /// check its value against ID or anything else.
        /// </summary>
        private int _上级部门;

        /// <summary>
        /// 构造函数
        /// </summary>
        public DepartmentInfo()
        {
        }

		/// <summary>
        /// 构造函数
        /// </summary>  
        public DepartmentInfo(
			int id,
			int cid,
			string 部门名称,
			int 序号,
			int 上级部门
			)
        {
			  this.id=id;
			  this.cid=cid;
			  this._部门名称=部门名称;
			  this._序号=序号;
			  this._上级部门=上级部门;
        }

    
		public int ID
        {
            get { return id; }
            set { id = value; }
        }
    
		public int CID
        {
            get { return cid; }
            set { cid = value; }
        }
    
		public string 部门名称
        {
            get { return _部门名称; }
            set { _部门名称 = value; }
        }
    
		public int 序号
        {
            get { return _序号; }
            set { _序号 = value; }
        }
    
		public int 上级部门
        {
            get { return _上级部门; }
            set { _上级部门 = value; }
        }
    }
}
