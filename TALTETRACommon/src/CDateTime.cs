/*
 * Date helpers: a whole-day difference between two dates, and a check that a string parses as a
 * date and time.
 */
using System;

namespace TALTETRA.Common 
{
    public class CDateTime
    {
        public enum ETime
        {
            EShortTime = 0,
            ELongTime = 1,
            EUniversalTime = 2
        }

        public CDateTime()
        {
        }

        public static bool parseTime(string sTimeIn, out string sTimeOut, ETime et)
        {
            sTimeOut = "a";
            return true;
        }

        /// <summary>
        /// TotalDays is rounded to the nearest whole number, halves to even: 36 hours gives 2, and
        /// 60 hours also gives 2. A ValueTo earlier than ValueFrom gives a negative count.
        /// </summary>
        public static int CountDate(DateTime ValueFrom, DateTime ValueTo)
        {
            int result = 1;

            result = Convert.ToInt32((ValueTo - ValueFrom).TotalDays);

            return result;
        }

        public bool canConvertToDateTime(string strDateTime)
        {
            try
            {
                DateTime dt = Convert.ToDateTime(strDateTime);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
