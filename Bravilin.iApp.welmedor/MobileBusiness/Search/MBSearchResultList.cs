/*
 * Collects search hits in order, can append the hits of another list, and can remove hits whose
 * ResultKey repeats.
 */
using System;
using System.Collections;
using System.Security;

using Bravilin.iApp.welmedor.MobileBusiness.NewBusiness;
using Bravilin.iApp.welmedor.MobileBusiness.Accept;
using Bravilin.iApp.welmedor.NationProv.City;
using Bravilin.Data;

namespace Bravilin.iApp.welmedor.MobileBusiness.Search
{
    public class MBSearchResultList
    {
        private ArrayList _arrSearchResultItems = new ArrayList();

        public MBSearchResultList()
	    {
            
        }

        public void AddItem(MBSearchResultItem item)
        {
            _arrSearchResultItems.Add(item);
        }

        public int ItemCount
        {
            get { return _arrSearchResultItems.Count; }
        }

        public MBSearchResultItem this[int index]
        {
            get { return (MBSearchResultItem)_arrSearchResultItems[index]; }
        }

        /// <summary>
        /// Appends the source's items after this list's own, sharing the same item objects. The
        /// count is read once before the loop, so merging a list into itself doubles it once
        /// instead of looping forever.
        /// </summary>
        public void MergeFrom(MBSearchResultList srcList)
        {
            int nCount = srcList.ItemCount;
            for (int i = 0; i < nCount; i++)
            {
                MBSearchResultItem srcItem = (MBSearchResultItem)srcList._arrSearchResultItems[i];
                this.AddItem(srcItem);

            }
        }

        public void RemoveDuplicateKey()
        {
            Hashtable htKey = new Hashtable();

            // Walks backwards so that RemoveAt never shifts an index still to be visited, which
            // keeps the last occurrence of each key. Example: keys A, B, A become B, A. A null
            // ResultKey makes Hashtable.Contains throw ArgumentNullException.
            for (int i = _arrSearchResultItems.Count -1; i >= 0; i--)
            {
                MBSearchResultItem item = (MBSearchResultItem)_arrSearchResultItems[i];
                if (htKey.Contains(item.ResultKey))
                {
                    _arrSearchResultItems.RemoveAt(i);
                }
                else
                {
                    htKey[item.ResultKey] = item.ResultKey;
                }
            }
        }
    }

	/// <summary>
	/// 业务检索-可接口类型
	/// </summary>
	public interface IMBTransToSearchResultItem
	{
		/// <summary>
		/// 转换为检索结果对象
		/// </summary>
		/// <returns>检索结果对象实例</returns>
		MBSearchResultItem ToMBSearchResultItem();
	}

	/// <summary>
	/// 业务检索-可检索接口
	/// 需要开放检索功能的类需要实现这个接口
	/// </summary>
	public interface IMBSearch
	{
		/// <summary>
		/// 检索业务
		/// </summary>
		/// <param name="sTextForSearch">检索文本</param>
		/// <returns>检索结果</returns>
		MBSearchResultList MBSearchText(string sTextForSearch);
	}

	/// <summary>
	/// 业务检索-结果类型
	/// </summary>
	public enum MBSearchResultType
	{
		/// <summary>
		/// 未定义
		/// </summary>
		Undefine = 0,
		/// <summary>
		/// 业务办理
		/// </summary>
		AcceptBusiness = 1,
		/// <summary>
		/// 新增业务
		/// </summary>
		NewBusiness,
		/// <summary>
		/// 纯短信业务
		/// </summary>
		PureSMSBusiness,
	}
}
