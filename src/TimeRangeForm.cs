/*
 * Builds a periodic time-range for the given Switch from a name, a day choice and start and end
 * times, then records it in the switch's TimeRange list and dictionaryTimeRange. Before Save is
 * pressed, the caller must set the three port-option combos and Form1ApplyButton. The days come
 * from curSwitch.TimeRangeDays, with "weekdays" preselected.
 */
using System;
using System.Windows.Forms;

namespace PRILEDOR
{
    /// <summary>
    /// Creates or replaces a periodic time-range on the switch, for one day or one group of days,
    /// and offers it in the port options' three time-range combos.
    /// </summary>
    public partial class TimeRangeForm : Form
    {
        public Switch curSwitch;
        public ComboBox selectTimeRangeCombo;
        public ComboBox selectTimeRangeCombo2;
        public ComboBox selectTimeRangeCombo3;
        public Button Form1ApplyButton;

        public TimeRangeForm(Switch curSwitch)
        {
            InitializeComponent();
            this.curSwitch = curSwitch;
            foreach (string day in curSwitch.TimeRangeDays)
                comboBoxDays.Items.Add(new ComboBoxItem("", day));
            // FindStringExact returns -1 when "weekdays" is not offered, which leaves no day
            // selected.
            comboBoxDays.SelectedIndex = comboBoxDays.FindStringExact("weekdays");
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string name = textBoxName.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("Name of time range is mandatory");
                return;
            }
            TimeRange tr = new TimeRange(name);
            tr.setType(1);
            tr.setDays(comboBoxDays.SelectedItem.ToString(), true);
            tr.setStartTime(textBoxStart.Text.Trim());
            tr.setEndTime(textBoxEnd.Text.Trim());
            curSwitch.addTimeRange(tr);

            // Removing the old object from the list before adding keeps one list entry per name.
            // The indexer below overwrites the existing key, which Add would throw on.
            if (curSwitch.dictionaryTimeRange.ContainsKey(name))
                curSwitch.TimeRange.Remove(curSwitch.dictionaryTimeRange[name]);
            curSwitch.TimeRange.Add(tr);
            curSwitch.dictionaryTimeRange[name] = tr;
            // Each combo is checked on its own, so saving a name again adds no duplicate.
            foreach (ComboBox combo in new ComboBox[] { selectTimeRangeCombo, selectTimeRangeCombo2, selectTimeRangeCombo3 })
                if (combo.FindStringExact(name) < 0)
                    combo.Items.Add(new ComboBoxItem("", name));
            // Only the first combo gets the new range selected.
            selectTimeRangeCombo.SelectedIndex = selectTimeRangeCombo.FindStringExact(name);
            // The apply button is turned on only when the switch marks its buffer as modified.
            if (curSwitch.bufferModified)
                Form1ApplyButton.Enabled = true;
            Close();
        }
    }
}
