using System;
using System.Text.RegularExpressions;

namespace Plagerizer
{
	public class Plagerizer
	{
		public Plagerizer(string txtToSub, MyThes ms, bool isDeleteHTML, 
			bool isIgnoreHTML)
		{
			_original = txtToSub;
			_isDeleteHTML = isDeleteHTML;
			_isIgnoreHTML = isIgnoreHTML;
			_ms = ms;
		}

		public string Execute()
		{
			String original = _original;

			try {
				//
				// Strip all HTML tags if neccessary
				//
				if (_isDeleteHTML) {
					// Deletion runs before the ignore pass. With both options set, no complete
					// tags remain, so the first pattern covers everything up to any stray '<'.
					original = Regex.Replace(original,
						@"<[^>]*>", "");
				}

				//
				// Find all words
				//
				if (_isIgnoreHTML) {
					//
					// Special Matches
					//
					original = Regex.Replace(original, 
						@"^[^<]+",
						new MatchEvaluator(this.SubNonTag));

					// The first pass covers text before the first tag, which this lookbehind
					// cannot reach. Text after the last tag has no following tag, so neither
					// pattern matches it and it is copied unchanged.
					return Regex.Replace(original, 
						@"(?<=<[^>]+>)[^<]*(?=<[^>]+>)",
						new MatchEvaluator(this.SubNonTag));

				} else {
					//
					// Simple matches
					//
					return Regex.Replace(original, 
						@"\w+",
						new MatchEvaluator(this.SubWord));

				}

			} catch (Exception e) {
				// Any exception, including one from the lookup, is thrown on with this message, so
				// that no caller takes the message for the output text.
				throw new Exception("An unknown error has occurred: " + e.Message, e);
			}			
		}

		static private bool isCommon(string s) {
			/* 
			 * Most common English words and phrases
			 */

			string[] common = {"am", "the", "of", "to", "and", "a", "in", "is", 
								  "it", "you", "that", "he", "was", "for", "on", 
								  "are", "with", "as", "I", "his", "they", "be", 
								  "at", "one", "have", "this", "from", "or", "had", 
								  "by", "word", "but", "what", "some", "we", "can", 
								  "out", "other", "were", "all", "there", "when", 
								  "up", "use", "your", "how", "said", "an", "each", 
								  "she", "which", "do", "their", "time", "if", 
								  "will", "way", "about", "many", "then", "them", 
								  "write", "would", "like", "so", "these", "her", 
								  "long", "make", "thing", "see", "him", "two", 
								  "has", "look", "more", "day", "could", "go", 
								  "come", "did", "number", "sound", "no", "most", 
								  "people", "my", "over", "know", "water", "than", 
								  "call", "first", "who", "may", "down", "side", 
								  "been", "now", "find", "any", "new", "work", 
								  "part", "take", "get", "place", "made", "live", 
								  "where", "after", "back", "little", "only", 
								  "round", "man", "year", "came", "show", "every", 
								  "good", "me", "give", "our", "under", "name", 
								  "very", "through", "just", "form", "sentence", 
								  "great", "think", "say", "help", "low", "line", 
								  "differ", "turn", "cause", "much", "mean", 
								  "before", "move", "right", "boy", "old", "too", 
								  "same", "tell", "does", "set", "three", "want", 
								  "air", "well", "also", "play", "small", "end", 
								  "put", "home", "read", "hand", "port", "large", 
								  "spell", "add", "even", "land", "here", "must", 
								  "big", "high", "such", "follow", "act", "why", 
								  "ask", "men", "change", "went", "light", "kind", 
								  "off", "need", "house", "picture", "try", "us", 
								  "again", "animal", "point", "mother", "world", 
								  "near", "build", "self", "earth", "father", 
								  "head", "stand", "own", "page", "should", 
								  "country", "found", "answer", "school", "grow", 
								  "study", "still", "learn", "plant", "cover", 
								  "food", "sun", "four", "between", "state", "keep", 
								  "eye", "never", "last", "let", "thought", "city", 
								  "tree", "cross", "farm", "hard", "start", "might", 
								  "story", "saw", "far", "sea", "draw", "left", 
								  "late", "run", "don't", "while", "press", "close", 
								  "night", "real", "life", "few", "north" };

			foreach (string word in common) {
				// Both sides are upper-cased, so "The", "the" and "THE" all count as common.
				if (word.ToUpper() == s.ToUpper()) {
					return true;
				}
			}

			return false;
		}

		string SubWord(Match m) {
			string match = m.ToString();

			//
			// Perform substitution only if the word in question
			// isn't common and is over 3 letters long
			//
			if (!isCommon(match) && match.Length > 3) {
				// The result is trimmed before the case rules, so index 0 is a real character. An
				// empty result throws at mLookup[0], which Execute throws on as an error.
				String mLookup = _ms.MyLookup(match).Trim();
				
				//
				// If first letter in a word is capitalized,
				// then the next word probably has to have 
				// the capitalization
				//
				if (Char.IsUpper(match, 0) && match == match.ToUpper()) {
					// An all-capitals source such as "QUICK" gives an all-capitals replacement.
					mLookup = mLookup.ToUpper();
				}
				else if (Char.IsUpper(match, 0)) {
					// Only the first letter is raised, so "Quick" with a lookup of "rapid" gives
					// "Rapid". A lowercase source keeps the lookup's own casing.
					mLookup = Char.ToUpper(mLookup[0]) + mLookup.Substring(1);
				} 
				return mLookup;
			}

			// Otherwise just keep the common word
			return match; 
		}

		string SubNonTag(Match m) {
			string nonTag = m.ToString();
			// The same word rule runs within a single span between tags, so tag text never reaches
			// SubWord.
			return Regex.Replace(nonTag, @"\w+", new MatchEvaluator(SubWord));
		}

		private string _original;
		private bool _isDeleteHTML;
		private bool _isIgnoreHTML;
		private MyThes _ms;
	}
}
