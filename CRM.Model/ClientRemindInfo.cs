/*
 * Holds one serializable record of nine values: the ints ID, CID, 客户ID, 是否完成 and 业务员, the string
 * 提醒内容, and three DateTime values 提醒日期, 完成日期 and 创建日期. It can be made empty and set through the
 * properties, or filled at once by the nine-argument constructor, whose parameters follow the
 * field order.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// 实体类ClientRemindInfo
    /// </summary>
    [Serializable]
    public class ClientRemindInfo
    {
	
        private int id;
        private int cid;
        private int _客户ID;
        private string _提醒内容;
        /// <summary>
        /// All three dates are non-nullable DateTime fields; on a parameterless instance each stays
        /// DateTime.MinValue until set, and swapping two of them in a positional constructor call
        /// compiles without complaint.
        /// </summary>
        private DateTime _提醒日期;
        /// <summary>
        /// 是否完成 is an int, not a bool, and any int value is kept.
        /// </summary>
        private int _是否完成;
        private DateTime _完成日期;
        private DateTime _创建日期;
        private int _业务员;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClientRemindInfo()
        {
        }

		/// <summary>
        /// 构造函数
        /// </summary>  
        public ClientRemindInfo(
			int id,
			int cid,
			int 客户ID,
			string 提醒内容,
			DateTime 提醒日期,
			int 是否完成,
			DateTime 完成日期,
			DateTime 创建日期,
			int 业务员
			)
        {
			  this.id=id;
			  this.cid=cid;
			  this._客户ID=客户ID;
			  this._提醒内容=提醒内容;
			  this._提醒日期=提醒日期;
			  this._是否完成=是否完成;
			  this._完成日期=完成日期;
			  this._创建日期=创建日期;
			  this._业务员=业务员;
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
    
		public int 客户ID
        {
            get { return _客户ID; }
            set { _客户ID = value; }
        }
    
		public string 提醒内容
        {
            get { return _提醒内容; }
            set { _提醒内容 = value; }
        }
    
		public DateTime 提醒日期
        {
            get { return _提醒日期; }
            set { _提醒日期 = value; }
        }
    
		public int 是否完成
        {
            get { return _是否完成; }
            set { _是否完成 = value; }
        }
    
		public DateTime 完成日期
        {
            get { return _完成日期; }
            set { _完成日期 = value; }
        }
    
		public DateTime 创建日期
        {
            get { return _创建日期; }
            set { _创建日期 = value; }
        }
    
		public int 业务员
        {
            get { return _业务员; }
            set { _业务员 = value; }
        }
    }
}
