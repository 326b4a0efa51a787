/*
 * Creates data-access objects by reflection, choosing their implementation from the "WebDAL"
 * application setting instead of referencing concrete classes. The setting is read once into a
 * static field and serves both as the assembly name to load and as the namespace prefix of the
 * class to instantiate. Each Create method appends its own fixed class name to that prefix, loads
 * the assembly, creates a new instance through the public parameterless constructor, and casts it
 * to the matching CRM.IDAL interface. Callers get a fresh object on every call, and no state is
 * shared apart from the setting.
 */
using System.Configuration;
using System.Reflection;

namespace CRM.DALFactory
{
    /// <summary>
    /// 抽象工厂模式创建DAL
    /// </summary>
    public sealed class DataAccess
    {
        /// <summary>
        /// A private constructor on a sealed class blocks both instantiation and subclassing, so
        /// the static Create methods are the only way in.
        /// </summary>
        private DataAccess()
        { }
        /// <summary>
        /// Evaluated once when the type is first used, so changing the setting later has no effect
        /// until the application restarts. If the key is absent this is null, and every
        /// Assembly.Load call below then throws ArgumentNullException.
        /// </summary>
        private static readonly string path = ConfigurationSettings.AppSettings["WebDAL"];

        /// <summary>
        /// 创建菜单操作类DAL
        /// </summary>
        /// <returns>菜单操作类DAL</returns>
        public static CRM.IDAL.Imenu CreateMenu()
        {
            // The assembly name doubles as the namespace: with a setting of "SqlServerDAL" this
            // builds "SqlServerDAL.Menu", so the implementing assembly must place its classes in a
            // namespace that exactly matches its assembly name.
            string className = path + ".Menu";
            // Assembly.Load returns the already loaded assembly after the first call, so repeating
            // it is cheap. CreateInstance returns null when no type of that case-sensitive name
            // exists, and that null passes through the cast to the caller. A type that exists but
            // does not implement Imenu makes the cast throw InvalidCastException.
            return (CRM.IDAL.Imenu)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        /// 创建客户基本信息操作类DAL
        /// </summary>
        /// <returns>客户基本信息操作类DAL</returns>
        public static CRM.IDAL.IClientBasic CreateClientBasic()
        {
            string className = path + ".ClientBasic";
            // The same pattern as CreateMenu, differing only in the class-name suffix and the
            // target interface.
            return (CRM.IDAL.IClientBasic)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        /// 创建部门操作类DAL
        /// </summary>
        /// <returns>部门操作类DAL</returns>
        public static CRM.IDAL.IDepartment CreateDepartment()
        {
            string className = path + ".Department";
            return (CRM.IDAL.IDepartment)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        /// 创建角色操作类DAL
        /// </summary>
        /// <returns>角色操作类DAL</returns>
        public static CRM.IDAL.IRole CreateRole()
        {
            string className = path + ".Role";
            return (CRM.IDAL.IRole)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        /// 创建员工操作类DAL
        /// </summary>
        /// <returns>员工操作类DAL</returns>
        public static CRM.IDAL.IEmployees CreateEmployees()
        {
            string className = path + ".Employees";
            // The suffix must match the class name in the configured assembly letter for letter; a
            // mismatch yields null rather than an exception.
            return (CRM.IDAL.IEmployees)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        /// 创建客户类型信息操作类DAL
        /// </summary>
        /// <returns>客户类型信息操作类DAL</returns>
        public static CRM.IDAL.IClientType CreateClientType()
        {
            string className = path + ".ClientType";
            return (CRM.IDAL.IClientType)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        /// 创建客户来源途径信息操作类DAL
        /// </summary>
        /// <returns>客户来源途径信息操作类DAL</returns>
        public static CRM.IDAL.IClientPhase CreateClientPhase()
        {
            string className = path + ".ClientPhase";
            return (CRM.IDAL.IClientPhase)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        /// 创建客户等级信息操作类DAL
        /// </summary>
        /// <returns>客户等级信息操作类DAL</returns>
        public static CRM.IDAL.IClientRank CreateClientRank()
        {
            string className = path + ".ClientRank";
            return (CRM.IDAL.IClientRank)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        /// 创建客户状态信息操作类DAL
        /// </summary>
        /// <returns>客户状态信息操作类DAL</returns>
        public static CRM.IDAL.IClientStatus CreateClientStatus()
        {
            string className = path + ".ClientStatus";
            return (CRM.IDAL.IClientStatus)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        /// 创建员工权限信息操作类DAL
        /// </summary>
        /// <returns>员工权限信息操作类DAL</returns>
        public static CRM.IDAL.IEmployeesRight CreateEmployeesRight()
        {
            string className = path + ".EmployeesRight";
            // Each call constructs a new object, so any state held inside the returned instance is
            // not shared between callers.
            return (CRM.IDAL.IEmployeesRight)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        /// 创建页面权限信息操作类DAL
        /// </summary>
        /// <returns>页面权限信息操作类DAL</returns>
        public static CRM.IDAL.IPagesRight CreatePagesRight()
        {
            string className = path + ".PagesRight";
            return (CRM.IDAL.IPagesRight)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        /// 创建客户反馈类型信息操作类DAL
        /// </summary>
        /// <returns>客户反馈类型信息操作类DAL</returns>
        public static CRM.IDAL.IClientFeedbackType CreateClientFeedbackType()
        {
            string className = path + ".ClientFeedbackType";
            return (CRM.IDAL.IClientFeedbackType)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        /// 创建客户联系记录信息操作类DAL
        /// </summary>
        /// <returns>客户联系记录信息操作类DAL</returns>
        public static CRM.IDAL.IClientContact CreateClientContact()
        {
            string className = path + ".ClientContact";
            return (CRM.IDAL.IClientContact)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        /// 创建省份信息基本操作类DAL
        /// </summary>
        /// <returns>省份信息基本操作类DAL</returns>
        public static CRM.IDAL.IProvince CreateProvince()
        {
            string className = path + ".Province";
            return (CRM.IDAL.IProvince)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        /// 创建城市信息信息操作类DAL
        /// </summary>
        /// <returns>城市信息信息操作类DAL</returns>
        public static CRM.IDAL.ICity CreateCity()
        {
            string className = path + ".City";
            // A class without a public parameterless constructor causes CreateInstance to throw
            // MissingMethodException.
            return (CRM.IDAL.ICity)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        /// 创建系统用户信息操作类DAL
        /// </summary>
        /// <returns>系统用户信息操作类DAL</returns>
        public static CRM.IDAL.ISystemUser CreateSystemUser()
        {
            string className = path + ".SystemUser";
            return (CRM.IDAL.ISystemUser)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        /// 创建客户评级信息操作类DAL
        /// </summary>
        /// <returns>客户评级信息操作类DAL</returns>
        public static CRM.IDAL.IClientRate CreateClientRate()
        {
            string className = path + ".ClientRate";
            return (CRM.IDAL.IClientRate)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        /// 创建客户回访提醒信息操作类DAL
        /// </summary>
        /// <returns>客户回访提醒信息操作类DAL</returns>
        public static CRM.IDAL.IClientRemind CreateClientRemind()
        {
            string className = path + ".ClientRemind";
            return (CRM.IDAL.IClientRemind)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        /// 创建客户购买记录信息操作类DAL
        /// </summary>
        /// <returns>客户购买记录信息操作类DAL</returns>
        public static CRM.IDAL.IClientGoods CreateClientGoods()
        {
            string className = path + ".ClientGoods";
            // A new factory method for another interface can follow this same two-line pattern,
            // provided the configured assembly contains a class with the matching name.
            return (CRM.IDAL.IClientGoods)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        /// 创建客户行业信息操作类DAL
        /// </summary>
        /// <returns>客户行业信息操作类DAL</returns>
        public static CRM.IDAL.IClientIndustry CreateClientIndustry()
        {
            string className = path + ".ClientIndustry";
            // When several objects are needed for one operation, all of them come from the same
            // assembly, because every method reads the same configured path.
            return (CRM.IDAL.IClientIndustry)Assembly.Load(path).CreateInstance(className);
        }

        
    }
}
