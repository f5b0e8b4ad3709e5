/*
 * Stock row keyed by CangKu_BaseDataID and ProductInformationId, with an int Number and an IsDel
 * flag.
 */
namespace OblaVel
{
    public partial class T_KuCun
    {
        public int KuCunId { get; set; }
        public int CangKu_BaseDataID { get; set; }
        public int ProductInformationId { get; set; }
        public int Number { get; set; }
        public bool IsDel { get; set; }
    }
}
