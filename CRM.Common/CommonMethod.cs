/*
 * Static helpers that mostly run one stored procedure against the default Enterprise Library
 * database and return a DataSet, a DataTable, a string or an int. Alongside them sit an XML
 * serializer, a culture property and a group-number lookup. Most query methods follow one pattern:
 * create the Database, get an adapter, build the command and its input parameters, attach a new
 * connection inside a using block, then let Fill run the query. Each call builds its own Database,
 * command and connection, so no state is shared. Errors reach the caller, except in GetXML and
 * get_PaymentTerms, which report failure through a null return or an error string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
namespace CRM.Common
{
    public static class CommonMethod
    {
        
       
        /// <summary>
        /// Serializes pObject with an XmlSerializer for the given type into an in-memory UTF-8
        /// stream. It decodes the bytes back to a string and returns it without the leading XML
        /// declaration. On any exception it writes the exception to the console and returns null.
        /// </summary>
        public static string GetXML(object pObject, Type type)
        {
            //
            // Configure expection to CATCH and write it to the console
            //
            try
            {
                // Despite its name, this variable holds the serialized XML text. The method
                // returns it minus everything up to and including the first '>', so '<?xml
                // version="1.0" encoding="utf-8"?><PurchaseRequistion>' becomes
                // '<PurchaseRequistion>'.
                string var_errMsg = null;

                MemoryStream xmlStream = new MemoryStream();
                // The type must match pObject or a type the serializer knows; a mismatch makes
                // Serialize throw InvalidOperationException, which ends in the catch below.
                XmlSerializer aXmlSerializer = new XmlSerializer(type);
                // The writer wraps xmlStream, so its BaseStream after Serialize is this same
                // MemoryStream. ToArray then copies all written bytes, whatever the current
                // position.
                System.Xml.XmlTextWriter aXMLTextWritter = new System.Xml.XmlTextWriter(xmlStream, Encoding.UTF8);

                //
                // serlize the dat to xml format
                //
                aXmlSerializer.Serialize(aXMLTextWritter, pObject);

                //
                // get the data from the xml 
                //
                xmlStream = (MemoryStream)aXMLTextWritter.BaseStream;

                //
                // get the string object from xml
                //
                var_errMsg = (UTF8ByteArrayToString(xmlStream.ToArray()));

                //
                // remove the xml version header
                //
                return var_errMsg.Remove(0, var_errMsg.IndexOf('>') + 1);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                // A null result is the only sign to callers that serialization failed.
                return null;
            }


        }

        /// <summary>
        /// Returns every result set the procedure produces for the enquiry id. Fill adds one table
        /// per result set, named Table, Table1 and so on.
        /// </summary>
        public static DataSet GetQuotationDetails(int EnquiryId)
        {
            try
            {
                Database db = DatabaseFactory.CreateDatabase();
                DbDataAdapter objAdapter = db.GetDataAdapter();
                DataSet objDS = new DataSet();
                DbCommand dc = db.GetStoredProcCommand("Proc_Crm_GetProductDetailsViaEnquiryId");
                db.AddInParameter(dc, "@intEnquiryId", DbType.Int32, EnquiryId);
                
                // Fill opens the closed connection itself and closes it when done. The using block
                // disposes the connection even if Fill throws.
                using (DbConnection conn = db.CreateConnection())
                {
                    objAdapter.SelectCommand = dc;
                    objAdapter.SelectCommand.Connection = conn;
                    objAdapter.Fill(objDS);
                }
                return objDS;
            }
            catch (SqlException)
            {
                // A bare throw rethrows with the original stack trace, so callers see the
                // SqlException unchanged.
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }
       
        /// <summary>
        /// Decodes with a default UTF8Encoding, which keeps a leading byte-order mark as a U+FEFF
        /// character. If one is present, it sits before the declaration and GetXML removes it
        /// together with the header.
        /// </summary>
        private static string UTF8ByteArrayToString(Byte[] characters)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            string constructedString = encoding.GetString(characters);
            return (constructedString);
        }
        public static CultureInfo DateFormat
        {
            get
            {
                // Builds a new hi-IN CultureInfo on every read, so each caller gets its own
                // writable instance for date parsing or formatting.
                CultureInfo culture = new CultureInfo("hi-in");
                return culture;
            }
           
        }

        /// <summary>
        /// Function to get comman dropdown from utility
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        public static DataSet GetDropDownUtility(string Code)
        {
            try
            {
                Database db = DatabaseFactory.CreateDatabase();
                DbDataAdapter objAdapter = db.GetDataAdapter();
                DataSet objDS = new DataSet();
                DbCommand dc = db.GetStoredProcCommand("Proc_CRM_GetUtilityIdName");
                // Code is passed unchanged as @Code; which id/name rows come back is decided only
                // by the procedure.
                db.AddInParameter(dc, "@Code", DbType.String, Code);
                using (DbConnection conn = db.CreateConnection())
                {
                    objAdapter.SelectCommand = dc;
                    objAdapter.SelectCommand.Connection = conn;
                    objAdapter.Fill(objDS);
                }
                return objDS;
            }
            catch (SqlException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static DataSet BindZoneCountryStateCity(int Company_Id, int ParentId, string Operation)
        {
            try
            {
                Database db = DatabaseFactory.CreateDatabase();
                DbDataAdapter objAdapter = db.GetDataAdapter();
                DataSet objDS = new DataSet();
                DbCommand dc = db.GetStoredProcCommand("Crm_GetZoneCountryStateCity");
                db.AddInParameter(dc, "@CompanyId", DbType.Int32, Company_Id);
                db.AddInParameter(dc, "@ParentId",DbType.Int32,ParentId);
                db.AddInParameter(dc, "@Oprn", DbType.String, Operation);
               
                using (DbConnection conn = db.CreateConnection())
                {
                    objAdapter.SelectCommand = dc;
                    objAdapter.SelectCommand.Connection = conn;
                    objAdapter.Fill(objDS);
                }
                return objDS;
            }
            catch (SqlException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #region Function To Get EmpName on the basis of EmpID
        /// <summary>
        /// Returns the first column of the first row as text. If the procedure returns no rows,
        /// Rows[0] throws IndexOutOfRangeException, which the catch blocks pass on. A DBNull cell
        /// gives an empty string.
        /// </summary>
        public static string GetEmpName(int EMPID)
        {
            try
            {
                Database db = DatabaseFactory.CreateDatabase();
                DbDataAdapter objAdapter = db.GetDataAdapter();
                DataTable objDS = new DataTable();
                DbCommand dc = db.GetStoredProcCommand("proc_GetEmployeeName");
                db.AddInParameter(dc, "@EmpId", DbType.String, EMPID);
                using (DbConnection conn = db.CreateConnection())
                {
                    objAdapter.SelectCommand = dc;
                    objAdapter.SelectCommand.Connection = conn;
                    objAdapter.Fill(objDS);
                }
                return objDS.Rows[0][0].ToString();
            }
            catch (SqlException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }


        #endregion
        #region Function To bind Ledger
        /// <summary>
        /// Function to bind all Main Ledger
        /// </summary>
        /// <param name="Company_Id"></param>
        /// <returns></returns>
        public static DataTable BindMainLedger(int Company_Id)
        {
            try
            {
                Database db = DatabaseFactory.CreateDatabase();
                DbDataAdapter objAdapter = db.GetDataAdapter();
                // Filling a DataTable keeps only the first result set of the procedure; any
                // further result sets are not read into it.
                DataTable objDS = new DataTable();
                DbCommand dc = db.GetStoredProcCommand("proc_BindMainLedger");
                db.AddInParameter(dc, "@intCompany_Id", DbType.String, Company_Id);
                using (DbConnection conn = db.CreateConnection())
                {
                    objAdapter.SelectCommand = dc;
                    objAdapter.SelectCommand.Connection = conn;
                    objAdapter.Fill(objDS);
                }
                return objDS;
            }
            catch (SqlException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Function to bind all sub Ledger
        /// </summary>
        public static DataTable BindSubLedger(int intMainLedgerId,int intLocation_ID)
        {
            try
            {
                Database db = DatabaseFactory.CreateDatabase();
                DbDataAdapter objAdapter = db.GetDataAdapter();
                DataTable objDS = new DataTable();
                DbCommand dc = db.GetStoredProcCommand("proc_GetSubLedger");
                // Both ids are sent together, so the returned rows are whatever the procedure
                // matches for that pair of main ledger and location.
                db.AddInParameter(dc, "@intMainLedgerId", DbType.String, intMainLedgerId);
                db.AddInParameter(dc, "@intLocation_ID", DbType.String, intLocation_ID);
                using (DbConnection conn = db.CreateConnection())
                {
                    objAdapter.SelectCommand = dc;
                    objAdapter.SelectCommand.Connection = conn;
                    objAdapter.Fill(objDS);
                }
                return objDS;
            }
            catch (SqlException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Function To Return Cash and Bank Account
        /// </summary>
        /// <param name="intCompany_Id"></param>
        /// <param name="intLocation_ID"></param>
        /// <returns></returns>
        public static DataTable BindCashBankLedger(int intCompany_Id, int intLocation_ID)
        {
            try
            {
                Database db = DatabaseFactory.CreateDatabase();
                DbDataAdapter objAdapter = db.GetDataAdapter();
                DataTable objDS = new DataTable();
                DbCommand dc = db.GetStoredProcCommand("proc_GetCashBankAccount");
                // Same pattern as BindSubLedger, keyed by company and location; only the first
                // result set is kept.
                db.AddInParameter(dc, "@intCompany_Id", DbType.String, intCompany_Id);
                db.AddInParameter(dc, "@intLocation_ID", DbType.String, intLocation_ID);
                using (DbConnection conn = db.CreateConnection())
                {
                    objAdapter.SelectCommand = dc;
                    objAdapter.SelectCommand.Connection = conn;
                    objAdapter.Fill(objDS);
                }
                return objDS;
            }
            catch (SqlException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Function to get the petty cash id of a task
        /// </summary>
        /// <param name="TaskId"></param>
        /// <returns></returns>
        public static int GetPettyCashId(int TaskId)
        {
            try
            {
                Database db = DatabaseFactory.CreateDatabase();
                DbDataAdapter objAdapter = db.GetDataAdapter();
                DataTable objDS = new DataTable();
                DbCommand dc = db.GetStoredProcCommand("proc_GetPettyCashId");
                db.AddInParameter(dc, "@intTaskId", DbType.String, TaskId);
                using (DbConnection conn = db.CreateConnection())
                {
                    objAdapter.SelectCommand = dc;
                    objAdapter.SelectCommand.Connection = conn;
                    objAdapter.Fill(objDS);
                }
                // Reads the first cell as text and parses it. No rows throws
                // IndexOutOfRangeException, and a DBNull cell becomes an empty string that
                // Convert.ToInt32 rejects with FormatException.
                return Convert.ToInt32(objDS.Rows[0][0].ToString());
            }
            catch (SqlException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Function to get the details of a ledger
        /// </summary>
        /// <param name="intLedgerId"></param>
        /// <returns></returns>
        public static DataTable GetLedgerDetails(int intLedgerId)
        {
            // The table is created before the try and returned after it, so a call that matches
            // nothing returns an empty table rather than null.
            DataTable dtLedgerDetails = new DataTable();
            try
            {
                Database db = DatabaseFactory.CreateDatabase();
                DbDataAdapter objAdapter = db.GetDataAdapter();
                DbCommand dc = db.GetStoredProcCommand("Get_Ledger_Details");
                db.AddInParameter(dc, "@intLedgerId", DbType.String, intLedgerId);
                using (DbConnection conn = db.CreateConnection())
                {
                    objAdapter.SelectCommand = dc;
                    objAdapter.SelectCommand.Connection = conn;
                    objAdapter.Fill(dtLedgerDetails);
                }
            }
            catch (SqlException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            return dtLedgerDetails;
        }
      
        /// <summary>
        /// Function will return the users who are under this manager
        /// </summary>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public static DataTable GetReportingUsers(int UserId)
        {
            // Same shape as GetLedgerDetails: an unmatched user id gives an empty DataTable, not
            // null.
            DataTable dtReportingUsers = new DataTable();
            try
            {
                Database db = DatabaseFactory.CreateDatabase();
                DbDataAdapter objAdapter = db.GetDataAdapter();
                DbCommand dc = db.GetStoredProcCommand("Get_Reporting_Users");
                db.AddInParameter(dc, "@intUserID", DbType.String, UserId);
                using (DbConnection conn = db.CreateConnection())
                {
                    objAdapter.SelectCommand = dc;
                    objAdapter.SelectCommand.Connection = conn;
                    objAdapter.Fill(dtReportingUsers);
                }
            }
            catch (SqlException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            return dtReportingUsers;
        }
        /// <summary>
        /// Function will return the Item name and item size on the basis of item id
        /// </summary>
        /// <param name="ItemId"></param>
        /// <returns></returns>
        public static DataSet GetItemNameAndSize(int ItemId)
        {
            // A DataSet rather than a DataTable, so each result set the procedure returns is kept
            // as its own table.
            DataSet dtItem = new DataSet();
            try
            {
                Database db = DatabaseFactory.CreateDatabase();
                DbDataAdapter objAdapter = db.GetDataAdapter();
                DbCommand dc = db.GetStoredProcCommand("GetItemNameAndSize");
                db.AddInParameter(dc, "@intItemId", DbType.Int32, ItemId);
                using (DbConnection conn = db.CreateConnection())
                {
                    objAdapter.SelectCommand = dc;
                    objAdapter.SelectCommand.Connection = conn;
                    objAdapter.Fill(dtItem);
                }
            }
            catch (SqlException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            return dtItem;
        }
        
        /// <summary>
        /// Passes mainLedID and Ledgrs to the procedure together with company and location. The
        /// method does not check how they combine, so the procedure alone decides which ledgers
        /// come back.
        /// </summary>
        public static DataSet GetMainORSubLedgerOfALocation(int CompanyID, int LocationID, int mainLedID, string Ledgrs)
        {
            // this function will return the main ledgers or subledgers of a particular location

            try
            {
                Database db = DatabaseFactory.CreateDatabase();
                DbDataAdapter objAdapter = db.GetDataAdapter();
                DataSet objDS = new DataSet();
                DbCommand dc = db.GetStoredProcCommand("Get_LedgersMainAccount");
                db.AddInParameter(dc, "@intCompany_Id", DbType.Int32, CompanyID);
                db.AddInParameter(dc, "@intLocation_ID", DbType.Int32, LocationID);
                db.AddInParameter(dc, "@mainLedgerID", DbType.Int32, mainLedID);
                db.AddInParameter(dc, "@Ledgers", DbType.String, Ledgrs);

                using (DbConnection conn = db.CreateConnection())
                {
                    objAdapter.SelectCommand = dc;
                    objAdapter.SelectCommand.Connection = conn;
                    objAdapter.Fill(objDS);
                }
                return objDS;
            }
            catch (SqlException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// This function will return the payment terms details on the basis of SaleorderId
        /// </summary>
        /// <param name="SalesOrderID"></param>
        /// <param name="CompanyID"></param>
        /// <param name="ErrorDesc"></param>
        /// <returns></returns>
        public static IDataReader get_PaymentTerms(int SalesOrderID, int CompanyID,string AMCOrSalesOrPurchase, out string ErrorDesc)
        {
            // dr stays null when opening or executing fails. Callers should read ErrorDesc, which
            // is either "Success" or "Error : " followed by the exception message.
            IDataReader dr = null;
            string strSPName = "Proc_getPaymentTerms";
            Database dbERP = DatabaseFactory.CreateDatabase();
            using (DbConnection conn = dbERP.CreateConnection())
            {
                DbCommand sqlCommand = dbERP.GetStoredProcCommand(strSPName);
                dbERP.AddInParameter(sqlCommand, "@intSalesOrderID", DbType.Int32, SalesOrderID);
                dbERP.AddInParameter(sqlCommand, "@intCompanyID", DbType.Int32, CompanyID);
                dbERP.AddInParameter(sqlCommand, "@AMCOrSalesOrPurchase", DbType.String, AMCOrSalesOrPurchase);
                try
                {
                    // Only Open and ExecuteReader sit inside the try, so their failures become
                    // ErrorDesc text. Errors from CreateDatabase or from building the command
                    // still reach the caller.
                    conn.Open();
                    dr = dbERP.ExecuteReader(sqlCommand);
                    ErrorDesc = "Success";
                }
                catch (Exception ex)
                {
                    ErrorDesc = "Error : " + ex.Message.ToString();
                }
                finally
                {
                    // Runs on both the success and the failure path.
                    conn.Close();
                }
            }
            return dr;
        }
        /// <summary>
        /// function For Getting all dropdown of application
        /// </summary>
        /// <param name="ValueMember"></param>
        /// <param name="DisplayMember"></param>
        /// <param name="TableName"></param>
        /// <param name="BitDeleteCN"></param>
        /// <returns></returns>
        public static DataTable Bind_DropDown (string ValueMember,string DisplayMember,string TableName,string BitDeleteCN, int intCompany_Id)
        {
            DataTable dtBind = new DataTable();
            try
            {
                Database db = DatabaseFactory.CreateDatabase();
                DbDataAdapter objAdapter = db.GetDataAdapter();
                // The column names, table name and delete-flag text go as plain string parameters,
                // with the company id, to one generic procedure. That procedure decides how they
                // shape the query.
                DbCommand dc = db.GetStoredProcCommand("proc_To_Bind_All_DropDown");
                db.AddInParameter(dc, "@ValueMember", DbType.String, ValueMember);
                db.AddInParameter(dc, "@DisplayMember", DbType.String, DisplayMember);
                db.AddInParameter(dc, "@TableName", DbType.String, TableName);
                db.AddInParameter(dc, "@bitDeleteCN", DbType.String, BitDeleteCN);
                db.AddInParameter(dc, "@intCompany_Id", DbType.Int32, intCompany_Id);
                using (DbConnection conn = db.CreateConnection())
                {
                    objAdapter.SelectCommand = dc;
                    objAdapter.SelectCommand.Connection = conn;
                    objAdapter.Fill(dtBind);
                }
            }
            catch (SqlException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            return dtBind;
        }
  

        /// <summary>
        /// Function to get list of group
        /// </summary>
        /// <returns></returns>
        public static Dictionary<int, string> get_Groups()
        {
           
            Dictionary<int, string> dictionary = new Dictionary<int, string>();
            foreach (var item in CONSTANTVALUE.CONST_GROUP)
            {
                // Keys are 1-based positions in CONST_GROUP: 'A' maps to 1, 'C' to 3 and 'R' to
                // 18, giving 18 entries. IndexOf returns the first matching position, so a
                // repeated letter would produce a duplicate key and Add would throw
                // ArgumentException.
                dictionary.Add((Array.IndexOf(CONSTANTVALUE.CONST_GROUP, item)) + 1, item.ToString());
            }
            return dictionary;
        }

        /// <summary>
        /// Function to Get Warhouse Name
        /// </summary>
        /// <param name="intCostCentreId"></param>
        /// <returns></returns>
        public static string GetWarhouseName(int intCostCentreId)
        {
            DataTable dtCostCenter = new DataTable();
            try
            {
                Database db = DatabaseFactory.CreateDatabase();
                DbDataAdapter objAdapter = db.GetDataAdapter();
                DbCommand dc = db.GetStoredProcCommand("proc_erp_mst_Warehouse_Bind");
                // The cost centre id is sent as the warehouse id parameter.
                db.AddInParameter(dc, "@intWarehouse_Id", DbType.Int32, intCostCentreId);
                using (DbConnection conn = db.CreateConnection())
                {
                    objAdapter.SelectCommand = dc;
                    objAdapter.SelectCommand.Connection = conn;
                    objAdapter.Fill(dtCostCenter);
                }
            }
            catch (SqlException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            // No matching row gives null rather than an exception. Otherwise the method reads the
            // alias column of the first row, and a missing column of that name throws
            // ArgumentException.
            if (dtCostCenter == null || dtCostCenter.Rows.Count == 0)
                return null;
            return dtCostCenter.Rows[0]["vcrCostCentreAliasName"].ToString();
        }
        #endregion
    }
}
