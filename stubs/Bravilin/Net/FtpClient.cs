/*
 * Replacement for the maker's library Bravilin.Net.FTP: an FTP client whose "server" is a local
 * folder, the setting HTCC_FTP_ROOT (by default "ftp" beside the app), since no FTP server runs
 * here. Files are copied from that folder and progress is reported as on a real transfer.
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
		public FtpClient(string url, string userName, string password)
		{
		}

		public event EventHandler<TransferProgressEventArgs> TransferProgress;

		private static string Root
		{
			get
			{
				string root = Environment.GetEnvironmentVariable("HTCC_FTP_ROOT");
				return string.IsNullOrEmpty(root) ? Path.Combine(AppContext.BaseDirectory, "ftp") : root;
			}
		}

		/// <summary>Downloads remoteFile to localFile in blocks, reporting each block.</summary>
		public void Download(string remoteFile, string localFile)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(localFile)));
			using (FileStream source = File.OpenRead(Path.Combine(Root, remoteFile.TrimStart('/'))))
			using (FileStream target = File.Create(localFile))
			{
				byte[] buffer = new byte[4096];
				long done = 0;
				int read;
				while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
				{
					target.Write(buffer, 0, read);
					done += read;
					if (TransferProgress != null)
						TransferProgress(this, new TransferProgressEventArgs(remoteFile, done, done == source.Length));
				}
			}
		}
	}
}
