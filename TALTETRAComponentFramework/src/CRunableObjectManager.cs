using System;
using System.Reflection;
using System.Windows.Forms;
using TALTETRA.Component.Framework.Base;

namespace TALTETRA.Component.Framework
{
    /// <summary>
    /// Opens a screen by assembly and class name from the program's folder, hands it the engine,
    /// the user, the rights and OpenObject, gives it its parameter, and shows it as an MDI child
    /// of Parent, or modally, handing back what the form returns. Current is the manager the
    /// program made last, for the pickers that are made with new and get no engine.
    /// </summary>
    public class CRunableObjectManager
    {
        public static CRunableObjectManager Current;

        public Form Parent { get; set; }
        public IDatabaseEngine DBEngine { get; set; }
        public object UserID { get; set; }
        public object UserName { get; set; }
        public object UserRights { get; set; }
        public IPermission Permission { get; set; }

        public CRunableObjectManager()
        {
            Current = this;
        }

        public DialogResult OpenObject(string strAssemblyName, string strClassName, bool bIsModal, object objParamIn, out object objParamOut)
        {
            objParamOut = null;
            Assembly assembly = Assembly.Load(strAssemblyName);
            Type type = assembly.GetType(strAssemblyName + "." + strClassName) ??
                Array.Find(assembly.GetTypes(), t => t.Name == strClassName);
            CBaseForm form = (CBaseForm)Activator.CreateInstance(type);
            form.DBEngine = DBEngine;
            form.UserID = UserID;
            form.UserName = UserName;
            form.UserRights = UserRights;
            form.Permission = Permission;
            form.OpenObject = OpenObject;
            if (bIsModal)
            {
                form.SetData(objParamIn);
                DialogResult result = form.ShowDialog(Parent);
                objParamOut = form.GetData();
                form.Dispose();
                return result;
            }
            if (Parent != null && Parent.IsMdiContainer) form.MdiParent = Parent;
            form.Show();
            if (!form.IsDisposed) form.SetData(objParamIn);
            return DialogResult.None;
        }
    }
}
