/*
 * Plain data entity for the Function set, forming a tree through an optional parent id.
 */
namespace OblaVel
{
    public partial class Function
    {
        public int FunctionId { get; set; }
        public int? ParentFunctionID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// A string, so ordering is textual: "10" sorts before "9".
        /// </summary>
        public string OrderCode { get; set; }
        public string Type { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
    }
}
