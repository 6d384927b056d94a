/*
 * Keeps the user's access rights as one UserPopedomType value built by OR-ing flags. It starts at
 * None, and ResetPopedom is the only member here that drops flags.
 */
using Bravilin.Net;

namespace Bravilin.iApp.welmedor.StatusTrack
{
    public class UserPopedom
    {
        UserPopedomType _currentPopedom;

        public UserPopedom()
	    {
            ResetPopedom();
        }
        
        public UserPopedomType CurrentPopedom
        {
            get { return _currentPopedom; }
        }

        public void AddPopedom(UserPopedomType opedomType)
        {
            // OR-ing makes adding a flag that is already set a no-op.
            _currentPopedom |= opedomType;
        }

        public void ResetPopedom()
        {
            _currentPopedom = UserPopedomType.None;
        }

     
    }
}
