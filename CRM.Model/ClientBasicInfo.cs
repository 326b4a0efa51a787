/*
 * Carries one client row as 21 private fields behind plain get/set properties, marked
 * [Serializable] so the whole object, private fields included, can be serialized as one unit. A
 * caller either uses the parameterless constructor and sets properties one by one, or passes all
 * 21 values at once to the full constructor, which copies each argument into its matching field
 * with no checks or conversion. Values such as 业务员, 客户类型, 客户阶段, 客户状态, 客户级别, 省份, 地区 and 行业 are kept
 * as ints, while the contact details are strings.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// 实体类ClientBasicInfo
    /// </summary>
    [Serializable]
    public class ClientBasicInfo
    {
	
        /// <summary>
        /// With [Serializable], runtime serialization records these private fields by their names,
        /// so renaming a field changes the serialized form even when the public property names stay
        /// the same.
        /// </summary>
        private int id;
        private int cid;
        private string _客户名称;
        private string _客户电话;
        private string _客户传真;
        private string _主联系人;
        private string _联系手机;
        private string _详细地址;
        private string _电子邮箱;
        private int _业务员;
        private int _客户类型;
        private int _客户阶段;
        private int _客户状态;
        private int _客户级别;
        private string _备注;
        private string _部门;
        private string _职务;
        private int _省份;
        private int _地区;
        /// <summary>
        /// 创建日期 is a non-nullable DateTime, so an object made with the parameterless constructor
        /// holds DateTime.MinValue here until it is set.
        /// </summary>
        private DateTime _创建日期;
        private int _行业;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClientBasicInfo()
        {
        }

		/// <summary>
        /// 构造函数
        /// </summary>  
        public ClientBasicInfo(
			int id,
			int cid,
			string 客户名称,
			string 客户电话,
			string 客户传真,
			string 主联系人,
			string 联系手机,
			string 详细地址,
			string 电子邮箱,
			int 业务员,
			int 客户类型,
			int 客户阶段,
			int 客户状态,
			int 客户级别,
			string 备注,
			string 部门,
			string 职务,
			int 省份,
			int 地区,
			DateTime 创建日期,
			int 行业
			)
        {
			  // Every argument is stored exactly as passed, so nulls stay null and any int,
			  // including 0 or a negative number, is accepted; the parameter order matches the
			  // field order.
			  this.id=id;
			  this.cid=cid;
			  this._客户名称=客户名称;
			  this._客户电话=客户电话;
			  this._客户传真=客户传真;
			  this._主联系人=主联系人;
			  this._联系手机=联系手机;
			  this._详细地址=详细地址;
			  this._电子邮箱=电子邮箱;
			  this._业务员=业务员;
			  this._客户类型=客户类型;
			  this._客户阶段=客户阶段;
			  this._客户状态=客户状态;
			  this._客户级别=客户级别;
			  this._备注=备注;
			  this._部门=部门;
			  this._职务=职务;
			  this._省份=省份;
			  this._地区=地区;
			  this._创建日期=创建日期;
			  this._行业=行业;
        }

    
		/// <summary>
		/// Each property below only reads or writes its own backing field, so setting one never
		/// changes another.
		/// </summary>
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
    
		public string 客户名称
        {
            get { return _客户名称; }
            set { _客户名称 = value; }
        }
    
		public string 客户电话
        {
            get { return _客户电话; }
            set { _客户电话 = value; }
        }
    
		public string 客户传真
        {
            get { return _客户传真; }
            set { _客户传真 = value; }
        }
    
		public string 主联系人
        {
            get { return _主联系人; }
            set { _主联系人 = value; }
        }
    
		public string 联系手机
        {
            get { return _联系手机; }
            set { _联系手机 = value; }
        }
    
		public string 详细地址
        {
            get { return _详细地址; }
            set { _详细地址 = value; }
        }
    
		public string 电子邮箱
        {
            get { return _电子邮箱; }
            set { _电子邮箱 = value; }
        }
    
		public int 业务员
        {
            get { return _业务员; }
            set { _业务员 = value; }
        }
    
		public int 客户类型
        {
            get { return _客户类型; }
            set { _客户类型 = value; }
        }
    
		public int 客户阶段
        {
            get { return _客户阶段; }
            set { _客户阶段 = value; }
        }
    
		public int 客户状态
        {
            get { return _客户状态; }
            set { _客户状态 = value; }
        }
    
		public int 客户级别
        {
            get { return _客户级别; }
            set { _客户级别 = value; }
        }
    
		public string 备注
        {
            get { return _备注; }
            set { _备注 = value; }
        }
    
		public string 部门
        {
            get { return _部门; }
            set { _部门 = value; }
        }
    
		public string 职务
        {
            get { return _职务; }
            set { _职务 = value; }
        }
    
		public int 省份
        {
            get { return _省份; }
            set { _省份 = value; }
        }
    
		public int 地区
        {
            get { return _地区; }
            set { _地区 = value; }
        }
    
		public DateTime 创建日期
        {
            get { return _创建日期; }
            set { _创建日期 = value; }
        }
    
		public int 行业
        {
            get { return _行业; }
            set { _行业 = value; }
        }
    }
}
