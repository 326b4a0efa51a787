/*
 * Holds one serializable record of int ID, int PID, string 操作名称 and int 序号; it has PID where most
 * classes here have CID, and its four-argument constructor takes values in field order.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// 实体类PagesRightInfo
    /// </summary>
    [Serializable]
    public class PagesRightInfo
    {
	
        private int id;
        private int pid;
        private string _操作名称;
        private int _序号;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PagesRightInfo()
        {
        }

		/// <summary>
        /// 构造函数
        /// </summary>  
        public PagesRightInfo(
			int id,
			int pid,
			string 操作名称,
			int 序号
			)
        {
			  this.id=id;
			  this.pid=pid;
			  this._操作名称=操作名称;
			  this._序号=序号;
        }

    
		/// <summary>
		/// Each property below is a direct read or write of its field, with no validation on set.
		/// </summary>
		public int ID
        {
            get { return id; }
            set { id = value; }
        }
    
		public int PID
        {
            get { return pid; }
            set { pid = value; }
        }
    
		public string 操作名称
        {
            get { return _操作名称; }
            set { _操作名称 = value; }
        }
    
		public int 序号
        {
            get { return _序号; }
            set { _序号 = value; }
        }
    }
}
