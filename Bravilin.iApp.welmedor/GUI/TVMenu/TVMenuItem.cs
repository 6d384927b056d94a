/*
 * Describes one menu entry: a title, a short description, an icon location, and an action together
 * with its parameter. All fields start null; TVMenuDefine
 * collects the entries.
 */
using System;


namespace Bravilin.iApp.welmedor.GUI.TVMenu
{
    public class TVMenuItem
    {
        private string _title;            // 分类标题
        private string _desc;             // 简单描述
        private string _icon;             // 图标地址
        private string _action;           // 响应类型， url表示打开URL，"method"表示调用方法
        private string _actionParameter;  // 响应参数，根据Action类型定

        public TVMenuItem()
	    {
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public string Desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        public string Icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        public string Action
        {
            get { return _action; }
            set { _action = value; }
        }

        public string ActionParameter
        {
            get { return _actionParameter; }
            set { _actionParameter = value; }
        }

    }
}
