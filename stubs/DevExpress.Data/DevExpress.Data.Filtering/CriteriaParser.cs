// Stand-in for DevExpress.Data.Filtering.CriteriaParser (DevExpress.Data package).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DevExpress.Data.Filtering {
	/// <summary>
	/// Reads criteria-language text back into a tree: [Prop], literals ('text', 12, 1.5m, #date#,
	/// True, null), ? parameters, = <> < > <= >=, + - * / %, Is [Not] Null, Between(a, b),
	/// In (a, b), Like, Not, And, Or, brackets and function calls such as Contains([A], 'x').
	/// An empty text gives null; a malformed one throws CriteriaParserException.
	/// </summary>
	public class CriteriaParser {
		readonly string text;
		readonly object[] parameters;
		readonly List<OperandValue> parameterValues = new List<OperandValue>();
		int pos;
		CriteriaParser(string text, object[] parameters) {
			this.text = text;
			this.parameters = parameters ?? Array.Empty<object>();
		}
		public static CriteriaOperator Parse(string criteria, params object[] parameters) {
			return Parse(criteria, out _, parameters);
		}
		public static CriteriaOperator Parse(string criteria, out OperandValue[] criteriaParametersList, params object[] parameters) {
			criteriaParametersList = Array.Empty<OperandValue>();
			if(string.IsNullOrWhiteSpace(criteria))
				return null;
			var p = new CriteriaParser(criteria, parameters);
			var result = p.ParseOr();
			p.SkipSpaces();
			if(p.pos < p.text.Length)
				throw new CriteriaParserException("Unexpected '" + p.text[p.pos] + "'", p.pos);
			criteriaParametersList = p.parameterValues.ToArray();
			return result;
		}
		void SkipSpaces() {
			while(pos < text.Length && char.IsWhiteSpace(text[pos]))
				pos++;
		}
		bool PeekWord(string word) {
			SkipSpaces();
			if(string.Compare(text, pos, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) != 0)
				return false;
			int end = pos + word.Length;
			return end >= text.Length || !(char.IsLetterOrDigit(text[end]) || text[end] == '_');
		}
		bool Word(string word) {
			if(!PeekWord(word))
				return false;
			pos += word.Length;
			return true;
		}
		bool Symbol(string s) {
			SkipSpaces();
			if(string.CompareOrdinal(text, pos, s, 0, s.Length) != 0)
				return false;
			pos += s.Length;
			return true;
		}
		void Expect(string s) {
			if(!Symbol(s))
				throw new CriteriaParserException("'" + s + "' expected", pos);
		}
		CriteriaOperator ParseOr() {
			var ops = new List<CriteriaOperator> { ParseAnd() };
			while(Word("Or") || Symbol("||"))
				ops.Add(ParseAnd());
			return ops.Count == 1 ? ops[0] : new GroupOperator(GroupOperatorType.Or, ops);
		}
		CriteriaOperator ParseAnd() {
			var ops = new List<CriteriaOperator> { ParseNot() };
			while(Word("And") || Symbol("&&"))
				ops.Add(ParseNot());
			return ops.Count == 1 ? ops[0] : new GroupOperator(GroupOperatorType.And, ops);
		}
		CriteriaOperator ParseNot() {
			if(Word("Not") || Symbol("!"))
				return new UnaryOperator(UnaryOperatorType.Not, ParseNot());
			return ParseComparison();
		}
		static readonly (string symbol, BinaryOperatorType type)[] Comparisons = {
			("<>", BinaryOperatorType.NotEqual), ("!=", BinaryOperatorType.NotEqual), ("<=", BinaryOperatorType.LessOrEqual), (">=", BinaryOperatorType.GreaterOrEqual),
			("==", BinaryOperatorType.Equal), ("=", BinaryOperatorType.Equal), ("<", BinaryOperatorType.Less), (">", BinaryOperatorType.Greater),
		};
		CriteriaOperator ParseComparison() {
			var left = ParseAdditive();
			foreach(var c in Comparisons)
				if(Symbol(c.symbol))
					return new BinaryOperator(left, ParseAdditive(), c.type);
			if(Word("Like"))
				return new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.Like);
			if(Word("Is")) {
				bool not = Word("Not");
				if(!Word("Null"))
					throw new CriteriaParserException("'Null' expected", pos);
				var isNull = new UnaryOperator(UnaryOperatorType.IsNull, left);
				return not ? new UnaryOperator(UnaryOperatorType.Not, isNull) : isNull;
			}
			if(Word("Between")) {
				Expect("(");
				var begin = ParseOr();
				Expect(",");
				var end = ParseOr();
				Expect(")");
				return new BetweenOperator(left, begin, end);
			}
			bool notIn = false;
			int save = pos;
			if(Word("Not")) {
				if(PeekWord("In"))
					notIn = true;
				else
					pos = save;
			}
			if(Word("In")) {
				Expect("(");
				var items = ParseList(")");
				var inOp = new InOperator(left, items);
				return notIn ? new UnaryOperator(UnaryOperatorType.Not, inOp) : inOp;
			}
			return left;
		}
		List<CriteriaOperator> ParseList(string close) {
			var items = new List<CriteriaOperator>();
			if(Symbol(close))
				return items;
			do
				items.Add(ParseOr());
			while(Symbol(","));
			Expect(close);
			return items;
		}
		/// <summary>
		/// Only + and - are read at this level, with * / % one level below. DevExpress's own parser
		/// also reads the bitwise &amp;, | and ^ that BinaryOperator prints, but here no rule reads
		/// them and the parse throws.
		/// </summary>
		CriteriaOperator ParseAdditive() {
			var left = ParseMultiplicative();
			while(true) {
				if(Symbol("+"))
					left = new BinaryOperator(left, ParseMultiplicative(), BinaryOperatorType.Plus);
				else if(Symbol("-"))
					left = new BinaryOperator(left, ParseMultiplicative(), BinaryOperatorType.Minus);
				else
					return left;
			}
		}
		CriteriaOperator ParseMultiplicative() {
			var left = ParseUnary();
			while(true) {
				if(Symbol("*"))
					left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Multiply);
				else if(Symbol("/"))
					left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Divide);
				else if(Symbol("%"))
					left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Modulo);
				else
					return left;
			}
		}
		CriteriaOperator ParseUnary() {
			SkipSpaces();
			if(pos < text.Length && text[pos] == '-' && !(pos + 1 < text.Length && char.IsDigit(text[pos + 1]))) {
				pos++;
				return new UnaryOperator(UnaryOperatorType.Minus, ParseUnary());
			}
			if(Symbol("~"))
				return new UnaryOperator(UnaryOperatorType.BitwiseNot, ParseUnary());
			return ParsePrimary();
		}
		CriteriaOperator ParsePrimary() {
			SkipSpaces();
			if(pos >= text.Length)
				throw new CriteriaParserException("Unexpected end", pos);
			char c = text[pos];
			if(c == '(') {
				pos++;
				var inner = ParseOr();
				Expect(")");
				return inner;
			}
			// A bracketed name ends at its first unescaped ], and nothing after it is read as part
			// of the name. DevExpress's collection syntax, such as [Orders][[Qty] > 5].Count(), is
			// not read here, so the second [ makes the parse throw.
			if(c == '[') {
				int end = pos + 1;
				var name = new System.Text.StringBuilder();
				while(end < text.Length && text[end] != ']') {
					if(text[end] == '\\' && end + 1 < text.Length)
						end++;
					name.Append(text[end++]);
				}
				if(end >= text.Length)
					throw new CriteriaParserException("']' expected", end);
				pos = end + 1;
				return new OperandProperty(name.ToString());
			}
			if(c == '\'')
				return ParseString();
			if(c == '#') {
				int end = text.IndexOf('#', pos + 1);
				if(end < 0)
					throw new CriteriaParserException("'#' expected", pos);
				string s = text.Substring(pos + 1, end - pos - 1);
				pos = end + 1;
				if(DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
					return new ConstantValue(date);
				if(TimeSpan.TryParse(s, CultureInfo.InvariantCulture, out var span))
					return new ConstantValue(span);
				throw new CriteriaParserException("Bad date '" + s + "'", pos);
			}
			if(c == '?') {
				pos++;
				int index = parameterValues.Count;
				var p = new OperandValue(index < parameters.Length ? parameters[index] : null);
				parameterValues.Add(p);
				return p;
			}
			if(char.IsDigit(c) || c == '-' || c == '.')
				return ParseNumber();
			if(char.IsLetter(c) || c == '_') {
				int start = pos;
				while(pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_' || text[pos] == '.'))
					pos++;
				string word = text.Substring(start, pos - start);
				if(word.Equals("True", StringComparison.OrdinalIgnoreCase)) return new ConstantValue(true);
				if(word.Equals("False", StringComparison.OrdinalIgnoreCase)) return new ConstantValue(false);
				if(word.Equals("null", StringComparison.OrdinalIgnoreCase)) return new OperandValue(null);
				if(Symbol("(")) {
					var args = ParseList(")");
					if(Enum.TryParse(word, true, out FunctionOperatorType type) && type != FunctionOperatorType.Custom && type != FunctionOperatorType.None)
						return new FunctionOperator(type, args);
					return new FunctionOperator(FunctionOperatorType.Custom, new CriteriaOperator[] { new ConstantValue(word) }.Concat(args));
				}
				return new OperandProperty(word);
			}
			// Any other opening character throws here, including the { that starts a Guid literal
			// in DevExpress criteria text.
			throw new CriteriaParserException("Unexpected '" + c + "'", pos);
		}
		CriteriaOperator ParseString() {
			var sb = new System.Text.StringBuilder();
			pos++;
			while(true) {
				if(pos >= text.Length)
					throw new CriteriaParserException("Unterminated string", pos);
				if(text[pos] == '\'') {
					if(pos + 1 < text.Length && text[pos + 1] == '\'') {
						sb.Append('\'');
						pos += 2;
						continue;
					}
					pos++;
					break;
				}
				sb.Append(text[pos++]);
			}
			if(pos < text.Length && text[pos] == 'c' && sb.Length == 1) {
				pos++;
				return new ConstantValue(sb[0]);
			}
			return new ConstantValue(sb.ToString());
		}
		CriteriaOperator ParseNumber() {
			int start = pos;
			if(text[pos] == '-')
				pos++;
			while(pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.' || ((text[pos] == 'e' || text[pos] == 'E') && pos + 1 < text.Length && (char.IsDigit(text[pos + 1]) || text[pos + 1] == '-'))))
				pos += (text[pos] == 'e' || text[pos] == 'E') && text[pos + 1] == '-' ? 2 : 1;
			string s = text.Substring(start, pos - start);
			char suffix = pos < text.Length ? char.ToLowerInvariant(text[pos]) : '\0';
			var inv = CultureInfo.InvariantCulture;
			try {
				switch(suffix) {
					case 'm': pos++; return new ConstantValue(decimal.Parse(s, NumberStyles.Float, inv));
					case 'f': pos++; return new ConstantValue(float.Parse(s, NumberStyles.Float, inv));
					case 'l': pos++; return new ConstantValue(long.Parse(s, inv));
				}
				if(s.Contains('.') || s.Contains('e') || s.Contains('E'))
					return new ConstantValue(double.Parse(s, NumberStyles.Float, inv));
				if(int.TryParse(s, NumberStyles.Integer, inv, out int i))
					return new ConstantValue(i);
				return new ConstantValue(long.Parse(s, inv));
			} catch(FormatException) {
				throw new CriteriaParserException("Bad number '" + s + "'", start);
			} catch(OverflowException) {
				throw new CriteriaParserException("Bad number '" + s + "'", start);
			}
		}
	}
}
