/*
 * Holds one bill line: account, fee name, amount, parent fee name and a list level, starting as
 * empty strings and zeros.
 */
namespace Bravilin.iApp.welmedor.StatusTrack
{
    public class UserBillInfoItem
    {
        /// <summary>
        /// UserBillList.AddBillInfo never sets this, so lines added that way keep level 0.
        /// </summary>
        int _listLevel = 0;
        string _parentFeeName = "";
        string _accountName = "";
        string _feeName = "";
        double _fee = 0;

        public UserBillInfoItem()
	    {
        }

        public int ListLevel
        {
            set { _listLevel = value; }
        }

        public string ParentFeeName
        {
            set { _parentFeeName = value; }
        }

        public string AccountName
        {
            set { _accountName = value; }
        }

        public string FeeName
        {
            get { return _feeName; }
            set { _feeName = value; }
        }

        public double Fee
        {
            get { return _fee; }
            set { _fee = value; }
        }
    }
}
