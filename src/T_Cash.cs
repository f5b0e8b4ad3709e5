/*
 * Cash entity tied to a bill, holding the current amount, the running money figures, optional
 * FangShi and ZhangHao values and a soft-delete flag.
 */
using System;

namespace OblaVel
{
    public partial class T_Cash
    {
        public int CashId { get; set; }
        public int T_BillId { get; set; }
        /// <summary>
        /// Not nullable, unlike T_Bill.OnBillId.
        /// </summary>
        public int OnT_BillId { get; set; }
        public int? CashType { get; set; }
        public int? FangShi { get; set; }
        public int? ZhangHao { get; set; }
        /// <summary>
        /// BCMoney, ToTalMoney, YsMoney, WsMoney and BankaccountYuE are all stored values; none is
        /// derived in this class.
        /// </summary>
        public decimal BCMoney { get; set; }
        public decimal ToTalMoney { get; set; }
        public decimal YsMoney { get; set; }
        public decimal WsMoney { get; set; }
        public decimal BankaccountYuE { get; set; }
        public string Remark { get; set; }
        public DateTime CreateTime { get; set; }
        public bool IsDel { get; set; }
    }
}
