/*
 * Builds the update download plan as modules, each holding a list of files and a running byte
 * total. AddUpdateFile turns each file entry into an HTMSUpdateFileItem and puts it under the
 * module whose name matches, creating that module the first time the name appears.
 * UpdateModuleList must be assigned before ModuleCount or AddUpdateFile is used, because the list
 * is not created in a constructor. Modules keep first-seen order, and files keep their order
 * within each module.
 */
namespace  Bravilin.App.HTCC.Message
{
	using System;
	using System.Collections;
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSUpdateFileItem 的摘要说明。
	/// </summary>
	public class HTMSUpdateFileItem
	{
		/// <summary>
		/// The item's fields are filled once by AddUpdateFile.
		/// </summary>
		private string _ftpFileName;
		private int _fileSize;
		private string _moduleName;



		// 属性
		public string FtpFileName
		{
			get
			{
				return _ftpFileName;
			}
			set 
			{
				_ftpFileName = value;
			}
		}
		public int FileSize
		{
			get
			{
				return _fileSize;
			}
			set 
			{
				_fileSize = value;
			}
		}
		public string ModuleName
		{
			get
			{
				return _moduleName;
			}
			set 
			{
				_moduleName = value;
			}
		}
	}

	/// <summary>
	///		HTMSUpdateModule 的摘要说明。
	/// </summary>
	public class HTMSUpdateModule
	{
		/// <summary>
		/// Not created in a constructor: UpdateFileList must be set before FileCount or AddFile, or
		/// either throws NullReferenceException.
		/// </summary>
		private ArrayList _updateFileList;
		private string _moduleName;
		/// <summary>
		/// Sum of FileSize over the module's files, kept by AddUpdateFile and not recomputed from
		/// the list.
		/// </summary>
		private int _updateSize;


		// 属性
		public ArrayList UpdateFileList
		{
			get
			{
				return _updateFileList;
			}
			set 
			{
				_updateFileList = value;
			}
		}
		public int FileCount
		{
			get 
			{
				return _updateFileList.Count;
			}
		}
		public void AddFile(HTMSUpdateFileItem updateFile)
		{
			_updateFileList.Add(updateFile);
		}
		public string ModuleName
		{
			get
			{
				return _moduleName;
			}
			set 
			{
				_moduleName = value;
			}
		}
		public int UpdateSize
		{
			get
			{
				return _updateSize;
			}
			set 
			{
				_updateSize = value;
			}
		}
	}

	/// <summary>
	///		HTMSUpdateFileListResp 的摘要说明。
	/// </summary>
	public class HTMSUpdateFileListResp : HTMResponseBase
	{
		/// <summary>
		/// Not created in a constructor: UpdateModuleList must be assigned first, or ModuleCount
		/// and AddUpdateFile throw NullReferenceException.
		/// </summary>
		private ArrayList _updateModuleList;
		private int _newVersionFlag;

		/// <summary>
		/// 新版本标志：1 为有新版本
		/// </summary>
		public int NewVersionFlag
		{
			get { return _newVersionFlag; }
			set { _newVersionFlag = value; }
		}


		// 属性
		public ArrayList UpdateModuleList
		{
			get
			{
				return _updateModuleList;
			}
			set 
			{
				_updateModuleList = value;
			}
		}
		public int ModuleCount
		{
			get 
			{
				return _updateModuleList.Count;
			}
		}
		/// <summary>
		/// Example: adding a.dll 100 Core, then b.dll 50 Core, then c.dll 30 UI gives two modules.
		/// Core has 2 files with UpdateSize 150, and UI has 1 file with UpdateSize 30.
		/// </summary>
		public void AddUpdateFile(string sFtpFileName, int nFileSize, string sModuleName)
		{
			HTMSUpdateFileItem updateFileItem = new HTMSUpdateFileItem();
			updateFileItem.FtpFileName = sFtpFileName;
			updateFileItem.FileSize = nFileSize;
			updateFileItem.ModuleName = sModuleName;

			HTMSUpdateModule updateModule = null;

			// 遍历将要下载的列表，找到大模块
			for (int i = 0;i < _updateModuleList.Count;i++)
			{
				updateModule = (HTMSUpdateModule)_updateModuleList[i];
				// String.Equals is ordinal and case-sensitive, so Core and core become separate
				// modules. A module with a null ModuleName would throw here.
				if (updateModule.ModuleName.Equals(sModuleName))
				{												// 如果匹配现有模块，则添加到该模块的文件列表
					updateModule.AddFile(updateFileItem);
					// Keeps the module total in step with its files; 100 plus 50 gives 150 in the
					// example.
					updateModule.UpdateSize += nFileSize;
					_updateModuleList[i] = updateModule;
					return;
				}
			}
															// 找到最后还不匹配，则生成新的模块
			HTMSUpdateModule newUpdateModule = new HTMSUpdateModule();
			// A new module gets its own ArrayList before AddFile, since HTMSUpdateModule does not
			// create one itself.
			newUpdateModule.UpdateFileList = new ArrayList();
			newUpdateModule.ModuleName = sModuleName;
			newUpdateModule.AddFile(updateFileItem);
			newUpdateModule.UpdateSize = nFileSize;

			// Appended at the end, so modules stay in the order their names first appear.
			_updateModuleList.Add(newUpdateModule);
		}

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("NewVersionFlag", _newVersionFlag);
			if (_updateModuleList != null)
			{
				foreach (HTMSUpdateModule module in _updateModuleList)
				{
					foreach (HTMSUpdateFileItem item in module.UpdateFileList)
					{
						AddListItem("UpdateFileList", "FtpFileName", item.FtpFileName, "FileSize", item.FileSize, "ModuleName", item.ModuleName);
					}
				}
			}
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_newVersionFlag = HTMConvert.ToInt(GetValue("NewVersionFlag"));
			_updateModuleList = new ArrayList();
			// 按文件逐个加入，模块及其大小由 AddUpdateFile 重建
			foreach (Hashtable values in GetListItems("UpdateFileList"))
			{
				AddUpdateFile((string)values["FtpFileName"], HTMConvert.ToInt(values["FileSize"]), (string)values["ModuleName"]);
			}
		}
	}
}
