/*
 * Price row for the WangLaiDanWeiDefaultPrice set, keyed by WangLaiDanWeiId and
 * ProductInformationId.
 */
namespace OblaVel
{
    public partial class WangLaiDanWeiDefaultPrice
    {
        public int WangLaiDanWeiDefaultPriceId { get; set; }
        public int WangLaiDanWeiId { get; set; }
        public int ProductInformationId { get; set; }
        public string ProductInformationGuiGe { get; set; }
        public string ProductInformationJiLiang { get; set; }
        public decimal Price { get; set; }
        /// <summary>
        /// Stored as an int; Public.WangLaiDanWeiDefaultPriceType names the values 1 and 2, but
        /// this property accepts any int.
        /// </summary>
        public int WangLaiDanWeiDefaultPriceType { get; set; }
        public string Remarks { get; set; }
        public bool IsDel { get; set; }
    }
}
