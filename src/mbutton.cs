/*
 * Holds two unrelated UI types. mToolStripButton is a toolbar button tied to a Kategorie: while
 * checked, it draws a 2-pixel border in the category's color and a translucent wash of that color
 * over its normal look. dlgJson is a small form whose Sync button posts form-encoded login fields
 * to a web API. It reads the JSON array in the reply into a list of NotizSync records and shows
 * how many arrived. NotizenToSync is set only by Json_post, so the click handler reads it only
 * after that call returns.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.IO;
// externe bibliotheken mittels nuggets:
// newtonsoft.json <- wird für json benötogt
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SQLite;
using SolviDor.Global;
using System.Collections.Generic;
using System.Linq;

namespace SolviDor {
	public class mToolStripButton : ToolStripButton {
		Kategorie _kategorie;
		public Kategorie Kategorie {
			get { return _kategorie; }
			set { _kategorie = value; }
		}
		protected override void OnClick(EventArgs e) {
			base.OnClick(e);
		}
		protected override void OnCheckedChanged(EventArgs e) {
			base.OnCheckedChanged(e);
		}
		/// <summary>
		/// The overlay is drawn after base painting so it covers the normal look, and nothing extra
		/// is drawn when the button is unchecked or has no category.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			if (Checked && this.Kategorie != null) {
				// Alpha 50 out of 255 keeps the fill faint enough that the button's text and image
				// stay visible.
				using (Brush b = new SolidBrush(Color.FromArgb(50, Kategorie.Farbe.R, Kategorie.Farbe.G, Kategorie.Farbe.B)))
				using (Pen p = new Pen(Kategorie.Farbe, 2)) {
					e.Graphics.DrawRectangle(p, new Rectangle(0, 0, Width, Height));
					e.Graphics.FillRectangle(b, 0, 0, Width, Height);
				}
			}
		}
	}

	public class dlgJson : Form {
		System.ComponentModel.IContainer components = null;
		Button button1;
		Label label1;
		List<NotizSync> NotizenToSync;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent() {
			this.button1 = new Button();
			this.label1 = new Label();
			this.SuspendLayout();
			this.button1.Location = new Point(28, 35);
			this.button1.Name = "button1";
			this.button1.Size = new Size(75, 23);
			this.button1.TabIndex = 0;
			this.button1.Text = "Sync";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			this.label1.AutoSize = true;
			this.label1.Location = new Point(25, 75);
			this.label1.Name = "label1";
			this.label1.Size = new Size(35, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "label1";
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(601, 261);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.Name = "dlgJson";
			this.Text = "dlgJson";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public dlgJson() {
			InitializeComponent();
		}

		/// <summary>
		/// Runs synchronously on the calling thread: it waits for both the upload and the server's
		/// reply, then replaces NotizenToSync with the parsed array.
		/// </summary>
		void Json_post() {
			HttpWebRequest request = (HttpWebRequest) WebRequest.Create("http://localhost/solvidor/index.php/api");
			request.ContentType = "application/x-www-form-urlencoded";
			request.Accept = "application/x-www-form-urlencoded";
			request.Method = "POST";
			string antwort = "";
			// The writer must be disposed before GetResponse so that the whole body has been sent.
			using (StreamWriter writer = new StreamWriter(request.GetRequestStream())) {
				string passwort = Sys.GetMd5Hash("PASSWORD_PLACEHOLDER");
				string key = "API_KEY_PLACEHOLDER";
				string daten = "email=nutzer@sync.example&passw=" + passwort + "&key=" + key;
				writer.Write(daten);
			}
			HttpWebResponse response = (HttpWebResponse) request.GetResponse();
			using (StreamReader reader = new StreamReader(response.GetResponseStream())) {
				antwort = reader.ReadToEnd();
				NotizenToSync = JsonConvert.DeserializeObject<List<NotizSync>>(antwort);
			}
		}

		/// <summary>
		/// An error from the web request is not caught here and passes out of the click handler.
		/// </summary>
		void button1_Click(object sender, EventArgs e) {
			Json_post();
			label1.Text = string.Format("{0} Notizen gefunden, wollen Sie die Notizen herunterladen?", NotizenToSync.Count());
		}

		/// <summary>
		/// Json.NET fills these public fields by matching them to the JSON property names.
		/// </summary>
		public class NotizSync {
			public int notiz_id;
			public int category_id;
			public int user_id;
			public string notiz_titel;
			public string notiz_text;
			public string notiz_guid;
		}
	}
}
