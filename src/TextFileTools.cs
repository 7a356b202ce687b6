using System.IO;
using System.Collections.Generic;

/// <summary>
/// Contains other data types for generic use.
/// </summary>
internal sealed class TextFileTools
{
	/// <summary>
	/// A list of strings.
	/// </summary>
	public sealed class StringList : List<string>
	{
		#region Variable declaration ...

		private string name;
		#endregion
	}

	/// <summary>
	/// User-defined streamwriter to add more features if needed.
	/// </summary>
	public sealed class TextFileWriter : System.IO.StreamWriter
	{
		/// <summary>
		/// A <seealso cref="StreamWriter"/> constructor.
		/// </summary>
		/// <param name="rhs">A <seealso cref="System.IO.Stream"/> to write contents to.</param>
		public TextFileWriter(System.IO.Stream rhs) :
			base(rhs)
		{ }

		/// <summary>
		/// A <seealso cref="StreamWriter"/> constructor.
		/// </summary>
		/// <param name="path">A absolute/relative path to stream text.</param>
		public TextFileWriter(string path) :
			base(path)
		{ }

		/// <summary>
		/// Writes one row as a line of comma-separated values. A value holding a comma, a quote or a
		/// line break is put in quotes, with its quotes doubled.
		/// </summary>
		/// <param name="row">The values of the row, in column order.</param>
		public void WriteRow(StringList row)
		{
			System.Text.StringBuilder line = new System.Text.StringBuilder();
			for (int i = 0; i < row.Count; i++)
			{
				if (i > 0)
					line.Append(',');
				string value = row[i] ?? string.Empty;
				if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
					line.Append('"').Append(value.Replace("\"", "\"\"")).Append('"');
				else
					line.Append(value);
			}
			WriteLine(line.ToString());
		}
	}

	/// <summary>
	/// User-defined streamreader to add more features if needed.
	/// </summary>
	public sealed class TextFileReader : System.IO.StreamReader
	{
		/// <summary>
		/// A <seealso cref="StreamReader"/> constructor.
		/// </summary>
		/// <param name="rhs">A <seealso cref="System.IO.Stream"/> to read contents from.</param>
		public TextFileReader(System.IO.Stream rhs) :
			base(rhs)
		{ }

		/// <summary>
		/// A <seealso cref="StreamReader"/> constructor.
		/// </summary>
		/// <param name="path">A absolute/relative path to stream text.</param>
		public TextFileReader(string path) :
			base(path)
		{ }
	}
}
