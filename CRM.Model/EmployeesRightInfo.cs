/*
 * Holds one serializable record of int ID, int CID, int 序号 and four strings 权限组名称, 权限, 部门权限 and
 * 员工权限, filled through the properties or by the seven-argument constructor, whose parameters
 * follow the field order.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// 实体类EmployeesRightInfo
    /// </summary>
    [Serializable]
    public class EmployeesRightInfo
    {
	
        private int id;
        private int cid;
        private string _权限组名称;
        /// <summary>
        /// 权限, 部门权限 and 员工权限 are single strings; the class neither parses nor validates them, so
        /// any format written into them is returned unchanged.
        /// </summary>
        private string _权限;
        private int _序号;
        private string _部门权限;
        private string _员工权限;

        /// <summary>
        /// 构造函数
        /// </summary>
        public EmployeesRightInfo()
        {
        }

		/// <summary>
        /// 构造函数
        /// </summary>  
        public EmployeesRightInfo(
			int id,
			int cid,
			string 权限组名称,
			string 权限,
			int 序号,
			string 部门权限,
			string 员工权限
			)
        {
			  // The string parameters 权限组名称 and 权限, and likewise 部门权限 and 员工权限, sit next to each
			  // other, so mixing up either pair in a call still compiles.
			  this.id=id;
			  this.cid=cid;
			  this._权限组名称=权限组名称;
			  this._权限=权限;
			  this._序号=序号;
			  this._部门权限=部门权限;
			  this._员工权限=员工权限;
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
    
		public string 权限组名称
        {
            get { return _权限组名称; }
            set { _权限组名称 = value; }
        }
    
		public string 权限
        {
            get { return _权限; }
            set { _权限 = value; }
        }
    
		public int 序号
        {
            get { return _序号; }
            set { _序号 = value; }
        }
    
		public string 部门权限
        {
            get { return _部门权限; }
            set { _部门权限 = value; }
        }
    
		public string 员工权限
        {
            get { return _员工权限; }
            set { _员工权限 = value; }
        }
    }
}
