/*
 * Plain data entity for the ProductInformation set, holding the product's text fields, a category
 * id, an optional decimal ShouJia and an Enabled flag.
 */
namespace OblaVel
{
    public partial class ProductInformation
    {
        public int ProductInformationId { get; set; }
        public string Name { get; set; }
        public string BianMa { get; set; }
        /// <summary>
        /// Not nullable, so every product carries a LeiBie_BaseDataID.
        /// </summary>
        public int LeiBie_BaseDataID { get; set; }
        public string GuiGe { get; set; }
        public string TiaoMa { get; set; }
        public string JiLiang { get; set; }
        public string PYM { get; set; }
        public bool TuiBaoZhuang { get; set; }
        public string EnglishName { get; set; }
        /// <summary>
        /// Nullable, so a product may have no ShouJia value.
        /// </summary>
        public decimal? ShouJia { get; set; }
        public string Remarks { get; set; }
        public bool Enabled { get; set; }
    }
}
