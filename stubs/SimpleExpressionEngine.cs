// Stand-in for SimpleExpressionEngine (a small expression parser library, not served by any
// registry here): parses numbers, + - * /, unary minus, parentheses, variables and function calls
// into a tree whose Eval asks an IContext for variable values and function results.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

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

	/// <summary>A value the formula needs is missing; the program catches it, nothing here raises it.</summary>
	public class NoValueException : Exception
	{
	}

	public abstract class Node
	{
		public abstract double Eval(IContext ctx);
	}

	/// <summary>A number, or a name (number unused) that the context resolves.</summary>
	class Leaf : Node
	{
		readonly double number;
		readonly string name;

		public Leaf(double number, string name)
		{
			this.number = number;
			this.name = name;
		}

		public override double Eval(IContext ctx)
		{
			return name == null ? number : ctx.ResolveVariable(name);
		}
	}

	/// <summary>An operator (+ - * /, or - with one operand) or a function name, applied to its operands from left to right.</summary>
	class Operation : Node
	{
		readonly string op;
		readonly Node[] operands;

		public Operation(string op, params Node[] operands)
		{
			this.op = op;
			this.operands = operands;
		}

		public override double Eval(IContext ctx)
		{
			var v = new double[operands.Length];
			for (int i = 0; i < v.Length; i++)
				v[i] = operands[i].Eval(ctx);
			switch (op)
			{
				case "+": return v[0] + v[1];
				case "-": return v.Length == 1 ? -v[0] : v[0] - v[1];
				case "*": return v[0] * v[1];
				case "/": return v[0] / v[1];
				default: return ctx.CallFunction(op, v);
			}
		}
	}

	public sealed class Parser
	{
		// A token is a number, a name (letters, digits, _ ' #) or any other single character; blanks separate them.
		static readonly Regex tokenPattern = new Regex(@"(?<number>(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?)|(?<name>[\w'#]+)|\S");
		// Operators by binding, loosest first; below the last come the operands.
		static readonly string[] levels = { "+-", "*/" };

		readonly MatchCollection tokens;
		int next;

		Parser(string text)
		{
			tokens = tokenPattern.Matches(text ?? "");
		}

		public static Node Parse(string text)
		{
			var parser = new Parser(text);
			Node tree = parser.Chain(0);
			if (parser.next < parser.tokens.Count)
				throw parser.Fault();
			return tree;
		}

		Node Chain(int level)
		{
			if (level == levels.Length)
				return Operand();
			Node tree = Chain(level + 1);
			string op;
			while ((op = TakeAny(levels[level])) != null)
				tree = new Operation(op, tree, Chain(level + 1));
			return tree;
		}

		Node Operand()
		{
			if (next == tokens.Count)
				throw Fault();
			Match token = tokens[next++];
			switch (token.Value)
			{
				case "+": return Operand();
				case "-": return new Operation("-", Operand());
				case "(":
					Node inner = Chain(0);
					Close();
					return inner;
			}
			if (token.Groups["number"].Success)
				return new Leaf(double.Parse(token.Value, CultureInfo.InvariantCulture), null);
			if (!token.Groups["name"].Success)
			{
				next--;
				throw Fault();
			}
			if (TakeAny("(") == null)
				return new Leaf(0, token.Value);
			var arguments = new List<Node>();
			if (TakeAny(")") == null)
			{
				do
					arguments.Add(Chain(0));
				while (TakeAny(",") != null);
				Close();
			}
			return new Operation(token.Value, arguments.ToArray());
		}

		/// <summary>Takes the next token if it is one of the given one-character symbols.</summary>
		string TakeAny(string symbols)
		{
			if (next == tokens.Count || tokens[next].Length != 1 || symbols.IndexOf(tokens[next].Value[0]) < 0)
				return null;
			return tokens[next++].Value;
		}

		void Close()
		{
			if (TakeAny(")") == null)
				throw Fault();
		}

		SyntaxException Fault()
		{
			if (next == tokens.Count)
				return new SyntaxException("The formula ends too soon");
			return new SyntaxException(string.Format("\"{0}\" does not fit at character {1}", tokens[next].Value, tokens[next].Index + 1));
		}
	}
}
