/*
 * Declares flat result shapes nested in Query, each combining fields taken from several entities,
 * such as ids together with names stored or looked up beside them.
 */
using System;

namespace OblaVel
{
    /// <summary>
    /// Query has no members of its own and only serves as the container for the nested shapes.
    /// </summary>
    public class Query
    {
        /// <summary>
        /// Mirrors the key, code, time and name fields of T_Bill and adds HandlePersonName and
        /// MakerName; it has no Maker id.
        /// </summary>
        public class BillSummary
        {
            public int T_BillId { get; set; }
            public string BillCode { get; set; }
            public DateTime AddTime { get; set; }
            public int? CangKuId { get; set; }
            public string CangKuName { get; set; }
            public int? WangLaiDanWeiId { get; set; }
            /// <summary>
            /// Spelled WangLaiDanWeName, as on T_Bill, so copying by property name matches.
            /// </summary>
            public string WangLaiDanWeName { get; set; }
            public int Dict_BillId { get; set; }
            public string BillName { get; set; }
            public int HandlePerson { get; set; }
            public string HandlePersonName { get; set; }
            public string MakerName { get; set; }
        }

        /// <summary>
        /// Combines ProductInformation fields with an int Number and a CangKuId for one product.
        /// </summary>
        public class KuCun
        {
            public int ProductInformationId { get; set; }
            public string ProductInformationName { get; set; }
            public string ProductInformationBianMa { get; set; }
            public string ProductInformationJiLiang { get; set; }
            public string ProductInformationGuiGe { get; set; }
            public int ProductInformationLeiBie_BaseDataID { get; set; }
            public int Number { get; set; }
            /// <summary>
            /// A stored decimal; nothing in this class computes it.
            /// </summary>
            public decimal RuKuPingJunJia { get; set; }
            public int CangKuId { get; set; }
        }

        /// <summary>
        /// Keeps ShouRu and ZhiChu as separate amounts rather than one signed value.
        /// </summary>
        public class Cash
        {
            /// <summary>
            /// Spelled BankaccounId, unlike BankaccountId on BankAccount.
            /// </summary>
            public int? BankaccounId { get; set; }
            public DateTime CreateTime { get; set; }
            public int? CashType { get; set; }
            public string CashTypeName { get; set; }
            public string FangShiName { get; set; }
            public decimal ShouRu { get; set; }
            public decimal ZhiChu { get; set; }
            public decimal BankaccountYuE { get; set; }
        }

        /// <summary>
        /// Carries the three money figures also found on T_Cash, keyed by bill id and code.
        /// </summary>
        public class ShouFuKuan_Select
        {
            public int T_BillId { get; set; }
            public string BillCode { get; set; }
            /// <summary>
            /// ToTalMoney keeps the same casing as T_Cash.ToTalMoney.
            /// </summary>
            public decimal ToTalMoney { get; set; }
            public decimal YsMoney { get; set; }
            public decimal WsMoney { get; set; }
        }
    }
}
