namespace Cyritro.Service.Messaging {
	/// <summary>
	/// Event keys used with the popup service.
	/// </summary>
	public static class MessagePopupEvents {
		/// <summary>
		/// Fire when a message or messages has deleted
		/// </summary>
		public static string AfterDeleteMessage = "After.Delete.Message";
		/// <summary>
		/// Fire when a sent message has been confirmed.
		/// </summary>
		public static string AfterSentMessage = "After.Sent.Message";
		/// <summary>
		/// Fire when a new message or messages has arrived.
		/// </summary>
		public static string NewMsg = "New.Message";
		/// <summary>
		/// Fire when the new message number has changed
		/// </summary>
		public static string NewCount = "New.Message.Count";
		/// <summary>
		/// Fire when a message's short text has changed.
		/// </summary>
		public static string ShortTextChanged = "Short.Text.Changed";
	}
}
