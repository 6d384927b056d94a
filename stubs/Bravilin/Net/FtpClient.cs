/*
 * Replacement for the maker's library Bravilin.Net.FTP: an FTP client that hands on to a real one
 * (FluentFTP). It downloads from the server of the url it is given (ftp://host:port/path/), with
 * the user and password it is given, anonymous when none is set, and reports each file done.
 */
using System;
using System.IO;

namespace Bravilin.Net.FTP
{
	public class TransferProgressEventArgs : EventArgs
	{
		public TransferProgressEventArgs(string fileName, long bytesTransferred, bool completed)
		{
			FileName = fileName;
			BytesTransferred = bytesTransferred;
			Completed = completed;
		}
		public string FileName { get; private set; }
		public long BytesTransferred { get; private set; }
		public bool Completed { get; private set; }
	}

	public class FtpClient
	{
		private Uri _url;
		private string _userName;
		private string _password;

		public FtpClient(string url, string userName, string password)
		{
			_url = new Uri(url);
			_userName = string.IsNullOrEmpty(userName) ? "anonymous" : userName;
			_password = string.IsNullOrEmpty(userName) ? "anonymous" : password;
		}

		public event EventHandler<TransferProgressEventArgs> TransferProgress;

		/// <summary>Downloads remoteFile (relative to the url's folder) to localFile; throws when it fails.</summary>
		public void Download(string remoteFile, string localFile)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(localFile)));
			using (FluentFTP.FtpClient client = new FluentFTP.FtpClient(_url.Host, _userName, _password, _url.Port))
			{
				client.Connect();
				FluentFTP.FtpStatus status = client.DownloadFile(localFile, _url.AbsolutePath.TrimEnd('/') + "/" + remoteFile.TrimStart('/'),
					FluentFTP.FtpLocalExists.Overwrite);
				if (status != FluentFTP.FtpStatus.Success)
					throw new IOException("FTP download failed: " + remoteFile);
			}
			if (TransferProgress != null)
				TransferProgress(this, new TransferProgressEventArgs(remoteFile, new FileInfo(localFile).Length, true));
		}
	}
}
