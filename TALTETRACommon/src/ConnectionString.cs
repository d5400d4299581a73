/*
 * Keeps one set of database connection settings and stores them as extra values under an entry of
 * the machine-wide Uninstall registry key. GetConnectParam and SaveConnectionParam both scan that
 * key's subkeys for the one whose DisplayName equals PARADISE_NAME. They then read or write the
 * server, database, user, password and encryption-flag values there. When the flag equals
 * ENCRYPTED, the password passes through EncDec with ENCRYPT_KEY on the way in and out.
 * TestConnection checks the held settings by opening and closing an EzSql2 connection.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using EzSqlCollection;

namespace TALTETRA.Common 
{
    public class ConnectionString
    {
        private const string REG_SERVER = "ServerName";
        private const string REG_DATABASE = "DatabaseName";
        private const string REG_USER = "UserName";
        private const string REG_PASSWORD = "Password";
        private const string REG_ENCRYPTED = "Encrypted";
        private const string REG_UNINSTALL = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        private const string REG_DISPLAY_NAME = "DisplayName";
        private const string PARADISE_NAME = "Paradise";
        private const string ENCRYPT_KEY = "<ENCRYPTION_KEY>";

        /// <summary>
        /// Values of the Encrypted flag. Only a value equal to ENCRYPTED (trimmed when reading)
        /// switches password encryption on.
        /// </summary>
        public const string ENCRYPTED = "1";
        public const string NONE_ENCRYPT = "0";


        private string m_strServer;
        private string m_strDatabase;
        private string m_strUser;
        private string m_strPassword;
        private string m_strEncrypted;

  
        public ConnectionString()
        {
            m_strServer = "";
            m_strDatabase = "";
            m_strUser = "";
            m_strPassword = "";
            m_strEncrypted = NONE_ENCRYPT;
        }
        public ConnectionString(string strServer, string strDatabase, string strUser, string strPassword, string strEncrypted)
        {
            m_strServer = strServer;
            m_strDatabase = strDatabase;
            m_strUser = strUser;
            m_strPassword = strPassword;            
            m_strEncrypted = strEncrypted;
        }
        /// <summary>
        /// This form always stores the unencrypted flag.
        /// </summary>
        public ConnectionString(string strServer, string strDatabase, string strUser, string strPassword)
        {
            m_strServer = strServer;
            m_strDatabase = strDatabase;
            m_strUser = strUser;
            m_strPassword = strPassword;
            m_strEncrypted = NONE_ENCRYPT;
        } 
        public void GetParam(out string strServer, out string strDatabase, out string strUser, out string strPassword, out string strEncrypted)
        {
            strServer = m_strServer;
            strDatabase = m_strDatabase;
            strUser = m_strUser;
            strPassword = m_strPassword;
            strEncrypted = m_strEncrypted;
        }

        /// <summary>
        /// Same as the five-value form, but leaves out the encryption flag.
        /// </summary>
        public void GetParam(out string strServer, out string strDatabase, out string strUser, out string strPassword)
        {
            strServer = m_strServer;
            strDatabase = m_strDatabase;
            strUser = m_strUser;
            strPassword = m_strPassword;
        }

        /// <summary>
        /// Returns true whether or not a matching entry exists; when none matches, the fields keep
        /// their earlier values. False comes only from an exception, for example when the Uninstall
        /// key is absent so that OpenSubKey returns null.
        /// </summary>
        public bool GetConnectParam()
        {
            RegistryKey Reg = null;

            try
            {
                Reg = Registry.LocalMachine.OpenSubKey(REG_UNINSTALL, false);               
                bool bFound = false;
               
                // Each subkey is opened, checked and disposed in turn. The first one whose
                // DisplayName matches wins, and the scan stops there.
                foreach (string strKeyName in Reg.GetSubKeyNames())
                {
                    RegistryKey subKey = Reg.OpenSubKey(strKeyName, false);

                    try
                    {
                        foreach (string strSubKeyName in subKey.GetValueNames())
                        {
                            // Both the value name and the display text are matched exactly and
                            // case-sensitively.
                            if (strSubKeyName == REG_DISPLAY_NAME)
                                if (subKey.GetValue(REG_DISPLAY_NAME).ToString() == PARADISE_NAME)
                                {           
                                                   // A value is read only when CheckExistRegValue
                                                   // returns true. This subkey is opened read-only, so
                                                   // a missing value cannot be created: the helper
                                                   // returns false and the field keeps its current
                                                   // content.
                                                   if (CheckExistRegValue(subKey, REG_SERVER))
                                                       m_strServer = subKey.GetValue(REG_SERVER).ToString();
                                                   if (CheckExistRegValue(subKey, REG_DATABASE))
                                                       m_strDatabase = subKey.GetValue(REG_DATABASE).ToString();
                                                   if (CheckExistRegValue(subKey, REG_USER))
                                                       m_strUser = subKey.GetValue(REG_USER).ToString();
                                                   if (CheckExistRegValue(subKey, REG_PASSWORD))
                                                       m_strPassword = subKey.GetValue(REG_PASSWORD).ToString();
                                                   if (CheckExistRegValue(subKey, REG_ENCRYPTED))
                                                       m_strEncrypted = subKey.GetValue(REG_ENCRYPTED).ToString();

                                    bFound = true;
                                    break;
                                }
                        }
                    }
                    finally
                    {
                        if (subKey != null) subKey.Dispose();
                    }

                    if (bFound)
                        break;
                }

                // Decryption runs after the scan even when no entry matched, on whatever password
                // and flag the fields hold. The flag is trimmed here but compared untrimmed when
                // saving.
                if (m_strEncrypted.Trim() == ENCRYPTED)
                    m_strPassword = EncDec.Decrypt(m_strPassword, ENCRYPT_KEY);

                Reg.Close();
                return true;
            }
            catch (Exception)
            {
                if (Reg != null) Reg.Close();
                return false;
            }
        }

        /// <summary>
        /// Unlike GetConnectParam, this returns false when no subkey has the matching DisplayName,
        /// as well as on any exception such as missing write access.
        /// </summary>
        public bool SaveConnectionParam()
        {
            RegistryKey Reg = null;

            try
            {
                // The key and each visited subkey are opened writable, so the scan itself needs
                // write permission on every Uninstall subkey it reaches.
                Reg = Registry.LocalMachine.OpenSubKey(REG_UNINSTALL, true);
                bool bFound = false;

                foreach (string strKeyName in Reg.GetSubKeyNames())
                {
                    RegistryKey subKey = Reg.OpenSubKey(strKeyName, true);
                    try
                    {
                        foreach (string strSubKeyName in subKey.GetValueNames())
                        {
                            if (strSubKeyName == REG_DISPLAY_NAME)
                            {
                                if (subKey.GetValue(REG_DISPLAY_NAME).ToString() == PARADISE_NAME)
                                {
                                    // All five values are written, and any missing one is created.
                                    // The password is stored encrypted only when the flag equals
                                    // ENCRYPTED exactly.
                                    subKey.SetValue(REG_SERVER, m_strServer);
                                    subKey.SetValue(REG_DATABASE, m_strDatabase);
                                    subKey.SetValue(REG_USER, m_strUser);
                                    if (m_strEncrypted == ENCRYPTED)
                                        subKey.SetValue(REG_PASSWORD, EncDec.Encrypt(m_strPassword, ENCRYPT_KEY));
                                    else
                                        subKey.SetValue(REG_PASSWORD, m_strPassword);
                                    subKey.SetValue(REG_ENCRYPTED, m_strEncrypted);

                                    bFound = true;
                                    break;
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (subKey != null) subKey.Dispose();
                    }

                    if (bFound)
                        break;
                }

                Reg.Close();
                return bFound;
            }
            catch 
            {
                if (Reg != null) Reg.Close();
                return false;
            }
        }

        /// <summary>
        /// Success means the EzSql2 open call did not throw. Any exception returns false, after
        /// closing the object if it was created.
        /// </summary>
        public bool TestConnection()
        {
            EzSql2 db = null;
            try
            {
                db = new EzSql2(m_strServer, m_strDatabase, m_strUser, m_strPassword);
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
        /// Returns true when the named value exists or was just created with an empty string.
        /// Returns false when listing the values or the write throws.
        /// </summary>
        private bool CheckExistRegValue(RegistryKey RegKey, string strKeyValue)
        {
            try
            {
                bool b_exist = false;

                foreach (string strSubKeyName in RegKey.GetValueNames())
                {
                    if (strSubKeyName == strKeyValue)
                    {
                        b_exist = true;
                        break;
                    }
                }
                if (!b_exist)
                    RegKey.SetValue(strKeyValue, "");
                
                return true;
            }
            catch 
            {
                return  false;
            }
        }
    }
}
