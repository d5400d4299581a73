/*
 * Downloads a zip over FTP into a temporary folder, extracts it there, and can upload a local file
 * back to an FTP address. The methods share state through fields. create_Temp_Folder sets
 * tempPath, and Download sets tempFile. extract_Zip, delete_Ziptemp and delete_Temp_Folder read
 * those fields, so create_Temp_Folder and Download must run first. Download and Upload both use
 * whatever URI FtpFile holds at call time, so reassigning FtpFile between calls redirects them.
 * Failures come back as false rather than exceptions, except in extract_Zip when the archive
 * itself cannot be opened.
 */
using System;
using System.IO;
using System.Net;
using Ionic.Zip;

namespace update
{
    class FTP_getfile
    {
        #region "FTP Information"
        /// <summary>
        /// Only stored here; Download and Upload connect to FtpFile, so a new server takes effect
        /// only when the caller rebuilds FtpFile from it.
        /// </summary>
        public string FtpServerIP
        {
            get { return ftpServerIP; }
            set { ftpServerIP = value; }
        }
        public string FtpUserID
        {
            get { return ftpUserID; }
            set { ftpUserID = value; }
        }
        public string FtpPassword
        {
            get { return ftpPassword; }
            set { ftpPassword = value; }
        }
        public string FtpFile
        {
            get { return ftpFile; }
            set { ftpFile = value; }
        }
        #endregion 

        private string ftpServerIP = "ftp.updates.example";
        private string ftpUserID = "<FTP_USER>";
        private string ftpPassword = "<FTP_PASSWORD>";
        /// <summary>
        /// Default full URI that Download and Upload use until FtpFile is reassigned.
        /// </summary>
        private string ftpFile = "ftp://ftp.updates.example/htdocs/update.zip";
        /// <summary>
        /// Full local path of the last file Download wrote to; null until Download runs, and then
        /// read by extract_Zip and delete_Ziptemp.
        /// </summary>
        private string tempFile;
        /// <summary>
        /// Folder set by create_Temp_Folder; it is the extraction target and the folder
        /// delete_Temp_Folder removes.
        /// </summary>
        private string tempPath;

        #region "Main Function"
        /// <summary>
        /// Leaves the folder freshly created. tempPath is set before delete_Temp_Folder because
        /// that method reads it. The delete's result is not checked, so if it fails,
        /// CreateDirectory succeeds on the existing folder and anything left in it stays. False is
        /// returned only when Exists or CreateDirectory throws.
        /// </summary>
        public bool create_Temp_Folder(string tempFolder)
        {
            try
            {
                if (Directory.Exists(tempFolder))
                {
                    tempPath = tempFolder;
                    delete_Temp_Folder();
                }
                Directory.CreateDirectory(tempFolder);
                tempPath = tempFolder;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes the files in tempPath and in each direct subfolder, then those subfolders, then
        /// tempPath. Directory.Delete is non-recursive here, so a subfolder with its own subfolders
        /// throws and the method returns false after the earlier deletions. A null tempPath also
        /// ends in false.
        /// </summary>
        public bool delete_Temp_Folder()
        {
            try
            {
                string[] childDirectories = Directory.GetDirectories(tempPath);
                foreach (string childDirectory in childDirectories)
                {
                    string[] files = Directory.GetFiles(childDirectory);
                    foreach (string file in files)
                    {
                        File.Delete(file);
                    }
                    Directory.Delete(childDirectory);
                }
                string[] parentFiles = Directory.GetFiles(tempPath);
                foreach (string file in parentFiles)
                {
                    File.Delete(file);
                }
                Directory.Delete(tempPath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Joins appPath and tempFileName with a backslash and records the result in tempFile
        /// before anything can fail. FileMode.Create truncates an existing file. The finally block
        /// closes the file and the response on every path, so a failed transfer can leave an empty
        /// or partial file at tempFile.
        /// </summary>
        public bool Download(string appPath, string tempFileName)
        {
            FileStream foos = null;
            FtpWebResponse response = null;
            try
            {
                tempFile = appPath + "\\" + tempFileName;
                foos = new FileStream(tempFile, FileMode.Create);
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create( new Uri(ftpFile));
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.UseBinary = true; ;
                request.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
                response = (FtpWebResponse)request.GetResponse();
                Stream responseStream = response.GetResponseStream();
                long lengthOfFile = response.ContentLength;
                int Length = 2048;
                int bytesRead;
                Byte[] buffer = new Byte[Length];
                // Read can return fewer than 2048 bytes; only bytesRead bytes are written each
                // time, and 0 means the response has ended.
                bytesRead = responseStream.Read(buffer, 0, Length);
                // write the downloaded data to the file    
                while (bytesRead > 0)
                {
                    foos.Write(buffer, 0, bytesRead);
                    bytesRead = responseStream.Read(buffer, 0, Length);
                }
                // terminate the stream    
                responseStream.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (foos != null) foos.Close();
                if (response != null) response.Close();
            }
        }
        /// <summary>
        /// Sends the local file to the FtpFile URI in 2048-byte chunks, using the same credentials
        /// as Download.
        /// </summary>
        public bool Upload(string FileName)
        {
            try
            {
                FtpWebRequest request;
                request = (FtpWebRequest)WebRequest.Create(ftpFile);
                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.UseBinary = true;
                request.Credentials = new NetworkCredential(ftpUserID, ftpPassword);

                Stream requestStream = request.GetRequestStream();
                FileStream fs = File.OpenRead(FileName);
                int Length = 2048;
                Byte[] buffer = new Byte[Length];
                int bytesRead =0;
                do
                {
                    // send the file data to the server
                    bytesRead = fs.Read(buffer, 0, Length);
                    // At end of file Read returns 0, so the last pass writes zero bytes, which
                    // writes nothing, and then the loop stops.
                    requestStream.Write(buffer, 0, bytesRead);
                } while (bytesRead != 0);

                // terminate the stream
                requestStream.Close();
                fs.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Extracts every entry of the archive at tempFile into tempPath using the given password,
        /// overwriting existing files. The first entry that throws stops the loop and returns
        /// false, leaving earlier entries extracted. ZipFile.Read sits outside the try, so a
        /// missing or unreadable archive throws to the caller.
        /// </summary>
        public bool extract_Zip(string pass)
        {

            ZipFile zip = ZipFile.Read(tempFile);
            zip.Password = pass;
            foreach (ZipEntry e in zip)
            {
                try
                {
                    e.Extract(tempPath, ExtractExistingFileAction.OverwriteSilently);
                }
                catch (Exception)
                {
                    // Disposing closes the archive file on both exit paths, so delete_Ziptemp can
                    // remove it afterwards.
                    zip.Dispose();
                    return false;
                }
            }
            zip.Dispose();
            return true;
        }
        /// <summary>
        /// FileInfo.Delete does nothing when the file is absent, so that case still returns true;
        /// false comes only from a null tempFile or a failed delete.
        /// </summary>
        public bool delete_Ziptemp()
        {
            try
            {
                FileInfo f = new FileInfo(tempFile);
                f.Delete();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion 

    }
}
