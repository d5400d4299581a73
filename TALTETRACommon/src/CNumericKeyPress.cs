/*
 * Wraps a WinForms key-press event to tell whether the typed character may go into a numeric text
 * box.
 */
using System;
using System.Windows.Forms;

namespace TALTETRA.Common
{
    public class CNumericKeyPress
    {
        private KeyPressEventArgs m_event;

        public CNumericKeyPress(KeyPressEventArgs e)
        {
            m_event = e;
        }
        public bool IsNumberKeyPress()
        {
            // Digits, both decimal separators and character code 8 (backspace) are accepted.
            // Anything else, a minus sign included, returns false.
            char[] listChar = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '.', ',' };
            bool result = false;

            foreach (char c in listChar)
            {
                if (m_event.KeyChar.ToString() == c.ToString() ||
                    m_event.KeyChar == Convert.ToChar(8))
                {
                    result = true;
                    break;
                }
            }
            return result;
        }
    }
}
