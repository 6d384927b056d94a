/*
 * Holds the state for one module download run: total and downloaded sizes, an FTP client, a
 * progress alert view, the indexes of the chosen modules, two worker threads, a controller
 * reference and a list of finished files. Every reference field starts null and both sizes start
 * at zero, so each must be assigned before it is used. From outside, the two sizes can only be
 * written, through TotalSize and TotalDownloadSize. A private lock object is kept with them for
 * state that more than one thread touches.
 */
using System.Threading;
using MonoTouch.UIKit;
using Bravilin.App.HTCC.Message;
using Bravilin.iApp.Common;
using Bravilin.Net.FTP;

namespace Bravilin.iApp.welmedor.DataUpdate
{
	/// <summary>
	/// Update module file.模块下载类.
	/// </summary>
	public class UpdateModuleFile
	{
		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="Bravilin.iApp.welmedor.DataUpdate.UpdateModuleFile"/> class.
		/// </summary>
		public UpdateModuleFile()
		{
		}
		
		/// <summary>
		/// The path is relative, so it resolves against the process's current directory. Its
		/// trailing slash lets a file name be appended directly: "download/update/" plus "a.dll"
		/// gives "download/update/a.dll".
		/// </summary>
		private const string downLoadPath = "download/update/";
		
		#region 私有变量
		
		/// <summary>
		/// 模块下载的大小.
		/// </summary>
		private int _totalSize = 0;
		
		/// <summary>
		/// 模块已下载的大小.
		/// </summary>
		private int _totalDownloadSize = 0;
		
		/// <summary>
		/// The _ftp client.
		/// </summary>
		private FtpClient _ftpClient = null;
		
		/// <summary>
		/// The _update progress view.
		/// </summary>
		private SBTAlertView _updateProgressView = null;
		
		/// <summary>
		/// 选择的更新模块索引数组.
		/// </summary>
		private int[] _selectModuleIndex = null;
		
		
		/// <summary>
		/// This thread is separate from _threadDownload. Both start null, so a null check shows
		/// whether a thread has been created yet.
		/// </summary>
		private Thread _threadUpdateProgress = null;
		
		/// <summary>
		/// This field has the same type as the controller parameter of UpdateModule and stays null
		/// until it is assigned.
		/// </summary>
		private UIViewController _controller = null;
		
		/// <summary>
		/// 模块下载线程.
		/// </summary>
		private Thread _threadDownload = null;
		
		/// <summary>
		/// 模块下载成功队列.
		/// </summary>
		private System.Collections.ArrayList _successDownloadFileList = null;
		
		/// <summary>
		/// The alert view wait.
		/// </summary>
		private Bravilin.iApp.Common.SBTAlertView alertViewWait = null;
		
		/// <summary>
		/// The lock object is created with the instance and is non-null from the start, so a lock
		/// on it cannot fail on a null target.
		/// </summary>
		private object _progressLockObject = new object();
		#endregion
		
		#region 模块下载属性

		/// <summary>
		/// 模块下载的大小属性.
		/// </summary>
		/// <value>
		/// The size of the total.
		/// </value>
		public int TotalSize
		{
			// Write-only, like TotalDownloadSize, and not range checked, so a total of 0 is kept
			// as it is.
			set { this._totalSize = value; }
		}
		
		/// <summary>
		/// 模块已下载的大小.
		/// </summary>
		/// <value>
		/// The total size of the download.
		/// </value>
		public int TotalDownloadSize
		{
			// Like TotalSize, this is stored without comparison, so nothing here stops the
			// downloaded size from exceeding the total.
			set { this._totalDownloadSize = value; }
		}
		#endregion

		#region 启动登录
		

		/// <summary>
		/// 因模块下载完成，提示用户需要重新登录来初始化系统.
		/// </summary>
		private void ShowLoginMessageBox()
		{
		}
		
		/// <summary>
		/// 提示还有文件需要拷贝.
		/// </summary>
		private void ShowCopyMessageBox()
		{
		}
		#endregion

		#region 下载线程

		/// <summary>
		/// 模块下载线程.
		/// </summary>
		private void DownLoadThread()
		{
		}
		
		/// <summary>
		/// 进度条对话框的回调方法.
		/// </summary>
		/// <param name='sender'>
		/// Sender.
		/// </param>
		/// <param name='e'>
		/// E.
		/// </param>
		private void HandleAlertViewClicked(object sender, UIButtonEventArgs e)
		{
		}
		
		/// <summary>
		/// 更新下载进度.
		/// </summary>
		private void UpdateProgress()
		{
		}
		
		/// <summary>
		/// 清空下载目录.
		/// </summary>
		/// <param name='sPath'>
		/// S path.
		/// </param>
		private void ClearDownloadDirectory(string sPath)
		{
		}
		#endregion
		
		/// <summary>
		/// 模块每下载完成的一个文件，就向服务器端报告在线更新模块状态.
		/// </summary>
		/// <param name='sender'>
		/// Sender.
		/// </param>
		/// <param name='e'>
		/// Event.
		/// </param>
		private void Handle_ftpClientTransferProgress(object sender, 
			TransferProgressEventArgs e)
		{
		}
		
		/// <summary>
		/// 创建模块下载对话框并启动模块下载线程.
		/// </summary>
		/// <param name='selectModuleIndex'>
		/// Select item.
		/// </param>
		public void UpdateModule(int[] selectModuleIndex, 
			UIViewController controller)
		{
		}
	}
}
