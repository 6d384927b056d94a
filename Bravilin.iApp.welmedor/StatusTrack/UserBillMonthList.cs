/*
 * Holds the user's monthly bills in a hashtable keyed by month text.
 */
using System.Collections;

using Bravilin.Net;
using Bravilin.Net.XmlPacket;

namespace Bravilin.iApp.welmedor.StatusTrack
{
    public class UserBillMonthList
    {
        Hashtable _billMonthList = new Hashtable();

        /// <summary>
        /// 释放账期账单列表
        /// </summary>
        public void ReleaseMemory()
        {
            _billMonthList.Clear();
        }

        string _currentMonth;

        public UserBillMonthList()
	    {
        }

        /// <summary>
        /// Assigning through the indexer replaces any bill already stored for that month instead of
        /// throwing.
        /// </summary>
        public void AddBill(string sBillMonth, UserMonthBill userMonthBill)
        {
            _billMonthList[sBillMonth] = userMonthBill;
        }

        /// <summary>
        /// 取得账期账单，没有时为 null
        /// </summary>
        public UserMonthBill GetBill(string sBillMonth)
        {
            return (UserMonthBill)_billMonthList[sBillMonth];
        }

        /// <summary>
        /// Clears the table, then tries the current month and the five before it, six in all. A
        /// month whose LoadFormString returns null is skipped, so only months with stored data
        /// remain. Example: with data for only the current and previous month, two entries remain.
        /// </summary>
        public void LoadFromFile()
        {
            //释放账期账单列表
            _billMonthList.Clear();

            //加载本月至前五个月的账期账单列表
            for (int beforeMonthNum = 0; beforeMonthNum < 6; beforeMonthNum++)
            {
                //取得该月的账期
                string month = DateUtils.GetTheDateWithMonth(DateUtils.Format_Month, -beforeMonthNum);
                //取得该月账期的账单情况
                UserMonthBill userMonthBill = new UserMonthBill(month);

                //判断终端中是否已经存有该账期的账单数据
                if (userMonthBill.LoadFormString(userMonthBill.SettingFile) == null)
                    continue;

                //此账期的账户本月消费情况
                this.AddBill(month, userMonthBill);
            }
        }

        public void SaveToFile()
        {
            XmlPacket packet = new XmlPacket(XmlPacket.ROOT_NODE_NAME);

            packet.WriteToNSDictionaryFile("userstatus.xml");
            packet.Dispose();
        }

        public string CurrentMonth
        {
            set { _currentMonth = value; }
        }
    }
}
