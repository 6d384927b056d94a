/*
 * Holds the state for one module download run: total and downloaded sizes, an FTP client, a
 * progress alert view, the indexes of the chosen modules, two worker threads, a controller
 * reference and a list of finished files. Every reference field starts null and both sizes start
 * at zero, so each must be assigned before it is used. From outside, the two sizes can only be
 * written, through TotalSize and TotalDownloadSize. A private lock object is kept with them for
 * state that more than one thread touches.
 */
using System;
using System.IO;
using System.Threading;
using MonoTouch.UIKit;
using Bravilin.App.HTCC.Message;
using Bravilin.iApp.Common;
using Bravilin.Net.FTP;
using Bravilin.iApp.welmedor.Common;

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

		/// <summary>
		/// 用户在进度对话框中取消了下载.
		/// </summary>
		private volatile bool _isCancel = false;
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
			alertViewWait = new SBTAlertView("数据更新", "数据更新完成，请重新登录以初始化系统", "确定");
			alertViewWait.Show();
		}
		
		/// <summary>
		/// 提示还有文件需要拷贝.
		/// </summary>
		private void ShowCopyMessageBox()
		{
			int nCount = 0;
			foreach (int index in _selectModuleIndex)
			{
				nCount += ((HTMSUpdateModule)BusinessUpdate.Instance.UpdateFileList.UpdateModuleList[index]).FileCount;
			}
			alertViewWait = new SBTAlertView("数据更新", "还有" + (nCount - _successDownloadFileList.Count) + "个文件未能更新，请稍后再试", "确定");
			alertViewWait.Show();
		}
		#endregion

		#region 下载线程

		/// <summary>
		/// 模块下载线程.
		/// </summary>
		private void DownLoadThread()
		{
			string sPath = downLoadPath;
			HTMSUpdateFileListResp updateFileList = BusinessUpdate.Instance.UpdateFileList;
			int nTryCount = Math.Max(1, ClientSetting.Instance.DownloadTryCount);
			int nFileCount = 0;

			ClearDownloadDirectory(sPath);
			foreach (int index in _selectModuleIndex)
			{
				HTMSUpdateModule module = (HTMSUpdateModule)updateFileList.UpdateModuleList[index];
				foreach (HTMSUpdateFileItem item in module.UpdateFileList)
				{
					nFileCount++;
					// 下载失败时重试，次数见客户端设置
					for (int i = 0; i < nTryCount && !_isCancel; i++)
					{
						try
						{
							_ftpClient.Download(item.FtpFileName, sPath + item.FtpFileName);
							_successDownloadFileList.Add(item);
							break;
						}
						catch (Exception)
						{
						}
					}
				}
			}

			_controller.InvokeOnMainThread(delegate {
				_updateProgressView.Clicked -= HandleAlertViewClicked;
				_updateProgressView.DismissWithClickedButtonIndex(0, true);
				if (_isCancel)
				{
					return;
				}

				// 下载成功的文件替换应用中的数据文件
				for (int i = _successDownloadFileList.Count - 1; i >= 0; i--)
				{
					HTMSUpdateFileItem item = (HTMSUpdateFileItem)_successDownloadFileList[i];
					try
					{
						string sTarget = FileHelper.GetFullPath(item.FtpFileName);
						Directory.CreateDirectory(Path.GetDirectoryName(sTarget));
						File.Copy(sPath + item.FtpFileName, sTarget, true);
					}
					catch (Exception)
					{
						_successDownloadFileList.RemoveAt(i);
					}
				}

				if (_successDownloadFileList.Count < nFileCount)
				{
					ShowCopyMessageBox();
					return;
				}

				// 全部模块更新完成才记录更新时间，下次只取此后的新文件
				if (_selectModuleIndex.Length == updateFileList.ModuleCount)
				{
					ClientSetting.Instance.LastUpdateDataTime = DateTime.Now.ToString("yyyyMMddHHmmss");
					ClientSetting.Instance.SaveToFile();
					BusinessUpdate.Instance.CancelUpdate();
				}
				ClearDownloadDirectory(sPath);
				ShowLoginMessageBox();
			});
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
			// 进度对话框只有取消按钮
			_isCancel = true;
			BusinessUpdate.Instance.CancelUpdate();
		}
		
		/// <summary>
		/// 更新下载进度.
		/// </summary>
		private void UpdateProgress()
		{
			while (_threadDownload.IsAlive)
			{
				lock (_progressLockObject)
				{
					float progress = _totalSize > 0 ? (float)_totalDownloadSize / _totalSize : 0;
					_updateProgressView.Progress = Math.Min(progress, 1);
					_updateProgressView.Message = "已下载 " + _totalDownloadSize + " / " + _totalSize + " 字节";
				}
				Thread.Sleep(100);
			}
		}
		
		/// <summary>
		/// 清空下载目录.
		/// </summary>
		/// <param name='sPath'>
		/// S path.
		/// </param>
		private void ClearDownloadDirectory(string sPath)
		{
			if (Directory.Exists(sPath))
			{
				Directory.Delete(sPath, true);
			}
			Directory.CreateDirectory(sPath);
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
			if (!e.Completed)
			{
				return;
			}

			lock (_progressLockObject)
			{
				_totalDownloadSize += (int)e.BytesTransferred;
				BusinessUpdate.Instance.DownloadSize = _totalDownloadSize;
			}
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
			HTMSUpdateFileListResp updateFileList = BusinessUpdate.Instance.UpdateFileList;

			_selectModuleIndex = selectModuleIndex;
			_controller = controller;
			_successDownloadFileList = new System.Collections.ArrayList();
			_isCancel = false;
			_totalSize = 0;
			_totalDownloadSize = 0;
			foreach (int index in selectModuleIndex)
			{
				_totalSize += ((HTMSUpdateModule)updateFileList.UpdateModuleList[index]).UpdateSize;
			}
			BusinessUpdate.Instance.SelectDownloadSize = _totalSize;
			BusinessUpdate.Instance.DownloadSize = 0;

			_ftpClient = new FtpClient(ClientSetting.Instance.DataUpdateFTPUrl, 
				ClientSetting.Instance.FtpUserName, ClientSetting.Instance.FtpPassword);
			_ftpClient.TransferProgress += Handle_ftpClientTransferProgress;

			_updateProgressView = new SBTAlertView("数据更新", "正在下载更新文件...", "取消");
			_updateProgressView.Clicked += HandleAlertViewClicked;
			_updateProgressView.Show();

			_threadDownload = new Thread(DownLoadThread);
			_threadDownload.IsBackground = true;
			_threadUpdateProgress = new Thread(UpdateProgress);
			_threadUpdateProgress.IsBackground = true;
			_threadDownload.Start();
			_threadUpdateProgress.Start();
		}
	}
}
