/*
 * Holds the recent monthly bill totals for UserStatus. The constructor sets the data file to
 * UserRecentBillTotal.xml so that the inherited file methods have a name to use.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Bravilin.Net;
using Bravilin.Net.XmlPacket;

namespace Bravilin.iApp.welmedor.StatusTrack
{
    public partial class UserRecentBillTotalInfo : UserDataBase
    {
        UserRecentBillTotal _userRecentBillTotalList = new UserRecentBillTotal();

        public UserRecentBillTotalInfo()
	    {
            this.SettingFile = "UserRecentBillTotal.xml";
        }

        public UserRecentBillTotal UserRecentBillTotalList
        {
            get { return _userRecentBillTotalList; }
            set { _userRecentBillTotalList = value; }
        }

        public override void Clean()
        {
        }

        /// <summary>
        /// The list is not kept in the packet: this returns the packet of what WriteToXmlPacket writes.
        /// </summary>
        public override XmlPacket LoadFormString(string xmlString)
        {
            return this.ToXmlPacket();
        }

        public void AddItem(UserRecentBillTotalItem item)
        {
            // Appends in call order; nothing in AddItem sorts the list.
            _userRecentBillTotalList.Add(item);
        }

        private class CompareMonthClass : IComparer
        {
            public CompareMonthClass()
            {
            }

            #region IComparer Members

            /// <summary>
            /// Compares month text with String.CompareTo, so months sort correctly only when
            /// written at equal width; "10" sorts before "9".
            /// </summary>
            public int Compare(object x, object y)
            {
                return ((UserRecentBillTotalItem)x).Month.CompareTo(((UserRecentBillTotalItem)y).Month);
            }

            #endregion
        }

        public override void WriteToXmlPacket(XmlPacket packet)
        {
        }
    }
}
