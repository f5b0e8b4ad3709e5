/*
 * Plain data entity for the BaseDataGroup set, with permission flags and an optional parent group.
 */
namespace OblaVel
{
    public partial class BaseDataGroup
    {
        public int BaseDataGroupID { get; set; }
        /// <summary>
        /// Null means the group has no parent group.
        /// </summary>
        public int? ParentBaseDataGroupID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsAllowAdd { get; set; }
        public bool IsAllowEdit { get; set; }
        public bool IsAllowDel { get; set; }
        public bool Enabled { get; set; }
    }
}
