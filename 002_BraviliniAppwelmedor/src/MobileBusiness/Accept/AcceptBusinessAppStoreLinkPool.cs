/*
 * Pairs service codes and names with store links: AcceptBusinessAppStoreLinkPoolItem holds one
 * entry, and AcceptBusinessAppStoreLinkPool keeps one shared hashtable, created on the first read
 * of Instance and emptied by ReleaseMemory.
 */
using System.Collections;
using Bravilin.Data;

namespace Bravilin.iApp.welmedor.MobileBusiness.Accept
{
    public class AcceptBusinessAppStoreLinkPoolItem
    {
        string _businessCode;           // 业务代码
        string _businessName;           // 业务名称
        string _appStoreLink;

        public AcceptBusinessAppStoreLinkPoolItem()
	    {
        }

        public string BusinessCode
        {
            set { _businessCode = value; }
        }

        public string BusinessName
        {
            set { _businessName = value; }
        }

        public string AppStoreLink
        {
            set { _appStoreLink = value; }
        }
    }

    public class AcceptBusinessAppStoreLinkPool
    {
        /// <summary>
        /// LoadFromFile replaces this table with a new one, while ReleaseMemory clears the existing
        /// table in place.
        /// </summary>
        private Hashtable _htBusiLinksMap = new Hashtable();


        //单例模式
        private static AcceptBusinessAppStoreLinkPool _thisInstance;

        public AcceptBusinessAppStoreLinkPool()
        {
            
        }

        public static AcceptBusinessAppStoreLinkPool Instance
        {
            get
            {
                if (_thisInstance == null)
                    _thisInstance = new AcceptBusinessAppStoreLinkPool();

                return _thisInstance;
            }
        }

        public void ReleaseMemory()
        {
            _htBusiLinksMap.Clear();
        }

        private void LoadFromFile(string sAppStoreLinkFileName)
        {
            _htBusiLinksMap = new Hashtable();

        }
        
    }
}
