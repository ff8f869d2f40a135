/*
 * Formats arrays as hex dump text: a header with the prompt and item count, then rows that each
 * start with the row's first index in hex and hold EditingCharsInLine space-separated values.
 */
using System.Linq;
using System.Text;

namespace Evteza.Diagnostics
{
  public class BinaryHelper
  {
    private string nextLine = "\r\n";
    public BinaryHelper(bool noCR = false) {
      if (noCR)
        nextLine = "\n";
    }
    const int AddressLength = 4;
    int editingCharsInLine = 32;
    public int EditingCharsInLine
    {
      get { return editingCharsInLine; }
      set { editingCharsInLine = value; }
    }
    /// <summary>
    /// Capacity estimate for one row, e.g. 5 + 3 * 32 = 101 characters.
    /// </summary>
    internal int BytesInOneLine
    {
      get { return LineBeginOffset + OneBytePlaceHolder * this.EditingCharsInLine; }
    }

    const int LineBeginOffset = 5;
    const int OneBytePlaceHolder = 3;

    public string DumpString(string binary, string prompt)
    {
      // Each char becomes a 16-bit value printed as four hex digits, and the row width of 16 stays
      // set on this instance afterwards.
      var binaryEx = binary.ToCharArray().Select(c => unchecked((short)c)).ToArray();
      this.EditingCharsInLine = 16;
      return this.DumpData<short>(binaryEx, prompt);
    }
    public string DumpBinary(byte[] binary, string prompt)
    {
      return this.DumpData<byte>(binary, prompt);
    }
    public string DumpData<T>(T[] binary, string prompt)
    {
      int length = binary.Length;
      // Rounds up, so 33 items at 32 per row give 2 rows.
      var lines = ((length + this.EditingCharsInLine - 1) / this.EditingCharsInLine);
      var f = "{0:X2}";
      if (typeof(T) == typeof(short))
        f = "{0:X4}";
      int dataIndex = 0;
      StringBuilder sb = new StringBuilder(lines * this.BytesInOneLine);
      sb.Append(prompt).Append(" size: ").Append(length).Append(this.nextLine);
      for (var row = 0; row < lines; row++)
      {
        sb.Append(string.Format("{0:X4} ", row * this.editingCharsInLine));
        for (var col = 0; col < this.editingCharsInLine; col++)
        {
          if (dataIndex >= length)
            break;
          sb.Append(string.Format(f, binary[dataIndex++]));
          if (col != this.editingCharsInLine - 1)
            sb.Append(" ");
        }
        // No line break follows the last row.
        if (row != lines - 1)
          sb.Append(this.nextLine);
      }
      // Empty input still yields a single '0000 ' row label.
      if (lines == 0)
        sb.Append(string.Format("{0:X4} ", 0));
      return sb.ToString();
    }
  }
}
