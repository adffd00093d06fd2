using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace ImFeelingLucky
{
	public class frmFeelingLucky : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txbxLink;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txbxSearch;
		private System.Windows.Forms.CheckBox chbxLink;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.CheckBox chbxUseLink;
		private string text = "";

		public frmFeelingLucky(string text)
		{
			InitializeComponent();
			// Checking chbxUseLink before the box is filled lets textChange copy the link into the
			// search box.
			chbxUseLink.Checked = true;
			txbxLink.Text = text;
			// Calling textChange directly copies the text even when the assignment raised no
			// TextChanged, for example with an empty string.
			this.textChange(this, null);
			if (chbxUseLink.Checked)
			{
				txbxSearch.Enabled = false;
			}
		}

		private void checkChange(object sender, EventArgs e)
		{
			// This handler is wired to both CheckStateChanged and CheckedChanged, so it can run
			// twice per toggle; it only sets Enabled, so a repeat changes nothing.
			if (!chbxUseLink.Checked)
			{
				txbxSearch.Enabled = true;
			}
			if (chbxUseLink.Checked)
			{
				txbxSearch.Enabled = false;
			}
		}

		private void textChange(object sender, EventArgs e)
		{
			// When the box is unchecked nothing is copied, so the last mirrored text stays in the
			// search box for editing.
			if (chbxUseLink.Checked)
			{
				txbxSearch.Text = txbxLink.Text;
			}
		}

		public string getText
		{
			get
			{
				// This stays empty unless OK succeeded.
				return text;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string target = "";
			if (chbxLink.Checked)
			{
				target = " target=\"_blank\"";
			}
			// Only empty strings are rejected; text made only of spaces passes.
			if (txbxSearch.Text == "" || txbxLink.Text == "")
			{
				MessageBox.Show("Sorry, not all fields have been entered correctly", "Big Fat Hairy Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				// The link text goes in as typed; the search has its HTML entities decoded and is URL
				// encoded. Searching "cats & dogs" with a new window gives
				// <a href="...&q=cats%20%26%20dogs" target="_blank">cats</a>.
				text = String.Format("<a href=\"http://www.google.com/search?btnI=I'm Feeling Lucky&q={0}\"{1}>{2}</a>", Uri.EscapeDataString(WebUtility.HtmlDecode(txbxSearch.Text)), target, txbxLink.Text);
				// The DialogResult of OK tells the caller of ShowDialog that the anchor was built.
				DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFeelingLucky));
			label1 = new System.Windows.Forms.Label();
			txbxLink = new System.Windows.Forms.TextBox();
			label2 = new System.Windows.Forms.Label();
			txbxSearch = new System.Windows.Forms.TextBox();
			chbxLink = new System.Windows.Forms.CheckBox();
			btnOK = new System.Windows.Forms.Button();
			btnCancel = new System.Windows.Forms.Button();
			chbxUseLink = new System.Windows.Forms.CheckBox();
			SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// txbxLink
			// 
			resources.ApplyResources(txbxLink, "txbxLink");
			txbxLink.Name = "txbxLink";
			txbxLink.TextChanged += new System.EventHandler(this.textChange);
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// txbxSearch
			// 
			resources.ApplyResources(txbxSearch, "txbxSearch");
			txbxSearch.Name = "txbxSearch";
			// 
			// chbxLink
			// 
			resources.ApplyResources(chbxLink, "chbxLink");
			chbxLink.Name = "chbxLink";
			chbxLink.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			resources.ApplyResources(btnOK, "btnOK");
			btnOK.Name = "btnOK";
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(btnCancel, "btnCancel");
			btnCancel.Name = "btnCancel";
			btnCancel.UseVisualStyleBackColor = true;
			// 
			// chbxUseLink
			// 
			resources.ApplyResources(chbxUseLink, "chbxUseLink");
			chbxUseLink.Name = "chbxUseLink";
			chbxUseLink.UseVisualStyleBackColor = true;
			chbxUseLink.CheckStateChanged += new System.EventHandler(this.checkChange);
			chbxUseLink.CheckedChanged += new System.EventHandler(this.checkChange);
			// 
			// frmFeelingLucky
			// 
			AcceptButton = btnOK;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = btnCancel;
			Controls.Add(chbxUseLink);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Controls.Add(chbxLink);
			Controls.Add(txbxSearch);
			Controls.Add(label2);
			Controls.Add(txbxLink);
			Controls.Add(label1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmFeelingLucky";
			ShowInTaskbar = false;
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
