/*
 * Defines a data holder for one product line of a purchase requisition, with no logic of its own.
 * It holds category, brand, item, size, batch, quantity, rate, tax and total values, plus two
 * fields under the ST comment. Unlike PurchaseRequistion, it has no [Serializable] attribute.
 */
namespace CRM.Entity
{
    public class PurchaseRequistionProduct
    {
        /// <summary>
        /// Same name and type as the id on PurchaseRequistion.
        /// </summary>
        public int intrequisition_ID { get; set; }
        public int intMainCategoryId { get; set; }
        public int intSubCategoryId { get; set; }
        public int intBrandID { get; set; }
        public int intItem_Master_Id { get; set; }
        public int intSizeID { get; set; }
        public string vcrSizeName { get; set; }
        public double numQuantity { get; set; }
        public double Req_Qty { get; set; }
        public double numRate { get; set; }
        public int intCostCentreId { get; set; }
        public string vcrCostCentreName { get; set; }
        public int intBatchWise_Id { get; set; }
        public string vcrBatchNo { get; set; }
        /// <summary>
        /// This is an int while the other quantity fields are double, so it holds whole numbers
        /// only.
        /// </summary>
        public int numAvialableQuantity { get; set; }
        public double numvatApply { get; set; }
        public string vcrtesterItem_Name { get; set; }
        public double numVatAmount { get; set; }
        public double numadditionaltax { get; set; }
        public double numadditionaltaxamt { get; set; }
        public double Total_Amount { get; set; }
        public int intUsageUnit { get; set; }
        public int BitMerged { get; set; }
        public int intQualityId { get; set; }

        //---variables for ST product details table---//
        public int int_ST_requisitiondrecId { get; set; }
        public string vcr_st_requisitiondrec { get; set; }
    }
}
