/*
 * Declares the contracts that components share: an engine holder, login and logoff, a form's
 * object identity, user identity and rights, and callbacks for opening and closing objects by
 * assembly and class name.
 */
using System.Windows.Forms;
    
namespace TALTETRA.Component.Framework.Base
{
    public interface IDatabase
    {
        IDatabaseEngine DBEngine { get; set; }
    }
    public interface ILogin : IDatabase, ISecurityInfo
    {
        bool Login();
        bool Logoff(object objUserID);
    }
    public interface IFormID
    {
        object ObjectID { get;}
    }
    public interface ISecurity : ISecurityInfo
    {
        object UserRights { get; set; }
        IPermission Permission { get; set; }
    }
    public interface ISecurityInfo
    {
        object UserID { get; set; }
        object UserName { get; set; }
    }
    public interface ISecurityRights
    {
        object GetRights(object objTarget);
    }
    /// <summary>
    /// Callers get two results: the returned DialogResult and objParamOut, which any implementation
    /// must assign before it returns.
    /// </summary>
    public delegate DialogResult OpenObjectFunction(string strAssemblyName, string strClassName, bool bIsModal, object objParamIn, out object objParamOut);
    public delegate void ObjectClosedEventHandle(string strAssemblyName, string strClassName);
}
