/*
 * An ArrayList of UserBillInfoItem lines for one phone number and month, together with a separate
 * total; BillCount is just the element count.
 */
using System.Collections;

using Bravilin.Net;

namespace Bravilin.iApp.welmedor.StatusTrack
{
    public class UserBillList : ArrayList
    {
        string _msisdn = "";
        string _month = "";
        double _totalFee = 0;


        public UserBillList()
	    {
        }

        public string Msisdn
        {
            get { return _msisdn; }
            set { _msisdn = value; }
        }

        public int BillCount
        {
            get { return this.Count; }
        }

        public string Month
        {
            set { _month = value; }
        }

        /// <summary>
        /// Set on its own and not summed from the lines.
        /// </summary>
        public double TotalFee
        {
            get { return _totalFee; }
            set { _totalFee = value; }
        }

        /// <summary>
        /// Builds one line from its arguments; ListLevel is not set, so it stays 0.
        /// </summary>
        public void AddBillInfo(string sAccountName,  string sFeeName,  double fFee, string sParentFeeName)
        {
            UserBillInfoItem item = new UserBillInfoItem();

            item.AccountName = sAccountName;
            item.FeeName = sFeeName;
            item.Fee = fFee;
            item.ParentFeeName = sParentFeeName;

            this.Add(item);
        }

    }
}
