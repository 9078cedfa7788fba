/*
 * A modal dialog that collects a source directory and a file pattern list. When the Plagiarize box
 * is checked, it also collects a destination directory and two HTML options. The caller reads
 * these through the public properties after ShowDialog returns OK. Ticking the box enables the
 * destination and HTML controls and relabels the Open button. The Open handler sets OK only after
 * its directory checks pass.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
namespace Plagerizer
{
	public class OpenDirectory : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button1open;
		private System.Windows.Forms.Button button1cancel;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.GroupBox groupBox1destination;
		private System.Windows.Forms.GroupBox groupBox2source;
		private System.Windows.Forms.Button button1destbro;
		private System.Windows.Forms.TextBox textBox1desttext;
		private System.Windows.Forms.TextBox textBox2srctext;
		private System.Windows.Forms.Button button2srcbro;
		private System.Windows.Forms.CheckBox checkBox2ignorehtml;
		private System.Windows.Forms.CheckBox checkBox3deletehtml;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1allowed;
		private System.Windows.Forms.HelpProvider helpProvider1;

        /// <summary>
        /// Each property reads its control live. The HTML flags keep their checked state even after
        /// unchecking Plagiarize disables them.
        /// </summary>
        public bool IsIgnoreHTML { get { return checkBox2ignorehtml.Checked; } }
        public bool IsDeleteHTML { get { return checkBox3deletehtml.Checked; } }
        public bool IsPlagerize { get { return checkBox1.Checked; } }
        /// <summary>
        /// This returns the text exactly as typed, with the default ending in a semicolon. Nothing
        /// here splits or checks the patterns.
        /// </summary>
        public string AllowedTypes { get { return textBox1allowed.Text; } }
        public string SourceDir { get { return textBox2srctext.Text; } }
        public string DstDir { get { return textBox1desttext.Text; } }

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public OpenDirectory()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OpenDirectory));
			this.button1open = new System.Windows.Forms.Button();
			this.button1cancel = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.button1destbro = new System.Windows.Forms.Button();
			this.textBox1desttext = new System.Windows.Forms.TextBox();
			this.groupBox1destination = new System.Windows.Forms.GroupBox();
			this.groupBox2source = new System.Windows.Forms.GroupBox();
			this.textBox2srctext = new System.Windows.Forms.TextBox();
			this.button2srcbro = new System.Windows.Forms.Button();
			this.checkBox2ignorehtml = new System.Windows.Forms.CheckBox();
			this.checkBox3deletehtml = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1allowed = new System.Windows.Forms.TextBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1destination.SuspendLayout();
			this.groupBox2source.SuspendLayout();
			this.SuspendLayout();
			// 
			// button1open
			// 
			this.helpProvider1.SetHelpString(this.button1open, "Begin the operation");
			this.button1open.Location = new System.Drawing.Point(432, 8);
			this.button1open.Name = "button1open";
			this.helpProvider1.SetShowHelp(this.button1open, true);
			this.button1open.Size = new System.Drawing.Size(80, 24);
			this.button1open.TabIndex = 0;
			this.button1open.Text = "Open";
			this.button1open.Click += new System.EventHandler(this.button1open_Click);
			// 
			// button1cancel
			// 
			this.button1cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1cancel.Location = new System.Drawing.Point(432, 40);
			this.button1cancel.Name = "button1cancel";
			this.button1cancel.Size = new System.Drawing.Size(80, 24);
			this.button1cancel.TabIndex = 1;
			this.button1cancel.Text = "Cancel";
			// 
			// checkBox1
			// 
			this.helpProvider1.SetHelpString(this.checkBox1, "If this is checked, each file allowed (specified by allowed type) in the source" +
				" directory will be \"plagiarized\" and deposited in the destination directory");
			this.checkBox1.Location = new System.Drawing.Point(144, 104);
			this.checkBox1.Name = "checkBox1";
			this.helpProvider1.SetShowHelp(this.checkBox1, true);
			this.checkBox1.Size = new System.Drawing.Size(136, 16);
			this.checkBox1.TabIndex = 5;
			this.checkBox1.Text = "Plagiarize";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// button1destbro
			// 
			this.button1destbro.Enabled = false;
			this.button1destbro.Location = new System.Drawing.Point(344, 16);
			this.button1destbro.Name = "button1destbro";
			this.button1destbro.Size = new System.Drawing.Size(64, 24);
			this.button1destbro.TabIndex = 8;
			this.button1destbro.Text = "Browse";
			this.button1destbro.Click += new System.EventHandler(this.button1destbro_Click);
			// 
			// textBox1desttext
			// 
			this.textBox1desttext.Enabled = false;
			this.helpProvider1.SetHelpString(this.textBox1desttext, "Destination Directory where \"plagiarized\" files will be held");
			this.textBox1desttext.Location = new System.Drawing.Point(8, 16);
			this.textBox1desttext.Name = "textBox1desttext";
			this.helpProvider1.SetShowHelp(this.textBox1desttext, true);
			this.textBox1desttext.Size = new System.Drawing.Size(328, 20);
			this.textBox1desttext.TabIndex = 6;
			this.textBox1desttext.Text = "";
			// 
			// groupBox1destination
			// 
			this.groupBox1destination.Controls.Add(this.textBox1desttext);
			this.groupBox1destination.Controls.Add(this.button1destbro);
			this.groupBox1destination.Location = new System.Drawing.Point(8, 128);
			this.groupBox1destination.Name = "groupBox1destination";
			this.groupBox1destination.Size = new System.Drawing.Size(416, 48);
			this.groupBox1destination.TabIndex = 9;
			this.groupBox1destination.TabStop = false;
			this.groupBox1destination.Text = "Destination Directory";
			// 
			// groupBox2source
			// 
			this.groupBox2source.Controls.Add(this.textBox2srctext);
			this.groupBox2source.Controls.Add(this.button2srcbro);
			this.groupBox2source.Controls.Add(this.label1);
			this.groupBox2source.Controls.Add(this.textBox1allowed);
			this.groupBox2source.Location = new System.Drawing.Point(8, 16);
			this.groupBox2source.Name = "groupBox2source";
			this.groupBox2source.Size = new System.Drawing.Size(416, 80);
			this.groupBox2source.TabIndex = 10;
			this.groupBox2source.TabStop = false;
			this.groupBox2source.Text = "Source Directory";
			// 
			// textBox2srctext
			// 
			this.helpProvider1.SetHelpString(this.textBox2srctext, "Source directory containing text files that you want to plagiarize");
			this.textBox2srctext.Location = new System.Drawing.Point(8, 16);
			this.textBox2srctext.Name = "textBox2srctext";
			this.helpProvider1.SetShowHelp(this.textBox2srctext, true);
			this.textBox2srctext.Size = new System.Drawing.Size(328, 20);
			this.textBox2srctext.TabIndex = 6;
			this.textBox2srctext.Text = "";
			// 
			// button2srcbro
			// 
			this.button2srcbro.Location = new System.Drawing.Point(344, 16);
			this.button2srcbro.Name = "button2srcbro";
			this.button2srcbro.Size = new System.Drawing.Size(64, 24);
			this.button2srcbro.TabIndex = 8;
			this.button2srcbro.Text = "Browse";
			this.button2srcbro.Click += new System.EventHandler(this.button2srcbro_Click);
			// 
			// checkBox2ignorehtml
			// 
			this.checkBox2ignorehtml.Enabled = false;
			this.helpProvider1.SetHelpString(this.checkBox2ignorehtml, "Ignore HTML Tags.  Text enclosed in HTML tags will not be \"plagiarized\" but copie" +
				"d verbatim.");
			this.checkBox2ignorehtml.Location = new System.Drawing.Point(432, 136);
			this.checkBox2ignorehtml.Name = "checkBox2ignorehtml";
			this.helpProvider1.SetShowHelp(this.checkBox2ignorehtml, true);
			this.checkBox2ignorehtml.Size = new System.Drawing.Size(96, 16);
			this.checkBox2ignorehtml.TabIndex = 11;
			this.checkBox2ignorehtml.Text = "Ignore Tags";
			// 
			// checkBox3deletehtml
			// 
			this.checkBox3deletehtml.Enabled = false;
			this.helpProvider1.SetHelpString(this.checkBox3deletehtml, "Delete HTML Tags.  HTML tags will be deleted in output files");
			this.checkBox3deletehtml.Location = new System.Drawing.Point(432, 160);
			this.checkBox3deletehtml.Name = "checkBox3deletehtml";
			this.helpProvider1.SetShowHelp(this.checkBox3deletehtml, true);
			this.checkBox3deletehtml.Size = new System.Drawing.Size(96, 16);
			this.checkBox3deletehtml.TabIndex = 12;
			this.checkBox3deletehtml.Text = "Delete Tags";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 50);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 13;
			this.label1.Text = "Allowed Types:";
			// 
			// textBox1allowed
			// 
			this.helpProvider1.SetHelpString(this.textBox1allowed, "What types of files will be opened or plagiarized");
			this.textBox1allowed.Location = new System.Drawing.Point(104, 48);
			this.textBox1allowed.Name = "textBox1allowed";
			this.helpProvider1.SetShowHelp(this.textBox1allowed, true);
			this.textBox1allowed.Size = new System.Drawing.Size(304, 20);
			this.textBox1allowed.TabIndex = 14;
			this.textBox1allowed.Text = "*.txt;*.htm;*.html;";
			// 
			// OpenDirectory
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.button1cancel;
			this.ClientSize = new System.Drawing.Size(520, 189);
			this.Controls.Add(this.checkBox3deletehtml);
			this.Controls.Add(this.checkBox2ignorehtml);
			this.Controls.Add(this.groupBox1destination);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.button1cancel);
			this.Controls.Add(this.button1open);
			this.Controls.Add(this.groupBox2source);
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(528, 216);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(528, 216);
			this.Name = "OpenDirectory";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Open / Plagiarize Directory";
			this.groupBox1destination.ResumeLayout(false);
			this.groupBox2source.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The text box and Browse button are created disabled, so enabling the group box alone
		/// would leave them unusable. Each control is set directly.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			groupBox1destination.Enabled = checkBox1.Checked;
			textBox1desttext.Enabled = checkBox1.Checked;
			button1destbro.Enabled = checkBox1.Checked;
			checkBox2ignorehtml.Enabled = checkBox1.Checked;
			checkBox3deletehtml.Enabled = checkBox1.Checked;

			if (checkBox1.Checked) {
				button1open.Text = "Plagerize";
			} else {
				button1open.Text = "Open";
			}
		}

		private void button2srcbro_Click(object sender, System.EventArgs e)
		{
			// Both Browse buttons share one FolderBrowserDialog, so the last chosen path is
			// preselected in the next browse. The text changes only on OK.
			if(folderBrowserDialog1.ShowDialog() == DialogResult.OK) 
			{
				textBox2srctext.Text = folderBrowserDialog1.SelectedPath;
			}
		}

		private void button1destbro_Click(object sender, System.EventArgs e)
		{
			if(folderBrowserDialog1.ShowDialog() == DialogResult.OK) 
			{
				textBox1desttext.Text = folderBrowserDialog1.SelectedPath;
			}
		}

		private void button1open_Click(object sender, System.EventArgs e)
		{
			// Directory.Exists is false for blank or malformed text, so an empty source field is
			// refused here.
			if (!Directory.Exists(SourceDir)) {
				MessageBox.Show("You must specify a valid source directory");
				return;
			}

			if (IsPlagerize && !Directory.Exists(DstDir)) {
				MessageBox.Show("You must specify a valid destination directory");
				return;
			}

			if (IsPlagerize) {
				// Both paths are upper-cased and end in one separator, and each is tested as the
				// start of the other. This also refuses equal paths, but not siblings like
				// "C:\Docs" and "C:\Docs2".
				string src = SourceDir.ToUpper().TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
				string dst = DstDir.ToUpper().TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
				// For example, "C:\Docs" as the source and "c:\docs\out" as the destination become
				// "C:\DOCS\" and "C:\DOCS\OUT\". The destination starts with the source, so the
				// pair is refused.
				if (src.StartsWith(dst) || dst.StartsWith(src)) {
					MessageBox.Show("Destionation directory cannot be a subdirectory of the source");
					return;
				}
			}

			// Every failed check returns before this line and leaves the dialog open for
			// correction.
			DialogResult = DialogResult.OK;
		}
	}
}
