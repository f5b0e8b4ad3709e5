/*
 * Plain data entity exposed by the TelvoViaEntities context as its BankAccount set; it only holds
 * settable values and has no logic.
 */
namespace OblaVel
{
    public partial class BankAccount
    {
        public int BankaccountId { get; set; }
        public string Name { get; set; }
        public string CardId { get; set; }
        public string KaiHuHang { get; set; }
        public decimal Money { get; set; }
        public string HuMing { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; }
        /// <summary>
        /// IsDel is independent of Enabled, so any combination of the two flags can be stored.
        /// </summary>
        public bool IsDel { get; set; }
    }
}
