/*
 * A combo box cell that maps displayed text back to the item object whose ToString matches, so the
 * cell stores the item itself.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace TalbeRel
{
    public class DGVComboBoxItmCell : DataGridViewComboBoxCell
    {
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                // Each item is cast to ExplanationItem, and the first match in list order wins;
                // with no match, the base parsing is used.
                if (((String)formattedValue).Equals(((ExplanationItem)Items[i]).ToString()))
                {
                    return Items[i];
                }
            }
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }
}
