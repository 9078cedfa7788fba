/*
 * Checks MyLookup against the fixed test thesaurus and against the full thesaurus that lies beside
 * the program.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Plagerizer;
using Xunit;

namespace PlagerizerTests
{
	public class MyThesTests
	{
		[Fact]
		public void MyLookup_ReturnsPlainSynonymOfWordInAnyCase()
		{
			MyThes ms = TestThesaurus.Create();

			Assert.Equal("speedy", ms.MyLookup("quick"));
			// The index is searched with the lowercased word, and the synonym comes back lowercase
			// whatever the case of the input.
			Assert.Equal("speedy", ms.MyLookup("Quick"));
		}

		[Fact]
		public void MyLookup_ReturnsWordItselfWithoutPlainSynonym()
		{
			MyThes ms = TestThesaurus.Create();

			// Every synonym of slow carries a note in parentheses, so none qualifies. An unknown
			// word comes back unchanged, case included.
			Assert.Equal("slow", ms.MyLookup("slow"));
			Assert.Equal("Xyzzyq", ms.MyLookup("Xyzzyq"));
		}

		[Fact]
		public void DebianThesaurus_GivesVariedPlainSynonyms()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			MyThes ms = new MyThes(Path.Combine(dir, "th_en_US_v2.idx"), Path.Combine(dir, "th_en_US_v2.dat"));
			List<string> plain = new List<string> { "speedy", "flying", "fast", "agile", "nimble", "spry",
				"ready", "immediate", "prompt", "straightaway", "warm", "promptly", "quickly" };

			HashSet<string> seen = new HashSet<string>();
			for (int i = 0; i < 40; i++) {
				string synonym = ms.MyLookup(i % 2 == 0 ? "quick" : "Quick");
				Assert.Contains(synonym, plain);
				seen.Add(synonym);
			}
			Assert.True(seen.Count > 1);
			Assert.Equal("xyzzyq", ms.MyLookup("xyzzyq"));
			// Execute carries the input's capital onto whichever synonym is picked at random.
			Assert.Matches("^The (Speedy|Flying|Fast|Agile|Nimble|Spry|Ready|Immediate|Prompt|Straightaway|Warm|Promptly|Quickly) fox$",
				new Plagerizer.Plagerizer("The Quick fox", ms, false, false).Execute());
		}
	}
}
