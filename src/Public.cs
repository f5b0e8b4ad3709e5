/*
 * Groups enums that give names to integer codes.
 */
namespace OblaVel
{
    public class Public
    {
        /// <summary>
        /// Inside Public this name refers to the enum, so the Dict_Bill entity must be named in
        /// full there.
        /// </summary>
        public enum Dict_Bill
        {
            采购订单 = 1,
            采购入库单 = 2,
            挂账单 = 3,
            结款单 = 4,
            销售出库单 = 5,
            采购退货单 = 6,
            销售退货单 = 7,
            收款单 = 8,
            付款单 = 9,
            冲装单 = 10,
            销售出库单_借销 = 11
        }

        /// <summary>
        /// The type name is spelled CashTyep, and every reference must use that spelling.
        /// </summary>
        public enum CashTyep
        {
            进帐 = 1,
            出账 = 2
        }

        public enum WangLaiDanWeiDefaultPriceType
        {
            现销 = 1,
            借销 = 2
        }

        /// <summary>
        /// Its values skip numbers such as 1 and 3, so casting an unlisted int still succeeds but
        /// matches no member.
        /// </summary>
        public enum BaseDataGroup
        {
            往来单位类别 = 2,

            仓库管理 = 4,

            计量单位管理 = 8,

            部门管理 = 9,

            收付方式管理 = 10,

            收入项目管理 = 11,

            支出项目管理 = 12,

            商品类别管理 = 13,

            银行账号管理 = 14
        }
    }
}
