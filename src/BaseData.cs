/*
 * Plain data entity for the BaseData set; each row belongs to a group by id and may nest under
 * another row.
 */
namespace OblaVel
{
    public partial class BaseData
    {
        public int BaseDataID { get; set; }
        public int BaseDataGroupID { get; set; }
        /// <summary>
        /// Nullable, so null marks a row with no parent.
        /// </summary>
        public int? ParentBaseDataID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsAllowEdit { get; set; }
        public bool IsAllowDel { get; set; }
        public bool Enabled { get; set; }
    }
}
