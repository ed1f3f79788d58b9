using System;
using System.Windows.Forms;

namespace ActiveDjConsoleNetApi
{
    /// <summary>
    /// Dialog shown by ActiveDjConsoleNetApiObj.AboutBox: the control's title and version and the
    /// engine's version.
    /// </summary>
    public class AboutBoxForm : System.Windows.Forms.Form
    {
        public System.Windows.Forms.Label LabelTitle;
        public System.Windows.Forms.Label LabelControlVersion;
        public System.Windows.Forms.Label LabelEngineVersion;
        public System.Windows.Forms.Button CommandOK;

        #region " Windows Form Designer generated code "

        private void InitializeComponent()
        {
            this.LabelTitle = new System.Windows.Forms.Label();
            this.LabelControlVersion = new System.Windows.Forms.Label();
            this.LabelEngineVersion = new System.Windows.Forms.Label();
            this.CommandOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelTitle
            // 
            this.LabelTitle.Location = new System.Drawing.Point(12, 12);
            this.LabelTitle.Name = "LabelTitle";
            this.LabelTitle.Size = new System.Drawing.Size(300, 17);
            this.LabelTitle.TabIndex = 0;
            // 
            // LabelControlVersion
            // 
            this.LabelControlVersion.Location = new System.Drawing.Point(12, 36);
            this.LabelControlVersion.Name = "LabelControlVersion";
            this.LabelControlVersion.Size = new System.Drawing.Size(300, 17);
            this.LabelControlVersion.TabIndex = 1;
            // 
            // LabelEngineVersion
            // 
            this.LabelEngineVersion.Location = new System.Drawing.Point(12, 60);
            this.LabelEngineVersion.Name = "LabelEngineVersion";
            this.LabelEngineVersion.Size = new System.Drawing.Size(300, 17);
            this.LabelEngineVersion.TabIndex = 2;
            // 
            // CommandOK
            // 
            this.CommandOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CommandOK.Location = new System.Drawing.Point(239, 88);
            this.CommandOK.Name = "CommandOK";
            this.CommandOK.Size = new System.Drawing.Size(73, 25);
            this.CommandOK.TabIndex = 3;
            this.CommandOK.Text = "OK";
            // 
            // AboutBoxForm
            // 
            this.AcceptButton = this.CommandOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 125);
            this.Controls.Add(this.LabelTitle);
            this.Controls.Add(this.LabelControlVersion);
            this.Controls.Add(this.LabelEngineVersion);
            this.Controls.Add(this.CommandOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBoxForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.AboutBoxForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Set by AboutBox before the dialog is shown; Load reads the versions through it.
        /// </summary>
        internal ActiveDjConsoleNetApiObj m_djConsole;

        public AboutBoxForm()
        {
            InitializeComponent();
        }

        private void AboutBoxForm_Load(object sender, System.EventArgs e)
        {
            string strTitle = m_djConsole.GetControlTitle();
            this.Text = "About " + strTitle;
            this.LabelTitle.Text = strTitle;
            this.LabelControlVersion.Text = "API Version: " + m_djConsole.GetControlVersion();
            // The engine pads its version buffer with blanks.
            this.LabelEngineVersion.Text = "Engine Version: " + m_djConsole.GetEngineVersion().Trim();
        }
    }
}
