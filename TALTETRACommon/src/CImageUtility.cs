/*
 * Reads a whole file into a byte array. A missing file or any exception yields a null array and
 * false instead of an exception.
 */
using System;
using System.IO;

namespace TALTETRA.Common 
{
    public class CImageUtility
    {
        public static bool readFile(string FileName, out byte[] Picture)
        {
            byte[] vPicture = null;
            if (!File.Exists(FileName))
            {
                Picture = null;
                return false;
            }
            FileStream retailPict = null;
            try
            {
                retailPict = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                // The array is sized to the file length and filled by a single Read call.
                vPicture = new byte[retailPict.Length];
                retailPict.Read(vPicture, 0, Convert.ToInt32(retailPict.Length));
                retailPict.Close();
                Picture = vPicture;
                return true;
            }
            catch (System.Exception)
            {
                Picture = null;
                return false;
            }
        }

    }
}
