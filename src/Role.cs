/*
 * Plain data entity for the Role set, with edit and delete permission flags.
 */
namespace OblaVel
{
    public partial class Role
    {
        public int RoleID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// A string, so ordering by it is textual.
        /// </summary>
        public string OrderNumber { get; set; }
        public string Description { get; set; }
        public bool IsAllowEdit { get; set; }
        public bool IsAllowDel { get; set; }
    }
}
