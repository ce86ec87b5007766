/*
 * Wraps enum values so Windows Forms combo boxes, grid combo columns and grid combo cells can list
 * them, bind to them and look them up. Each wrapper holds one TEnum in Value and shows the text
 * returned by ToString through Display. The control-specific LoadList overloads set up grid
 * binding names where needed and then pass to the IList overloads. Those overloads fill the list,
 * and the GetItem and RemoveItem methods search it by value or by displayed text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace Agilent.Analytical.GC7890
{
    /// <summary>
    /// Both constructors check at run time that TEnum is an enum, so a non-enum type argument
    /// compiles but throws on the first construction.
    /// </summary>
    public class WrapEnum<TEnum>
    {
        public TEnum Value;

        public string Display
        {
            get { return ToString(); }
        }

        #region Constructors

        public WrapEnum(TEnum Value)
        {
            //Disable, which then means can't use with structure ..
            if (!typeof(TEnum).IsEnum)
                throw new TypeInitializationException("WrapEnum<> only uses an enum type!", null);

            this.Value = Value;
        }

        public WrapEnum()
        {
            //Disable, which then means can't use with structure ..
            if (!typeof(TEnum).IsEnum)
                throw new TypeInitializationException("WrapEnum<> only uses an enum type!", null);

            // Enum.GetValues returns the values ordered by their underlying numbers, so the
            // default is the lowest-numbered member; an enum with no members throws at
            // GetValue(0).
            Array arValue = Enum.GetValues(typeof(TEnum));
            Value = (TEnum)arValue.GetValue(0);
        }

        #endregion

        public override string ToString()
        {
            return TT.Display(Value);
        }

        #region DataGridViewComboBoxColumn load

        public static void LoadList(DataGridViewComboBoxColumn dgvColumnCombo)
        {
            SetupDGVComboBox(dgvColumnCombo);
            WrapEnum<TEnum>.LoadList(dgvColumnCombo.Items);
        }
        
        public static void LoadList(DataGridViewComboBoxColumn dgvColumnCombo, TEnum arg)
        {
            // Binding setup happens only when the column has no items yet, so adding one more
            // value to a filled column leaves its bindings as they were.
            if (dgvColumnCombo.Items.Count <= 0)
            {
                SetupDGVComboBox(dgvColumnCombo);
            }
            WrapEnum<TEnum>.LoadList(dgvColumnCombo.Items, arg);
        }
        
        private static void SetupDGVComboBox(DataGridViewComboBoxColumn dgvColumnCombo)
        {
            // These strings must match the member names Display, Value and the wrapper type for
            // the grid to find them.
            dgvColumnCombo.DisplayMember = "Display";
            dgvColumnCombo.ValueType = typeof(WrapEnum<TEnum>);
            dgvColumnCombo.ValueMember = "Value";
        }

        #endregion

        #region DataGridViewComboBoxCell load

        public static void LoadList(DataGridViewComboBoxCell dgvCellCombo)
        {
            SetupDGVComboBox(dgvCellCombo);
            WrapEnum<TEnum>.LoadList(dgvCellCombo.Items);
        }

        public static void LoadList(DataGridViewComboBoxCell dgvCellCombo, TEnum arg)
        {
            if (dgvCellCombo.Items.Count <= 0)
            {
                SetupDGVComboBox(dgvCellCombo);
            }
            WrapEnum<TEnum>.LoadList(dgvCellCombo.Items, arg);
        }

        private static void SetupDGVComboBox(DataGridViewComboBoxCell dgvCellCombo)
        {
            dgvCellCombo.DisplayMember = "Display";
            dgvCellCombo.ValueType = typeof(WrapEnum<TEnum>);
            dgvCellCombo.ValueMember = "Value";
        }

        #endregion

        #region ComboBox load

        public static void LoadList(ComboBox cbo)
        {
            WrapEnum<TEnum>.LoadList(cbo.Items);
        }
        
        public static void LoadList(ComboBox cbo, TEnum arg)
        {
            WrapEnum<TEnum>.LoadList(cbo.Items, arg);
        }

        #endregion

        //Non GUI, IList works with Combobox Items, DgvColumnComboBox Items
        
        public static void LoadList(IList ilist)
        {
            // Clearing first lets the method be called again without duplicating entries; one
            // wrapper per enum value is then added in GetValues order.
            ilist.Clear();
            
            Array arValue = Enum.GetValues(typeof(TEnum));
            foreach (TEnum value in arValue)
                WrapEnum<TEnum>.LoadList(ilist, value);
        }
        
        public static void LoadList(IList ilist, TEnum arg)
        {
            WrapEnum<TEnum> ve = new WrapEnum<TEnum>(arg);
            ilist.Add(ve);
        }

        public static WrapEnum<TEnum> GetItem(IList ilist, TEnum arg)
        {
            // Each item is cast to WrapEnum<TEnum>, so a list holding other item types throws; the
            // first match wins, and null means no match.
            foreach (WrapEnum<TEnum> value in ilist)
            {
                if (value.Value.Equals(arg))
                    return value;
            }
            return null;
        }

        public static WrapEnum<TEnum> GetItem(IList ilist, string arg)
        {
            if (arg != null)
            {
                foreach (WrapEnum<TEnum> value in ilist)
                {
                    // Matching is by displayed text, so a null arg skips the scan and returns
                    // null.
                    if (value.Display == arg)
                        return value;
                }
            }
            return null;
        }

        public static void RemoveItem(IList ilist, TEnum arg)
        {
            foreach (WrapEnum<TEnum> value in ilist)
            {
                if (value.Value.Equals(arg))
                {
                    // Returning at once after Remove means only the first match is removed and the
                    // enumeration never continues over the changed list.
                    ilist.Remove(value);
                    return;
                }
            }
        }

        public static void RemoveItem(IList ilist, string arg)
        {
            if (arg != null)
            {
                foreach (WrapEnum<TEnum> value in ilist)
                {
                    if (value.Display == arg)
                    {
                        ilist.Remove(value);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Being static in a generic class, one instance exists per TEnum and is shared by every
        /// wrapper of that type.
        /// </summary>
        static i18NEnum<TEnum> TT = new i18NEnum<TEnum>();
    }
}
