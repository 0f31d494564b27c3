/*
 * Builds a grid editor for skull axes: a header row, then one row per Setting with its name, five
 * numeric fields and a channel choice. The constructor fills three parallel lists with one entry
 * per row in row order. The Settings property reads those controls back into fresh Setting
 * objects, so it reflects whatever the controls hold when it is read.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Vixen;

namespace SkullOutput
{
    public partial class SetupDialog : Form
    {
        private List<string> m_axisNames = new List<string>();
        private List<NumericUpDown[]> m_axisValues = new List<NumericUpDown[]>();
        private List<ComboBox> m_axisChannels = new List<ComboBox>();

        //One row per axis, in the given order; the settings themselves are left as they are
        public SetupDialog(List<Setting> settings, List<Channel> channels, int startChannel)
        {
            InitializeComponent();

            string[] headers = { "Axis", "SkullNeg", "SkullPos", "EventNeg", "EventCenter", "EventPos", "Channel" };
            for (int column = 0; column < headers.Length; column++)
            {
                tableLayoutPanel1.Controls.Add(new Label { Text = headers[column], AutoSize = true }, column, 0);
            }
            // One header row plus one row per axis; with no settings only the headers remain.
            tableLayoutPanel1.RowCount = settings.Count + 1;

            foreach (Setting axis in settings)
            {
                // Row 0 holds the headers, so the first axis lands in row 1.
                int row = m_axisNames.Count + 1;
                m_axisNames.Add(axis.Name);
                tableLayoutPanel1.Controls.Add(new Label { Text = axis.Name, AutoSize = true }, 0, row);

                // This order fixes columns 1 to 5 and the indexes 0 to 4 that the Settings getter
                // reads back.
                int[] current = { axis.SkullNeg, axis.SkullPos, axis.EventNeg, axis.EventCenter, axis.EventPos };
                NumericUpDown[] values = new NumericUpDown[current.Length];
                // The initializer sets Minimum and Maximum before Value, because NumericUpDown
                // rejects an out-of-range Value and its default maximum of 100 would reject 128.
                for (int i = 0; i < current.Length; i++)
                {
                    // Saved values are read back as Int16.
                    values[i] = new NumericUpDown { Minimum = short.MinValue, Maximum = short.MaxValue, Value = current[i], Width = 70 };
                    tableLayoutPanel1.Controls.Add(values[i], i + 1, row);
                }
                m_axisValues.Add(values);

                // Entry i of the choice is channels[startChannel + i], and Setting.Channel holds i,
                // the index that Event reads from the levels.
                ComboBox channel = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 140 };
                for (int i = startChannel; i < channels.Count; i++)
                {
                    channel.Items.Add(channels[i].Name);
                }
                // Throws unless the index is -1 or below the number of listed channels; with
                // startChannel 1 and channels a, b, c the list is b, c, so 1 selects c.
                channel.SelectedIndex = axis.Channel;
                tableLayoutPanel1.Controls.Add(channel, 6, row);
                m_axisChannels.Add(channel);
            }
        }

        //The edited axes in axis order, as new copies
        public List<Setting> Settings
        {
            get
            {
                List<Setting> settings = new List<Setting>();
                for (int row = 0; row < m_axisNames.Count; row++)
                {
                    NumericUpDown[] values = m_axisValues[row];
                    // The decimals cast cleanly to int because the fields are limited to Int16; an
                    // empty channel choice yields -1.
                    settings.Add(new Setting(m_axisNames[row], (int)values[0].Value, (int)values[1].Value, (int)values[2].Value,
                        (int)values[3].Value, (int)values[4].Value, m_axisChannels[row].SelectedIndex));
                }
                return settings;
            }
        }
    }
}
