using System.Data;

namespace TALTETRA.Component.Framework.Base
{
    /// <summary>
    /// The database client the forms call through DBEngine. A name with no space in it is a stored
    /// procedure, called with "@Name", value pairs; any other text is run as SQL.
    /// </summary>
    public interface IDatabaseEngine
    {
        void open();
        void close();
        void exec(string strCommand, params object[] objParams);
        DataTable execReturnDataTable(string strCommand, params object[] objParams);
        object getParamValue(string strName);
        object getReturnValue();
        void beginTransaction();
        void commit();
        void rollback();
    }

    public interface IPermission
    {
    }
}
