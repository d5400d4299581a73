/*
 * Loads email settings and message text from XML files in the application's startup folder, with
 * external resource resolution turned off. ParseXMLFile fills a combo box with email addresses and
 * a caller-supplied array with SMTP server names. LoadXMLEmailContent returns the subject and the
 * body. A missing file surfaces as a new FileNotFoundException; other errors pass through
 * unchanged.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using System.IO;

namespace TALTETRA.Common
{
    public class XMLParser
    {
        // maximum number of email accounts parsing for
        private const int MAX_EMAIL_ACCOUNTS = 30;
        public static void ParseXMLFile(String file, ComboBox cb, string[] server)
        {
            int index = 0;
            StringBuilder xmlFile = new StringBuilder();
            xmlFile.Append(Application.StartupPath + "\\" + file);
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            try
            {
                xmlDocument.Load(xmlFile.ToString());

                XmlNodeReader xreader = new XmlNodeReader(xmlDocument);

                // Only server names count toward the cap, and reading stops once index passes
                // MAX_EMAIL_ACCOUNTS. The server array therefore needs room for 31 names, while
                // email entries never advance the count.
                while (xreader.Read() && index <= MAX_EMAIL_ACCOUNTS)
                {
                    if (xreader.LocalName.Equals("email"))
                    {
                        // ReadString moves the reader past the element's text. Quote characters
                        // become spaces after trimming, so a quoted value keeps a leading and a
                        // trailing space.
                        string emailAddress = xreader.ReadString().Trim().Replace('"', ' ');
                        cb.Items.Add(emailAddress);
                    }
                    if (xreader.LocalName.Equals("smtpserver"))
                    {
                        string smptpServer = xreader.ReadString().Trim().Replace('"', ' ');
                        server[index++] = smptpServer;
                    }
                }
            }
            catch (FileNotFoundException)
            {
                throw new FileNotFoundException();
            }
            // The first email becomes the selected text, so the file must hold at least one email
            // element or Items[0] throws.
            cb.Text = cb.Items[0].ToString();
        }
        public static void LoadXMLEmailContent(string file, out string sSubjectOut, out string sBodyOut)
        {
            string sSubject = null;
            string sBody = null;
            StringBuilder xmlFile = new StringBuilder();
            XmlTextReader xmlreader = null;
            xmlFile.Append(Application.StartupPath + "\\" + file);
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            try
            {
                xmlreader = new XmlTextReader(new FileStream(xmlFile.ToString(), FileMode.Open));
                xmlreader.XmlResolver = null;
                xmlDocument.Load(xmlreader);

                XmlNode root = xmlDocument.DocumentElement;

                // Only direct children of the root element are examined. A missing subject or body
                // is returned as null, and a repeated one keeps its last occurrence.
                foreach (XmlNode node in root.ChildNodes)
                {
                    if (node.Name == "subject")
                    {
                        sSubject = node.InnerText;
                    }
                    else if (node.Name == "body")
                    {
                        sBody = node.InnerText;
                        // All tab characters are removed from the body text.
                        sBody = sBody.Replace("\t", "");
                    }
                }
            }
            catch (FileNotFoundException)
            {
                throw new FileNotFoundException();
            }
            finally
            {
                if (xmlreader != null) xmlreader.Close();
            }

            sSubjectOut = sSubject;
            sBodyOut = sBody;
        }
    }
}
