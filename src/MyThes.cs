using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Plagerizer
{
	/// <summary>
	/// A thesaurus in the MyThes format: an index file of "word|byte offset" lines and a data
	/// file whose entries are a line "word|n" followed by n lines "(pos)|synonym|synonym...".
	/// </summary>
	public class MyThes
	{
		public MyThes(string idxPath, string datPath)
		{
			_datPath = datPath;

			//
			// Line one names the encoding and line two the count of entries
			//
			string[] lines = File.ReadAllLines(idxPath, Encoding.UTF8);
			for (int i = 2; i < lines.Length; i++) {
				int bar = lines[i].LastIndexOf('|');
				if (bar > 0) {
					_index[lines[i].Substring(0, bar)] = long.Parse(lines[i].Substring(bar + 1));
				}
			}
		}

		public string MyLookup(string word)
		{
			long offset;
			if (!_index.TryGetValue(word.ToLower(), out offset)) {
				return word;
			}

			List<string> synonyms = new List<string>();
			using (FileStream dat = File.OpenRead(_datPath)) {
				dat.Seek(offset, SeekOrigin.Begin);
				StreamReader reader = new StreamReader(dat, Encoding.UTF8);
				string header = reader.ReadLine();
				int meanings = int.Parse(header.Substring(header.LastIndexOf('|') + 1));

				for (int i = 0; i < meanings; i++) {
					string[] fields = reader.ReadLine().Split('|');

					// Field 0 is the part of speech. A synonym with a note in parentheses, such
					// as "fast (similar term)" or "slow (antonym)", is no true synonym.
					for (int j = 1; j < fields.Length; j++) {
						if (fields[j].IndexOf('(') < 0) {
							synonyms.Add(fields[j]);
						}
					}
				}
			}

			if (synonyms.Count == 0) {
				return word;
			}
			return synonyms[_random.Next(synonyms.Count)];
		}

		private string _datPath;
		private Dictionary<string, long> _index = new Dictionary<string, long>();
		private Random _random = new Random();
	}
}
