/*
 * Copies files from a source folder into a destination folder, replacing an existing destination
 * file only when the source was written more recently. TempFolder names the temp subfolder that
 * the form and the FTP steps share.
 */
using System;
using System.IO;
namespace update
{
    class updateFile
    {
        public static string TempFolder = "\\Temp_update";
        /// <summary>
        /// Compares last write times in UTC and returns true only when the first file is strictly
        /// newer; equal times keep the destination.
        /// </summary>
        public bool verFile(string tempFile, string appFile)
        {
            FileInfo f1 = new FileInfo(tempFile);
            FileInfo f2 = new FileInfo(appFile);
            if (DateTime.Compare(f1.LastWriteTime.ToUniversalTime(), f2.LastWriteTime.ToUniversalTime()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Handles only top-level files, not subfolders. A replacement is a delete followed by a
        /// copy, so a failed copy leaves the destination file missing. Every exception is rethrown
        /// to the caller.
        /// </summary>
        public void update_Folder(string SourceFolder, string DestinationFolder)
        {
            try
            {
                string[] files = Directory.GetFiles(SourceFolder);

                foreach (string s in files)
                {
                    FileInfo fi = new FileInfo(s);
                    // fi.Name holds only the file name, so the destination keeps the source's name
                    // in the new folder.
                    string sDestFile = DestinationFolder + @"\" + fi.Name;
                    if (!File.Exists(sDestFile))
                    {
                        File.Copy(s, sDestFile);
                    }
                    else
                    {
                        if (verFile(fi.ToString(), sDestFile))
                        {
                            File.Delete(sDestFile);
                            File.Copy(s, sDestFile);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
