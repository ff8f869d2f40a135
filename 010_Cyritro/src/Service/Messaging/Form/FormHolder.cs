using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyritro.Service.Messaging.Form
{
    /// <summary>
    /// A loaded form layout: its fields in order, its reply actions (linkForm) and the field a
    /// route goes to.
    /// </summary>
    public class FormHolder : IFormKey, ICloneable
    {
        private readonly List<BaseField> fields = new List<BaseField>();
        private readonly List<LinkFormAction> actions = new List<LinkFormAction>();
        private int routeIndex = -1;
        private bool isReadonly;

        public String Name { get; private set; }
        public int FormId { get; private set; }
        public int DefId { get; private set; }

        public FormOption Option { get; set; }
        public AddressField RouteAddress { get; set; }
        public FormHolder LinkedForm { get; private set; }
        public bool IsLinked { get; private set; }
        public LinkFormAction SelectedLinkFormAction { get; private set; }

        public FormHolder(String name, int formId, int defId)
        {
            Name = name;
            FormId = formId;
            DefId = defId;
        }

        /// <summary>
        /// A form needs its definition id.
        /// </summary>
        public void Validate()
        {
            if (DefId < 0)
                throw new FormatException("form without definition id");
        }

        public List<BaseField> Fields { get { return fields; } }

        public List<LinkFormAction> Actions { get { return actions; } }

        public BaseField this[int index] { get { return fields[index]; } }

        public void AddField(BaseField field)
        {
            field.Index = fields.Count;
            fields.Add(field);
        }

        public void AddAction(LinkFormAction action)
        {
            actions.Add(action);
        }

        /// <summary>
        /// The field at idx becomes the route target when it is an address.
        /// </summary>
        public void SetRouteIndex(int idx)
        {
            routeIndex = idx;
            if (idx >= 0 && idx < fields.Count && fields[idx] is AddressField)
                RouteAddress = (AddressField) fields[idx];
        }

        public bool HasRouteField { get { return RouteAddress != null; } }

        /// <summary>
        /// The first field marked as header; null when there is none.
        /// </summary>
        public BaseField HeaderField { get { return fields.FirstOrDefault(f => f.IsHeader); } }

        /// <summary>
        /// The field a linked form's parameter goes into: the first enabled text field.
        /// </summary>
        public BaseField ParamField { get { return fields.FirstOrDefault(f => f is TextField && f.Enabled); } }

        public bool IsReadonly
        {
            get { return isReadonly; }
            set
            {
                isReadonly = value;
                fields.ForEach(f => f.Enabled = !value);
            }
        }

        public String GetDisplayableText(String attr)
        {
            if (String.IsNullOrEmpty(attr)) return Name;
            return String.Format("{0}: {1}", Name, attr);
        }

        public String DisplayableText
        {
            get
            {
                var fld = HeaderField;
                return GetDisplayableText(fld == null ? "" : fld.Content);
            }
        }

        /// <summary>
        /// The field contents in order. A required field left empty is returned in field, and
        /// the result is null.
        /// </summary>
        public String[] GetAttributes(out BaseField field)
        {
            field = fields.FirstOrDefault(f => f.IsRequired && String.IsNullOrEmpty(f.Content));
            if (field != null) return null;
            return fields.Select(f => f.Content ?? "").ToArray();
        }

        public void SelectedLinkedFormAction(int index)
        {
            SelectedLinkFormAction = actions[index];
        }

        /// <summary>
        /// This form answers the given one, which is then marked as linked.
        /// </summary>
        public void LinkForm(FormHolder formHolder)
        {
            LinkedForm = formHolder;
            formHolder.IsLinked = true;
        }

        public void Reset()
        {
            fields.ForEach(f => f.Reset());
            IsReadonly = false;
            IsLinked = false;
        }

        public object Clone()
        {
            var holder = new FormHolder(Name, FormId, DefId);
            fields.ForEach(f => holder.AddField(f.Clone()));
            actions.ForEach(a => holder.AddAction(a.Clone()));
            holder.SetRouteIndex(routeIndex);
            holder.Option = Option;
            return holder;
        }
    }
}
