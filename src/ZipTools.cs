using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;

public static class ZipTools
{
    /// <summary>
    /// Told of each entry before and after it is unzipped, and once of the result.
    /// </summary>
    public abstract class UnzipCallback
    {
        /// <summary>
        /// True unzips the entry.
        /// </summary>
        public virtual bool OnPreUnzip(ZipEntry _entry)
        {
            return true;
        }

        public virtual void OnPostUnzip(ZipEntry _entry)
        {
        }

        public virtual void OnFinished(bool _result)
        {
        }
    }

    /// <summary>
    /// Unzips the file into the folder; false when it is no zip or an entry can't be written.
    /// </summary>
    public static bool UnzipFile(string strZipFile, string strOutputPath, UnzipCallback callback)
    {
        bool bResult = true;
        try
        {
            using (ZipFile zipFile = new ZipFile(strZipFile))
            {
                foreach (ZipEntry entry in zipFile)
                {
                    if (callback != null && !callback.OnPreUnzip(entry))
                    {
                        continue;
                    }
                    string strPath = Path.Combine(strOutputPath, entry.Name);
                    if (entry.IsDirectory)
                    {
                        Directory.CreateDirectory(strPath);
                    }
                    else
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(strPath));
                        using (Stream input = zipFile.GetInputStream(entry))
                        using (FileStream output = File.Create(strPath))
                        {
                            input.CopyTo(output);
                        }
                    }
                    if (callback != null)
                    {
                        callback.OnPostUnzip(entry);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Debug.LogError("### ZipTools.UnzipFile " + strZipFile + " " + ex.Message);
            bResult = false;
        }
        if (callback != null)
        {
            callback.OnFinished(bResult);
        }
        return bResult;
    }
}
