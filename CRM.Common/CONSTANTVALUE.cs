/*
 * Holds constants and shared static state used across the program: result codes for database
 * calls, single-letter operation codes, bind keys, entity type numbers, a date-string helper and
 * the ordered group letters. CommonMethod.get_Groups turns those letters into a numbered
 * dictionary.
 */
using System;

namespace CRM.Common
{
    public static class CONSTANTVALUE
    {
        public const short DB_ERROR = -1;
        public const short DB_SUCCESS = 0;
        public const short TECH_ERROR = -2;
        public const string DB_OPERATION_TYPE_INSERT = "I";
        public const string DB_OPERATION_TYPE_UPDATE = "U";
        public const string DB_OPERATION_TYPE_DELETE = "D";
        public const string DB_OPERATION_TYPE_VIEW = "V";
        public const string DB_BIND_CAMPAIGNSOURCE = "CampaignSource";
        public const string DB_BIND_DEALSTAGE = "DealStage";
        public const string DB_BIND_INITIAL = "NmOwnr";
        public const string DB_BIND_NTFRM = "NTFRM";
        public const string DB_BIND_STATUS = "StatusEnq";
        public const string DB_BIND_BUSINESSTYPE = "TypeBusiness";
        public const int EntityRole = 1;
        public const int EntityLoginCode = 2;
        public const int EntityDoCode = 3;
        public const int EntityBoCode = 4;
        public const int EntityBatch = 5;
        /// <summary>
        /// Unlike the const members, Decider, RETURN_VALUE, NOOFRECORDEFFECTED and ERRORMSG are
        /// mutable statics, so every caller and thread in the process shares one value.
        /// </summary>
        public static string Decider = "N";
        public static int RETURN_VALUE;
        public static int NOOFRECORDEFFECTED;
        public static string ERRORMSG;
        /// <summary>
        /// Computed on each read; the '/' in the format is replaced by the current culture's date
        /// separator.
        /// </summary>
        public static string TodaysDate { get { return DateTime.Now.ToString("dd/MM/yyyy"); } }
        public static readonly string[] CONST_GROUP = new string[18]
        {"A",
"B",
"C",
"D",
"E",
"F",
"G",
"H",
"I",
"J",
"K",
"L",
"M",
"N",
"O",
"P",
"Q",
"R"};
    }
}
