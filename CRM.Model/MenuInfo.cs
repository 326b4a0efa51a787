/*
 * Holds one serializable record of int ID, string 菜单名称, int 上级菜单, string 文件路径 and string 菜单图片;
 * unlike most classes here it has no CID, and its five-argument constructor takes the values in
 * field order.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// 实体类MenuInfo
    /// </summary>
    [Serializable]
    public class MenuInfo
    {
	
        private int id;
        private string _菜单名称;
        /// <summary>
        /// 上级菜单 is an int of the same type as ID, kept as a bare number; nothing here checks its
        /// value.
        /// </summary>
        private int _上级菜单;
        /// <summary>
        /// 文件路径 and 菜单图片 are stored as plain strings, with no check on their content.
        /// </summary>
        private string _文件路径;
        private string _菜单图片;

        /// <summary>
        /// 构造函数
        /// </summary>
        public MenuInfo()
        {
        }

		/// <summary>
        /// 构造函数
        /// </summary>  
        public MenuInfo(
			int id,
			string 菜单名称,
			int 上级菜单,
			string 文件路径,
			string 菜单图片
			)
        {
			  this.id=id;
			  this._菜单名称=菜单名称;
			  this._上级菜单=上级菜单;
			  this._文件路径=文件路径;
			  this._菜单图片=菜单图片;
        }

    
		public int ID
        {
            get { return id; }
            set { id = value; }
        }
    
		public string 菜单名称
        {
            get { return _菜单名称; }
            set { _菜单名称 = value; }
        }
    
		public int 上级菜单
        {
            get { return _上级菜单; }
            set { _上级菜单 = value; }
        }
    
		public string 文件路径
        {
            get { return _文件路径; }
            set { _文件路径 = value; }
        }
    
		public string 菜单图片
        {
            get { return _菜单图片; }
            set { _菜单图片 = value; }
        }
    }
}
