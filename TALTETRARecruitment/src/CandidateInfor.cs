/*
 * An editor for one recruitment candidate, keyed by the code typed in the candidate-ID box.
 * InitializeData fills the lookup lists for department, position, interview, status, recruitment
 * and school type, and these must be in place before a record is bound. SetData, or leaving the
 * code box, calls LoadCandidateInformation, which queries the record, adds a blank row when the
 * code is new, and binds every editor to that table. Edits flow into the row, the change handlers
 * set DirtyData, and Commit sends the first row to the save command inside a transaction, while
 * OnReset rolls unsaved edits back. F3 in the code box opens a picker that feeds a code into the
 * same load path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using TALTETRA.Component;
using TALTETRA.Component.Framework;
using TALTETRA.Component.Framework.Base;
using TALTETRA.Common;
using TALTETRA.CommonForm;


namespace TALTETRA.Recruitment
{
    /// <summary>
    /// Overrides InitializeData, SetData, Commit and OnReset of the shared CCommonForm. DBEngine,
    /// UserID, DirtyData and the command-panel buttons are inherited members that are used here
    /// without being declared.
    /// </summary>
    public class CandidateInfor : TALTETRA.Component.Framework.CCommonForm
    {
       /// <summary>
       /// Holds the array given to SetData. Index 0 is the candidate code and index 1 is the name
       /// shown in the caption, so a shorter array throws inside SetData and is reported by its
       /// catch.
       /// </summary>
       private string [] CanInfor;
        /// <summary>
        /// dtCandidate is the table the editors are currently bound to. It is replaced on every
        /// lookup. The other tables are the lookup lists that myInitializeData fills once and hands
        /// to the combo boxes; dtCertificate feeds the school-type box.
        /// </summary>
        DataTable dtCandidate, dtDepartment, dtCandidateStatus, dtCertificate,
            dtPosition, dtInterviewStatus, dtRecruitmentList;

        /// <summary>
        /// Only the Dispose override touches this container, and it is skipped while the field is
        /// null.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Becomes true when a lookup finds no record and LoadCandidateInformation adds a blank row
        /// for the typed code. It starts false.
        /// </summary>
        private bool isAddNewCandidate = false;

        /// <summary>
        /// Each editor in this group is bound to a dtCandidate column by LoadCandidateInformation.
        /// MaxLength values set in InitializeComponent cap what can be typed, for example 20 for
        /// the code and 10 for the ID number.
        /// </summary>
        private System.Windows.Forms.GroupBox grbBasicInformation;
        /// <summary>
        /// Its two items carry the values true and false, and this is what the Sex column receives.
        /// A newly added row starts at true.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radSex;
        /// <summary>
        /// Clicking opens a file picker through imgEmployeeImage_Click. The editor is bound to the
        /// Photo column, so the chosen picture becomes the row's photo value.
        /// </summary>
        private DevExpress.XtraEditors.PictureEdit imgCandidateImage;
        private DevExpress.XtraEditors.TextEdit txtLastname;
        private DevExpress.XtraEditors.TextEdit txtMobilePhone;
        private DevExpress.XtraEditors.TextEdit txtFirstName;
        private DevExpress.XtraEditors.TextEdit txtCandidateID;
        private System.Windows.Forms.Label lblLastname;
        private System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.Label lblMobilePhone;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.Label lblCandidateID;
        private DevExpress.XtraEditors.TextEdit txtID_Number;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.TextEdit txtBirthplace;
        private DevExpress.XtraEditors.TextEdit txtContactAddress;
        private System.Windows.Forms.Label lbl_IDNumber;
        private System.Windows.Forms.Label lblBirthPlace;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblContactAddress;
        /// <summary>
        /// Bound to the Birthday column. No null default is written for it, so an empty date stays
        /// DBNull in the row.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dtpBirthday;
        private System.Windows.Forms.Label lblBirthDay;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraEditors.TextEdit txtReligion;
        private DevExpress.XtraEditors.TextEdit txtEthnic;
        private System.Windows.Forms.Label lblReligion;
        private System.Windows.Forms.Label lblEthnic;
        /// <summary>
        /// InitializeComponent gives this box, and the mobile box, a regular-expression mask of
        /// nine digits followed by any number of further digits, plus MaxLength 11.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtPhone;
        private System.Windows.Forms.Label lblPhone;
        /// <summary>
        /// The second group holds education, salary, skills, experience, career target, referee and
        /// note editors. None of them gets a caption, so their labels take whatever text
        /// LoadLableName assigns.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Displays the TypeSchool column and stores TypeSchoolID. Once a record is loaded, that ID
        /// is written to the row's SchoolTypeID.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cbxSchoolType;
        private DevExpress.XtraEditors.TextEdit txtMainSubject;
        private System.Windows.Forms.Label lblEducation;
        private System.Windows.Forms.Label lblCertificate;
        private DevExpress.XtraEditors.TextEdit txtForeignLanguage;
        private System.Windows.Forms.Label lblForeignLanguage;
        private DevExpress.XtraEditors.TextEdit txtCurrentSalary;
        private DevExpress.XtraEditors.TextEdit txtExpectSalary;
        private System.Windows.Forms.Label lblExpectSalary;
        private System.Windows.Forms.Label lblCurrentSalary;
        private DevExpress.XtraEditors.TextEdit txtWorkSenior;
        private System.Windows.Forms.Label lblWorkSenior;
        private System.Windows.Forms.Label lblSkill;
        private DevExpress.XtraEditors.MemoEdit txtExperience;
        private DevExpress.XtraEditors.MemoEdit txtCareerTarget;
        private DevExpress.XtraEditors.MemoEdit txtSkill;
        private System.Windows.Forms.Label lblRefPerson;
        private System.Windows.Forms.Label lblExperience;
        private System.Windows.Forms.Label lblCareerTarget;
        private System.Windows.Forms.Label lblNote;
        private DevExpress.XtraEditors.TextEdit txtNote;
        private DevExpress.XtraEditors.TextEdit txtRefPerson;
        /// <summary>
        /// The recruitment-details group holds the submit date and the lookup boxes. Each box
        /// displays a name column and stores the matching ID column as its EditValue.
        /// </summary>
        private System.Windows.Forms.GroupBox grbThongTinUngTuyen;
        private DevExpress.XtraEditors.LookUpEdit cbxPosition;
        private System.Windows.Forms.Label lblPosition;
        private DevExpress.XtraEditors.LookUpEdit cbxDepartment;
        private System.Windows.Forms.Label lblDepartment;
        private DevExpress.XtraEditors.LookUpEdit cbxInterviewStatus;
        private System.Windows.Forms.Label lblInterviewTime;
        private DevExpress.XtraEditors.LookUpEdit cbxCandidateStatus;
        private DevExpress.XtraEditors.DateEdit dtpSubmitdate;
        private System.Windows.Forms.Label lblSubmitDate;
        private System.Windows.Forms.Label lblStatus;
        private DevExpress.XtraEditors.LookUpEdit cbxRecruitment;
        private System.Windows.Forms.Label lblREcruitmentTerm;


        /// <summary>
        /// The designer container is released only on an explicit dispose. The base form's cleanup
        /// runs on both the disposing path and the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbBasicInformation = new System.Windows.Forms.GroupBox();
            this.txtReligion = new DevExpress.XtraEditors.TextEdit();
            this.txtEthnic = new DevExpress.XtraEditors.TextEdit();
            this.lblReligion = new System.Windows.Forms.Label();
            this.lblEthnic = new System.Windows.Forms.Label();
            this.dtpBirthday = new DevExpress.XtraEditors.DateEdit();
            this.lblBirthDay = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.radSex = new DevExpress.XtraEditors.RadioGroup();
            this.imgCandidateImage = new DevExpress.XtraEditors.PictureEdit();
            this.txtLastname = new DevExpress.XtraEditors.TextEdit();
            this.txtID_Number = new DevExpress.XtraEditors.TextEdit();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.txtBirthplace = new DevExpress.XtraEditors.TextEdit();
            this.txtContactAddress = new DevExpress.XtraEditors.TextEdit();
            this.txtPhone = new DevExpress.XtraEditors.TextEdit();
            this.txtMobilePhone = new DevExpress.XtraEditors.TextEdit();
            this.txtFirstName = new DevExpress.XtraEditors.TextEdit();
            this.txtCandidateID = new DevExpress.XtraEditors.TextEdit();
            this.lblLastname = new System.Windows.Forms.Label();
            this.lbl_IDNumber = new System.Windows.Forms.Label();
            this.lblBirthPlace = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblContactAddress = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblSex = new System.Windows.Forms.Label();
            this.lblMobilePhone = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.lblCandidateID = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtExperience = new DevExpress.XtraEditors.MemoEdit();
            this.txtCareerTarget = new DevExpress.XtraEditors.MemoEdit();
            this.txtSkill = new DevExpress.XtraEditors.MemoEdit();
            this.cbxSchoolType = new DevExpress.XtraEditors.LookUpEdit();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblRefPerson = new System.Windows.Forms.Label();
            this.txtCurrentSalary = new DevExpress.XtraEditors.TextEdit();
            this.lblExperience = new System.Windows.Forms.Label();
            this.lblCareerTarget = new System.Windows.Forms.Label();
            this.txtNote = new DevExpress.XtraEditors.TextEdit();
            this.txtRefPerson = new DevExpress.XtraEditors.TextEdit();
            this.txtExpectSalary = new DevExpress.XtraEditors.TextEdit();
            this.lblSkill = new System.Windows.Forms.Label();
            this.txtForeignLanguage = new DevExpress.XtraEditors.TextEdit();
            this.lblExpectSalary = new System.Windows.Forms.Label();
            this.lblCurrentSalary = new System.Windows.Forms.Label();
            this.lblForeignLanguage = new System.Windows.Forms.Label();
            this.txtWorkSenior = new DevExpress.XtraEditors.TextEdit();
            this.lblWorkSenior = new System.Windows.Forms.Label();
            this.txtMainSubject = new DevExpress.XtraEditors.TextEdit();
            this.lblEducation = new System.Windows.Forms.Label();
            this.lblCertificate = new System.Windows.Forms.Label();
            this.grbThongTinUngTuyen = new System.Windows.Forms.GroupBox();
            this.cbxRecruitment = new DevExpress.XtraEditors.LookUpEdit();
            this.lblREcruitmentTerm = new System.Windows.Forms.Label();
            this.cbxInterviewStatus = new DevExpress.XtraEditors.LookUpEdit();
            this.lblInterviewTime = new System.Windows.Forms.Label();
            this.cbxPosition = new DevExpress.XtraEditors.LookUpEdit();
            this.lblPosition = new System.Windows.Forms.Label();
            this.cbxCandidateStatus = new DevExpress.XtraEditors.LookUpEdit();
            this.cbxDepartment = new DevExpress.XtraEditors.LookUpEdit();
            this.dtpSubmitdate = new DevExpress.XtraEditors.DateEdit();
            this.lblSubmitDate = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.pnlFWCommand.SuspendLayout();
            this.pnlFWClose.SuspendLayout();
            this.grbBasicInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReligion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEthnic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpBirthday.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpBirthday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCandidateImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtID_Number.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBirthplace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobilePhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCandidateID.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExperience.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCareerTarget.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSkill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSchoolType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentSalary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefPerson.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpectSalary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtForeignLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkSenior.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMainSubject.Properties)).BeginInit();
            this.grbThongTinUngTuyen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxRecruitment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxInterviewStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCandidateStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpSubmitdate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpSubmitdate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFWCommand
            // 
            this.pnlFWCommand.Location = new System.Drawing.Point(0, 495);
            this.pnlFWCommand.Size = new System.Drawing.Size(747, 38);
            // 
            // btnFWDelete
            // 
            this.btnFWDelete.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWDelete.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWDelete.Appearance.Options.UseFont = true;
            this.btnFWDelete.Appearance.Options.UseForeColor = true;
            this.btnFWDelete.Location = new System.Drawing.Point(-1, 6);
            this.btnFWDelete.LookAndFeel.SkinName = "Blue";
            this.btnFWDelete.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWDelete.Visible = false;
            // 
            // btnFWSave
            // 
            this.btnFWSave.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWSave.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWSave.Appearance.Options.UseFont = true;
            this.btnFWSave.Appearance.Options.UseForeColor = true;
            this.btnFWSave.Location = new System.Drawing.Point(3, 6);
            this.btnFWSave.LookAndFeel.SkinName = "Blue";
            this.btnFWSave.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // btnFWAdd
            // 
            this.btnFWAdd.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWAdd.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWAdd.Appearance.Options.UseFont = true;
            this.btnFWAdd.Appearance.Options.UseForeColor = true;
            this.btnFWAdd.LookAndFeel.SkinName = "Blue";
            this.btnFWAdd.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWAdd.Visible = false;
            // 
            // pnlFWClose
            // 
            this.pnlFWClose.Location = new System.Drawing.Point(596, 0);
            // 
            // btnFWClose
            // 
            this.btnFWClose.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWClose.Appearance.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btnFWClose.Appearance.Options.UseFont = true;
            this.btnFWClose.Appearance.Options.UseForeColor = true;
            this.btnFWClose.LookAndFeel.SkinName = "Blue";
            this.btnFWClose.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // lblFWDecorateingLine
            // 
            this.lblFWDecorateingLine.Location = new System.Drawing.Point(0, 533);
            this.lblFWDecorateingLine.Size = new System.Drawing.Size(747, 2);
            // 
            // btnFWReset
            // 
            this.btnFWReset.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWReset.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWReset.Appearance.Options.UseFont = true;
            this.btnFWReset.Appearance.Options.UseForeColor = true;
            this.btnFWReset.Location = new System.Drawing.Point(83, 6);
            this.btnFWReset.LookAndFeel.SkinName = "Blue";
            this.btnFWReset.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // btnExport
            // 
            this.btnExport.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnExport.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnExport.Appearance.Options.UseFont = true;
            this.btnExport.Appearance.Options.UseForeColor = true;
            this.btnExport.LookAndFeel.SkinName = "Blue";
            this.btnExport.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnExport.Visible = false;
            // 
            // grbBasicInformation
            // 
            this.grbBasicInformation.Controls.Add(this.txtReligion);
            this.grbBasicInformation.Controls.Add(this.txtEthnic);
            this.grbBasicInformation.Controls.Add(this.lblReligion);
            this.grbBasicInformation.Controls.Add(this.lblEthnic);
            this.grbBasicInformation.Controls.Add(this.dtpBirthday);
            this.grbBasicInformation.Controls.Add(this.lblBirthDay);
            this.grbBasicInformation.Controls.Add(this.label12);
            this.grbBasicInformation.Controls.Add(this.radSex);
            this.grbBasicInformation.Controls.Add(this.imgCandidateImage);
            this.grbBasicInformation.Controls.Add(this.txtLastname);
            this.grbBasicInformation.Controls.Add(this.txtID_Number);
            this.grbBasicInformation.Controls.Add(this.txtEmail);
            this.grbBasicInformation.Controls.Add(this.txtBirthplace);
            this.grbBasicInformation.Controls.Add(this.txtContactAddress);
            this.grbBasicInformation.Controls.Add(this.txtPhone);
            this.grbBasicInformation.Controls.Add(this.txtMobilePhone);
            this.grbBasicInformation.Controls.Add(this.txtFirstName);
            this.grbBasicInformation.Controls.Add(this.txtCandidateID);
            this.grbBasicInformation.Controls.Add(this.lblLastname);
            this.grbBasicInformation.Controls.Add(this.lbl_IDNumber);
            this.grbBasicInformation.Controls.Add(this.lblBirthPlace);
            this.grbBasicInformation.Controls.Add(this.lblEmail);
            this.grbBasicInformation.Controls.Add(this.lblContactAddress);
            this.grbBasicInformation.Controls.Add(this.lblPhone);
            this.grbBasicInformation.Controls.Add(this.lblSex);
            this.grbBasicInformation.Controls.Add(this.lblMobilePhone);
            this.grbBasicInformation.Controls.Add(this.label3);
            this.grbBasicInformation.Controls.Add(this.label2);
            this.grbBasicInformation.Controls.Add(this.label1);
            this.grbBasicInformation.Controls.Add(this.lblFirstName);
            this.grbBasicInformation.Controls.Add(this.lblCandidateID);
            this.grbBasicInformation.Location = new System.Drawing.Point(4, 0);
            this.grbBasicInformation.Name = "grbBasicInformation";
            this.grbBasicInformation.Size = new System.Drawing.Size(740, 177);
            this.grbBasicInformation.TabIndex = 0;
            this.grbBasicInformation.TabStop = false;
            this.grbBasicInformation.Text = "Basic information";
            // 
            // txtReligion
            // 
            this.txtReligion.Location = new System.Drawing.Point(420, 127);
            this.txtReligion.Name = "txtReligion";
            this.txtReligion.Properties.MaxLength = 50;
            this.txtReligion.Size = new System.Drawing.Size(190, 20);
            this.txtReligion.TabIndex = 11;
            // 
            // txtEthnic
            // 
            this.txtEthnic.Location = new System.Drawing.Point(114, 127);
            this.txtEthnic.Name = "txtEthnic";
            this.txtEthnic.Properties.MaxLength = 50;
            this.txtEthnic.Size = new System.Drawing.Size(190, 20);
            this.txtEthnic.TabIndex = 10;
            // 
            // lblReligion
            // 
            this.lblReligion.AutoSize = true;
            this.lblReligion.Location = new System.Drawing.Point(331, 134);
            this.lblReligion.Name = "lblReligion";
            this.lblReligion.Size = new System.Drawing.Size(48, 13);
            this.lblReligion.TabIndex = 24;
            this.lblReligion.Text = "Religion:";
            // 
            // lblEthnic
            // 
            this.lblEthnic.AutoSize = true;
            this.lblEthnic.Location = new System.Drawing.Point(6, 134);
            this.lblEthnic.Name = "lblEthnic";
            this.lblEthnic.Size = new System.Drawing.Size(40, 13);
            this.lblEthnic.TabIndex = 25;
            this.lblEthnic.Text = "Ethnic:";
            // 
            // dtpBirthday
            // 
            this.dtpBirthday.EditValue = null;
            this.dtpBirthday.Location = new System.Drawing.Point(114, 104);
            this.dtpBirthday.Name = "dtpBirthday";
            this.dtpBirthday.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpBirthday.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpBirthday.Size = new System.Drawing.Size(175, 20);
            this.dtpBirthday.TabIndex = 8;
            // 
            // lblBirthDay
            // 
            this.lblBirthDay.AutoSize = true;
            this.lblBirthDay.Location = new System.Drawing.Point(6, 106);
            this.lblBirthDay.Name = "lblBirthDay";
            this.lblBirthDay.Size = new System.Drawing.Size(48, 13);
            this.lblBirthDay.TabIndex = 22;
            this.lblBirthDay.Text = "Birthday:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(101, 106);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 13);
            this.label12.TabIndex = 21;
            this.label12.Text = "(*)";
            // 
            // radSex
            // 
            this.radSex.Location = new System.Drawing.Point(420, 104);
            this.radSex.Name = "radSex";
            this.radSex.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Nam"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Nữ")});
            this.radSex.Size = new System.Drawing.Size(190, 19);
            this.radSex.TabIndex = 9;
            // 
            // imgCandidateImage
            // 
            this.imgCandidateImage.Location = new System.Drawing.Point(616, 12);
            this.imgCandidateImage.Name = "imgCandidateImage";
            this.imgCandidateImage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.imgCandidateImage.Size = new System.Drawing.Size(118, 157);
            this.imgCandidateImage.TabIndex = 14;
            this.imgCandidateImage.Click += new System.EventHandler(this.imgEmployeeImage_Click);
            // 
            // txtLastname
            // 
            this.txtLastname.Location = new System.Drawing.Point(267, 13);
            this.txtLastname.Name = "txtLastname";
            this.txtLastname.Properties.MaxLength = 50;
            this.txtLastname.Size = new System.Drawing.Size(156, 20);
            this.txtLastname.TabIndex = 2;
            // 
            // txtID_Number
            // 
            this.txtID_Number.Location = new System.Drawing.Point(420, 36);
            this.txtID_Number.Name = "txtID_Number";
            this.txtID_Number.Properties.MaxLength = 10;
            this.txtID_Number.Size = new System.Drawing.Size(190, 20);
            this.txtID_Number.TabIndex = 5;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(114, 36);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Optimistic;
            this.txtEmail.Properties.Mask.BeepOnError = true;
            this.txtEmail.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtEmail.Properties.MaxLength = 50;
            this.txtEmail.Size = new System.Drawing.Size(164, 20);
            this.txtEmail.TabIndex = 4;
            // 
            // txtBirthplace
            // 
            this.txtBirthplace.Location = new System.Drawing.Point(114, 81);
            this.txtBirthplace.Name = "txtBirthplace";
            this.txtBirthplace.Properties.MaxLength = 200;
            this.txtBirthplace.Size = new System.Drawing.Size(496, 20);
            this.txtBirthplace.TabIndex = 7;
            // 
            // txtContactAddress
            // 
            this.txtContactAddress.Location = new System.Drawing.Point(114, 59);
            this.txtContactAddress.Name = "txtContactAddress";
            this.txtContactAddress.Properties.MaxLength = 200;
            this.txtContactAddress.Size = new System.Drawing.Size(496, 20);
            this.txtContactAddress.TabIndex = 6;
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(114, 150);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Properties.Mask.EditMask = "\\d\\d\\d\\d\\d\\d\\d\\d\\d\\d*";
            this.txtPhone.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.txtPhone.Properties.MaxLength = 11;
            this.txtPhone.Size = new System.Drawing.Size(190, 20);
            this.txtPhone.TabIndex = 12;
            // 
            // txtMobilePhone
            // 
            this.txtMobilePhone.Location = new System.Drawing.Point(420, 150);
            this.txtMobilePhone.Name = "txtMobilePhone";
            this.txtMobilePhone.Properties.Mask.EditMask = "\\d\\d\\d\\d\\d\\d\\d\\d\\d\\d*";
            this.txtMobilePhone.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.txtMobilePhone.Properties.MaxLength = 11;
            this.txtMobilePhone.Size = new System.Drawing.Size(190, 20);
            this.txtMobilePhone.TabIndex = 13;
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(523, 13);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Properties.MaxLength = 50;
            this.txtFirstName.Size = new System.Drawing.Size(87, 20);
            this.txtFirstName.TabIndex = 3;
            // 
            // txtCandidateID
            // 
            this.txtCandidateID.Location = new System.Drawing.Point(114, 13);
            this.txtCandidateID.Name = "txtCandidateID";
            this.txtCandidateID.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtCandidateID.Properties.Appearance.Options.UseBackColor = true;
            this.txtCandidateID.Properties.MaxLength = 20;
            this.txtCandidateID.Size = new System.Drawing.Size(74, 20);
            this.txtCandidateID.TabIndex = 1;
            this.txtCandidateID.Leave += new System.EventHandler(this.txtEmployeeID_Leave);
            this.txtCandidateID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCandidateID_KeyUp);
            // 
            // lblLastname
            // 
            this.lblLastname.AutoSize = true;
            this.lblLastname.Location = new System.Drawing.Point(192, 16);
            this.lblLastname.Name = "lblLastname";
            this.lblLastname.Size = new System.Drawing.Size(59, 13);
            this.lblLastname.TabIndex = 0;
            this.lblLastname.Text = "Last name:";
            // 
            // lbl_IDNumber
            // 
            this.lbl_IDNumber.AutoSize = true;
            this.lbl_IDNumber.Location = new System.Drawing.Point(312, 39);
            this.lbl_IDNumber.Name = "lbl_IDNumber";
            this.lbl_IDNumber.Size = new System.Drawing.Size(56, 13);
            this.lbl_IDNumber.TabIndex = 0;
            this.lbl_IDNumber.Text = "ID number";
            // 
            // lblBirthPlace
            // 
            this.lblBirthPlace.AutoSize = true;
            this.lblBirthPlace.Location = new System.Drawing.Point(6, 84);
            this.lblBirthPlace.Name = "lblBirthPlace";
            this.lblBirthPlace.Size = new System.Drawing.Size(47, 13);
            this.lblBirthPlace.TabIndex = 0;
            this.lblBirthPlace.Text = "Noi Sinh";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(6, 39);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(31, 13);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "email";
            // 
            // lblContactAddress
            // 
            this.lblContactAddress.AutoSize = true;
            this.lblContactAddress.Location = new System.Drawing.Point(6, 62);
            this.lblContactAddress.Name = "lblContactAddress";
            this.lblContactAddress.Size = new System.Drawing.Size(74, 13);
            this.lblContactAddress.TabIndex = 0;
            this.lblContactAddress.Text = "Dia chi lien he";
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(6, 157);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(41, 13);
            this.lblPhone.TabIndex = 0;
            this.lblPhone.Text = "Phone:";
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSex.Location = new System.Drawing.Point(331, 107);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(28, 13);
            this.lblSex.TabIndex = 0;
            this.lblSex.Text = "Sex:";
            // 
            // lblMobilePhone
            // 
            this.lblMobilePhone.AutoSize = true;
            this.lblMobilePhone.Location = new System.Drawing.Point(331, 157);
            this.lblMobilePhone.Name = "lblMobilePhone";
            this.lblMobilePhone.Size = new System.Drawing.Size(74, 13);
            this.lblMobilePhone.TabIndex = 0;
            this.lblMobilePhone.Text = "Mobile phone:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(254, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "(*)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(510, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "(*)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(101, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "(*)";
            // 
            // lblFirstName
            // 
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.Location = new System.Drawing.Point(430, 16);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(58, 13);
            this.lblFirstName.TabIndex = 0;
            this.lblFirstName.Text = "First name:";
            // 
            // lblCandidateID
            // 
            this.lblCandidateID.AutoSize = true;
            this.lblCandidateID.Location = new System.Drawing.Point(6, 16);
            this.lblCandidateID.Name = "lblCandidateID";
            this.lblCandidateID.Size = new System.Drawing.Size(70, 13);
            this.lblCandidateID.TabIndex = 0;
            this.lblCandidateID.Text = "Employee ID:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtExperience);
            this.groupBox1.Controls.Add(this.txtCareerTarget);
            this.groupBox1.Controls.Add(this.txtSkill);
            this.groupBox1.Controls.Add(this.cbxSchoolType);
            this.groupBox1.Controls.Add(this.lblNote);
            this.groupBox1.Controls.Add(this.lblRefPerson);
            this.groupBox1.Controls.Add(this.txtCurrentSalary);
            this.groupBox1.Controls.Add(this.lblExperience);
            this.groupBox1.Controls.Add(this.lblCareerTarget);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Controls.Add(this.txtRefPerson);
            this.groupBox1.Controls.Add(this.txtExpectSalary);
            this.groupBox1.Controls.Add(this.lblSkill);
            this.groupBox1.Controls.Add(this.txtForeignLanguage);
            this.groupBox1.Controls.Add(this.lblExpectSalary);
            this.groupBox1.Controls.Add(this.lblCurrentSalary);
            this.groupBox1.Controls.Add(this.lblForeignLanguage);
            this.groupBox1.Controls.Add(this.txtWorkSenior);
            this.groupBox1.Controls.Add(this.lblWorkSenior);
            this.groupBox1.Controls.Add(this.txtMainSubject);
            this.groupBox1.Controls.Add(this.lblEducation);
            this.groupBox1.Controls.Add(this.lblCertificate);
            this.groupBox1.Location = new System.Drawing.Point(4, 180);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(740, 241);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // txtExperience
            // 
            this.txtExperience.Location = new System.Drawing.Point(114, 102);
            this.txtExperience.Name = "txtExperience";
            this.txtExperience.Size = new System.Drawing.Size(620, 41);
            this.txtExperience.TabIndex = 8;
            // 
            // txtCareerTarget
            // 
            this.txtCareerTarget.Location = new System.Drawing.Point(114, 146);
            this.txtCareerTarget.Name = "txtCareerTarget";
            this.txtCareerTarget.Size = new System.Drawing.Size(620, 41);
            this.txtCareerTarget.TabIndex = 9;
            // 
            // txtSkill
            // 
            this.txtSkill.Location = new System.Drawing.Point(114, 58);
            this.txtSkill.Name = "txtSkill";
            this.txtSkill.Size = new System.Drawing.Size(620, 41);
            this.txtSkill.TabIndex = 7;
            // 
            // cbxSchoolType
            // 
            this.cbxSchoolType.Location = new System.Drawing.Point(114, 12);
            this.cbxSchoolType.Name = "cbxSchoolType";
            this.cbxSchoolType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxSchoolType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TypeSchool", "Name", 120)});
            this.cbxSchoolType.Properties.DisplayMember = "TypeSchool";
            this.cbxSchoolType.Properties.NullText = "";
            this.cbxSchoolType.Properties.ValueMember = "TypeSchoolID";
            this.cbxSchoolType.Size = new System.Drawing.Size(121, 20);
            this.cbxSchoolType.TabIndex = 1;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(6, 216);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(58, 13);
            this.lblNote.TabIndex = 60;
            this.lblNote.Text = "First name:";
            // 
            // lblRefPerson
            // 
            this.lblRefPerson.AutoSize = true;
            this.lblRefPerson.Location = new System.Drawing.Point(6, 193);
            this.lblRefPerson.Name = "lblRefPerson";
            this.lblRefPerson.Size = new System.Drawing.Size(58, 13);
            this.lblRefPerson.TabIndex = 60;
            this.lblRefPerson.Text = "First name:";
            // 
            // txtCurrentSalary
            // 
            this.txtCurrentSalary.Location = new System.Drawing.Point(308, 35);
            this.txtCurrentSalary.Name = "txtCurrentSalary";
            this.txtCurrentSalary.Properties.MaxLength = 50;
            this.txtCurrentSalary.Size = new System.Drawing.Size(172, 20);
            this.txtCurrentSalary.TabIndex = 5;
            // 
            // lblExperience
            // 
            this.lblExperience.AutoSize = true;
            this.lblExperience.Location = new System.Drawing.Point(6, 105);
            this.lblExperience.Name = "lblExperience";
            this.lblExperience.Size = new System.Drawing.Size(58, 13);
            this.lblExperience.TabIndex = 60;
            this.lblExperience.Text = "First name:";
            // 
            // lblCareerTarget
            // 
            this.lblCareerTarget.AutoSize = true;
            this.lblCareerTarget.Location = new System.Drawing.Point(6, 149);
            this.lblCareerTarget.Name = "lblCareerTarget";
            this.lblCareerTarget.Size = new System.Drawing.Size(66, 13);
            this.lblCareerTarget.TabIndex = 60;
            this.lblCareerTarget.Text = "CreerTarget:";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(114, 213);
            this.txtNote.Name = "txtNote";
            this.txtNote.Properties.MaxLength = 200;
            this.txtNote.Size = new System.Drawing.Size(620, 20);
            this.txtNote.TabIndex = 11;
            // 
            // txtRefPerson
            // 
            this.txtRefPerson.Location = new System.Drawing.Point(114, 190);
            this.txtRefPerson.Name = "txtRefPerson";
            this.txtRefPerson.Properties.MaxLength = 200;
            this.txtRefPerson.Size = new System.Drawing.Size(620, 20);
            this.txtRefPerson.TabIndex = 10;
            // 
            // txtExpectSalary
            // 
            this.txtExpectSalary.Location = new System.Drawing.Point(562, 35);
            this.txtExpectSalary.Name = "txtExpectSalary";
            this.txtExpectSalary.Properties.MaxLength = 50;
            this.txtExpectSalary.Size = new System.Drawing.Size(172, 20);
            this.txtExpectSalary.TabIndex = 6;
            // 
            // lblSkill
            // 
            this.lblSkill.AutoSize = true;
            this.lblSkill.Location = new System.Drawing.Point(6, 61);
            this.lblSkill.Name = "lblSkill";
            this.lblSkill.Size = new System.Drawing.Size(58, 13);
            this.lblSkill.TabIndex = 60;
            this.lblSkill.Text = "First name:";
            // 
            // txtForeignLanguage
            // 
            this.txtForeignLanguage.Location = new System.Drawing.Point(562, 12);
            this.txtForeignLanguage.Name = "txtForeignLanguage";
            this.txtForeignLanguage.Properties.MaxLength = 50;
            this.txtForeignLanguage.Size = new System.Drawing.Size(172, 20);
            this.txtForeignLanguage.TabIndex = 3;
            // 
            // lblExpectSalary
            // 
            this.lblExpectSalary.AutoSize = true;
            this.lblExpectSalary.Location = new System.Drawing.Point(489, 38);
            this.lblExpectSalary.Name = "lblExpectSalary";
            this.lblExpectSalary.Size = new System.Drawing.Size(58, 13);
            this.lblExpectSalary.TabIndex = 60;
            this.lblExpectSalary.Text = "First name:";
            // 
            // lblCurrentSalary
            // 
            this.lblCurrentSalary.AutoSize = true;
            this.lblCurrentSalary.Location = new System.Drawing.Point(246, 38);
            this.lblCurrentSalary.Name = "lblCurrentSalary";
            this.lblCurrentSalary.Size = new System.Drawing.Size(58, 13);
            this.lblCurrentSalary.TabIndex = 60;
            this.lblCurrentSalary.Text = "First name:";
            // 
            // lblForeignLanguage
            // 
            this.lblForeignLanguage.AutoSize = true;
            this.lblForeignLanguage.Location = new System.Drawing.Point(489, 15);
            this.lblForeignLanguage.Name = "lblForeignLanguage";
            this.lblForeignLanguage.Size = new System.Drawing.Size(58, 13);
            this.lblForeignLanguage.TabIndex = 60;
            this.lblForeignLanguage.Text = "First name:";
            // 
            // txtWorkSenior
            // 
            this.txtWorkSenior.Location = new System.Drawing.Point(114, 35);
            this.txtWorkSenior.Name = "txtWorkSenior";
            this.txtWorkSenior.Properties.MaxLength = 50;
            this.txtWorkSenior.Size = new System.Drawing.Size(121, 20);
            this.txtWorkSenior.TabIndex = 4;
            // 
            // lblWorkSenior
            // 
            this.lblWorkSenior.AutoSize = true;
            this.lblWorkSenior.Location = new System.Drawing.Point(6, 38);
            this.lblWorkSenior.Name = "lblWorkSenior";
            this.lblWorkSenior.Size = new System.Drawing.Size(58, 13);
            this.lblWorkSenior.TabIndex = 60;
            this.lblWorkSenior.Text = "First name:";
            // 
            // txtMainSubject
            // 
            this.txtMainSubject.Location = new System.Drawing.Point(308, 12);
            this.txtMainSubject.Name = "txtMainSubject";
            this.txtMainSubject.Properties.MaxLength = 50;
            this.txtMainSubject.Size = new System.Drawing.Size(173, 20);
            this.txtMainSubject.TabIndex = 2;
            // 
            // lblEducation
            // 
            this.lblEducation.AutoSize = true;
            this.lblEducation.Location = new System.Drawing.Point(244, 15);
            this.lblEducation.Name = "lblEducation";
            this.lblEducation.Size = new System.Drawing.Size(58, 13);
            this.lblEducation.TabIndex = 60;
            this.lblEducation.Text = "First name:";
            // 
            // lblCertificate
            // 
            this.lblCertificate.AutoSize = true;
            this.lblCertificate.Location = new System.Drawing.Point(6, 15);
            this.lblCertificate.Name = "lblCertificate";
            this.lblCertificate.Size = new System.Drawing.Size(58, 13);
            this.lblCertificate.TabIndex = 58;
            this.lblCertificate.Text = "First name:";
            // 
            // grbThongTinUngTuyen
            // 
            this.grbThongTinUngTuyen.Controls.Add(this.cbxRecruitment);
            this.grbThongTinUngTuyen.Controls.Add(this.lblREcruitmentTerm);
            this.grbThongTinUngTuyen.Controls.Add(this.cbxInterviewStatus);
            this.grbThongTinUngTuyen.Controls.Add(this.lblInterviewTime);
            this.grbThongTinUngTuyen.Controls.Add(this.cbxPosition);
            this.grbThongTinUngTuyen.Controls.Add(this.lblPosition);
            this.grbThongTinUngTuyen.Controls.Add(this.cbxCandidateStatus);
            this.grbThongTinUngTuyen.Controls.Add(this.cbxDepartment);
            this.grbThongTinUngTuyen.Controls.Add(this.dtpSubmitdate);
            this.grbThongTinUngTuyen.Controls.Add(this.lblSubmitDate);
            this.grbThongTinUngTuyen.Controls.Add(this.lblStatus);
            this.grbThongTinUngTuyen.Controls.Add(this.lblDepartment);
            this.grbThongTinUngTuyen.Location = new System.Drawing.Point(4, 420);
            this.grbThongTinUngTuyen.Name = "grbThongTinUngTuyen";
            this.grbThongTinUngTuyen.Size = new System.Drawing.Size(740, 68);
            this.grbThongTinUngTuyen.TabIndex = 2;
            this.grbThongTinUngTuyen.TabStop = false;
            this.grbThongTinUngTuyen.Text = "Thông tin ứng tuyển";
            // 
            // cbxRecruitment
            // 
            this.cbxRecruitment.Location = new System.Drawing.Point(112, 37);
            this.cbxRecruitment.Name = "cbxRecruitment";
            this.cbxRecruitment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxRecruitment.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RecruitmentName", "Name", 120)});
            this.cbxRecruitment.Properties.DisplayMember = "RecruitmentName";
            this.cbxRecruitment.Properties.NullText = "";
            this.cbxRecruitment.Properties.ValueMember = "RecruitmentID";
            this.cbxRecruitment.Size = new System.Drawing.Size(146, 20);
            this.cbxRecruitment.TabIndex = 3;
            // 
            // lblREcruitmentTerm
            // 
            this.lblREcruitmentTerm.AutoSize = true;
            this.lblREcruitmentTerm.Location = new System.Drawing.Point(6, 44);
            this.lblREcruitmentTerm.Name = "lblREcruitmentTerm";
            this.lblREcruitmentTerm.Size = new System.Drawing.Size(58, 13);
            this.lblREcruitmentTerm.TabIndex = 58;
            this.lblREcruitmentTerm.Text = "First name:";
            // 
            // cbxInterviewStatus
            // 
            this.cbxInterviewStatus.Location = new System.Drawing.Point(395, 37);
            this.cbxInterviewStatus.Name = "cbxInterviewStatus";
            this.cbxInterviewStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxInterviewStatus.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("InterviewName", "Name", 120)});
            this.cbxInterviewStatus.Properties.DisplayMember = "InterviewName";
            this.cbxInterviewStatus.Properties.NullText = "";
            this.cbxInterviewStatus.Properties.ValueMember = "InterviewID";
            this.cbxInterviewStatus.Size = new System.Drawing.Size(101, 20);
            this.cbxInterviewStatus.TabIndex = 4;
            // 
            // lblInterviewTime
            // 
            this.lblInterviewTime.AutoSize = true;
            this.lblInterviewTime.Location = new System.Drawing.Point(267, 44);
            this.lblInterviewTime.Name = "lblInterviewTime";
            this.lblInterviewTime.Size = new System.Drawing.Size(58, 13);
            this.lblInterviewTime.TabIndex = 58;
            this.lblInterviewTime.Text = "First name:";
            // 
            // cbxPosition
            // 
            this.cbxPosition.Location = new System.Drawing.Point(588, 13);
            this.cbxPosition.Name = "cbxPosition";
            this.cbxPosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxPosition.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PositionName", "Name", 120)});
            this.cbxPosition.Properties.DisplayMember = "PositionName";
            this.cbxPosition.Properties.NullText = "";
            this.cbxPosition.Properties.ValueMember = "PositionID";
            this.cbxPosition.Size = new System.Drawing.Size(146, 20);
            this.cbxPosition.TabIndex = 2;
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new System.Drawing.Point(505, 20);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(58, 13);
            this.lblPosition.TabIndex = 58;
            this.lblPosition.Text = "First name:";
            // 
            // cbxCandidateStatus
            // 
            this.cbxCandidateStatus.Location = new System.Drawing.Point(588, 37);
            this.cbxCandidateStatus.Name = "cbxCandidateStatus";
            this.cbxCandidateStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxCandidateStatus.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CandidateStatusName", "Name", 120)});
            this.cbxCandidateStatus.Properties.DisplayMember = "CandidateStatusName";
            this.cbxCandidateStatus.Properties.NullText = "";
            this.cbxCandidateStatus.Properties.ValueMember = "CandidateStatusID";
            this.cbxCandidateStatus.Size = new System.Drawing.Size(146, 20);
            this.cbxCandidateStatus.TabIndex = 5;
            // 
            // cbxDepartment
            // 
            this.cbxDepartment.Location = new System.Drawing.Point(334, 13);
            this.cbxDepartment.Name = "cbxDepartment";
            this.cbxDepartment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxDepartment.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DepartmentName", "Name", 120)});
            this.cbxDepartment.Properties.DisplayMember = "DepartmentName";
            this.cbxDepartment.Properties.NullText = "";
            this.cbxDepartment.Properties.ValueMember = "DepartmentID";
            this.cbxDepartment.Size = new System.Drawing.Size(165, 20);
            this.cbxDepartment.TabIndex = 1;
            // 
            // dtpSubmitdate
            // 
            this.dtpSubmitdate.EditValue = null;
            this.dtpSubmitdate.Location = new System.Drawing.Point(112, 13);
            this.dtpSubmitdate.Name = "dtpSubmitdate";
            this.dtpSubmitdate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpSubmitdate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpSubmitdate.Size = new System.Drawing.Size(108, 20);
            this.dtpSubmitdate.TabIndex = 0;
            // 
            // lblSubmitDate
            // 
            this.lblSubmitDate.AutoSize = true;
            this.lblSubmitDate.Location = new System.Drawing.Point(6, 20);
            this.lblSubmitDate.Name = "lblSubmitDate";
            this.lblSubmitDate.Size = new System.Drawing.Size(48, 13);
            this.lblSubmitDate.TabIndex = 22;
            this.lblSubmitDate.Text = "Birthday:";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(502, 44);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(58, 13);
            this.lblStatus.TabIndex = 58;
            this.lblStatus.Text = "First name:";
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Location = new System.Drawing.Point(226, 20);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(58, 13);
            this.lblDepartment.TabIndex = 58;
            this.lblDepartment.Text = "First name:";
            // 
            // CandidateInfor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(747, 535);
            this.Controls.Add(this.grbBasicInformation);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grbThongTinUngTuyen);
            this.Name = "CandidateInfor";
            this.Text = "Candidate information";
            this.Controls.SetChildIndex(this.grbThongTinUngTuyen, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.grbBasicInformation, 0);
            this.Controls.SetChildIndex(this.lblFWDecorateingLine, 0);
            this.Controls.SetChildIndex(this.pnlFWCommand, 0);
            this.pnlFWCommand.ResumeLayout(false);
            this.pnlFWClose.ResumeLayout(false);
            this.grbBasicInformation.ResumeLayout(false);
            this.grbBasicInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReligion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEthnic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpBirthday.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpBirthday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCandidateImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtID_Number.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBirthplace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobilePhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCandidateID.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExperience.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCareerTarget.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSkill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSchoolType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentSalary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefPerson.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpectSalary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtForeignLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkSenior.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMainSubject.Properties)).EndInit();
            this.grbThongTinUngTuyen.ResumeLayout(false);
            this.grbThongTinUngTuyen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxRecruitment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxInterviewStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCandidateStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpSubmitdate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpSubmitdate.Properties)).EndInit();
            this.ResumeLayout(false);
        }


        /// <summary>
        /// ham khoi tao
        /// </summary>
        public CandidateInfor()
        {
            // The fields are reset before InitializeComponent. Label texts are then replaced from
            // the message store by LoadLableName, which is why many designer captions look like
            // placeholders.
            components = null;
            // The array is cleared so that the form starts with no candidate until SetData
            // supplies one.
            CanInfor = null; 
            // This must run first, because LoadLableName walks the control tree that it creates.
            InitializeComponent();
            // Controls is a property and cannot be passed by ref directly, so a local copy of the
            // reference is passed instead.
            System.Windows.Forms.Control.ControlCollection ctr = this.Controls;
            TALTETRA.Component.UIMessage.LoadLableName(ref ctr);
        } // End of the CandidateInfor method

        #region internal function
        #region InitializeData
        /// <summary>
        /// Loads the lookup lists through myInitializeData. Returns true unless an exception
        /// escapes that call.
        /// </summary>
        public override bool InitializeData()
        {
            try
            {
                myInitializeData();
            }
            catch (Exception ex)
            {
                // Any exception from setup is shown to the user, and false tells the base form
                // that initialization failed.
                TALTETRA.Component.Helper.ShowException(ex, this.Name + ".InitializeData()", "Paradise - talrirex");
                return false;
            }
            return true;
        } // End of InitializeData method

        #endregion

        #region setData
        /// <summary>
        /// The parameter is either the screen's title message (or an empty string), which sets the
        /// caption and stops, or a string array holding code and name. Any other type fails the
        /// cast and is reported as an exception.
        /// </summary>
        public override void SetData(Object objParam)
        {
            string strTemp = "";
            try
            {
                // The same title message serves two purposes. It is the marker value that means
                // "caption only", and it is the prefix of the caption built below.
                strTemp = TALTETRA.Component.UIMessage.Get_Message("MunRCM010");
                // A null parameter throws on ToString here, and the catch reports it. An empty
                // string or the title itself only sets the caption; no record is loaded.
                if (strTemp.Equals(objParam.ToString()) || "".Equals(objParam.ToString()))
                {
                    this.Text = strTemp;
                    return;
                }
                this.CanInfor = (string[])objParam;
                if (this.CanInfor != null)
                {
                    // Putting the code in the box does not load anything by itself. The load
                    // happens after the try block, through the Leave handler.
                    this.txtCandidateID.Text = CanInfor[0];
                    // The caption is built as "title : code - name". For example, title "X" with
                    // {"C01","Ann"} gives "X : C01 - Ann".
                    this.Text = string.Format("{0} : {1} - {2}", strTemp, CanInfor[0], CanInfor[1]);
                }
            }
            catch (Exception ex)
            {
                // Returning here skips the load at the end of the method. After a failed call the
                // caption may already be set while the editors still show the previous record.
                TALTETRA.Component.Helper.ShowException(ex, this.Name + ".SetData()", null);
                return;
            }
            // This is reached only when the array branch ran without error. It loads the record
            // for the code just placed in the box.
            txtEmployeeID_Leave(null, null);

        } // End of SetData method
        #endregion

        #region myInitializeData

        /// <summary>
        /// Lookup lists must be loaded before any record is bound, so that the combo boxes can
        /// resolve the stored IDs. Any failure here is shown in a message box and swallowed, so
        /// InitializeData still reports success.
        /// </summary>
        private void myInitializeData()
        {
            try
            {
                // Department, interview, candidate-status and recruitment lists are each queried
                // with the current login ID. The school-type and position lists are queried
                // without parameters.
                dtDepartment = this.DBEngine.execReturnDataTable("Gen_Department_List",
                    "@LoginID", this.UserID);

                dtInterviewStatus = this.DBEngine.execReturnDataTable("Gen_Interview_List",
                    "@LoginID", this.UserID);

                dtCandidateStatus = this.DBEngine.execReturnDataTable("Gen_CandidateStatus_List",
                    "@LoginID", this.UserID);

                dtRecruitmentList = this.DBEngine.execReturnDataTable("Gen_HR_RecruitmentList",
                    "@LoginID", this.UserID);

                dtCertificate = DBEngine.execReturnDataTable("MD_SchoolType_List");

                // Each combo box gets its list before a starting value is set. The starting value
                // is matched against the list's ValueMember column.
                cbxSchoolType.Properties.DataSource = dtCertificate;
                cbxSchoolType.EditValue = 0;

                // The position list is fetched here but assigned to its box only further down,
                // after the other boxes are set up.
                dtPosition = DBEngine.execReturnDataTable("Gen_Position_List");
                cbxDepartment.Properties.DataSource = dtDepartment;

                cbxRecruitment.Properties.DataSource = dtRecruitmentList;
                cbxInterviewStatus.Properties.DataSource = dtInterviewStatus;

                cbxInterviewStatus.EditValue = 0;

                cbxCandidateStatus.Properties.DataSource = dtCandidateStatus;
                cbxCandidateStatus.EditValue = 0;

                cbxPosition.Properties.DataSource = dtPosition;
                // The position box starts at -1 while the other boxes start at 0. Loading a record
                // then overwrites it with the row's value, which is 0 when the value is null.
                cbxPosition.EditValue = -1;
            }
            catch (Exception ex)
            {
                // Shows the error text followed by the method name. Execution then continues, so
                // any lists loaded before the failure stay attached and the rest remain unset.
                System.Windows.Forms.MessageBox.Show(ex.Message + "/" + this.Name + ".myInitializeData()");
            }
        }
        #endregion

        private void imgEmployeeImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog oFileDialog = new OpenFileDialog();
            // The filter offers JPEG, bitmap and all files. A file picked under the last filter
            // that is not an image fails in Image.FromFile and is reported.
            oFileDialog.Filter = "Jpeg files (*.jpg)|*.jpg|Bitmap files(*.bmp)|*.bmp|All file (*.*)|*.*";
            oFileDialog.Title = "Talrirex";

            // Cancelling the dialog leaves the current photo and the row untouched.
            if (oFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Image.FromFile keeps the file locked for as long as the image lives.
                    // Unreadable files are reported through the catch and leave the current photo
                    // unchanged.
                    imgCandidateImage.Image = Image.FromFile(oFileDialog.FileName);
                }
                catch (Exception ex)
                {
                    Helper.ShowException(ex, this.Name, "btnBrowse_Click");
                }
            }
        }

        #region Load value to form
        /// <summary>
        /// SetData also calls this handler directly with null arguments, so it must not depend on
        /// sender or e.
        /// </summary>
        private void txtEmployeeID_Leave(object sender, System.EventArgs e)
        {
            // An empty or blank code triggers no lookup, so the previous bindings stay in place.
            if (!this.txtCandidateID.Text.Trim().Equals(""))
            {
                LoadCandidateInformation();
            }
        }

        /// <summary>
        /// Load thông tin nhân viên
        /// add new nếu như nhân viên không tồn tại
        /// </summary>
        private void LoadCandidateInformation()
        {
            /*Tim thong tin candidate*/
            dtCandidate = this.DBEngine.execReturnDataTable("HR_Candidate_List",
                    "@LoginID", this.UserID,
                    "@CandidateID", this.txtCandidateID.Text);

            /*Khi tim khong thay add new*/
            if (dtCandidate.Rows.Count <= 0)
            {
                // When no record matches the typed code, a blank row is added under that code with
                // Sex true and Ethnic "Kinh" as starting values. The form then stays in add mode,
                // with the caret moved to the last-name box.
                CRowUtility.addNewRow(dtCandidate, "CandidateID", this.txtCandidateID.Text,
                    "Sex", true, "Ethnic", "Kinh");
                this.txtLastname.Focus();
                isAddNewCandidate = true;
            }


            // These handlers are attached on every lookup, and the previous table's handlers are
            // never detached. Any change to a cell or row sets DirtyData, and that includes the
            // null-to-zero defaults written below, so a record that was only loaded already counts
            // as dirty.
            dtCandidate.RowChanged += new DataRowChangeEventHandler(dtCandidate_RowChanged);

            dtCandidate.ColumnChanged += new DataColumnChangeEventHandler(dtCandidate_ColumnChanged);

            // Bindings are cleared before they are re-added because this method runs again each
            // time the code box loses focus. Adding a second binding to the same EditValue
            // property would throw.
            txtBirthplace.DataBindings.Clear();
            txtCareerTarget.DataBindings.Clear();
            txtContactAddress.DataBindings.Clear();
            txtCurrentSalary.DataBindings.Clear();
            txtEmail.DataBindings.Clear();
            txtEthnic.DataBindings.Clear();
            txtExpectSalary.DataBindings.Clear();
            txtExperience.DataBindings.Clear();
            txtFirstName.DataBindings.Clear();
            txtForeignLanguage.DataBindings.Clear();
            txtID_Number.DataBindings.Clear();
            txtLastname.DataBindings.Clear();
            txtMainSubject.DataBindings.Clear();
            txtMobilePhone.DataBindings.Clear();
            txtNote.DataBindings.Clear();
            txtPhone.DataBindings.Clear();
            txtRefPerson.DataBindings.Clear();
            txtReligion.DataBindings.Clear();
            txtSkill.DataBindings.Clear();
            txtWorkSenior.DataBindings.Clear();

            // The lookup, date, radio and picture editors are cleared too, and each is bound again
            // below to the new table.
            cbxCandidateStatus.DataBindings.Clear();
            cbxDepartment.DataBindings.Clear();
            cbxInterviewStatus.DataBindings.Clear();
            cbxPosition.DataBindings.Clear();
            cbxRecruitment.DataBindings.Clear();
            cbxSchoolType.DataBindings.Clear();
            dtpBirthday.DataBindings.Clear();
            dtpSubmitdate.DataBindings.Clear();
            radSex.DataBindings.Clear();
            imgCandidateImage.DataBindings.Clear();

            // Every binding targets the whole table, and only Rows[0] is ever read or saved. The
            // lookup therefore has to return at most one row per code.
            this.txtBirthplace.DataBindings.Add("EditValue", this.dtCandidate, "BirthPlace");
            // These column names must match both the query's result columns and the names Commit
            // reads back, for example CreerTarget here and in the save call.
            this.txtCareerTarget.DataBindings.Add("EditValue", this.dtCandidate, "CreerTarget");
            this.txtContactAddress.DataBindings.Add("EditValue", this.dtCandidate, "ContactAddress");
            this.txtCurrentSalary.DataBindings.Add("EditValue", this.dtCandidate, "CurrentSalary");
            this.txtEmail.DataBindings.Add("EditValue", this.dtCandidate, "Email");
            this.txtEthnic.DataBindings.Add("EditValue", this.dtCandidate, "Ethnic");
            this.txtExpectSalary.DataBindings.Add("EditValue", this.dtCandidate, "ExpectSalary");
            this.txtExperience.DataBindings.Add("EditValue", this.dtCandidate, "Experience");
            this.txtFirstName.DataBindings.Add("EditValue", this.dtCandidate, "FirstName");
            this.txtForeignLanguage.DataBindings.Add("EditValue", this.dtCandidate, "ForeignLanguage");
            this.txtID_Number.DataBindings.Add("EditValue", this.dtCandidate, "ID_Number");
            this.txtLastname.DataBindings.Add("EditValue", this.dtCandidate, "LastName");
            // The box named txtMainSubject edits the Education column. This column is sent as
            // @Education on save.
            this.txtMainSubject.DataBindings.Add("EditValue", this.dtCandidate, "Education");
            this.txtMobilePhone.DataBindings.Add("EditValue", this.dtCandidate, "Mobile");
            this.txtNote.DataBindings.Add("EditValue", this.dtCandidate, "Note");
            this.txtPhone.DataBindings.Add("EditValue", this.dtCandidate, "Phone");
            this.txtRefPerson.DataBindings.Add("EditValue", this.dtCandidate, "ReferencePerson");
            this.txtReligion.DataBindings.Add("EditValue", this.dtCandidate, "Religion");
            this.txtSkill.DataBindings.Add("EditValue", this.dtCandidate, "Skill");
            this.txtWorkSenior.DataBindings.Add("EditValue", this.dtCandidate, "WorkSenior");

            // A DBNull foreign key is replaced with 0 before binding, so each lookup box opens on
            // the 0 entry of its list rather than on an unset value. This writes into the row, so
            // Commit sends 0 for any key the user never chose.
            if (dtCandidate.Rows[0]["CandidateStatusID"]== DBNull.Value)
                dtCandidate.Rows[0]["CandidateStatusID"]= 0;
            this.cbxCandidateStatus.DataBindings.Add("EditValue", this.dtCandidate, "CandidateStatusID");

            if (dtCandidate.Rows[0]["DepartmentID"]==DBNull.Value)
                dtCandidate.Rows[0]["DepartmentID"]=0;
            this.cbxDepartment.DataBindings.Add("EditValue", this.dtCandidate, "DepartmentID");

            if (dtCandidate.Rows[0]["InterviewID"] == DBNull.Value)
                dtCandidate.Rows[0]["InterviewID"] = 0;
            this.cbxInterviewStatus.DataBindings.Add("EditValue", this.dtCandidate, "InterviewID");

            if (dtCandidate.Rows[0]["PositionID"] == DBNull.Value)
                dtCandidate.Rows[0]["PositionID"] = 0;
            this.cbxPosition.DataBindings.Add("EditValue", this.dtCandidate, "PositionID");

            if (dtCandidate.Rows[0]["RecruitmentID"]==DBNull.Value)
                dtCandidate.Rows[0]["RecruitmentID"]=0;
            this.cbxRecruitment.DataBindings.Add("EditValue", this.dtCandidate, "RecruitmentID");

            if (dtCandidate.Rows[0]["SchoolTypeID"] == DBNull.Value)
                dtCandidate.Rows[0]["SchoolTypeID"] = 0;
            this.cbxSchoolType.DataBindings.Add("EditValue", this.dtCandidate, "SchoolTypeID");

            // Dates, sex and photo are bound as stored, with no default. A DBNull in any of them
            // is passed unchanged to the save command.
            this.dtpBirthday.DataBindings.Add("EditValue", this.dtCandidate, "Birthday");
            this.dtpSubmitdate.DataBindings.Add("EditValue", this.dtCandidate, "SubmitDate");
            this.radSex.DataBindings.Add("EditValue", this.dtCandidate, "Sex");
            this.imgCandidateImage.DataBindings.Add("EditValue", this.dtCandidate, "Photo");

        }

        #endregion

        #region commit data
        /// <summary>
        /// The whole save runs in one transaction: commit on success, rollback and rethrow on any
        /// failure. The wait cursor is reset only on the success path.
        /// </summary>
        public override bool Commit()
        {
            // The wait cursor covers both the database call and the confirmation message.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The transaction is opened before the row check. Both branches of that check
                // therefore end in commit, or in rollback on error.
                this.DBEngine.beginTransaction();

                // When no candidate has been loaded, nothing is executed, yet the empty
                // transaction still commits and the success message still shows.
                if (dtCandidate != null && dtCandidate.Rows.Count > 0)
                {
                    DataRow dr = dtCandidate.Rows[0];

                    // Values are read from the bound row and not from the controls. The only
                    // exception is the candidate code, which is taken from the text box, so typing
                    // a new code after a load saves the loaded row under that new code.
                    this.DBEngine.exec("HR_Candidate_save",
                        "@CandidateID", this.txtCandidateID.Text,
                        "@RecruitmentID",  dr["RecruitmentID"],
                        "@ID_Number", dr["ID_Number"],
                        "@LastName", dr["LastName"],
                        "@FirstName", dr["FirstName"],
                        "@Phone", dr["Phone"],
                        "@Mobile", dr["Mobile"],
                        "@Email", dr["Email"],
                        "@ContactAddress", dr["ContactAddress"],
                        "@Birthday", dr["Birthday"],
                        "@Photo", dr["Photo"],
                        "@Sex", dr["Sex"],
                        "@BirthPlace", dr["BirthPlace"],
                        "@Ethnic", dr["Ethnic"],
                        "@Religion", dr["Religion"],
                        "@Certificate", dr["Certificate"],
                        "@ForeignLanguage", dr["ForeignLanguage"],
                        "@WorkSenior", dr["WorkSenior"],
                        "@Experience", dr["Experience"],
                        "@Education", dr["Education"],
                        "@SchoolTypeID", dr["SchoolTypeID"],
                        "@Skill", dr["Skill"],
                        "@CreerTarget", dr["CreerTarget"],
                        "@ReferencePerson", dr["ReferencePerson"],
                        "@DepartmentiD",  dr["DepartmentiD"],
                        "@PositionID", dr["PositionID"],
                        "@SubmitDate", dr["SubmitDate"],
                        "@CurrentSalary", dr["CurrentSalary"],
                        "@ExpectSalary", dr["ExpectSalary"],
                        "@CandidateStatusID", dr["CandidateStatusID"],
                        "@InterviewID", dr["InterviewID"],
                        "@Note", dr["Note"],
                        "@LoginID", this.UserID);
                }

                this.DBEngine.commit();
                // The success message is shown only after commit returns. A failure while showing
                // it still leads to rollback in the catch.
                TALTETRA.Component.UIMessage.ShowMessage("SAVEDSUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // The exception is rethrown after rollback, so the caller, not this method,
                // decides how a failed save is reported.
                this.DBEngine.rollback();
                throw ex;
            }

            this.Cursor = Cursors.Default;
            // The method only ever returns true. A failed save leaves by throwing instead of
            // returning false.
            return true;
        }
        #endregion 

        /// <summary>
        /// Returns true when nothing is dirty, when the user cancels the prompt, and after a
        /// rollback. It returns false only when the prompt or the rejection throws.
        /// </summary>
        public override bool OnReset()
        {
            try
            {
                // Only unsaved edits prompt. Rejecting restores the row's last accepted values;
                // for a newly added row, that removes the row itself.
                if (DirtyData)
                {
                    if (TALTETRA.Component.UIMessage.ShowMessage(5, MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // The bound editors show the restored values once the table rolls back.
                        dtCandidate.RejectChanges();
                        // The caret goes back to the code box so that another code can be typed
                        // straight away.
                        this.txtCandidateID.Focus();
                        // DirtyData is cleared after the rejection, so any change event raised
                        // while rolling back cannot leave the flag set.
                        DirtyData = false;
                    }
                }

            }
            catch (Exception)
            {
                MessageBox.Show(this.Name + ".OnReset");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Raised for each cell change in the bound table, including edits pushed from the editors
        /// and defaults written during a load.
        /// </summary>
        private void dtCandidate_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            DirtyData = true;
        }

        /// <summary>
        /// Raised when a row in the bound table changes as a whole, such as when a blank row is
        /// added for a new code.
        /// </summary>
        private void dtCandidate_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DirtyData = true;
        }
        #endregion

        /// <summary>
        /// Only F3 is handled. Every other key passes through without effect.
        /// </summary>
        private void txtCandidateID_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                try
                {
                    // F3 opens a picker over the candidate table. Tab is then sent so that the
                    // Leave handler fires and loads the picked code.
                    CommonForm.DataSettingList frmSettingData = new CommonForm.DataSettingList("tblHR_Candidate");
                    // Shown modally. Its dialog result is not checked, so the code always comes
                    // from GetData afterward.
                    frmSettingData.ShowDialog();

                    // GetData() must return a value here: a null result throws on ToString and is
                    // reported by the catch.
                    this.txtCandidateID.EditValue = frmSettingData.GetData().ToString();
                    SendKeys.Send("{TAB}");
                }
                catch (Exception ex)
                {
                    TALTETRA.Component.Helper.ShowException(ex, this.Name, "txtEmployeeID_KeyUp");
                }
            } //end if
        }

    } // End of CandidateInfor clas
} // End of TALTETRA.Recruitment namespace
