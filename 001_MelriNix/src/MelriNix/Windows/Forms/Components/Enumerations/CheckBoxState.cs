/*
 * Three selection states, cast to int and stored as a label's selection.
 */
using System;
using System.Windows.Forms;

namespace MelriNix.Windows.Forms.Components.Enumerations
{
    [Flags]
    public enum CheckBoxState
    {
        Unchecked = 1,
        Checked = 2,
        Indeterminate = 3
    }
}
