/*
 * Plain data entity for the WangLaiDanWei set, holding contact and bank text fields, a required
 * BaseDataID, a creation time and an Enabled flag.
 */
using System;

namespace OblaVel
{
    public partial class WangLaiDanWei
    {
        public int WangLaiDanWeiId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// A required int, unlike the nullable parent ids elsewhere.
        /// </summary>
        public int BaseDataID { get; set; }
        public string LianXiRen { get; set; }
        public string Phonenumber { get; set; }
        public string Officephone { get; set; }
        public string Fax { get; set; }
        public string Address { get; set; }
        public string ZipCode { get; set; }
        public string KaiHuYinHang { get; set; }
        public string YinHangZhangHao { get; set; }
        public string NaShuiHao { get; set; }
        public string Email { get; set; }
        public string Web { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// Not nullable, so if it is never set it holds DateTime.MinValue.
        /// </summary>
        public DateTime CreateTime { get; set; }
        public bool Enabled { get; set; }
    }
}
