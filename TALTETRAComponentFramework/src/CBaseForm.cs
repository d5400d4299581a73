using System.Windows.Forms;
using TALTETRA.Component.Framework.Base;

namespace TALTETRA.Component.Framework
{
    /// <summary>
    /// The base of every screen. The form manager hands it the engine, the user, the rights and its
    /// own OpenObject before SetData; InitializeData runs when the form loads, and false closes it.
    /// A modal form hands its result back through GetData.
    /// </summary>
    public class CBaseForm : Form, IDatabase, ISecurity
    {
        public OpenObjectFunction OpenObject;

        public IDatabaseEngine DBEngine { get; set; }
        public object UserID { get; set; }
        public object UserName { get; set; }
        public object UserRights { get; set; }
        public IPermission Permission { get; set; }

        public virtual bool InitializeData()
        {
            return true;
        }

        public virtual void SetData(object objParam)
        {
        }

        public virtual object GetData()
        {
            return null;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            if (!DesignMode && !InitializeData())
            {
                Close();
                return;
            }
            base.OnLoad(e);
        }
    }
}
