using System;

namespace Evteza.Xml
{
	/// <summary>
	/// Load定義属性の基本クラス。
	/// </summary>
	[
		AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false, Inherited = false)
	]
	public sealed class FieldableAttribute : Attribute
	{
		/// <summary>
		/// Position of the field in the code layout, with an optional data format. fmt may be null.
		/// </summary>
		private readonly int pos;
		private readonly string dataFormat;

		/// <summary>
		/// 新しいインスタンスの初期化。
		/// 下位クラスの場合、親クラスのプロパティ設定はしない。
		/// </summary>
		/// <param name="pos">ポジション</param>
		public FieldableAttribute(int pos) : this(pos, null) { }

		/// <summary>
		/// 新しいインスタンスの初期化。
		/// 下位クラスの場合、親クラスのプロパティ設定はしない。
		/// </summary>
		/// <param name="pos">ポジション</param>
		/// <param name="fmt">データフォーマット</param>
		public FieldableAttribute(int pos, string fmt)
		{
			this.pos = pos;
			this.dataFormat = fmt;
		}

		/// <summary>
		/// Codeポジション
		/// </summary>
		public int Pos { get { return pos; } }

		/// <summary>
		/// データフォーマット
		/// </summary>
		public string DataFormat { get { return dataFormat; } }

	} // FieldableAttribute
}
