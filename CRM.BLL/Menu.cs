/*
 * Reads menu entries by fid through an Imenu from DataAccess.CreateMenu and offers no write
 * operations.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DALFactory;
using CRM.Model;
namespace CRM.BLL
{
    public class Menu
    {
        private static readonly Imenu dal = DataAccess.CreateMenu();

        public IList<MenuInfo> GetMenuByFid(string fid)
        {
            return dal.GetMenuByFid(fid);
        }
    }
}
