/*
 * Runs Execute with the fixed test thesaurus to check which words change, how case carries over,
 * and how each tag mode treats markup.
 */
using Xunit;

namespace PlagerizerTests
{
	public class PlagerizerTests
	{
		static string Execute(string text, bool isDeleteHTML, bool isIgnoreHTML)
		{
			return new Plagerizer.Plagerizer(text, TestThesaurus.Create(), isDeleteHTML, isIgnoreHTML).Execute();
		}

		[Fact]
		public void Execute_ReplacesOnlyUncommonWordsOverThreeLetters()
		{
			// Words of three letters or fewer, the common word "about" and "xyzzy", which has no
			// entry, all stay as they are.
			Assert.Equal("The dog is idle about speedy xyzzy.", Execute("The dog is lazy about quick xyzzy.", false, false));
		}

		[Fact]
		public void Execute_CarriesFirstCapitalAndAllCapitals()
		{
			Assert.Equal("Speedy SPEEDY speedy ABOUT", Execute("Quick QUICK quick ABOUT", false, false));
		}

		[Fact]
		public void Execute_DeleteTags_RemovesTagsAndRewritesText()
		{
			Assert.Equal("speedy russet", Execute("<p class=\"lazy\">quick</p> <b>brown</b>", true, false));
		}

		[Fact]
		public void Execute_IgnoreTags_KeepsTagsAndTextAfterLastTag()
		{
			// In ignore mode, text before and between tags is rewritten and tags and attributes
			// stay as they are, but the "quick" after the last tag is left unchanged.
			Assert.Equal("speedy <a title=\"lazy\">russet</a> idle <i>dog</i> quick",
				Execute("quick <a title=\"lazy\">brown</a> lazy <i>dog</i> quick", false, true));
		}
	}
}
