/*
 * Holds a dialog's outcome; ButtonResult is compared by callers with the option labels they passed
 * in.
 */
using System.Collections.Generic;

namespace Cyritro.Views
{
    public class DialogResult
    {
        public string ButtonResult { get; set; }

        public string InputResult { get; set; }

        public string DropdownResult { get; set; }

        public int SelectedIndex { get; set; }

        public Dictionary<int, bool> CheckboxResult { get; set; }
    }
}
