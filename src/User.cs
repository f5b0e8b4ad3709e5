/*
 * User account entity for the User set, holding login fields, contact details, a RoleID,
 * timestamps and a nullable Enabled flag.
 */
using System;

namespace OblaVel
{
    public partial class User
    {
        public int UserID { get; set; }
        public string Name { get; set; }
        public string LoginCode { get; set; }
        public string Pwd { get; set; }
        public string Station { get; set; }
        public string Duty { get; set; }
        public string Sex { get; set; }
        public string Email { get; set; }
        public DateTime? Birthday { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string MobilePhone { get; set; }
        public string Remarks { get; set; }
        public string LoginStatus { get; set; }
        /// <summary>
        /// Nullable, so RefreshTime may be unset.
        /// </summary>
        public DateTime? RefreshTime { get; set; }
        /// <summary>
        /// Required int, matching Role.RoleID by name.
        /// </summary>
        public int RoleID { get; set; }
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// Nullable here, unlike the bool Enabled on other entities, so null is a third state
        /// beside true and false.
        /// </summary>
        public bool? Enabled { get; set; }
    }
}
