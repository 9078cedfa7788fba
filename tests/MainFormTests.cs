/*
 * Builds MainForm directly and calls its public methods instead of clicking menus. TestThesaurus
 * gives each word one synonym, so the rewritten text can be asserted exactly. Each test writes its
 * files to fresh temporary directories.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Plagerizer;
using Xunit;

namespace PlagerizerTests
{
	/// <summary>
	/// These drive the work that the menu handlers do after their dialogs close. They need a
	/// display: run them under Xvfb.
	/// </summary>
	public class MainFormTests
	{
		/// <summary>
		/// Single throws unless the form holds exactly one TreeView, so the test also checks the
		/// layout.
		/// </summary>
		static TreeView Tree(MainForm form)
		{
			return form.Controls.OfType<TreeView>().Single();
		}

		[Fact]
		public void MainWindow_OpensWithThesaurusBesideProgram()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			using (MainForm form = new MainForm(new MyThes(Path.Combine(dir, "th_en_US_v2.idx"), Path.Combine(dir, "th_en_US_v2.dat"))))
			using (OpenDirectory od = new OpenDirectory()) {
				form.Show();

				Assert.True(form.Visible);
				Assert.Equal(new[] { "Open Directory...", "Generate Family...", "Exit" },
					form.Menu.MenuItems[0].MenuItems.Cast<MenuItem>().Select(m => m.Text));
				Assert.Equal(16, od.Icon.Width);
			}
		}

		[Fact]
		public void OpenFiles_ListsAllowedFilesOnceWithTheirText()
		{
			string src = TestThesaurus.NewDirectory();
			File.WriteAllText(Path.Combine(src, "a.txt"), "quick text");
			File.WriteAllText(Path.Combine(src, "b.htm"), "<p>brown</p>");
			File.WriteAllText(Path.Combine(src, "c.doc"), "not allowed");

			using (MainForm form = new MainForm(TestThesaurus.Create())) {
				form.Show();
				// Opening twice checks that the tree is replaced, that the empty pattern is
				// skipped, and that a.txt, matched by two patterns, appears once. The c.doc file
				// matches no pattern.
				form.OpenFiles(src, "*.txt;*.htm;;a.txt");
				form.OpenFiles(src, "*.txt;*.htm;;a.txt");

				TreeView tree = Tree(form);
				Assert.Equal(new[] { "a.txt", "b.htm" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
				TreeNode htm = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "b.htm");
				tree.SelectedNode = htm;
				Assert.Equal("<p>brown</p>", form.Controls.OfType<TextBox>().Single().Text);
			}
		}

		[Fact]
		public void PlagerizeFiles_WritesRewrittenAllowedFilesToDestination()
		{
			string src = TestThesaurus.NewDirectory();
			string dst = TestThesaurus.NewDirectory();
			File.WriteAllText(Path.Combine(src, "a.txt"), "quick lazy");
			File.WriteAllText(Path.Combine(src, "b.htm"), "<p>brown</p>");
			File.WriteAllText(Path.Combine(src, "c.doc"), "quick");

			using (MainForm form = new MainForm(TestThesaurus.Create())) {
				// The flags ask for tags to be deleted, so "<p>brown</p>" becomes "russet". The
				// trailing empty pattern is dropped.
				form.PlagerizeFiles(src, "*.txt;*.htm;", dst, true, false);
			}

			Assert.Equal("speedy idle", File.ReadAllText(Path.Combine(dst, "a.txt")));
			Assert.Equal("russet", File.ReadAllText(Path.Combine(dst, "b.htm")));
			Assert.False(File.Exists(Path.Combine(dst, "c.doc")));
		}

		[Fact]
		public void AddGenerations_RewritesEachChildFromItsParent()
		{
			using (MainForm form = new MainForm(TestThesaurus.Create())) {
				TreeNode root = new TreeNode("a.htm");
				root.Tag = "<p title=\"lazy\">quick</p>";
				Tree(form).Nodes.Add(root);

				// The root's attribute value "lazy" is kept because generations work in
				// ignore-tags mode. Children turn quick into speedy and grandchildren turn speedy
				// into rapid, which shows that each level rewrites its parent. Depth 2 stops
				// there, so grandchildren have no nodes.
				form.AddGenerations(root, 2, 2);

				Assert.Equal(2, root.Nodes.Count);
				foreach (TreeNode child in root.Nodes) {
					Assert.StartsWith("a.htm", child.Text);
					Assert.Equal("<p title=\"lazy\">speedy</p>", child.Tag);
					Assert.Equal(2, child.Nodes.Count);
					foreach (TreeNode grandchild in child.Nodes) {
						Assert.Equal("<p title=\"lazy\">rapid</p>", grandchild.Tag);
						Assert.Empty(grandchild.Nodes);
					}
				}
			}
		}
	}
}
