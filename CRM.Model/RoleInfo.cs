/*
 * Holds one serializable record of int ID, int CID, string 角色名称, int 序号 and int 上级角色, filled
 * through the properties or at once by the five-argument constructor in field order.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// 实体类RoleInfo
    /// </summary>
    [Serializable]
    public class RoleInfo
    {
	
        private int id;
        private int cid;
        private string _角色名称;
        private int _序号;
        /// <summary>
        /// 上级角色 is an int of the same type as ID; no check here ties its value to ID or forbids it
        /// from equalling ID.
        /// </summary>
        private int _上级角色;

        /// <summary>
        /// 构造函数
        /// </summary>
        public RoleInfo()
        {
        }

		/// <summary>
        /// 构造函数
        /// </summary>  
        public RoleInfo(
			int id,
			int cid,
			string 角色名称,
			int 序号,
			int 上级角色
			)
        {
			  this.id=id;
			  this.cid=cid;
			  this._角色名称=角色名称;
			  this._序号=序号;
			  this._上级角色=上级角色;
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
    
		public string 角色名称
        {
            get { return _角色名称; }
            set { _角色名称 = value; }
        }
    
		public int 序号
        {
            get { return _序号; }
            set { _序号 = value; }
        }
    
		public int 上级角色
        {
            get { return _上级角色; }
            set { _上级角色 = value; }
        }
    }
}
