/*
 * Drives Excel through COM interop to fill and output report workbooks. A caller picks or opens a
 * workbook, or copies a template to a result path, and then writes into the workbook it gets back.
 * MySaveAndShowResultFile then saves it and shows or prints it, and MyFreeApplication finally
 * quits the Excel instance. Each method shows an exception's message through UIMessage.Error and
 * returns false instead of throwing. ExcelSerialDateToDMY separately turns an Excel date serial
 * number into a DateTime.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TALTETRA.Component;

namespace TALTETRA.Common 
{
    public class CUtilityExcel
    {
        /// <summary>
        /// Print styles for MySaveAndShowResultFile; any other value makes it return false.
        /// </summary>
        public const int iPRINT_SHOWSCREEN = 0;
        public const int iPRINT_PRINTPREVIEW = 1;
        public const int iPRINT_PRINTIMMEDIATELY = 2;

        public static bool OpenDialogExcelFile(string strTitle,
                                               out string strFileNameOut)
        {
            strFileNameOut = "";

            try
            {
                OpenFileDialog ofi = new OpenFileDialog();
                ofi.Title = strTitle;
                // Only .xls files are listed. A cancelled dialog returns false and leaves the
                // output name empty.
                ofi.Filter = "Excel file (*.xls)|*.xls";
                if (ofi.ShowDialog() != DialogResult.OK)
                    return false;            

                strFileNameOut = ofi.FileName;
                return true;
            }
            catch (Exception e)
            {
                string msg = e.Message;
                UIMessage.Error(msg + "\r\nException from: CUtilityExcel.MyCheckAndGetTemplateFileName()");
                return false;
            }
        }

        public static bool OpenExcelFile(string strFileName, out Excel.ApplicationClass excelapp, out Excel.WorkbookClass excelwb)
        {
            excelapp = null;
            excelwb = null;

            try
            {
                // Each call starts its own Excel instance. If opening the workbook then throws,
                // excelapp still holds that instance, so the caller must pass it to
                // MyFreeApplication even after a false result.
                excelapp = new Excel.ApplicationClass();
                excelwb = (Excel.WorkbookClass)excelapp.Workbooks.Open(strFileName, Type.Missing, Type.Missing,Type.Missing, 
                                                                       Type.Missing,Type.Missing, Type.Missing, Type.Missing, 
                                                                       Type.Missing, Type.Missing,Type.Missing, Type.Missing, Type.Missing);
                return true;
            }
            catch (Exception e)
            {
                string msg = e.Message;
                UIMessage.Error(msg + "\r\nException from: CUtilityExcel.MyOpenFile()");
                return false;
            }
        }

        public static bool MyOpenFileAndSaveAsResultFile(string strFileNameSource, string strFileNameResult,
                                                         out Excel.ApplicationClass excelapp, out Excel.WorkbookClass excelwb)
        {    
            excelapp = null;
            excelwb = null;

            try
            {
                // The source file is never written: it is copied to the result path, closed
                // without saving, and the copy is reopened. The out workbook therefore refers to
                // the result file.
                if (!OpenExcelFile(strFileNameSource, out excelapp, out excelwb))
                    return false;

                string strDirName = null;
                // CreateDirectory does nothing when the folder already exists. A result path with
                // no directory part makes CreateDirectory throw, which lands in the catch.
                strDirName = System.IO.Path.GetDirectoryName(strFileNameResult);
                DirectoryInfo Dir = System.IO.Directory.CreateDirectory(strDirName);

                if (Dir == null)
                    return false;

                excelwb.SaveCopyAs(strFileNameResult);

                excelwb.Close(false, Type.Missing, Type.Missing);
                excelwb = (Excel.WorkbookClass)excelapp.Workbooks.Open(strFileNameResult, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing);

                return true;
            }
            catch (Exception e)
            {
                string msg = e.Message;
                UIMessage.Error(msg + "\r\nException from: CUtilityExcel.MyOpenFileAndSaveAsResultFile()");
                return false;
            }
        }

        public static bool MySaveAndShowResultFile(Excel.ApplicationClass excelapp, Excel.WorkbookClass excelwb, int iPrintStyle)
        {    
            try
            {
                if (excelapp == null || excelwb == null)
                    return false;

                // The workbook is saved before the style is checked, so an unknown style still
                // leaves the file saved but returns false.
                excelwb.Save();

                if (iPrintStyle == iPRINT_SHOWSCREEN)
                {
                    // Showing the window hands the running instance to the user; calling
                    // MyFreeApplication afterwards would quit it.
                    excelapp.Visible = true;
                }
                else if (iPrintStyle == iPRINT_PRINTPREVIEW)
                {
                    // Copies is 1 and the fourth argument, Preview, is 1, so Excel opens its print
                    // preview instead of printing.
                    excelwb.PrintOut(Type.Missing, Type.Missing, 1, 1, 1, 0, 0, Type.Missing);
                }
                else if (iPrintStyle == iPRINT_PRINTIMMEDIATELY)
                {
                    // Same call with Preview 0, which sends one copy straight to the printer.
                    excelwb.PrintOut(Type.Missing, Type.Missing, 1, 0, 1, 0, 0, Type.Missing);
                }
                else
                    return false;

                return true;
            }
            catch (Exception e)
            {
                string msg = e.Message;
                UIMessage.Error(msg + "\r\nException from: CUtilityExcel.MyShowResultFile()");
                return false;
            }
        }

        /// <summary>
        /// Writes the current workbook contents to strFileNameResult as a copy and closes the open
        /// workbook without saving. It then reopens the copy and hands it to the two-argument
        /// overload, which saves it again and shows or prints it.
        /// </summary>
        public static bool MySaveAndShowResultFile(string strFileNameResult, Excel.ApplicationClass excelapp, Excel.WorkbookClass excelwb, int iPrintStyle)
        {
            try
            {
                string strDirName = null;
                strDirName = System.IO.Path.GetDirectoryName(strFileNameResult);
                DirectoryInfo Dir = System.IO.Directory.CreateDirectory(strDirName);

                if (Dir == null)
                    return false;

                excelwb.SaveCopyAs(strFileNameResult);

                excelwb.Close(false, Type.Missing, Type.Missing);
                // The reopened workbook is held only in this parameter; the reference the caller
                // passed in still points at the closed workbook.
                excelwb = (Excel.WorkbookClass)excelapp.Workbooks.Open(strFileNameResult, Type.Missing, Type.Missing, Type.Missing,
                                                                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, 
                                                                        Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                if (!MySaveAndShowResultFile(excelapp, excelwb, iPrintStyle))
                    return false;

                return true;
            }
            catch (Exception e)
            {
                string msg = e.Message;
                UIMessage.Error(msg + "\r\nException from: CUtilityExcel.MySaveAndShowResultFile()");
                return false;
            }
        }

        public static bool MySaveAndShowResultFile(string strFileNameResult, Excel.ApplicationClass excelapp, Excel.WorkbookClass excelwb)
        {
            return MySaveAndShowResultFile(strFileNameResult, excelapp, excelwb, iPRINT_SHOWSCREEN);
        }

        /// <summary>
        /// A null application is a no-op that returns true. After Quit, the caller's variable is
        /// set to null through the ref, so a repeated call does nothing.
        /// </summary>
        public static bool MyFreeApplication(ref Excel.ApplicationClass excelapp)
        {
            try
            {
                if (excelapp != null)
                {
                    excelapp.Quit();
                    excelapp = null;
                }

                return true;
            }
            catch (Exception e)
            {
                string msg = e.Message;
                UIMessage.Error(msg + "\r\nException from: CUtilityExcel.MyFreeApplication()");
                return false;
            }
        }

        public static DateTime ExcelSerialDateToDMY(int nSerialDate)
        {
            int day, month, year;

            if (nSerialDate == 60)
            {
                day = 28; month = 2; year = 1900; //Excel/Lotus 2/29/1900 bug
                DateTime dtTemp = new DateTime(year, month, day);

                return dtTemp;
            }
            else
            {
                // Serials below 60 are raised by one so that both sides of day 60 share one count.
                // Serial 59 becomes 60 and yields the same day as the fixed case above, while
                // serial 61 is left alone and yields the 1st of March.
                if (nSerialDate < 60)
                {
                    nSerialDate = nSerialDate + 1;
                }
                // Adding 2415019 turns the adjusted serial into a Julian day number, and the
                // integer steps that follow convert it to a Gregorian year, month and day. For
                // example, serial 1 becomes 2, so l starts at 2483590; n is 67, i is 99 and j is
                // 11, giving day 1, month 1, year 1900.
                int l = nSerialDate + 68569 + 2415019;
                int n = (int)((4 * l) / 146097);
                l = (int)(l - (((146097 * n + 3) / 4)));
                int i = (int)((4000 * (l + 1)) / 1461001);
                l = l - (int)((1461 * i) / 4) + 31;
                int j = (int)((80 * l) / 2447);
                day = l - (int)((2447 * j) / 80);
                l = (int)(j / 11);
                month = (int)(j + 2 - (12 * l));
                year = (int)(100 * (n - 49) + i + l);

                // No exception is caught here. Serials far enough below zero or above the
                // supported range give a year DateTime rejects, and the
                // ArgumentOutOfRangeException reaches the caller.
                DateTime dtTemp = new DateTime(year, month, day);

                return dtTemp;
            }
        }
    }
}
