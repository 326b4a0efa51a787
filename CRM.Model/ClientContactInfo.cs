/*
 * Holds one serializable record with 15 fields: the ints ID, CID and 客户ID, several int codes,
 * three strings and three DateTime values, exposed through get/set properties that only read or
 * write their field. It is built either empty and filled through the properties, or in one step
 * with the 15-argument constructor, whose parameter order matches the field order.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// 实体类ClientContactInfo
    /// </summary>
    [Serializable]
    public class ClientContactInfo
    {
	
        private int id;
        private int cid;
        private int _客户ID;
        private int _联系反馈类型;
        private string _主题;
        private string _内容描述;
        private string _需求意向;
        /// <summary>
        /// The three DateTime fields cannot be null; when left unset they hold DateTime.MinValue,
        /// so an unset 完成日期 cannot be told apart from one explicitly set to that value.
        /// </summary>
        private DateTime _添加日期;
        private int _重要程度;
        /// <summary>
        /// 是否完成 is an int rather than a bool, and neither the constructor nor the property limits
        /// it to 0 or 1; any int value is stored.
        /// </summary>
        private int _是否完成;
        private DateTime _完成日期;
        private DateTime _创建日期;
        private int _业务员;
        private int _联系方式;
        private int _进度;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClientContactInfo()
        {
        }

		/// <summary>
        /// 构造函数
        /// </summary>  
        public ClientContactInfo(
			int id,
			int cid,
			int 客户ID,
			int 联系反馈类型,
			string 主题,
			string 内容描述,
			string 需求意向,
			DateTime 添加日期,
			int 重要程度,
			int 是否完成,
			DateTime 完成日期,
			DateTime 创建日期,
			int 业务员,
			int 联系方式,
			int 进度
			)
        {
			  // Arguments are copied without checks, so null strings and zero IDs pass straight
			  // into the object.
			  this.id=id;
			  this.cid=cid;
			  this._客户ID=客户ID;
			  this._联系反馈类型=联系反馈类型;
			  this._主题=主题;
			  this._内容描述=内容描述;
			  this._需求意向=需求意向;
			  this._添加日期=添加日期;
			  this._重要程度=重要程度;
			  this._是否完成=是否完成;
			  this._完成日期=完成日期;
			  this._创建日期=创建日期;
			  this._业务员=业务员;
			  this._联系方式=联系方式;
			  this._进度=进度;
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
    
		public int 联系反馈类型
        {
            get { return _联系反馈类型; }
            set { _联系反馈类型 = value; }
        }
    
		public string 主题
        {
            get { return _主题; }
            set { _主题 = value; }
        }
    
		public string 内容描述
        {
            get { return _内容描述; }
            set { _内容描述 = value; }
        }
    
		public string 需求意向
        {
            get { return _需求意向; }
            set { _需求意向 = value; }
        }
    
		public DateTime 添加日期
        {
            get { return _添加日期; }
            set { _添加日期 = value; }
        }
    
		public int 重要程度
        {
            get { return _重要程度; }
            set { _重要程度 = value; }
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
    
		public int 联系方式
        {
            get { return _联系方式; }
            set { _联系方式 = value; }
        }
    
		public int 进度
        {
            get { return _进度; }
            set { _进度 = value; }
        }
    }
}
