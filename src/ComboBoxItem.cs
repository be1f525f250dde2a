namespace PRILEDOR
{
    /// <summary>
    /// An entry of a ComboBox or CheckedListBox: Value is an extra tag (a VLAN name, or ""),
    /// Text is what the list shows and what callers send to the switch.
    /// </summary>
    public class ComboBoxItem
    {
        public string Value;
        public string Text;

        public ComboBoxItem(string value, string text)
        {
            Value = value;
            Text = text;
        }

        // FindString, FindStringExact and the list itself match against this.
        public override string ToString()
        {
            return Text;
        }
    }
}
