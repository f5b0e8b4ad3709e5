/*
 * Result carries a success flag, an id and a message, with defaults set in backing fields.
 */
namespace OblaVel
{
    public class Result
    {
        /// <summary>
        /// Defaults to true, so a new Result reports success unless it is set otherwise.
        /// </summary>
        private bool access_ = true;
        public bool Access
        {
            get { return access_; }
            set { access_ = value; }
        }


        /// <summary>
        /// Stays -1 until it is assigned.
        /// </summary>
        private int resultId = -1;
        public int ResultId
        {
            get { return resultId; }
            set { resultId = value; }
        }


        public string Message { get; set; }
    }
}
