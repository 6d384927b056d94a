/*
 * An ArrayList of the user's mobile services together with the time the data was updated;
 * ItemCount is the element count.
 */
using System.Collections;

using Bravilin.Net;


namespace Bravilin.iApp.welmedor.StatusTrack
{
    /// <summary>
    /// 用户可办理的业务信息
    /// </summary>
    
    public class UserBusinessMobile:ArrayList
    {
        string _dataUpdateTime = "";

        public UserBusinessMobile()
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
