/*
 * A form derived from CCommonForm that overrides the framework's data hooks InitializeData,
 * SetData and OnReset, each catching exceptions so they do not escape. SetData puts the text of
 * its parameter in the window title.
 */
using System;
using System.Windows.Forms;
using TALTETRA.Component;
using TALTETRA.Component.Framework;

namespace TALTETRA.Recruitment
{
	public class InterviewResult : TALTETRA.Component.Framework.CCommonForm
	{

		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit dispose; the base call runs
			// in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "InterviewResult";
        }

            public InterviewResult()
            {
                this.components = null;
                InitializeComponent();
                // Labels are loaded after InitializeComponent has built the form, with the form's
                // own control collection passed by reference.
                Control.ControlCollection myControls = this.Controls;
                Component.UIMessage.LoadLableName(ref myControls);
            }
		#endregion
		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		#endregion

		#region myVariable

		#endregion
		#region me function
		public override bool InitializeData()
		{
            try
            {
                myInitializeData();
            }
			catch(Exception handleError) 
			{
				TALTETRA.Component.Helper.ShowException(handleError, this.Name + ".InitializeData()", "Paradise - talrirex");
				return(false);	
			}
			// The result is true whenever myInitializeData does not throw.
			return(true);
		}

		public override void SetData(object objParam)
		{
			try 
			{				
				// A null objParam throws here and is reported by ShowException, so the title stays
				// unchanged.
				this.Text = objParam.ToString();
			}
			catch(Exception handleError) 
			{				
				TALTETRA.Component.Helper.ShowException (handleError, this.Name + ".SetData()", null);
			}
		}
		#endregion
		#region my function
		private bool myInitializeData()
		{
			try
			{
				// There are no loading steps, so this always returns true.
				return(true);
			}
			catch(Exception handleError)
			{
				MessageBox.Show(handleError.Message + "/" + this.Name + ".myInitializeData()");				
				return(false);
			}
		}
		#endregion
		public override bool OnReset()
		{
			try
			{
			}
			catch
			{
				MessageBox.Show(this.Name + ".OnReset");	 	
				return(false);
			}
			return(true);
		}
    }
}
