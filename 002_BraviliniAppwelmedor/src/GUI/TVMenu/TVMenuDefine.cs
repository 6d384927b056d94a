/*
 * Collects TVMenuItem entries in insertion order; Count reports how many have been added.
 */
using System.Collections;

using System.IO;
using Bravilin.Data;

namespace Bravilin.iApp.welmedor.GUI.TVMenu
{
    public class TVMenuDefine
    {
        /// <summary>
        /// AddItem accepts only TVMenuItem, so every element can be cast back to TVMenuItem on
        /// reading.
        /// </summary>
        private ArrayList _arrMenuItems = new ArrayList();

        public TVMenuDefine()
	    {
        }

        public void AddItem(TVMenuItem item)
        {
            _arrMenuItems.Add(item);
        }

        public int Count
        {
            get { return _arrMenuItems.Count; }
        }

        public void LoadFromConfigFile(string sFileName)
        {
        }

        public void SaveToConfigFile(string sFileName)
        {
            using (StreamWriter sw = new StreamWriter(sFileName))
            {
            }
        }
    }
}
