/*
 * Builds a fixed-size about box in code, with the localized program name, the executing assembly's
 * version and an OK button that closes it with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SolviDor.Properties;

namespace SolviDor {
    /// <summary>
    /// Zeigt den Namen des Programms und die Version der Assembly.
    /// </summary>
    public class dlgAbout : Form {
        private Label lblName;
        private Label lblVersion;
        private Button pbOk;

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.lblVersion = new Label();
            this.pbOk = new Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new Font("Verdana", 12F, FontStyle.Bold);
            this.lblName.Location = new Point(15, 15);
            this.lblName.Name = "lblName";
            this.lblName.Text = strings.SolviDor;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(16, 45);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = string.Format("Version {0}", Assembly.GetExecutingAssembly().GetName().Version);
            // 
            // pbOk
            // 
            this.pbOk.DialogResult = DialogResult.OK;
            this.pbOk.Location = new Point(187, 75);
            this.pbOk.Name = "pbOk";
            this.pbOk.Size = new Size(87, 24);
            this.pbOk.Text = strings.Ok;
            this.pbOk.UseVisualStyleBackColor = true;
            // 
            // dlgAbout
            // 
            this.AcceptButton = this.pbOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(286, 111);
            this.Controls.Add(this.pbOk);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgAbout";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = strings.ÜberSolviDor;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public dlgAbout()
        {
            InitializeComponent();
        }
    }
}
