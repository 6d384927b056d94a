/*
 * Provides a shared, Obsolete list of SMS-only services read from
 * Resource/PureSMSBusinessList.xml. The constructor loads the file at once, so the first read of
 * Instance, or any new PureSMSBusinessList, reads it.
 */
using System;
using System.Collections;

using System.IO;
using Bravilin.Data;
using Bravilin.iApp.welmedor.MobileBusiness.Search;

namespace Bravilin.iApp.welmedor.MobileBusiness.Accept
{
    [Obsolete]
    public class PureSMSBusinessList : IMBSearch
    {
        private ArrayList _arrBusinessItems = new ArrayList();

        //单例模式
        private static PureSMSBusinessList _thisIntance;
        public static PureSMSBusinessList Instance
        {
            get
            {
                if (_thisIntance == null)
                    _thisIntance = new PureSMSBusinessList();
                return _thisIntance;
            }
        }

        public void AddItem(PureSMSBusinessListItem item)
        {
            _arrBusinessItems.Add(item);
        }

        public int ItemCount
        {
            get { return _arrBusinessItems.Count; }
        }

        /// <summary>
        /// 检索业务：名称或简拼包含检索文本的业务
        /// </summary>
        public MBSearchResultList MBSearchText(string sTextForSearch)
        {
            MBSearchResultList resultList = new MBSearchResultList();
            foreach (PureSMSBusinessListItem item in _arrBusinessItems)
            {
                if (MBSearchEngine.IsMatch(sTextForSearch, item.BusinessName, item.BusinessName_JianPin))
                    resultList.AddItem(item.ToMBSearchResultItem());
            }
            return resultList;
        }


        //单例模式
        public PureSMSBusinessList()
	    {
            this.LoadFromFile("Resource/PureSMSBusinessList.xml");
        }

        private void LoadFromFile(string sBusinessListFileName)
        {
            TextReader reader = new StreamReader(sBusinessListFileName);
            TextParser parser = new TextParser(reader.ReadToEnd());
            // Only the text between <bss> and </bss> is parsed into commands; each child command
            // of the SELECT command becomes one item.
            CommandCollection commands = parser.ParseLines("<bss>", "</bss>");
            Command command = commands.Find("SELECT");
            CommandCollection listItems = command.Commands;
            for (int i = 0; i < listItems.Count; i++)
            {
                PureSMSBusinessListItem item = new PureSMSBusinessListItem();

                // Each item is read from five named sub-commands, and their Parameter values are
                // turned into text with ToString.
                item.BusinessCode = listItems[i].Commands.Find("BusinessCode").Parameter.ToString();
                item.BusinessName = listItems[i].Commands.Find("BusinessName").Parameter.ToString();
                item.BusinessName_JianPin = listItems[i].Commands.Find("BusinessName_JianPin").Parameter.ToString();
                item.SmsCommand = listItems[i].Commands.Find("SmsCommand").Parameter.ToString();
                item.SmsDestDN = listItems[i].Commands.Find("SmsDestDN").Parameter.ToString();
                this.AddItem(item);
            }

            reader.Close();
        }
    }
}
