// Stand-in for the Persian text fixer (System.Collections.Fa) that the game uses before it hands text to
// a renderer that draws left to right: letters take their joined forms and each line is put in visual order.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace System.Collections
{
	public static class Fa
	{
		// Each letter's forms: isolated, final, initial, medial (the last two only for letters that join the next one).
		static readonly Dictionary<char, char[]> forms = new Dictionary<char, char[]>();

		static Fa()
		{
			void add(char letter, int first, int count) => forms[letter] = Enumerable.Range(first, count).Select(c => (char)c).ToArray();
			add('ء', 0xFE80, 1);
			string twoForm = "آأؤإ";
			for (int i = 0; i < twoForm.Length; i++) add(twoForm[i], 0xFE81 + 2 * i, 2);
			add('ئ', 0xFE89, 4);
			add('ا', 0xFE8D, 2);
			add('ب', 0xFE8F, 4);
			add('ة', 0xFE93, 2);
			int code = 0xFE95;
			foreach (var c in "تثجحخ") { add(c, code, 4); code += 4; }
			foreach (var c in "دذرز") { add(c, code, 2); code += 2; }
			foreach (var c in "سشصضطظعغ") { add(c, code, 4); code += 4; }
			foreach (var c in "فقكلمنه") { add(c, code, 4); code += 4; }
			add('و', 0xFEED, 2);
			add('ى', 0xFEEF, 2);
			add('ي', 0xFEF1, 4);
			add('پ', 0xFB56, 4);
			add('چ', 0xFB7A, 4);
			add('ژ', 0xFB8A, 2);
			add('ک', 0xFB8E, 4);
			add('گ', 0xFB92, 4);
			add('ی', 0xFBFC, 4);
		}

		static bool joinsNext(char c) => forms.TryGetValue(c, out var f) && f.Length == 4;
		static bool joinsPrevious(char c) => forms.TryGetValue(c, out var f) && f.Length > 1;
		static bool isRtl(char c) => (c >= 0x0600 && c <= 0x06FF) || (c >= 0xFB50 && c <= 0xFEFF);
		static bool isLtr(char c) => char.IsLetterOrDigit(c) && !isRtl(c);

		public static string faConvert(string text)
		{
			return string.Join("\n", text.Split('\n').Select(line => visual(shape(line))));
		}

		static string shape(string line)
		{
			var sb = new StringBuilder(line.Length);
			for (int i = 0; i < line.Length; i++)
			{
				char c = line[i];
				if (!forms.TryGetValue(c, out var f)) { sb.Append(c); continue; }
				bool before = i > 0 && joinsNext(line[i - 1]);
				bool after = i + 1 < line.Length && joinsPrevious(line[i + 1]) && f.Length == 4;
				int form = before ? (after ? 3 : 1) : (after ? 2 : 0);
				sb.Append(f[Math.Min(form, f.Length - 1)]);
			}
			return sb.ToString();
		}

		// Reverses the line, then turns each run of left-to-right text (digits, Latin, and what stands between them) back.
		static string visual(string line)
		{
			var chars = line.ToCharArray();
			Array.Reverse(chars);
			for (int i = 0; i < chars.Length; i++)
			{
				if (!isLtr(chars[i])) continue;
				int end = i;
				for (int j = i; j < chars.Length && !isRtl(chars[j]); j++)
					if (isLtr(chars[j])) end = j;
				Array.Reverse(chars, i, end - i + 1);
				i = end;
			}
			return new string(chars);
		}
	}
}
