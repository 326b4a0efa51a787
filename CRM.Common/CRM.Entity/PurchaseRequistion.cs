/*
 * Defines a serializable data holder for a purchase requisition header, with no logic of its own.
 * It carries identifiers, consignee name and address lines, name parts, cost centre, flags and
 * add/edit audit fields. Every member is an auto-property with public get and set, and the
 * implicit parameterless constructor lets XmlSerializer, as used in CommonMethod.GetXML, build and
 * write it.
 */
using System;
namespace CRM.Entity
{
    [Serializable]
    public class PurchaseRequistion
    {
        public int intrequisition_ID { get; set; }
        public string vcrRequisition_No { get; set; }
        public int intConsignee_Id { get; set; }

        public int intCompany_Accounting_Year_ID { get; set; }
        public int intLocation_ID { get; set; }
        public int intAdmin_Id { get; set; }
        public DateTime dtAdd_Date { get; set; }
        public string vcrEdit_Opr { get; set; }
        public string Consignee_Name { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string address3 { get; set; }
        public int bitdeleted { get; set; }
        public string vcrAdd_Opr { get; set; }
        public string vcrFirstName { get; set; }
        public string vcrSecondName { get; set; }
        public string vcrThirdName { get; set; }
        public int BitReadyForQtn { get; set; }
        public int intCompanyId { get; set; }
        public int intCostCentreId { get; set; }
        public string vcrCostCentreName { get; set; }
        public DateTime dt_ServerAddDate { get; set; }
    }
}
