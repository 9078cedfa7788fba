using System.IO;
using System.Text;
using Plagerizer;

namespace PlagerizerTests
{
	/// <summary>
	/// Writes a small thesaurus in the MyThes format. Each word has a single plain synonym, so
	/// results are fixed: quick gives speedy and speedy gives rapid; slow has only noted ones.
	/// </summary>
	static class TestThesaurus
	{
		static readonly string[] Entries = {
			"quick|2\n(adj)|speedy|fast (similar term)\n(noun)|area (generic term)\n",
			"speedy|1\n(adj)|rapid\n",
			"brown|1\n(adj)|russet\n",
			"lazy|1\n(adj)|idle\n",
			"about|1\n(adv)|regarding\n",
			"dog|1\n(noun)|hound\n",
			"slow|1\n(adj)|slow-moving (similar term)|fast (antonym)\n",
		};

		public static MyThes Create()
		{
			string dir = NewDirectory();
			StringBuilder idx = new StringBuilder("UTF-8\n" + Entries.Length + "\n");
			StringBuilder dat = new StringBuilder("UTF-8\n");
			foreach (string entry in Entries) {
				idx.Append(entry.Substring(0, entry.IndexOf('|')) + "|" + dat.Length + "\n");
				dat.Append(entry);
			}
			File.WriteAllText(Path.Combine(dir, "th.idx"), idx.ToString());
			File.WriteAllText(Path.Combine(dir, "th.dat"), dat.ToString());
			return new MyThes(Path.Combine(dir, "th.idx"), Path.Combine(dir, "th.dat"));
		}

		public static string NewDirectory()
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			return dir;
		}
	}
}
