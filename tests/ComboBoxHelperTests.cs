/*
 * Checks ComboBoxHelper, which pairs keys with the items of a ComboBox. Setting Selected to a key
 * either finds its item or adds one labelled with the plain value. Update either relabels a known
 * key in place or appends a new one.
 */
using System.Windows.Forms;
using FormUtils;
using Xunit;

namespace ComManager.Tests
{
    public class ComboBoxHelperTests
    {
        [Fact]
        public void SelectedFindsAKnownKeyAndAddsAnUnknownOne()
        {
            var comboBox = new ComboBox();
            var helper = new ComboBoxHelper<int>(comboBox);
            helper.Add(1, "1 s");
            helper.Add(10, "10 s");

            helper.Selected = 10;
            // 10 was added second, so it sits at index 1.
            Assert.Equal(1, comboBox.SelectedIndex);
            Assert.Equal(10, helper.Selected);

            helper.Selected = 7;
            // The unknown key 7 is appended as the third item, and its label is its plain value.
            Assert.Equal(3, comboBox.Items.Count);
            Assert.Equal(2, comboBox.SelectedIndex);
            Assert.Equal(7, helper.Selected);
            Assert.Equal("7", comboBox.Text);
        }

        [Fact]
        public void UpdateReplacesTheLabelInPlaceOrAppends()
        {
            var comboBox = new ComboBox();
            var helper = new ComboBoxHelper<string>(comboBox);
            // An empty string is a usable key and stays at index 0.
            helper.Add("", "Any");
            helper.Add("127.0.0.2", "127.0.0.2");
            helper.Update("127.0.0.2", "lo (127.0.0.2)");
            helper.Update("127.0.0.3", "127.0.0.3");

            // Updating the known key changed only its label, so the count is three rather than
            // four.
            Assert.Equal(3, comboBox.Items.Count);
            Assert.Equal(1, helper.IndexOf("127.0.0.2"));
            comboBox.SelectedIndex = 1;
            Assert.Equal("lo (127.0.0.2)", comboBox.Text);
            Assert.Equal(2, helper.IndexOf("127.0.0.3"));
        }
    }
}
