/*
 * Pairs service codes and names with store links: AcceptBusinessAppStoreLinkPoolItem holds one
 * entry, and AcceptBusinessAppStoreLinkPool keeps one shared hashtable, created and loaded from
 * config/accept/appstore_link.xml on the first read of Instance and emptied by ReleaseMemory.
 */
using System.Collections;
using System.Xml;
using Bravilin.Data;
using Bravilin.iApp.Common;
using Bravilin.iPhoneUtil;

namespace Bravilin.iApp.welmedor.MobileBusiness.Accept
{
    /// <summary>
    /// Of its three values, only AppStoreLink can be read back; the code and name setters store
    /// values that no getter returns.
    /// </summary>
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
            get { return _appStoreLink; }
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

        /// <summary>
        /// This is a relative path. IsFileExist receives it as written, and LoadFromFile resolves
        /// it through FileHelper.GetFullPath.
        /// </summary>
        private const string APPSTORE_LINK_FILE = "config/accept/appstore_link.xml";

        public AcceptBusinessAppStoreLinkPool()
        {
            
        }

        public static AcceptBusinessAppStoreLinkPool Instance
        {
            get
            {
                if (_thisInstance == null)
                {
                    _thisInstance = new AcceptBusinessAppStoreLinkPool();
                    // The file is read only when the instance is first created. If the file is
                    // absent, the table stays empty and every lookup returns null.
                    if (IPhoneUtility.IsFileExist(APPSTORE_LINK_FILE))
                        _thisInstance.LoadFromFile(APPSTORE_LINK_FILE);
                }

                return _thisInstance;
            }
        }

        public void ReleaseMemory()
        {
            // This clears the table but keeps the instance, so Instance never reloads the file.
            // Because LoadFromFile is private, lookups return null from then on.
            _htBusiLinksMap.Clear();
        }

        /// <summary>
        /// 业务的AppStore链接，没有时为null
        /// </summary>
        public AcceptBusinessAppStoreLinkPoolItem this[string sBusinessCode]
        {
            // The Hashtable indexer returns null for an unknown code and throws
            // ArgumentNullException for a null code.
            get { return (AcceptBusinessAppStoreLinkPoolItem)_htBusiLinksMap[sBusinessCode]; }
        }

        /// <summary>
        /// 每个LinkItem有BusinessCode、BusinessName、AppStoreLink，按业务代码保存
        /// </summary>
        private void LoadFromFile(string sAppStoreLinkFileName)
        {
            _htBusiLinksMap = new Hashtable();

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(FileHelper.GetFullPath(sAppStoreLinkFileName));
            // The relative XPath matches only LinkItem elements that are direct children of the
            // root.
            foreach (XmlNode linkNode in xmlDoc.DocumentElement.SelectNodes("LinkItem"))
            {
                AcceptBusinessAppStoreLinkPoolItem item = new AcceptBusinessAppStoreLinkPoolItem();
                // Each of the three elements is required. A missing one makes the indexer return
                // null, and reading InnerText then throws NullReferenceException, leaving only the
                // links read so far. An empty element gives "".
                item.BusinessCode = linkNode["BusinessCode"].InnerText;
                item.BusinessName = linkNode["BusinessName"].InnerText;
                item.AppStoreLink = linkNode["AppStoreLink"].InnerText;
                // Assigning through the indexer means a repeated BusinessCode replaces the earlier
                // entry instead of throwing.
                _htBusiLinksMap[linkNode["BusinessCode"].InnerText] = item;
            }
        }
        
    }
}
