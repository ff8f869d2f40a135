/*
 * Abstract base for form fields that hold a list of options, and each option's Owner points at the
 * field holding it.
 */
using System;
using Cyritro.Data;
using ProtoBuf;
using System.Collections.Generic;

namespace Cyritro.Service.Messaging.Form {
	//==========================================
	//  selectable - base
	//==========================================
	public abstract class SelectableField : BaseField {
		public Action<OptionField> OptionalAction { get; set; }
		protected List<OptionField> items = new List<OptionField> ();
		public SelectableField() {
		}
		public SelectableField(SelectableField selectedField) : base(selectedField) {
			foreach (var item in selectedField.items) {
				// Each source option is wrapped in a new OptionField owned by this copy.
				Add (new OptionField (item) { Owner = this });
			}
		}
		public virtual void Add(OptionField item) {
			item.Owner = this;
			items.Add (item);
		}
		/// <summary>
		/// Returns the live list, so options added here skip Add and keep their old Owner.
		/// </summary>
		public List<OptionField> Items {
			get {
				return this.items;
			}
		}
	}
}
