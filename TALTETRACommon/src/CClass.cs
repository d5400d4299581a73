/*
 * Holds a class number and its display name as a plain mutable pair; neither value is checked or
 * validated.
 */
namespace TALTETRA.Common
{
    public class CClass
    {
        private int m_iClass;
        private string m_sClassName;
        public CClass(int iClass, string sClassName)
        {
            m_iClass = iClass;
            m_sClassName = sClassName;
        }
        /// <summary>
        /// The parameterless form starts with class 0 and an empty name.
        /// </summary>
        public CClass()
        {
            m_iClass = 0;
            m_sClassName = "";
        }
        public string ClassName
        {
            get { return m_sClassName; }
            set { m_sClassName = value; }
        }

        public int Class
        {
            get { return m_iClass; }
            set { m_iClass = value; }
        }
    }
}
