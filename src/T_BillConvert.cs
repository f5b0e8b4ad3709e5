/*
 * Records one conversion line for a bill, pairing each Old field with a matching New field.
 */
namespace OblaVel
{
    public partial class T_BillConvert
    {
        public int T_BillConvertId { get; set; }
        /// <summary>
        /// Not nullable, so each row must be tied to a bill id.
        /// </summary>
        public int BillId { get; set; }
        public int OldProductInformationId { get; set; }
        public string OldProductInformationName { get; set; }
        public string OldGuiGe { get; set; }
        public string OldJiLiang { get; set; }
        public int NewProductInformationId { get; set; }
        public string NewProductInformationName { get; set; }
        public string NewGuiGe { get; set; }
        public string NewJiLiang { get; set; }
        /// <summary>
        /// Separate ints, so the two sides can differ, for example OldNumber 10 with NewNumber 5.
        /// </summary>
        public int OldNumber { get; set; }
        public int NewNumber { get; set; }
        /// <summary>
        /// Plain ints, unlike the nullable CangKuId on T_Bill.
        /// </summary>
        public int OldCangKu { get; set; }
        public int NewCangKu { get; set; }
        public string Remark { get; set; }
    }
}
