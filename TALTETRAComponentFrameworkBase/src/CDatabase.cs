/*
 * Stores a database engine reference for IDatabase users; it stays null until someone assigns it.
 */
namespace TALTETRA.Component.Framework.Base
{
    public class CDatabase : IDatabase
    {
        public IDatabaseEngine DBEngine
        {
            get { return m_objDBEngine; }
            set { m_objDBEngine = value; }
        }
        protected IDatabaseEngine m_objDBEngine = null;
    }
}
