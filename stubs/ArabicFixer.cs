// Stand-in for the ArabicSupport library's ArabicFixer (outside code, not available here): Unity's text
// does no Arabic shaping, so Fix joins the Arabic letters into their contextual presentation forms
// (isolated, initial, medial, final; lam-alef ligatures; Arabic Presentation Forms-B) and orders each
// line for left-to-right display (Arabic runs reversed, Latin words and numbers kept in reading order).
// Lines without Arabic letters pass through unchanged.
using System;
using System.Collections.Generic;
using System.Text;

namespace ArabicSupport
{
	public static class ArabicFixer
	{
		// letter, its isolated form, number of forms: 1 joins neither side (hamza), 2 joins only the
		// letter before it (isolated, final), 4 joins both sides (isolated, final, initial, medial);
		// 0 = tatweel, joins both sides and keeps its shape
		static readonly int[,] letters = new int[,]
		{
			{ 0x0621, 0xFE80, 1 },  // hamza
			{ 0x0622, 0xFE81, 2 },  // alef with madda above
			{ 0x0623, 0xFE83, 2 },  // alef with hamza above
			{ 0x0624, 0xFE85, 2 },  // waw with hamza above
			{ 0x0625, 0xFE87, 2 },  // alef with hamza below
			{ 0x0626, 0xFE89, 4 },  // yeh with hamza above
			{ 0x0627, 0xFE8D, 2 },  // alef
			{ 0x0628, 0xFE8F, 4 },  // beh
			{ 0x0629, 0xFE93, 2 },  // teh marbuta
			{ 0x062A, 0xFE95, 4 },  // teh
			{ 0x062B, 0xFE99, 4 },  // theh
			{ 0x062C, 0xFE9D, 4 },  // jeem
			{ 0x062D, 0xFEA1, 4 },  // hah
			{ 0x062E, 0xFEA5, 4 },  // khah
			{ 0x062F, 0xFEA9, 2 },  // dal
			{ 0x0630, 0xFEAB, 2 },  // thal
			{ 0x0631, 0xFEAD, 2 },  // reh
			{ 0x0632, 0xFEAF, 2 },  // zain
			{ 0x0633, 0xFEB1, 4 },  // seen
			{ 0x0634, 0xFEB5, 4 },  // sheen
			{ 0x0635, 0xFEB9, 4 },  // sad
			{ 0x0636, 0xFEBD, 4 },  // dad
			{ 0x0637, 0xFEC1, 4 },  // tah
			{ 0x0638, 0xFEC5, 4 },  // zah
			{ 0x0639, 0xFEC9, 4 },  // ain
			{ 0x063A, 0xFECD, 4 },  // ghain
			{ 0x0640, 0x0640, 0 },  // tatweel
			{ 0x0641, 0xFED1, 4 },  // feh
			{ 0x0642, 0xFED5, 4 },  // qaf
			{ 0x0643, 0xFED9, 4 },  // kaf
			{ 0x0644, 0xFEDD, 4 },  // lam
			{ 0x0645, 0xFEE1, 4 },  // meem
			{ 0x0646, 0xFEE5, 4 },  // noon
			{ 0x0647, 0xFEE9, 4 },  // heh
			{ 0x0648, 0xFEED, 2 },  // waw
			{ 0x0649, 0xFEEF, 2 },  // alef maksura
			{ 0x064A, 0xFEF1, 4 },  // yeh
		};

		// lam followed by: alef with madda, alef with hamza above, alef with hamza below, alef -> isolated
		// ligature (final = isolated + 1)
		static readonly int[,] lamAlef = new int[,]
		{
			{ 0x0622, 0xFEF5 },
			{ 0x0623, 0xFEF7 },
			{ 0x0625, 0xFEF9 },
			{ 0x0627, 0xFEFB },
		};

		static Dictionary<char, int> index;

		public static string Fix(string str)
		{
			return Fix(str, true, false);
		}

		public static string Fix(string str, bool showTashkeel, bool useHinduNumbers)
		{
			if (string.IsNullOrEmpty(str))
			{
				return str;
			}
			string[] lines = str.Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				lines[i] = FixLine(lines[i], showTashkeel, useHinduNumbers);
			}
			return string.Join("\n", lines);
		}

		static string FixLine(string line, bool showTashkeel, bool useHinduNumbers)
		{
			bool hasArabic = false;
			foreach (char c in line)
			{
				if (c >= 0x0600 && c <= 0x06FF)
				{
					hasArabic = true;
				}
			}
			if (!hasArabic)
			{
				return line;
			}

			StringBuilder text = new StringBuilder();
			foreach (char c in line)
			{
				if (IsTashkeel(c) && !showTashkeel)
				{
					continue;
				}
				if (useHinduNumbers && c >= '0' && c <= '9')
				{
					text.Append((char)(0x0660 + (c - '0')));
				}
				else
				{
					text.Append(c);
				}
			}
			string s = text.ToString();

			// shape into clusters (a glyph followed by its marks), in reading order
			List<string> clusters = new List<string>();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (IsTashkeel(c) && clusters.Count > 0)
				{
					clusters[clusters.Count - 1] += c;
					continue;
				}
				int row = Row(c);
				if (row < 0)
				{
					clusters.Add(c.ToString());
					continue;
				}
				int before = PreviousLetter(s, i);
				bool joinsBefore = before >= 0 && JoinsNext(s[before]) && Forms(row) != 1;
				int after = NextLetter(s, i);

				if (c == '\u0644' && after >= 0 && LamAlef(s[after]) > 0)
				{
					// lam-alef ligature; marks between the two stay with it
					string ligature = ((char)(LamAlef(s[after]) + (joinsBefore ? 1 : 0))).ToString();
					for (int k = i + 1; k < after; k++)
					{
						ligature += s[k];
					}
					clusters.Add(ligature);
					i = after;
					continue;
				}

				bool joinsAfter = after >= 0 && JoinsNext(c) && Row(s[after]) >= 0 && Forms(Row(s[after])) != 1;
				int forms = Forms(row);
				int isolated = letters[row, 1];
				char glyph = (char)isolated;
				if (forms == 2 && joinsBefore)
				{
					glyph = (char)(isolated + 1);
				}
				else if (forms == 4)
				{
					if (joinsBefore && joinsAfter)
					{
						glyph = (char)(isolated + 3);
					}
					else if (joinsBefore)
					{
						glyph = (char)(isolated + 1);
					}
					else if (joinsAfter)
					{
						glyph = (char)(isolated + 2);
					}
				}
				clusters.Add(glyph.ToString());
			}

			// each cluster is left-to-right (Latin letters, digits) or not; a neutral (space,
			// punctuation) counts as left-to-right only between two left-to-right clusters
			int n = clusters.Count;
			int[] dir = new int[n];   // 1 = left-to-right, -1 = right-to-left, 0 = neutral
			for (int i = 0; i < n; i++)
			{
				char c = clusters[i][0];
				if (char.IsLetterOrDigit(c))
				{
					bool arabic = (c >= 0x0600 && c <= 0x06FF && !(c >= 0x0660 && c <= 0x0669)) || (c >= 0xFE70 && c <= 0xFEFF);
					dir[i] = arabic ? -1 : 1;
				}
			}
			for (int i = 0; i < n; i++)
			{
				if (dir[i] != 0)
				{
					continue;
				}
				int b = i - 1;
				while (b >= 0 && dir[b] == 0) b--;
				int a = i + 1;
				while (a < n && dir[a] == 0) a++;
				bool ltr = b >= 0 && a < n && dir[b] == 1 && dir[a] == 1;
				dir[i] = ltr ? 2 : -1;   // 2 = neutral resolved left-to-right
			}

			// the line reads right to left: runs in reverse order, right-to-left runs reversed
			// inside (brackets mirrored), left-to-right runs kept as they are
			StringBuilder output = new StringBuilder();
			int end = n;
			while (end > 0)
			{
				int start = end - 1;
				bool ltrRun = dir[start] > 0;
				while (start > 0 && (dir[start - 1] > 0) == ltrRun)
				{
					start--;
				}
				if (ltrRun)
				{
					for (int k = start; k < end; k++)
					{
						output.Append(clusters[k]);
					}
				}
				else
				{
					for (int k = end - 1; k >= start; k--)
					{
						output.Append(Mirror(clusters[k]));
					}
				}
				end = start;
			}
			return output.ToString();
		}

		static int Row(char c)
		{
			if (index == null)
			{
				Dictionary<char, int> made = new Dictionary<char, int>();
				for (int r = 0; r < letters.GetLength(0); r++)
				{
					made[(char)letters[r, 0]] = r;
				}
				index = made;
			}
			int row;
			return index.TryGetValue(c, out row) ? row : -1;
		}

		static int Forms(int row)
		{
			return letters[row, 2];
		}

		// can this letter join the letter after it?
		static bool JoinsNext(char c)
		{
			int row = Row(c);
			return row >= 0 && (Forms(row) == 4 || Forms(row) == 0);
		}

		static int LamAlef(char alef)
		{
			for (int r = 0; r < lamAlef.GetLength(0); r++)
			{
				if (lamAlef[r, 0] == alef)
				{
					return lamAlef[r, 1];
				}
			}
			return 0;
		}

		static bool IsTashkeel(char c)
		{
			return (c >= 0x064B && c <= 0x0652) || c == 0x0670;
		}

		// the letter before / after position i, skipping marks; -1 if it is not an Arabic letter
		static int PreviousLetter(string s, int i)
		{
			int k = i - 1;
			while (k >= 0 && IsTashkeel(s[k])) k--;
			return k >= 0 && Row(s[k]) >= 0 ? k : -1;
		}

		static int NextLetter(string s, int i)
		{
			int k = i + 1;
			while (k < s.Length && IsTashkeel(s[k])) k++;
			return k < s.Length && Row(s[k]) >= 0 ? k : -1;
		}

		static string Mirror(string cluster)
		{
			switch (cluster)
			{
				case "(": return ")";
				case ")": return "(";
				case "[": return "]";
				case "]": return "[";
				case "{": return "}";
				case "}": return "{";
				case "<": return ">";
				case ">": return "<";
			}
			return cluster;
		}
	}
}
