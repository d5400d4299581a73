/*
 * Tests whether a string converts to an Int32. A null string converts to 0 and so passes, while
 * empty, non-numeric or out-of-range text fails.
 */
using System;

namespace TALTETRA.Common 
{
    public class CNumeric
    {
        public CNumeric()
        {
        }
        public static bool canConvertToInt32(string strDateTime)
        {
            try
            {
                int iVal = Convert.ToInt32(strDateTime);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
