/*
 * Wraps an XmlTextReader or XmlTextWriter in one object that either reads a document element by
 * element into Name, Text and the Attributes dictionary, or writes elements and attributes. A
 * constructor records the source (file path, caller stream, byte buffer, new MemoryStream or
 * StringWriter) and the direction. Begin must be called before any other call to open the reader
 * or writer, and End closes it. While reading, every move goes through the Depth setter, which
 * keeps a stack of element names and hands each popped name to the handler set when one is given.
 * The typed Read, Get and Write helpers convert attribute values to and from strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Evteza.Misc;

namespace Evteza.Xml
{
  public class XmlParser
  {
    /// <summary>
    /// Among these values, End tests only Memory, to decide whether to close the stream; any caller
    /// stream is tagged Zip.
    /// </summary>
    public enum StreamSource
    {
      None,
      Zip,
      Memory,
      TextFile,
      TextWriter
    }

    public const string Count = "Count";
    /// <summary>
    /// Name of the element NextElement last stopped on; the Depth setter pushes whatever it holds
    /// when depth grows.
    /// </summary>
    public string Name;
    /// <summary>
    /// Value of the most recent text node NextElement passed or stopped before.
    /// </summary>
    public string Text;
    protected StreamSource streamSource;
    protected XmlDataDirect streamDirect;
    /// <summary>
    /// Holds the reader or writer created by Begin and stays null until then, so the accessors
    /// below return null before Begin.
    /// </summary>
    object xmlDataSource;
    string xmlFilePath;
    StringWriter sw;
    XmlHandlerSet xmlHandlerSet;
    int depth;
    Stream stream;
    int nestElement;

    public XmlTextReader XmlDataReader
    {
      get
      {
        // Asking for the reader on a writing parser, or the reader on a writing one, throws
        // instead of returning null.
        if (streamDirect != XmlDataDirect.In)
          throw new InvalidCastException("Invalid XmlTextReader");
        return xmlDataSource as XmlTextReader;
      }
    }

    public XmlTextWriter XmlDataWriter
    {
      get
      {
        if (streamDirect != XmlDataDirect.Out)
          throw new InvalidCastException("Invalid XmlTextWriter");
        return xmlDataSource as XmlTextWriter;
      }
    }

    /// <summary>
    /// Stream stays null here, so Begin opens the path as a file.
    /// </summary>
    public XmlParser(string nameOfXmlFile, XmlDataDirect direct)
      : this(StreamSource.TextFile, direct)
    {
      streamDirect = direct;
      xmlFilePath = nameOfXmlFile;
    }

    public XmlParser(string nameOfXmlFile, XmlHandlerSet xmlHandlerSet = null)
      : this(nameOfXmlFile, XmlDataDirect.In)
    {
      this.xmlHandlerSet = xmlHandlerSet;
    }

    public XmlParser(Stream inputStream)
      : this(inputStream, XmlDataDirect.In)
    {
    }

    /// <summary>
    /// A caller stream is tagged Zip, so End does not close it itself.
    /// </summary>
    public XmlParser(Stream stream, XmlDataDirect direct)
      : this(StreamSource.Zip, direct)
    {
      this.stream = stream;
    }

    public XmlParser(StreamSource streamSource, XmlDataDirect direct)
    {
      this.streamSource = streamSource;
      streamDirect = direct;
    }

    /// <summary>
    /// Writes go to a private MemoryStream that GetXmlData reads back and End closes.
    /// </summary>
    public XmlParser()
      : this(StreamSource.Memory, XmlDataDirect.Out)
    {
      stream = new MemoryStream();
      stream.Position = 0;
    }

    public XmlParser(byte[] buffer, XmlHandlerSet xmlHandlerSet = null)
      : this(StreamSource.Memory, XmlDataDirect.In)
    {
      stream = new MemoryStream(buffer);
      this.xmlHandlerSet = xmlHandlerSet;
    }

    /// <summary>
    /// Begin checks the StringWriter before the stream, so this target wins.
    /// </summary>
    public XmlParser(StringWriter sw)
      : this(StreamSource.TextWriter, XmlDataDirect.Out)
    {
      this.sw = sw;
    }

    /// <summary>
    /// Returns false when the reader or writer cannot be created; when reading, a stream takes
    /// precedence over the file path.
    /// </summary>
    public virtual bool Begin()
    {
      if (streamDirect == XmlDataDirect.In)
      {
        XmlTextReader tr = null;
        try
        {
          if (stream != null)
            tr = new XmlTextReader(stream);
          else
            tr = new XmlTextReader(new StreamReader(xmlFilePath));
          // Insignificant whitespace such as indentation between elements is not reported as
          // nodes, so NextElement sees elements, text and comments.
          tr.WhitespaceHandling = WhitespaceHandling.Significant;
          try
          {
            // Skips the declaration and leading comments so the first NextElement call starts on
            // the root element.
            tr.MoveToContent();
          }
          catch
          {
            //MoveToContent will fail if we're viewing an empty file (no content) 
            //so ignore the error and return an open reader with no content to parse
          }
          xmlDataSource = tr;
        }
        catch (Exception)
        {
          if (tr != null)
            tr.Close();
          return false;
        }
      }
      else
      {
        XmlTextWriter tw = null;
        try
        {
          if (sw != null)
            tw = new XmlTextWriter(sw);
          else if (stream != null)
          {
            tw = new XmlTextWriter(stream, Encoding.UTF8);
            // A seekable stream is rewound, so an existing MemoryStream is
            // overwritten from the start.
            if (stream.CanSeek)
              stream.Position = 0;
          }
          else
            tw = new XmlTextWriter(xmlFilePath, Encoding.UTF8);
          tw.Formatting = Formatting.Indented;
          tw.Indentation = 2;
          xmlDataSource = tw;
        }
        catch (Exception)
        {
          if (tw != null)
          {
            tw.Close();
            tw = null;
          }
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Casts directly, so it only works after Begin on a writing parser.
    /// </summary>
    public Formatting Formatting
    {
      set
      {
        ((XmlTextWriter)xmlDataSource).Formatting = value;
      }
    }

    public readonly Dictionary<string, string> Attributes = new Dictionary<string, string>();

    /// <summary>
    /// Growing depth pushes a single name however large the jump, while shrinking pops one name per
    /// level; going from 3 to 1 pops two names and calls the handler twice.
    /// </summary>
    public int Depth
    {
      get { return depth; }
      set
      {
        if (depth == value) return;
        if (value > depth)
          nodeStack.Push(Name);
        else
        {
          string node;
          int i = depth - value;
          while (i-- > 0)
          {
            node = nodeStack.Pop();
            if(xmlHandlerSet!=null)
              xmlHandlerSet.Action(node,this,true);
          }
        }
        depth = value;
      }
    }

    Stack<string> nodeStack = new Stack<string>();

    /// <summary>
    /// Every reader move goes through here so Depth and the node stack follow the reader; false
    /// means input ended.
    /// </summary>
    bool Read()
    {
      bool b = XmlDataReader.Read();
      Depth = XmlDataReader.Depth;
      return b;
    }
    /// <summary>
    /// XmlTextReader reports an attribute one level below its element, so this move can push the
    /// element name on the stack.
    /// </summary>
    void MoveToAttribute(int i)
    {
      XmlDataReader.MoveToAttribute(i);
      Depth = XmlDataReader.Depth;
    }

    public Stream Stream
    {
      get { return stream; }
      set { stream = value; }
    }
    /// <summary>
    /// Flushes the writer, rewinds and returns the whole stream as text; reading parsers and
    /// parsers without a stream return an empty string. The cast requires the stream to be a
    /// MemoryStream, as the parameterless constructor creates.
    /// </summary>
    public string GetXmlData()
    {
      if (stream != null && streamDirect==XmlDataDirect.Out)
      {
        XmlDataWriter.Flush();
        return ReadToEnd((MemoryStream)stream);
      }
      return string.Empty;
    }

    string ReadToEnd(MemoryStream memory)
    {
      memory.Position = 0;
      // The StreamReader is left undisposed, so the MemoryStream stays open for End.
      return new StreamReader(memory).ReadToEnd();
    }

    /// <summary>
    /// Walks nodes from the current one, recording text and counting end elements, until it handles
    /// an element, then reads one node past it. On &lt;a x="1"&gt;hi&lt;/a&gt; at a, Name becomes
    /// a, Attributes holds x=1 and the reader stops on the text, setting Text to hi.
    /// </summary>
    public bool NextElement()
    {
      bool bEnd = false;
      do
      {
        switch (XmlDataReader.NodeType)
        {
          case XmlNodeType.Element:
            nestElement++;
            Name = XmlDataReader.Name;
            Attributes.Clear();
            if (XmlDataReader.AttributeCount > 0)
            {
              for (int i = 0; i < XmlDataReader.AttributeCount; i++)
              {
                MoveToAttribute(i);
                Attributes.Add(XmlDataReader.Name, XmlDataReader.Value);
              }
            }
            bEnd = true;
            break;
          case XmlNodeType.EndElement:
            nestElement--;
            break;
          case XmlNodeType.Text:
            Text = XmlDataReader.Value;
            break;
          case XmlNodeType.Comment:
            break;
        }
        // An element found on the last node still returns true because bEnd is already set.
        if (!Read() && !bEnd)
          return false;
      } while (!bEnd);
      // Captures the element's immediate text, which the reader is now positioned on.
      if (XmlDataReader.NodeType == XmlNodeType.Text)
        Text = XmlDataReader.Value;
      return true;
    }

    /// <summary>
    /// Scans forward for an element named groupName plus Group, so Font finds FontGroup; on false
    /// the input is used up.
    /// </summary>
    public bool FindSectionGroup(string groupName)
    {
      string name = groupName + "Group";
      while (NextElement())
        if (Name == name)
          return true;
      return false;
    }

    /// <summary>
    /// Uses the same Group suffix as FindSectionGroup and leaves the element open for EndElement.
    /// </summary>
    public void WriteSectionGroup(string groupName)
    {
      string name = groupName + "Group";

      XmlDataWriter.WriteStartElement(name);
    }

    /// <summary>
    /// attrs holds name, value pairs: {"a","1","b","2"} writes a="1" b="2"; an odd length makes
    /// attrs[i + 1] run past the end and throw.
    /// </summary>
    public void WriteSection(string elementName, string[] attrs)
    {
      XmlDataWriter.WriteStartElement(elementName);
      int maxIndex = attrs.Length;
      for (int i = 0; i < maxIndex; i +=2)
        XmlDataWriter.WriteAttributeString(attrs[i], attrs[i + 1]);
      XmlDataWriter.WriteEndElement();
    }

    /// <summary>
    /// Checks only the next element rather than searching; a mismatch still consumes it.
    /// </summary>
    public bool NextElement(string name)
    {
      if (NextElement())
      {
        if (Name == name)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Exceptions are swallowed, so End can run even after Begin failed or was never called.
    /// </summary>
    public virtual void End()
    {
      try
      {
        if (streamDirect == XmlDataDirect.In)
          XmlDataReader.Close();
        else
          XmlDataWriter.Close();
        Attributes.Clear();
        // Only the parameterless and byte-array constructors set Memory, so only their streams are
        // closed here.
        if (streamSource == StreamSource.Memory && stream != null)
          stream.Close();
      }
      catch (Exception)
      { }
    }

    public bool Contains(string key)
    {
      return Attributes.ContainsKey(key);
    }

    /// <summary>
    /// A missing key and an empty value both give an empty string; Contains tells them apart.
    /// </summary>
    public string this[string key]
    {
      get
      {
        if (Attributes.ContainsKey(key))
          return Attributes[key];
        else
          return string.Empty;
      }
    }

    public static void SaveAsXml(XmlTextWriter xmlOut, object obj)
    {
      SaveAsXml(xmlOut, obj, true);
    }
    /// <summary>
    /// Writes an element named after the runtime type, with one attribute per public property
    /// carrying exactly one FieldableAttribute, inherited ones counted; null values become empty
    /// strings. toEnd false leaves the element open for children.
    /// </summary>
    public static void SaveAsXml(XmlTextWriter xmlOut, object obj, bool toEnd)
    {
      xmlOut.WriteStartElement(obj.GetType().Name);
      foreach (var prop in obj.GetType().GetProperties())
      {
        var list = prop.GetCustomAttributes(typeof(FieldableAttribute), true);
        if (list != null && list.Length == 1)
        {
          var value = prop.GetValue(obj, null);
          xmlOut.WriteAttributeString(prop.Name, value == null ? string.Empty : value.ToString());
        }
      }
      if (toEnd)
        xmlOut.WriteEndElement();
    }

    public void Write(string key, int data)
    {
      Write(key, data.ToString());
    }

    public void Write(string key, long data)
    {
      Write(key, data.ToString());
    }

    /// <summary>
    /// F5 gives five decimals in the current culture, so 1.5 becomes 1.50000 with that culture's
    /// separator.
    /// </summary>
    public void Write(string key, double data)
    {
      Write(key, data.ToString("F5"));
    }

    /// <summary>
    /// Writes 1 or 0 to match Read(bool) and GetBool; WriteBoolean pairs with GetBoolean.
    /// </summary>
    public void Write(string key, bool data)
    {
      Write(key, data ? "1" : "0");
    }
    public void WriteBoolean(string key, bool state)
    {
      Write(key, state ? "true" : "false");
    }
    public void Write(string key, string data)
    {
      XmlDataWriter.WriteAttributeString(key, data);
    }

    /// <summary>
    /// Leaves data unchanged and returns false when the key is missing; text that is not an integer
    /// throws.
    /// </summary>
    public bool Read(string key, ref int data)
    {
      if (Attributes.ContainsKey(key))
      {
        data = Int32.Parse(Attributes[key]);
        return true;
      }
      return false;
    }
    public bool Read(string key, ref Int64 data)
    {
      if (Contains(key))
      {
        data = Int64.Parse(Attributes[key]);
        return true;
      }
      return false;
    }
    public bool Read(string key, ref double data)
    {
      if (Contains(key))
      {
        data = NumericHelper.ToDouble(Attributes[key],0.0d);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Expects the 1 or 0 written by Write(bool); text such as true throws.
    /// </summary>
    public bool Read(string key, ref bool data)
    {
      if (Contains(key))
      {
        data = Int32.Parse(Attributes[key]) == 1;
        return true;
      }
      return false;
    }

    public bool Read(string key, ref string data)
    {
      if (Contains(key))
      {
        data = Attributes[key];
        return true;
      }
      return false;
    }


    public string GetString(string key, string defaultValue)
    {
      try
      {
        if (Contains(key))
          return this[key];
      }
      catch(Exception)
      {
      }
      return defaultValue;
    }

    /// <summary>
    /// Parse failures fall back to the default, so an attribute holding true gives defaultValue
    /// here.
    /// </summary>
    public bool GetBool(string key, bool defaultValue)
    {
      if (Contains(key))
        try
        {
          return Int32.Parse(this[key]) == 1;
        }
        catch (Exception)
        {
        }
      return defaultValue;
    }

    public bool GetBoolean(string key, bool defaultValue)
    {
      if (Contains(key))
        try
        {
          return bool.Parse(this[key]);
        }
        catch (Exception)
        {
        }
      return defaultValue;
    }
    public int GetInt(string key, int defaultValue)
    {
      if (Contains(key))
        try
        {
          return int.Parse(this[key]);
        }
        catch (Exception)
        {
        }
      return defaultValue;
    }

    /// <summary>
    /// Each EndElement closes the most recently opened element.
    /// </summary>
    public void StartElement(string name)
    {
      XmlDataWriter.WriteStartElement(name);
    }

    public void EndElement()
    {
      XmlDataWriter.WriteEndElement();
    }
  }
}
