/*
 * Maps XML tag names to handlers and dispatches parser events to them.
 */
using System;

namespace Evteza.Xml {
	/// <summary>
	/// Xml起動定義
	/// </summary>
	public class XmlAction
	{
		public bool IsEnd { get; set; }
		public Action<bool, XmlParser> Handler { get; set; }

		public XmlAction(Action<bool, XmlParser> handler, bool isEnd = false)
		{
			Handler = handler;
			IsEnd = isEnd;
		}
	}

	/// <summary>
	/// XMLタグと実処理の関連定義
	/// </summary>
	public class XmlHandlerSet : System.Collections.Generic.Dictionary<string, XmlAction>
	{
		#region Constructor

		/// <summary>
		/// 新しいインスタンスの初期化
		/// </summary>
		public XmlHandlerSet() : base() { }

		#endregion

		#region Definition

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="key"></param>
		/// <param name="handler"></param>
		/// <param name="isEnd"></param>
		public void Add(string key, Action<bool, XmlParser> handler, bool isEnd = false)
		{
			// Uses Dictionary.Add, so registering the same tag twice throws.
			base.Add(key, new XmlAction(handler, isEnd));
		} // Add

		#endregion

		#region Excution

		public void Action(string key, XmlParser xml, bool isEnd = false)
		{
			if (this.ContainsKey(key))
			{
				var handler = this[key];

				// Unknown tags are ignored. Start events always reach the handler, but end events
				// reach it only if it was registered with isEnd true. The handler receives the
				// isEnd flag to tell the two apart.
				if (!isEnd || (isEnd && handler.IsEnd))
				{
					handler.Handler(isEnd, xml);
				}
			}
		}

		#endregion
	} // XmlHandlerSet
}
