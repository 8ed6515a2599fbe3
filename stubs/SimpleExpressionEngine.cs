// Stand-in for SimpleExpressionEngine (a small expression parser library, not served by any
// registry here): parses numbers, + - * /, unary minus, parentheses, variables and function calls
// into a tree whose Eval asks an IContext for variable values and function results.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SimpleExpressionEngine
{
	public interface IContext
	{
		double ResolveVariable(string name);
		double CallFunction(string name, double[] arguments);
	}

	public class SyntaxException : Exception
	{
		public SyntaxException(string message) : base(message)
		{
		}
	}

	/// <summary>Raised when a value an expression needs is not available.</summary>
	public class NoValueException : Exception
	{
		public NoValueException(string message) : base(message)
		{
		}
	}

	public abstract class Node
	{
		public abstract double Eval(IContext ctx);
	}

	class NodeNumber : Node
	{
		readonly double value;

		public NodeNumber(double value)
		{
			this.value = value;
		}

		public override double Eval(IContext ctx)
		{
			return value;
		}
	}

	class NodeVariable : Node
	{
		readonly string name;

		public NodeVariable(string name)
		{
			this.name = name;
		}

		public override double Eval(IContext ctx)
		{
			return ctx.ResolveVariable(name);
		}
	}

	class NodeFunctionCall : Node
	{
		readonly string name;
		readonly Node[] arguments;

		public NodeFunctionCall(string name, Node[] arguments)
		{
			this.name = name;
			this.arguments = arguments;
		}

		public override double Eval(IContext ctx)
		{
			return ctx.CallFunction(name, arguments.Select(a => a.Eval(ctx)).ToArray());
		}
	}

	class NodeUnary : Node
	{
		readonly Node rhs;
		readonly Func<double, double> op;

		public NodeUnary(Node rhs, Func<double, double> op)
		{
			this.rhs = rhs;
			this.op = op;
		}

		public override double Eval(IContext ctx)
		{
			return op(rhs.Eval(ctx));
		}
	}

	class NodeBinary : Node
	{
		readonly Node lhs, rhs;
		readonly Func<double, double, double> op;

		public NodeBinary(Node lhs, Node rhs, Func<double, double, double> op)
		{
			this.lhs = lhs;
			this.rhs = rhs;
			this.op = op;
		}

		public override double Eval(IContext ctx)
		{
			return op(lhs.Eval(ctx), rhs.Eval(ctx));
		}
	}

	public class Parser
	{
		readonly string text;
		int pos;

		Parser(string text)
		{
			this.text = text ?? "";
		}

		/// <summary>Parses the whole text; anything left over is a SyntaxException.</summary>
		public static Node Parse(string text)
		{
			var parser = new Parser(text);
			Node node = parser.ParseAddSubtract();
			parser.SkipSpaces();
			if (parser.pos < parser.text.Length)
				throw new SyntaxException(string.Format("Unexpected characters at end of expression: {0}", parser.text.Substring(parser.pos)));
			return node;
		}

		static bool IsIdentifierChar(char c)
		{
			return char.IsLetterOrDigit(c) || c == '_' || c == '\'' || c == '#';
		}

		void SkipSpaces()
		{
			while (pos < text.Length && char.IsWhiteSpace(text[pos]))
				pos++;
		}

		char Peek()
		{
			SkipSpaces();
			return pos < text.Length ? text[pos] : '\0';
		}

		Node ParseAddSubtract()
		{
			Node lhs = ParseMultiplyDivide();
			while (true)
			{
				char c = Peek();
				if (c == '+')
				{
					pos++;
					lhs = new NodeBinary(lhs, ParseMultiplyDivide(), (a, b) => a + b);
				}
				else if (c == '-')
				{
					pos++;
					lhs = new NodeBinary(lhs, ParseMultiplyDivide(), (a, b) => a - b);
				}
				else
					return lhs;
			}
		}

		Node ParseMultiplyDivide()
		{
			Node lhs = ParseUnary();
			while (true)
			{
				char c = Peek();
				if (c == '*')
				{
					pos++;
					lhs = new NodeBinary(lhs, ParseUnary(), (a, b) => a * b);
				}
				else if (c == '/')
				{
					pos++;
					lhs = new NodeBinary(lhs, ParseUnary(), (a, b) => a / b);
				}
				else
					return lhs;
			}
		}

		Node ParseUnary()
		{
			char c = Peek();
			if (c == '+')
			{
				pos++;
				return ParseUnary();
			}
			if (c == '-')
			{
				pos++;
				return new NodeUnary(ParseUnary(), a => -a);
			}
			return ParseLeaf();
		}

		Node ParseLeaf()
		{
			char c = Peek();

			if (char.IsDigit(c) || c == '.')
			{
				int start = pos;
				while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.'))
					pos++;
				if (pos < text.Length && (text[pos] == 'e' || text[pos] == 'E'))
				{
					int save = pos++;
					if (pos < text.Length && (text[pos] == '+' || text[pos] == '-'))
						pos++;
					if (pos < text.Length && char.IsDigit(text[pos]))
						while (pos < text.Length && char.IsDigit(text[pos]))
							pos++;
					else
						pos = save;
				}
				string s = text.Substring(start, pos - start);
				double d;
				if (!double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
					throw new SyntaxException(string.Format("Invalid number: {0}", s));
				// A number directly followed by letters (e.g. 2x) is not a valid token.
				if (pos < text.Length && IsIdentifierChar(text[pos]))
					throw new SyntaxException(string.Format("Unexpected character: {0}", text[pos]));
				return new NodeNumber(d);
			}

			if (c == '(')
			{
				pos++;
				Node node = ParseAddSubtract();
				if (Peek() != ')')
					throw new SyntaxException("Missing close parenthesis");
				pos++;
				return node;
			}

			if (IsIdentifierChar(c))
			{
				int start = pos;
				while (pos < text.Length && IsIdentifierChar(text[pos]))
					pos++;
				string name = text.Substring(start, pos - start);

				if (Peek() != '(')
					return new NodeVariable(name);

				pos++;
				var arguments = new List<Node>();
				if (Peek() != ')')
				{
					while (true)
					{
						arguments.Add(ParseAddSubtract());
						if (Peek() == ',')
						{
							pos++;
							continue;
						}
						break;
					}
				}
				if (Peek() != ')')
					throw new SyntaxException("Missing close parenthesis");
				pos++;
				return new NodeFunctionCall(name, arguments.ToArray());
			}

			throw new SyntaxException(c == '\0' ? "Unexpected end of expression" : string.Format("Unexpected character: {0}", c));
		}
	}
}
