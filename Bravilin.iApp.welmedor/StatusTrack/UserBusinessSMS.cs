/*
 * An ArrayList of the user's SMS services together with the time the data was updated; ItemCount
 * is the element count.
 */
using System.Collections;

using Bravilin.Net;

namespace Bravilin.iApp.welmedor.StatusTrack
{
    public class UserBusinessSMS : ArrayList
    {
        string _dataUpdateTime = "";

        public UserBusinessSMS()
        {
        }

        public string DataUpdateTime
        {
            set { _dataUpdateTime = value; }
        }

        public int ItemCount
        {
            get { return this.Count; }
        }

    }
}
