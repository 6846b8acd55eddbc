/*
 * Wraps a WinForms ComboBox whose items are KeyValuePair<T, string> entries, so callers select and
 * update by key of type T while the box shows the string. Lookups compare keys with Equals in item
 * order, so the first match wins. Items added directly to the box in another form would fail the
 * casts here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FormUtils
{
    class ComboBoxHelper<T>
    {
        private ComboBox comboBox;

        public ComboBoxHelper(ComboBox comboBox)
        {
            this.comboBox = comboBox;
            // These are the property names of KeyValuePair, so the box displays Value.
            this.comboBox.ValueMember = "Key";
            this.comboBox.DisplayMember = "Value";
        }


        public T Selected
        {
            get
            {
                // With no selection this gives default(T), such as 0 for int, which cannot be told
                // apart from a real key of that value.
                if (comboBox.SelectedItem == null)
                    return default(T);
                else
                    return ((KeyValuePair<T, string>)(comboBox.SelectedItem)).Key;
            }
            set
            {
                for (int i = 0; i < comboBox.Items.Count; i++)
                {
                    if (((KeyValuePair<T, string>)(comboBox.Items[i])).Key.Equals(value))
                    {
                        comboBox.SelectedIndex = i;
                        return;
                    }
                }
                // A key not in the list is appended with its ToString() as display text and then
                // selected; a null key throws when that text is built.
                comboBox.SelectedIndex = Add(value, value.ToString());
            }
        }

        public int Add(T key, string val)
        {
            return comboBox.Items.Add(new KeyValuePair<T, string>(key, val));
        }

        public void Clear()
        {
            comboBox.Items.Clear();
        }

        public int IndexOf(T key)
        {
            // Stays -1 when the key is absent, which Update uses to choose adding over replacing.
            int q = -1;
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (((KeyValuePair<T, string>)(comboBox.Items[i])).Key.Equals(key))
                {
                    q = i;
                    break;
                }
            }
            return q;
        }

        public void Update(T key, string val)
        {
            int p = IndexOf(key);
            // A missing key is appended; an existing one has its item replaced at the same index,
            // so its position in the list is kept.
            if (p < 0)
                Add(key, val);
            else
                comboBox.Items[p] = new KeyValuePair<T, string>(key, val);
        }

    }
}
