/*
 * Holds a day-type number and its display name as a plain mutable pair; neither value is checked
 * or validated.
 */
namespace TALTETRA.Common
{
    public class CDayType
    {
        private int m_iDayType;
        private string m_sDayTypeName;
        public CDayType(int iDayType, string sDayTypeName)
        {
            m_iDayType = iDayType;
            m_sDayTypeName = sDayTypeName;
        }
        /// <summary>
        /// The parameterless form starts with day type 0 and an empty name.
        /// </summary>
        public CDayType()
        {
            m_iDayType = 0;
            m_sDayTypeName = "";
        }
        public string DayTypeName
        {
            get { return m_sDayTypeName; }
            set { m_sDayTypeName = value; }
        }

        public int DayType
        {
            get { return m_iDayType; }
            set { m_iDayType = value; }
        }
    }
}
