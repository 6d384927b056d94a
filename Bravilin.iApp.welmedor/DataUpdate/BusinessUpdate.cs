/*
 * Keeps one shared record of update state for the client: the server's module list, an update-mode
 * flag, a selected size and a downloaded size. Callers reach it through Instance; the module list
 * is asked from the server (UPDATE_FILE_LIST) with the time of the last data update. HasNewData
 * depends on the list having been set first.
 */
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using Bravilin.App.HTCC.Message;
using Bravilin.iApp.Common;
using Bravilin.Net.FTP;
using Bravilin.iApp.welmedor.Common;
using Bravilin.iApp.welmedor.Packet;

namespace Bravilin.iApp.welmedor.DataUpdate
{
	/// <summary>
	/// Business update.网上营业厅客户端版本更新业务类
	/// </summary>
	public class BusinessUpdate
	{
		#region Private 变量

		/// <summary>
		/// 当前BusinessUpdate类的实例.
		/// </summary>
		private static BusinessUpdate _instance = null;

		/// <summary>
		/// 更新模块文件列表，见UpdateFileList结构说明.
		/// </summary>
		private HTMSUpdateFileListResp _updateFileList = null;	
	
		/// <summary>
		/// 是否启动更新模式.
		/// </summary>
		private bool _isStartupUpdateMode = false;

		/// <summary>
		/// 选择下载的模块文件大小.
		/// </summary>
		private int _selectDownloadSize = 0;

		/// <summary>
		/// 下载的模块文件大小.
		/// </summary>
		private int _downloadSize = 0;

		/// <summary>
		/// 指示是否已从服务器端获取了模块列表.
		/// </summary>
		private bool _isGetUpdateModuleFromServer = false;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="Bravilin.iApp.welmedor.DataUpdate.BusinessUpdate"/> class.
		/// </summary>
		public BusinessUpdate()
		{
		}

		#region 单例模式

		/// <summary>
		/// Gets the instance.获取实例.
		/// </summary>
		/// <value>
		/// The instance.
		/// </value>
		public static BusinessUpdate Instance
		{
			// Built lazily: the first read creates the object, and every later read returns that
			// same object, so state set by one caller through Instance is seen by all others. The
			// public constructor still allows separate instances that do not share this state.
			get
			{
				if (BusinessUpdate._instance == null)
				{
					BusinessUpdate._instance = new BusinessUpdate();
				}

				return BusinessUpdate._instance;
			}
		}
		#endregion
		#region 公共属性
		
		/// <summary>
		/// 是否有新的版本.
		/// </summary>
		/// <value>
		///   <c>true</c> if new version; otherwise, <c>false</c>.
		/// </value>
		public bool HasNewData
		{
			// Throws NullReferenceException if read before UpdateFileList is assigned, because the
			// field starts null. Only a flag value of exactly 1 counts as new, so 0, 2 or any
			// other value gives false.
			get { return this._updateFileList.NewVersionFlag == 1 ; }
		}

		/// <summary>
		/// 更新模块列表.
		/// </summary>
		/// <value>
		/// The update file list.
		/// </value>
		public HTMSUpdateFileListResp UpdateFileList
		{
			// Stored as given, so assigning null puts HasNewData back into the throwing state.
			get { return this._updateFileList; }
			set { this._updateFileList = value; }
		}

		/// <summary>
		/// 是否启动更新模式.
		/// </summary>
		/// <value>
		/// The is startup update mode.
		/// </value>
		public bool IsStartupUpdateMode
		{
			set { this._isStartupUpdateMode = value; }
		}
		
		/// <summary>
		/// 被选择下载的模块文件大小.
		/// </summary>
		/// <value>
		/// The select size of the download.
		/// </value>
		public int SelectDownloadSize
		{
			// Both size setters are write-only and do no range check, so 0 or negative values are
			// stored as they come.
			set { this._selectDownloadSize = value; }
		}
		
		/// <summary>
		/// 已下载的模块文件大小.
		/// </summary>
		/// <value>
		/// The size of the download.
		/// </value>
		public int DownloadSize
		{
			set { this._downloadSize = value; }
		}
		#endregion
		
		#region 获取可更新模块HTTP调用
		/// <summary>
		/// 从服务器端获取可更新模块列表.
		/// </summary>
		public void GetUpdateModuleList()
		{
			HTMSUpdateFileListReq request = new HTMSUpdateFileListReq();
			request.CommandID = SERVICE_REQUEST_COMMAND_ID.UpdateFileList;
			request.DeviceID = UIDevice.CurrentDevice.UniqueIdentifier;
			// 首次更新时没有记录，服务器返回全部文件
			request.LastUpdateTime = ClientSetting.Instance.LastUpdateDataTime ?? "";

			HTMSUpdateFileListResp response = new BusinessPacketBase().SendRequest(request) as HTMSUpdateFileListResp;
			// 服务器不可用或应答出错时保留原状态
			if (response == null || response.ErrorCode != HTMErrorCode.Success)
			{
				return;
			}

			this.UpdateFileList = response;
			this._isGetUpdateModuleFromServer = true;
		}		
		
		#endregion
		
		#region 下载更新模块HTTP调用
		
		/// <summary>
		/// 终止模块更新.
		/// </summary>
		public void CancelUpdate()
		{
			// 下次需重新从服务器端获取模块列表
			this._updateFileList = null;
			this._isGetUpdateModuleFromServer = false;
			this._isStartupUpdateMode = false;
			this._selectDownloadSize = 0;
			this._downloadSize = 0;
		}
		#endregion
		
		#region 未启动更新模式情况下，需要从服务器端获取可更新模块

		/// <summary>
		/// 未启动更新模式情况下，需要从服务器端获取可更新模块.
		/// 如果不需要获取则表明当前系统处于更新模式，显示可选择的更新模块列表；否则报告已经获取到更新模块列表.
		/// </summary>
		public void GetUpdateModuleFromServer()
		{
			if (!this._isStartupUpdateMode || !this._isGetUpdateModuleFromServer)
			{
				this.GetUpdateModuleList();
			}
		}
		#endregion
	}
}
