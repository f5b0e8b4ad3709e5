/*
 * Plain data entity for the Dict_Bill set; each row pairs string settings with boolean flags whose
 * names end in _Vis.
 */
namespace OblaVel
{
    public partial class Dict_Bill
    {
        /// <summary>
        /// T_Bill and Query.BillSummary each store an int Dict_BillId under this same name.
        /// </summary>
        public int Dict_BillId { get; set; }
        public string Caption { get; set; }
        /// <summary>
        /// InorOut is a free string, not an enum, so any stored text is accepted.
        /// </summary>
        public string InorOut { get; set; }
        public string BillType { get; set; }
        public string Name { get; set; }
        public string F_CangKu { get; set; }
        public string F_WangLaiDanWei { get; set; }
        public bool F_Check_Vis { get; set; }
        public bool F_UnCheck_Vis { get; set; }
        public string F_FS { get; set; }
        public string F_ZH { get; set; }
        public bool F_FS_Vis { get; set; }
        public bool F_ZH_Vis { get; set; }
        public bool F_GuaZhang_Vis { get; set; }
        public bool F_DaoRu_Vis { get; set; }
        public string F_DaoRu { get; set; }
    }
}
