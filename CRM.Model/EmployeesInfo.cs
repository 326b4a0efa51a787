/*
 * Holds one serializable record of 13 values keyed by EID rather than ID: ints for CID, 部门, 角色,
 * 所属权限组, 用户状态 and boss, and strings for 登录名, 姓名, 密码, 手机, 住宅电话 and 备注. It can be built empty and
 * filled through the properties, or filled at once by the 13-argument constructor, which copies
 * each argument with no checks.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// 实体类EmployeesInfo
    /// </summary>
    [Serializable]
    public class EmployeesInfo
    {
	
        private int eid;
        private int cid;
        /// <summary>
        /// The field is named _登陆名 while the constructor parameter and the property are named 登录名;
        /// the property reads and writes this field, and with [Serializable] the field name is the
        /// one recorded in serialized data.
        /// </summary>
        private string _登陆名;
        private string _姓名;
        /// <summary>
        /// 密码 is held as the exact string it was given; the class applies no transformation to it
        /// on get or set.
        /// </summary>
        private string _密码;
        private int _部门;
        private int _角色;
        private string _手机;
        private string _住宅电话;
        private int _所属权限组;
        private int _用户状态;
        private string _备注;
        private int _boss;

        /// <summary>
        /// 构造函数
        /// </summary>
        public EmployeesInfo()
        {
        }

		/// <summary>
        /// 构造函数
        /// </summary>  
        public EmployeesInfo(
			int eid,
			int cid,
			string 登录名,
			string 姓名,
			string 密码,
			int 部门,
			int 角色,
			string 手机,
			string 住宅电话,
			int 所属权限组,
			int 用户状态,
			string 备注,
			int boss
			)
        {
			  this.eid=eid;
			  this.cid=cid;
			  this._登陆名=登录名;
			  this._姓名=姓名;
			  this._密码=密码;
			  this._部门=部门;
			  this._角色=角色;
			  this._手机=手机;
			  this._住宅电话=住宅电话;
			  this._所属权限组=所属权限组;
			  this._用户状态=用户状态;
			  this._备注=备注;
			  this._boss=boss;
        }

    
		public int EID
        {
            get { return eid; }
            set { eid = value; }
        }
    
		public int CID
        {
            get { return cid; }
            set { cid = value; }
        }
    
		public string 登录名
        {
            get { return _登陆名; }
            set { _登陆名 = value; }
        }
    
		public string 姓名
        {
            get { return _姓名; }
            set { _姓名 = value; }
        }
    
		public string 密码
        {
            get { return _密码; }
            set { _密码 = value; }
        }
    
		public int 部门
        {
            get { return _部门; }
            set { _部门 = value; }
        }
    
		public int 角色
        {
            get { return _角色; }
            set { _角色 = value; }
        }
    
		public string 手机
        {
            get { return _手机; }
            set { _手机 = value; }
        }
    
		public string 住宅电话
        {
            get { return _住宅电话; }
            set { _住宅电话 = value; }
        }
    
		public int 所属权限组
        {
            get { return _所属权限组; }
            set { _所属权限组 = value; }
        }
    
		public int 用户状态
        {
            get { return _用户状态; }
            set { _用户状态 = value; }
        }
    
		public string 备注
        {
            get { return _备注; }
            set { _备注 = value; }
        }
    
		public int Boss
        {
            get { return _boss; }
            set { _boss = value; }
        }
    }
}
