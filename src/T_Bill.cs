/*
 * Bill header entity for the T_Bill set; it stores CangKuName and WangLaiDanWeName next to their
 * ids, along with status flags, timestamps and optional FangShi and ZhangHao values.
 */
using System;

namespace OblaVel
{
    public partial class T_Bill
    {
        public int T_BillId { get; set; }
        public string BillCode { get; set; }
        /// <summary>
        /// Nullable, so a bill can point at another bill's id, or be null when there is none.
        /// </summary>
        public int? OnBillId { get; set; }
        public DateTime AddTime { get; set; }
        /// <summary>
        /// AddTime and CreateTime are separate, non-nullable timestamps.
        /// </summary>
        public DateTime CreateTime { get; set; }
        public int? WangLaiDanWeiId { get; set; }
        public string WangLaiDanWeName { get; set; }
        public int Dict_BillId { get; set; }
        public string BillName { get; set; }
        public int Maker { get; set; }
        public int HandlePerson { get; set; }
        public bool Check { get; set; }
        public int? CangKuId { get; set; }
        public string CangKuName { get; set; }
        public bool IsDiaoBo { get; set; }
        public bool IsDel { get; set; }
        /// <summary>
        /// Nullable, so a bill has a third, unset state besides true and false.
        /// </summary>
        public bool? IsComplete { get; set; }
        public string Remarks { get; set; }
        public bool IsGuaZhang { get; set; }
        /// <summary>
        /// FangShi and ZhangHao are nullable ints; T_Cash carries fields with the same names.
        /// </summary>
        public int? FangShi { get; set; }
        public int? ZhangHao { get; set; }
        public bool IsChongZhuang { get; set; }
    }
}
