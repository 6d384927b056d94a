/*
 * Collects search hits in order, can append the hits of another list, and can remove hits whose
 * ResultKey repeats.
 */
using System;
using System.Collections;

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
}
