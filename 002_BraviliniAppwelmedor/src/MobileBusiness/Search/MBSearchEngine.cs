/*
 * Provides one shared MBSearchEngine, created on the first read of Instance; its constructor does
 * nothing.
 */
using Bravilin.Net;
using Bravilin.iApp.welmedor.MobileBusiness.Accept;
using Bravilin.iApp.welmedor.Common;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.CCHall;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.AskBar;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.WLanHot;
using Bravilin.iApp.welmedor.MobileBusiness.Notice;
using Bravilin.iApp.welmedor.StatusTrack;

namespace Bravilin.iApp.welmedor.MobileBusiness.Search
{
    public class MBSearchEngine
    {
        //单例模式
        private static MBSearchEngine _thisInstance;
        /// <summary>
        /// The public constructor still allows other instances, separate from this shared one.
        /// </summary>
        public static MBSearchEngine Instance
        {
            get
            {
                if (_thisInstance == null)
                    _thisInstance = new MBSearchEngine();
                return _thisInstance;
            }
        }

        public MBSearchEngine()
        {
        }
    }
}
