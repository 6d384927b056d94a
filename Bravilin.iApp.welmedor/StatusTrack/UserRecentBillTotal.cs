/*
 * An ArrayList of monthly totals; ItemCount is just its element count.
 */
using System.Collections;

namespace Bravilin.iApp.welmedor.StatusTrack
{
    public class UserRecentBillTotal : ArrayList
    {
        public UserRecentBillTotal()
        {
        }

        public int ItemCount
        {
            get { return this.Count; }
        }
    }
}
