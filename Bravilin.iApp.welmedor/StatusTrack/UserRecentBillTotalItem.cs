/*
 * Holds one month's bill total: month text, empty by default, and the total fee, zero by default.
 */
namespace Bravilin.iApp.welmedor.StatusTrack
{
    public class UserRecentBillTotalItem
    {
        string _month = "";
        double _totalFee = 0;

        public UserRecentBillTotalItem()
        {
        }

        public string Month
        {
            get { return _month; }
            set { _month = value; }
        }

        public double TotalFee
        {
            get { return _totalFee; }
            set { _totalFee = value; }
        }
    }
}
