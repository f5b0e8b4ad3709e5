/*
 * Pairs one RoleID with one FunctionID, linking Role and Function rows.
 */
namespace OblaVel
{
    public partial class RoleFunction
    {
        public int RoleID { get; set; }
        public int FunctionID { get; set; }
    }
}
