/*
 * Loads the allowed text files of a directory into a tree, shows the selected file's text, and
 * makes rewritten copies, all through one thesaurus. Main builds that MyThes from the index and
 * data files and passes it to the form, which keeps it for every rewrite. Open Directory either
 * fills the tree with one root node per allowed file, holding the file's text in the node's Tag,
 * or writes a rewrite of each allowed file to a destination folder and leaves the tree alone.
 * Generate Family adds children under the selected node, each holding a rewrite of its parent's
 * Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace Plagerizer
{
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1file;
		private System.Windows.Forms.MenuItem menuItem2open;
		private System.Windows.Forms.MenuItem menuItem3generate;
		private System.Windows.Forms.MenuItem menuItem4exit;
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.TextBox textBox1;
		/// <summary>
		/// The thesaurus handed to every Plagerizer this form creates; it is set in the
		/// constructor.
		/// </summary>
		private MyThes ms;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MainForm(MyThes ms)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.ms = ms;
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
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1file = new System.Windows.Forms.MenuItem();
			this.menuItem2open = new System.Windows.Forms.MenuItem();
			this.menuItem3generate = new System.Windows.Forms.MenuItem();
			this.menuItem4exit = new System.Windows.Forms.MenuItem();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem1file});
			// 
			// menuItem1file
			// 
			this.menuItem1file.Index = 0;
			this.menuItem1file.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItem2open,
																						  this.menuItem3generate,
																						  this.menuItem4exit});
			this.menuItem1file.Text = "File";
			// 
			// menuItem2open
			// 
			this.menuItem2open.Index = 0;
			this.menuItem2open.Text = "Open Directory...";
			this.menuItem2open.Click += new System.EventHandler(this.menuItem2open_Click);
			// 
			// menuItem3generate
			// 
			this.menuItem3generate.Index = 1;
			this.menuItem3generate.Text = "Generate Family...";
			this.menuItem3generate.Click += new System.EventHandler(this.menuItem3generate_Click);
			// 
			// menuItem4exit
			// 
			this.menuItem4exit.Index = 2;
			this.menuItem4exit.Text = "Exit";
			this.menuItem4exit.Click += new System.EventHandler(this.menuItem4exit_Click);
			// 
			// treeView1
			// 
			this.treeView1.Dock = System.Windows.Forms.DockStyle.Left;
			this.treeView1.HideSelection = false;
			this.treeView1.Location = new System.Drawing.Point(0, 0);
			this.treeView1.Name = "treeView1";
			this.treeView1.Size = new System.Drawing.Size(200, 393);
			this.treeView1.TabIndex = 0;
			this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			// 
			// textBox1
			// 
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox1.Location = new System.Drawing.Point(200, 0);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox1.Size = new System.Drawing.Size(432, 393);
			this.textBox1.TabIndex = 1;
			this.textBox1.Text = "";
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(632, 393);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.treeView1);
			this.Menu = this.mainMenu1;
			this.Name = "MainForm";
			this.Text = "Plagerizer";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The thesaurus files lie beside the program.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new MainForm(new MyThes(
				Path.Combine(Application.StartupPath, "th_en_US_v2.idx"),
				Path.Combine(Application.StartupPath, "th_en_US_v2.dat"))));
		}

		/// <summary>
		/// Each allowed type is a pattern for Directory.GetFiles, and a file that several
		/// patterns match is taken once.
		/// </summary>
		private static List<string> AllowedFiles(string sourceDir, string allowedTypes)
		{
			// Files keep the order in which the patterns first find them. With
			// "*.txt;*.htm;;a.txt" the empty entry is dropped, and a.txt, which both *.txt and
			// a.txt match, is added once.
			List<string> files = new List<string>();
			foreach (string type in allowedTypes.Split(new char[] {';'}, StringSplitOptions.RemoveEmptyEntries)) {
				foreach (string file in Directory.GetFiles(sourceDir, type)) {
					if (!files.Contains(file)) {
						files.Add(file);
					}
				}
			}
			return files;
		}

		public void OpenFiles(string sourceDir, string allowedTypes)
		{
			// Clearing first makes a second open replace the tree instead of adding to it.
			treeView1.Nodes.Clear();
			foreach (string file in AllowedFiles(sourceDir, allowedTypes)) {
				TreeNode node = new TreeNode(Path.GetFileName(file));
				node.Tag = File.ReadAllText(file);
				treeView1.Nodes.Add(node);
			}
		}

		public void PlagerizeFiles(string sourceDir, string allowedTypes, string dstDir,
			bool isDeleteHTML, bool isIgnoreHTML)
		{
			foreach (string file in AllowedFiles(sourceDir, allowedTypes)) {
				Plagerizer p = new Plagerizer(File.ReadAllText(file), ms, isDeleteHTML, isIgnoreHTML);
				// The copy keeps the source file name and goes straight into dstDir. An exception
				// ends the loop, and files already written stay.
				File.WriteAllText(Path.Combine(dstDir, Path.GetFileName(file)), p.Execute());
			}
		}

		/// <summary>
		/// Ignore Tags is on so that the tags of an opened .htm stay as they are; in that mode
		/// plain text is rewritten whole.
		/// </summary>
		public void AddGenerations(TreeNode parent, int depth, int siblingWidth)
		{
			if (depth <= 0) {
				return;
			}

			// Each call adds siblingWidth children and recurses one level lower. Depth 2 and width
			// 2 give 2 children and 4 grandchildren, so 6 nodes and 6 rewrites. Each child
			// rewrites its parent's text, not the root's, so changes build up down the tree.
			for (int i = 1; i <= siblingWidth; i++) {
				TreeNode child = new TreeNode(parent.Text + "." + i);
				child.Tag = new Plagerizer((string)parent.Tag, ms, false, true).Execute();
				parent.Nodes.Add(child);
				AddGenerations(child, depth - 1, siblingWidth);
			}
		}

		private void menuItem2open_Click(object sender, System.EventArgs e)
		{
			using (OpenDirectory od = new OpenDirectory()) {
				if (od.ShowDialog(this) != DialogResult.OK) {
					return;
				}

				if (od.IsPlagerize) {
					try {
						PlagerizeFiles(od.SourceDir, od.AllowedTypes, od.DstDir, od.IsDeleteHTML, od.IsIgnoreHTML);
					} catch (Exception ex) {
						MessageBox.Show(ex.Message);
					}
				} else {
					OpenFiles(od.SourceDir, od.AllowedTypes);
				}
			}
		}

		private void menuItem3generate_Click(object sender, System.EventArgs e)
		{
			TreeNode parent = treeView1.SelectedNode;
			if (parent == null) {
				return;
			}

			using (GenerateFamily gf = new GenerateFamily()) {
				if (gf.ShowDialog(this) == DialogResult.OK) {
					try {
						AddGenerations(parent, gf.Depth, gf.SiblingWidth);
					} catch (Exception ex) {
						MessageBox.Show(ex.Message);
					}
					// This runs after the catch, so it also shows any generations added before an
					// exception.
					parent.Expand();
				}
			}
		}

		private void menuItem4exit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			textBox1.Text = (string)e.Node.Tag;
		}
	}
}
