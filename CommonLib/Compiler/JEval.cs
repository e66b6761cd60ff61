/*
 * Evaluates a formula string to a double or a bool by recursive descent. Each parse level takes
 * its operands from the next tighter level, and all levels move one shared cursor, pos, from left
 * to right. Operand types are checked at once: a type mismatch, an unknown character or leftover
 * text throws a FormatException with a 1-based position.
 */
using System;
using System.Globalization;

namespace CommonLib.Compiler
{
	/// <summary>
	/// Вычисление выражений формул и контрольных соотношений.
	/// Числа (с точкой или запятой как разделителем дробной части: так их вводят в полях) считаются как double, логические значения - bool.
	/// Приоритет от низшего: || ; &amp;&amp; ; = == != &lt;&gt; ; &lt; &lt;= &gt; &gt;= ; + - ; * / ; унарные - + ! ; скобки.
	/// Пример: "5+(-3)*2" дает -1.0, "2015 == 2015 || false" дает true.
	/// </summary>
	public static class JEval
	{
		public static object Eval(string expr)
		{
			// Null is taken as empty text, which fails in parsePrimary with the expected-number
			// message at position 1.
			Parser p = new Parser(expr ?? "");
			object res = p.parseOr();
			// Trailing spaces are skipped, so "1 + 2 " is accepted; anything else left over, such
			// as the second number in "1 2", throws.
			p.skipSpaces();
			if (p.pos < p.text.Length)
				throw p.error("лишний текст");
			return res;
		}

		private class Parser
		{
			public readonly string text;
			public int pos;

			public Parser(string text)
			{
				this.text = text;
			}

			public object parseOr()
			{
				object left = parseAnd();
				while (take("||"))
				{
					// There is no short-circuit: the right operand is always parsed and
					// type-checked, so "true || 5" still throws.
					bool b = toBool(left, "||");
					bool r = toBool(parseAnd(), "||");
					left = b || r;
				}
				return left;
			}

			private object parseAnd()
			{
				object left = parseEquality();
				while (take("&&"))
				{
					bool b = toBool(left, "&&");
					bool r = toBool(parseEquality(), "&&");
					left = b && r;
				}
				return left;
			}

			private object parseEquality()
			{
				object left = parseRelation();
				while (true)
				{
					bool not;
					// "==" is tried before "=" so that the second "=" is not left over as stray
					// text.
					if (take("==") || take("="))
						not = false;
					else if (take("!=") || take("<>"))
						not = true;
					else
						return left;
					object right = parseRelation();
					bool eq;
					if (left is bool && right is bool)
						eq = (bool)left == (bool)right;
					else
						eq = toDouble(left, "=") == toDouble(right, "=");
					// Comparing eq with not inverts the result for != and <>.
					left = eq != not;
				}
			}

			private object parseRelation()
			{
				object left = parseAdditive();
				while (true)
				{
					string op;
					// Two-character operators are tried first. "<>" is left for parseEquality;
					// otherwise "<" would be taken here and ">" would then fail as a missing
					// number.
					if (take("<="))
						op = "<=";
					else if (take(">="))
						op = ">=";
					else if (peek("<>"))
						return left;
					else if (take("<"))
						op = "<";
					else if (take(">"))
						op = ">";
					else
						return left;
					// A chain such as "1 < 2 < 3" throws here, because the first comparison yields
					// a bool.
					double a = toDouble(left, op);
					double b = toDouble(parseAdditive(), op);
					switch (op)
					{
						case "<=": left = a <= b; break;
						case ">=": left = a >= b; break;
						case "<": left = a < b; break;
						default: left = a > b; break;
					}
				}
			}

			private object parseAdditive()
			{
				object left = parseMultiplicative();
				while (true)
				{
					// Operators group to the left: "5-3-1" is (5-3)-1, which gives 1.
					if (take("+"))
						left = toDouble(left, "+") + toDouble(parseMultiplicative(), "+");
					else if (take("-"))
						left = toDouble(left, "-") - toDouble(parseMultiplicative(), "-");
					else
						return left;
				}
			}

			private object parseMultiplicative()
			{
				object left = parseUnary();
				while (true)
				{
					if (take("*"))
						left = toDouble(left, "*") * toDouble(parseUnary(), "*");
					else if (take("/"))
						left = toDouble(left, "/") / toDouble(parseUnary(), "/");
					else
						return left;
				}
			}

			private object parseUnary()
			{
				// Recursion allows repeated signs. In "5--3" the second minus is taken here,
				// giving 5-(-3) = 8.
				if (take("-"))
					return -toDouble(parseUnary(), "-");
				if (take("+"))
					return toDouble(parseUnary(), "+");
				if (take("!"))
					return !toBool(parseUnary(), "!");
				return parsePrimary();
			}

			private object parsePrimary()
			{
				skipSpaces();
				if (take("("))
				{
					object o = parseOr();
					if (!take(")"))
						throw error("ожидалась закрывающая скобка");
					return o;
				}
				if (takeWord("true"))
					return true;
				if (takeWord("false"))
					return false;
				// A number is digits with at most one '.' or ',' and no exponent or sign, so "2,5"
				// is read as 2.5.
				int start = pos;
				while (pos < text.Length && char.IsDigit(text[pos]))
					pos++;
				if (pos < text.Length && (text[pos] == '.' || text[pos] == ','))
				{
					pos++;
					while (pos < text.Length && char.IsDigit(text[pos]))
						pos++;
				}
				string num = text.Substring(start, pos - start);
				if (num == "" || num == "." || num == ",")
				{
					// The cursor is moved back so that the error position points at the start of
					// the bad token.
					pos = start;
					throw error("ожидалось число, логическое значение или скобка");
				}
				return double.Parse(num.Replace(',', '.'), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
			}

			private bool takeWord(string w)
			{
				if (!peek(w))
					return false;
				int end = pos + w.Length;
				// A literal must be followed by a non-letter, non-digit, so "trueX" is not read as
				// true and fails as a missing number.
				if (end < text.Length && char.IsLetterOrDigit(text[end]))
					return false;
				pos = end;
				return true;
			}

			private bool peek(string s)
			{
				skipSpaces();
				// The comparison is ordinal and so case-sensitive: "True" is not a literal.
				return string.CompareOrdinal(text, pos, s, 0, s.Length) == 0;
			}

			private bool take(string s)
			{
				if (!peek(s))
					return false;
				pos += s.Length;
				return true;
			}

			public void skipSpaces()
			{
				while (pos < text.Length && char.IsWhiteSpace(text[pos]))
					pos++;
			}

			private double toDouble(object o, string op)
			{
				// A bool is never converted to 0 or 1.
				if (o is double)
					return (double)o;
				throw error("операция " + op + " требует число, а получено логическое значение");
			}

			private bool toBool(object o, string op)
			{
				if (o is bool)
					return (bool)o;
				throw error("операция " + op + " требует логическое значение, а получено число");
			}

			public FormatException error(string msg)
			{
				// Adding 1 turns the 0-based cursor into the 1-based position shown to the user.
				return new FormatException(string.Format("Ошибка в выражении [{0}] в позиции {1}: {2}", text, pos + 1, msg));
			}
		}
	}
}
