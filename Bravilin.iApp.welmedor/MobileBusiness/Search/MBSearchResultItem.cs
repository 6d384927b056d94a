/*
 * Holds one search hit: icon file, title, subtitle, result type, the source object it came from,
 * and the key that MBSearchResultList.RemoveDuplicateKey compares.
 */
using Bravilin.Data;

namespace Bravilin.iApp.welmedor.MobileBusiness.Search
{
    public class MBSearchResultItem
    {
        string _iconFileName;
        string _titleText;
        string _subTitleText;
        object _attachedObject;
        MBSearchResultType _resultType;


        /// <summary>
        /// 搜索结果
        /// 用于判定是否有重复，有重复后，会根据一定规则来使保留
        /// </summary>
        string _resultKey;

        public MBSearchResultItem()
	    {
            
        }

        public string IconFileName
        {
            set { _iconFileName = value; }
        }

        public string TitleText
        {
            get { return _titleText; }
            set { _titleText = value; }
        }

        public string SubTitleText
        {
            set { _subTitleText = value; }
        }

        /// <summary>
        /// Kept as object, so readers must cast it back to the type the hit came from.
        /// </summary>
        public object AttachedObject
        {
            set { _attachedObject = value; }
        }

        public MBSearchResultType ResultType
        {
            set { _resultType = value; }
        }

        /// <summary>
        /// A null key makes RemoveDuplicateKey throw, because Hashtable does not accept null keys.
        /// </summary>
        public string ResultKey
        {
            get { return _resultKey; }
            set { _resultKey = value; }
        }

    }
}
