/*
 * Line item of a bill linked by BillId, holding a product id with copied product text, an int
 * Number, pricing values and optional BaoZhuang counts.
 */
namespace OblaVel
{
    public partial class T_BillDetail
    {
        public int BillDetailId { get; set; }
        public int BillId { get; set; }
        public int ProductInformationId { get; set; }
        public string ProductInformationName { get; set; }
        public string ProductInformationBianMa { get; set; }
        public string GuiGe { get; set; }
        public string JiLiang { get; set; }
        public int Number { get; set; }
        public decimal Price { get; set; }
        public decimal Discount { get; set; }
        /// <summary>
        /// Stored rather than computed; nothing in this class ties Money to Number, Price or
        /// Discount.
        /// </summary>
        public decimal Money { get; set; }
        public bool TuiBaoZhuang { get; set; }
        /// <summary>
        /// BaoZhuangOut, BaoZhuangIn and BaoZhuangNow are nullable, so any of them may be absent.
        /// </summary>
        public int? BaoZhuangOut { get; set; }
        public int? BaoZhuangIn { get; set; }
        public int? BaoZhuangNow { get; set; }
        /// <summary>
        /// Nullable: true, false or unset.
        /// </summary>
        public bool? F_Check { get; set; }
        public string Remarks { get; set; }
        public bool IsDel { get; set; }
    }
}
