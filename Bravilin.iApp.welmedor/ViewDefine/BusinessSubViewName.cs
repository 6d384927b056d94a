/*
 * Defines string constants that name kinds of sub-menu screens: business detail, sub-menu, SMS
 * send and several property-edit or picker screens. It also names a link that opens another menu
 * directly.
 */
using System;

namespace Bravilin.iApp.welmedor.ViewDefine
{
	/// <summary>
	/// Summary description for BusinessSubViewName.
	/// </summary>
	public class BusinessSubViewName
	{
        public const String ViewBusinessDetail = "view_busi_detail";         //业务详细页

		public const String ViewBusinessSubMenu = "view_busi_sub_menu";		//子菜单
		public const String ViewSmsSend = "view_sms_send";					//短信发送
		public const string ViewSmsPropertyEditPicker = "view_sms_prep_edt_picker"; //属性编辑带摘要
		public const string ViewSmsPropertyEdit = "view_sms_prep_edts";		//属性编辑
		public const string ViewSmsPrepPickerDesc = "view_sms_prep_picker_desc";//属性选择摘要

        public const String LinkTo = "link_to";      //直接打开其他菜单
	}
}
