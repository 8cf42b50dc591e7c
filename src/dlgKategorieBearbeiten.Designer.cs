namespace SolviDor {
	partial class dlgKategorieBearbeiten {
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblFarbe;
		private System.Windows.Forms.TextBox dfName;
		private System.Windows.Forms.Button pbOk;
		private System.Windows.Forms.Button pbAbbrechen;
		private System.Windows.Forms.Button pbFarben;
		private mImageComboBox cbFarbe;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ToolTip tooltipHelp;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgKategorieBearbeiten));
			this.lblName = new System.Windows.Forms.Label();
			this.lblFarbe = new System.Windows.Forms.Label();
			this.dfName = new System.Windows.Forms.TextBox();
			this.pbOk = new System.Windows.Forms.Button();
			this.pbAbbrechen = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pbFarben = new System.Windows.Forms.Button();
			this.tooltipHelp = new System.Windows.Forms.ToolTip(this.components);
			this.cbFarbe = new mImageComboBox();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(15, 16);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(38, 13);
			this.lblName.TabIndex = 0;
			this.lblName.Text = SolviDor.Properties.strings.Name;
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFarbe
			// 
			this.lblFarbe.AutoSize = true;
			this.lblFarbe.Location = new System.Drawing.Point(16, 42);
			this.lblFarbe.Name = "lblFarbe";
			this.lblFarbe.Size = new System.Drawing.Size(37, 13);
			this.lblFarbe.TabIndex = 2;
			this.lblFarbe.Text = SolviDor.Properties.strings.Farbe;
			// 
			// dfName
			// 
			this.dfName.Location = new System.Drawing.Point(60, 12);
			this.dfName.Name = "dfName";
			this.dfName.Size = new System.Drawing.Size(302, 20);
			this.dfName.TabIndex = 1;
			// 
			// pbOk
			// 
			this.pbOk.Location = new System.Drawing.Point(184, 84);
			this.pbOk.Name = "pbOk";
			this.pbOk.Size = new System.Drawing.Size(87, 24);
			this.pbOk.TabIndex = 8;
			this.pbOk.Text = SolviDor.Properties.strings.Ok;
			this.pbOk.UseVisualStyleBackColor = true;
			this.pbOk.Click += new System.EventHandler(this.pbOk_Click);
			// 
			// pbAbbrechen
			// 
			this.pbAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.pbAbbrechen.Location = new System.Drawing.Point(275, 84);
			this.pbAbbrechen.Name = "pbAbbrechen";
			this.pbAbbrechen.Size = new System.Drawing.Size(87, 24);
			this.pbAbbrechen.TabIndex = 9;
			this.pbAbbrechen.Text = SolviDor.Properties.strings.Abbrechen;
			this.pbAbbrechen.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.DarkGray;
			this.panel1.Location = new System.Drawing.Point(12, 71);
			this.panel1.MaximumSize = new System.Drawing.Size(700, 1);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(350, 1);
			this.panel1.TabIndex = 7;
			// 
			// pbFarben
			// 
			this.pbFarben.Image = SolviDor.Properties.Resources._1354630149_color;
			this.pbFarben.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pbFarben.Location = new System.Drawing.Point(261, 36);
			this.pbFarben.Name = "pbFarben";
			this.pbFarben.Size = new System.Drawing.Size(101, 24);
			this.pbFarben.TabIndex = 4;
			this.pbFarben.Text = SolviDor.Properties.strings.Farben;
			this.pbFarben.UseVisualStyleBackColor = true;
			this.pbFarben.Click += new System.EventHandler(this.pbFarben_Click);
			// 
			// tooltipHelp
			// 
			this.tooltipHelp.AutomaticDelay = 0;
			this.tooltipHelp.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			// 
			// cbFarbe
			// 
			this.cbFarbe.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbFarbe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFarbe.FormattingEnabled = true;
			this.cbFarbe.ImageList = null;
			this.cbFarbe.Location = new System.Drawing.Point(60, 38);
			this.cbFarbe.MinimumSize = new System.Drawing.Size(4, 0);
			this.cbFarbe.Name = "cbFarbe";
			this.cbFarbe.Size = new System.Drawing.Size(195, 21);
			this.cbFarbe.TabIndex = 3;
			// 
			// dlgKategorieBearbeiten
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(374, 116);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.cbFarbe);
			this.Controls.Add(this.pbFarben);
			this.Controls.Add(this.pbAbbrechen);
			this.Controls.Add(this.pbOk);
			this.Controls.Add(this.dfName);
			this.Controls.Add(this.lblFarbe);
			this.Controls.Add(this.lblName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgKategorieBearbeiten";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = SolviDor.Properties.strings.Kategoriebearbeiten;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
