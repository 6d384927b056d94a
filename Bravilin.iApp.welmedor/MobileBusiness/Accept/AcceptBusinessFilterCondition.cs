/*
 * Holds a filter for the accept-business list: free search text, empty by default, and an optional
 * matched item, null until set.
 */
namespace Bravilin.iApp.welmedor.MobileBusiness.Accept
{
    public class AcceptBusinessFilterCondition
    {

        string _MBSearchText = "";
        AcceptBusinessListItem _matchItem = null;

        public AcceptBusinessFilterCondition()
	    {
            
        }

        public string MBSearchText
        {
            set { _MBSearchText = value; }
        }

        public AcceptBusinessListItem MatchItem
        {
            set { _matchItem = value; }
        }

    }
}
