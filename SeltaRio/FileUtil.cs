/*
 * Writes a string, a string array, an ArrayList or a byte array to a file, and deletes a
 * directory's files created before a given time. Each writer closes its stream in finally, so the
 * handle is released even if writing throws.
 */
using System;
using System.IO;
using System.Collections;

namespace SeltaRio
{
  /// 常用文件操作方法
  /// 不建议将文件内容以字节形式读到内存，没有这种使用需求
  public class FileUtil
  {
    /// 将字符串内容输出到文本文件
    /// 文本文件名称
    /// 字符串内容
    public static void WriteStringToFile(string sFileName, string sString)
    {
      StreamWriter sw = null;
      try
      {
        // StreamWriter creates the file or truncates an existing one, writing UTF-8.
        sw = new StreamWriter(sFileName);
        sw.Write(sString);
      }
      finally
      {
        if(sw != null) sw.Close();
      }
    }

    /// 将字节数组内容保存到文件
    /// 文件名称
    /// 字节数组
    public static void WriteBytesToFile(string sFileName, byte[] bsContent) 
    {
      FileStream fs = null;
      try 
      {
        // CreateNew throws IOException when the file already exists, so nothing is overwritten.
        fs = new FileStream(sFileName, FileMode.CreateNew);
        fs.Write(bsContent, 0, bsContent.Length);
      } 
      finally 
      {
        if (fs != null) fs.Close();
      }
    }
    
    /// 将字符串数组内容按行写入文本文件
    /// 文本文件名称
    /// 字符串数组
    public static void WriteStringListToFile(string sFileName, string[] slContent)
    {
      StreamWriter sw = null;
      try
      {
        sw = new StreamWriter(sFileName);
        for(int i = 0; i < slContent.Length; i++)
        {
          sw.WriteLine(slContent[i]);
        }
      }
      finally
      {
        if(sw != null) sw.Close();
      }
    }

    /// 将ArrayList数组内容按行写入文本文件
    /// 文本文件名称
    /// ArrayList对象
    public static void WriteStringListToFile(string sFileName, ArrayList slContent)
    {
      StreamWriter sw = null;
      try
      {
        sw = new StreamWriter(sFileName);
        
        IEnumerator ie = slContent.GetEnumerator();
        while (ie.MoveNext())
        {
          // Each item is written through its ToString; a null item yields an empty line.
          sw.WriteLine(ie.Current);
        }
      }
      finally
      {
        if(sw != null) sw.Close();
      }
    }

    /// 删除指定文件夹下指定时间以前的所有文件
    /// 目录
    /// 指定时间
    public static void RemoveFilesBeforeTime(string sDirectoryName, DateTime dtBeforeTime)
    {
      DirectoryInfo di = new DirectoryInfo(sDirectoryName);
      // Only files directly in the directory are listed, not those in subfolders.
      FileInfo[] fis = di.GetFiles();

      for (int i=0; i < fis.Length; i++)
      {
        // Creation time is compared, not last write time; a file created exactly at the cutoff is
        // kept.
        if (DateTime.Compare( fis[i].CreationTime, dtBeforeTime) < 0 )
        {
          File.Delete(fis[i].FullName);
        }
      }
    }
  }
}
