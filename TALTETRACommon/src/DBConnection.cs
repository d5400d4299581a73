/*
 * Keeps one set of database connection settings and saves them to FILE_NAME in the application's
 * startup folder, as one string of five fields separated by SEPARATE_CHAR. When saving with the
 * ENCRYPTED flag, every character code is shifted up by DELTA_KEY modulo 256; reading always
 * shifts every byte back down. getDBConnectionInfo fills the fields that the parameterless
 * checkConnectionInfo and saveConnectionInfo overloads then use.
 */
using System;
using System.Windows.Forms;
using System.IO;
using EzSqlCollection;

namespace TALTETRA.Common 
{
	public class DBConnection
	{
		private const byte DELTA_KEY = 71;
		private const string FILE_NAME = "Paradise.ini";
		private const string SEPARATE_CHAR = ";";
        public const string ENCRYPTED = "1";
        public const string NO_ENCRYPTED = "0";

		private string		m_strServer;
		private string		m_strDatabase;
		private string		m_strUser;
		private string		m_strPassword;
        private string      m_strEncrypted;

		public DBConnection()
		{
         	 m_strServer = "";
			  m_strDatabase = "";
			   m_strUser = "";
			    m_strPassword = "";
                m_strEncrypted = NO_ENCRYPTED;
		}

        public DBConnection(string strServer, string strDatabase, string strUser, string strPassword, string strEncrypted)
        {
            m_strServer = strServer;
            m_strDatabase = strDatabase;
            m_strUser = strUser;
            m_strPassword = strPassword;
            m_strEncrypted = strEncrypted;
        }

        /// <summary>
        /// This form does not assign the encryption flag, so it stays null.
        /// </summary>
        public DBConnection(string strServer, string strDatabase, string strUser, string strPassword)
        {
            m_strServer = strServer;
            m_strDatabase = strDatabase;
            m_strUser = strUser;
            m_strPassword = strPassword;
        }

        public static int CountDate(DateTime ValueFrom, DateTime ValueTo)
        {
            int result = 1;

            result = Convert.ToInt32((ValueTo - ValueFrom).TotalDays);

            return result;
        }

		public bool getDBConnectionInfo(out string strServer,	out string strDatabase, out string strUserName, 
                                        out string strPassword, out string strEncrypted)
		{
			FileStream fstream = null;

			try
			{
				// The file is located through Application.StartupPath, not the working directory.
				// A missing file throws into the catch.
				fstream = new FileStream(Application.StartupPath + '\\' + FILE_NAME, FileMode.Open);
				string strInfoAll = "";
				int charRead;

				charRead = fstream.ReadByte();
				while (charRead != -1)
				{
					// Each byte is shifted down by DELTA_KEY and wrapped into 0 to 255. A stored
					// 15 gives 15 - 71 = -56, plus 256 = 200, which reverses the save step that
					// turned 200 into 271 % 256 = 15.
					charRead -= DELTA_KEY;
					if (charRead < 0) charRead += 256;
					strInfoAll += (char)charRead;
					charRead = fstream.ReadByte();
				}
				fstream.Close();

				// At most five parts are made, so any separator after the fourth stays inside the
				// encryption flag. Fewer than five parts throw IndexOutOfRangeException at the
				// array reads.
				string[] strReturn = strInfoAll.Split(SEPARATE_CHAR.ToCharArray(),5);
				strServer = strReturn[0];
				strDatabase = strReturn[1];
				strUserName = strReturn[2];
				strPassword = strReturn[3];
                strEncrypted = strReturn[4];

                m_strServer = strServer;
                m_strDatabase = strDatabase;
                m_strUser = strUserName;
                m_strPassword = strPassword;
                m_strEncrypted = strEncrypted;
				return true;
			}
			catch (Exception e)
			{
				// On any failure, the outputs and fields are reset to empty strings with the flag
				// "0" before the exception is rethrown. Callers must therefore catch it, even
				// though the method returns bool.
				if (fstream != null)
				{
					fstream.Close();
					fstream = null;
				}
				strServer = "";
				strDatabase = "";
				strUserName = "";
				strPassword = "";
                strEncrypted = "0";

                m_strServer = strServer;
                m_strDatabase = strDatabase;
                m_strUser = strUserName;
                m_strPassword = strPassword;
                m_strEncrypted = strEncrypted;
				throw e;
			}		
		}

		public bool getDBConnectionInfo(out string strServer,	out string strDatabase, out string strUserName, out string strPassword)
		{
			string strEncrypted;
			return getDBConnectionInfo(out strServer, out strDatabase, out strUserName, out strPassword, out strEncrypted);
		}

		/// <summary>
		/// Tests the settings currently held, so getDBConnectionInfo or a filling constructor has
		/// to run first.
		/// </summary>
		public bool checkConnectionInfo()
		{
            return checkConnectionInfo(m_strServer, m_strDatabase, m_strUser, m_strPassword);
		}

		public bool checkConnectionInfo(string strServer, string strDatabase, string strUserName, string strPassword)
		{
            EzSql2 db = null;

			try
			{
                db = new EzSql2(strServer, strDatabase, strUserName, strPassword);          
				db.open();
                db.close();
				return true;
			}
			catch
			{
                if (db != null) db.close();
                return false;
			}
		}

		/// <summary>
		/// Always saves with NO_ENCRYPTED, whatever flag the object holds.
		/// </summary>
		public bool saveConnectionInfo()
		{
            return saveConnectionInfo(m_strServer, m_strDatabase, m_strUser, m_strPassword, NO_ENCRYPTED);
		}

		public bool saveConnectionInfo(string strServer, string strDatabase, string strUserName, string strPassword, string strEncrypted)
		{
			// The password may be empty, but an empty server, database or user name shows a
			// warning box and returns false without touching the file.
			if (strServer == "" || strDatabase == "" || strUserName == "")
			{
				MessageBox.Show("Invalid data!", "Paradise", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			FileStream fstream = null;

			try
			{
				string strInfoAll = strServer + SEPARATE_CHAR + strDatabase + SEPARATE_CHAR + strUserName + SEPARATE_CHAR + strPassword + SEPARATE_CHAR + strEncrypted;

				// FileMode.Create replaces any existing file before anything is written.
				fstream = new FileStream(Application.StartupPath + '\\' + FILE_NAME, FileMode.Create);

                if (strEncrypted == ENCRYPTED)
				    for (int i=0; i<strInfoAll.Length; i++)
				    {
					    // Each character is cut to its low byte before the shift, so character
					    // codes above 255 do not survive the round trip.
					    fstream.WriteByte((byte)(((byte)strInfoAll.Substring(i,1)[0] + DELTA_KEY) % 256));
				    }

				fstream.Flush();
				fstream.Close();
				return true;
			}
			catch (Exception e)
			{
				if (fstream != null) fstream.Close();
				fstream = null;
				throw e;
			}	
		}
	}
}
