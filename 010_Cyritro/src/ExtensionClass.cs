/*
 * Turns a string into a readable in-memory stream of its bytes, using UTF-8 when no encoding is
 * given and treating null as empty.
 */
using System.Text;
using System.IO;
using Evteza.IO;
using Evteza;

public static class ExtensionClass
{
	public static Stream ToStream (this string value, Encoding encoding = null)
	{
		if (encoding == null)
			encoding = Encoding.UTF8;

		return new MemoryStream (encoding.GetBytes (value ?? ""));
	}
}
