/*
 * Entity for the Ditc_BaseData set that exposes only its integer key.
 */
namespace OblaVel
{
    public partial class Ditc_BaseData
    {
        public int DictId { get; set; }
    }
}
