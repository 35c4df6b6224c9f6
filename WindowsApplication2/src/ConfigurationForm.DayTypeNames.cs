/*
 * Keeps each day-type name typed into one of four text boxes at a fixed index in the item list of
 * every weekday combo box, so all the lists show the same ordered names. Each handler picks its
 * index from the sending box. If the list already reaches that index, it overwrites the name in
 * place. It appends the name when the list is exactly one item short, or when comboBoxDayNumber
 * shows the matching count. Only comboBoxMon1's count is checked, so all the lists have to stay
 * the same length. The last two handlers pass their index and count to DayTypeNameChanged, which
 * walks the boxes from WeekBoxes instead of naming each one.
 */
using System;
using System.Windows.Forms;

using MeterIO;
namespace WindowsApplication2
{
    public partial class ConfigurationForm : Form
    {
        /// <summary>
        /// The index comes from whichever box raised the event, so this body gives textBox8 0,
        /// textBox7 1, textBox6 2 and textBox5 3; a sender that is none of the four keeps index 0.
        /// </summary>
        private void textBox7_TextChanged(object sender, EventArgs e)
        {
            int i = 0;
            if (sender == textBox8) { i = 0; }
            if (sender == textBox7) { i = 1; }
            if (sender == textBox6) { i = 2; }
            if (sender == textBox5) { i = 3; }
            // comboBoxMon1's count stands for every list. A count of 2 or more means index 1
            // already exists, so the name replaces it. Example: the lists hold two items and the
            // user types "Peak", so item 1 of every box becomes "Peak".
            if (comboBoxMon1.Items.Count >= 2)
            {
                comboBoxMon1.Items[i] = (sender as TextBox).Text;
                comboBoxMon2.Items[i] = (sender as TextBox).Text;
                comboBoxMon3.Items[i] = (sender as TextBox).Text;
                comboBoxMon4.Items[i] = (sender as TextBox).Text;
                comboBoxTue1.Items[i] = (sender as TextBox).Text;
                comboBoxTue2.Items[i] = (sender as TextBox).Text;
                comboBoxTue3.Items[i] = (sender as TextBox).Text;
                comboBoxTue4.Items[i] = (sender as TextBox).Text;
                comboBoxWed1.Items[i] = (sender as TextBox).Text;
                comboBoxWed2.Items[i] = (sender as TextBox).Text;
                comboBoxWed3.Items[i] = (sender as TextBox).Text;
                comboBoxWed4.Items[i] = (sender as TextBox).Text;
                comboBoxThu1.Items[i] = (sender as TextBox).Text;
                comboBoxThu2.Items[i] = (sender as TextBox).Text;
                comboBoxThu3.Items[i] = (sender as TextBox).Text;
                comboBoxThu4.Items[i] = (sender as TextBox).Text;
                comboBoxFri1.Items[i] = (sender as TextBox).Text;
                comboBoxFri2.Items[i] = (sender as TextBox).Text;
                comboBoxFri3.Items[i] = (sender as TextBox).Text;
                comboBoxFri4.Items[i] = (sender as TextBox).Text;
                comboBoxSat1.Items[i] = (sender as TextBox).Text;
                comboBoxSat2.Items[i] = (sender as TextBox).Text;
                comboBoxSat3.Items[i] = (sender as TextBox).Text;
                comboBoxSat4.Items[i] = (sender as TextBox).Text;
                comboBoxSan1.Items[i] = (sender as TextBox).Text;
                comboBoxSan2.Items[i] = (sender as TextBox).Text;
                comboBoxSan3.Items[i] = (sender as TextBox).Text;
                comboBoxSan4.Items[i] = (sender as TextBox).Text;
            }
            // Appends when the lists are exactly one short (count 1, so the new item lands at
            // index 1) or when the day-number box reads "2". Example: with one item, typing "H"
            // skips the rename above and appends "H". Typing "Ho" next finds two items, renames
            // index 1 to "Ho", and then the Contains test here sees "Ho" and adds nothing.
            if (comboBoxDayNumber.Text == "2" || comboBoxMon1.Items.Count == 1)
            {
                // Each list is tested on its own, so a box that lacks the name gets it even when
                // the others already hold it.
                if (!(comboBoxMon1.Items.Contains((sender as TextBox).Text))) { comboBoxMon1.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxMon2.Items.Contains((sender as TextBox).Text))) { comboBoxMon2.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxMon3.Items.Contains((sender as TextBox).Text))) { comboBoxMon3.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxMon4.Items.Contains((sender as TextBox).Text))) { comboBoxMon4.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxTue1.Items.Contains((sender as TextBox).Text))) { comboBoxTue1.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxTue2.Items.Contains((sender as TextBox).Text))) { comboBoxTue2.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxTue3.Items.Contains((sender as TextBox).Text))) { comboBoxTue3.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxTue4.Items.Contains((sender as TextBox).Text))) { comboBoxTue4.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxWed1.Items.Contains((sender as TextBox).Text))) { comboBoxWed1.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxWed2.Items.Contains((sender as TextBox).Text))) { comboBoxWed2.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxWed3.Items.Contains((sender as TextBox).Text))) { comboBoxWed3.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxWed4.Items.Contains((sender as TextBox).Text))) { comboBoxWed4.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxThu1.Items.Contains((sender as TextBox).Text))) { comboBoxThu1.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxThu2.Items.Contains((sender as TextBox).Text))) { comboBoxThu2.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxThu3.Items.Contains((sender as TextBox).Text))) { comboBoxThu3.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxThu4.Items.Contains((sender as TextBox).Text))) { comboBoxThu4.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxFri1.Items.Contains((sender as TextBox).Text))) { comboBoxFri1.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxFri2.Items.Contains((sender as TextBox).Text))) { comboBoxFri2.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxFri3.Items.Contains((sender as TextBox).Text))) { comboBoxFri3.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxFri4.Items.Contains((sender as TextBox).Text))) { comboBoxFri4.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxSat1.Items.Contains((sender as TextBox).Text))) { comboBoxSat1.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxSat2.Items.Contains((sender as TextBox).Text))) { comboBoxSat2.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxSat3.Items.Contains((sender as TextBox).Text))) { comboBoxSat3.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxSat4.Items.Contains((sender as TextBox).Text))) { comboBoxSat4.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxSan1.Items.Contains((sender as TextBox).Text))) { comboBoxSan1.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxSan2.Items.Contains((sender as TextBox).Text))) { comboBoxSan2.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxSan3.Items.Contains((sender as TextBox).Text))) { comboBoxSan3.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxSan4.Items.Contains((sender as TextBox).Text))) { comboBoxSan4.Items.Add((sender as TextBox).Text); }
            }
        }

        /// <summary>
        /// Same steps as textBox7_TextChanged, moved one place along: the rename needs at least
        /// three items (index 2 present), and the append happens at count 2 or when the day-number
        /// box reads "3".
        /// </summary>
        private void textBox6_TextChanged(object sender, EventArgs e)
        {
            int i = 0;
            if (sender == textBox8) { i = 0; }
            if (sender == textBox7) { i = 1; }
            if (sender == textBox6) { i = 2; }
            if (sender == textBox5) { i = 3; }
            // Three or more items means index 2 exists, so the third name is overwritten rather
            // than added.
            if (comboBoxMon1.Items.Count >= 3)
            {
                comboBoxMon1.Items[i] = (sender as TextBox).Text;
                comboBoxMon2.Items[i] = (sender as TextBox).Text;
                comboBoxMon3.Items[i] = (sender as TextBox).Text;
                comboBoxMon4.Items[i] = (sender as TextBox).Text;
                comboBoxTue1.Items[i] = (sender as TextBox).Text;
                comboBoxTue2.Items[i] = (sender as TextBox).Text;
                comboBoxTue3.Items[i] = (sender as TextBox).Text;
                comboBoxTue4.Items[i] = (sender as TextBox).Text;
                comboBoxWed1.Items[i] = (sender as TextBox).Text;
                comboBoxWed2.Items[i] = (sender as TextBox).Text;
                comboBoxWed3.Items[i] = (sender as TextBox).Text;
                comboBoxWed4.Items[i] = (sender as TextBox).Text;
                comboBoxThu1.Items[i] = (sender as TextBox).Text;
                comboBoxThu2.Items[i] = (sender as TextBox).Text;
                comboBoxThu3.Items[i] = (sender as TextBox).Text;
                comboBoxThu4.Items[i] = (sender as TextBox).Text;
                comboBoxFri1.Items[i] = (sender as TextBox).Text;
                comboBoxFri2.Items[i] = (sender as TextBox).Text;
                comboBoxFri3.Items[i] = (sender as TextBox).Text;
                comboBoxFri4.Items[i] = (sender as TextBox).Text;
                comboBoxSat1.Items[i] = (sender as TextBox).Text;
                comboBoxSat2.Items[i] = (sender as TextBox).Text;
                comboBoxSat3.Items[i] = (sender as TextBox).Text;
                comboBoxSat4.Items[i] = (sender as TextBox).Text;
                comboBoxSan1.Items[i] = (sender as TextBox).Text;
                comboBoxSan2.Items[i] = (sender as TextBox).Text;
                comboBoxSan3.Items[i] = (sender as TextBox).Text;
                comboBoxSan4.Items[i] = (sender as TextBox).Text;
            }
            // Example: the lists hold two names and the user types "Night" here. The rename is
            // skipped, "Night" is appended at index 2, and later keystrokes rename it in place.
            if (comboBoxDayNumber.Text == "3" || comboBoxMon1.Items.Count == 2)
            {
                if (!(comboBoxMon1.Items.Contains((sender as TextBox).Text))) { comboBoxMon1.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxMon2.Items.Contains((sender as TextBox).Text))) { comboBoxMon2.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxMon3.Items.Contains((sender as TextBox).Text))) { comboBoxMon3.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxMon4.Items.Contains((sender as TextBox).Text))) { comboBoxMon4.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxTue1.Items.Contains((sender as TextBox).Text))) { comboBoxTue1.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxTue2.Items.Contains((sender as TextBox).Text))) { comboBoxTue2.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxTue3.Items.Contains((sender as TextBox).Text))) { comboBoxTue3.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxTue4.Items.Contains((sender as TextBox).Text))) { comboBoxTue4.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxWed1.Items.Contains((sender as TextBox).Text))) { comboBoxWed1.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxWed2.Items.Contains((sender as TextBox).Text))) { comboBoxWed2.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxWed3.Items.Contains((sender as TextBox).Text))) { comboBoxWed3.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxWed4.Items.Contains((sender as TextBox).Text))) { comboBoxWed4.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxThu1.Items.Contains((sender as TextBox).Text))) { comboBoxThu1.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxThu2.Items.Contains((sender as TextBox).Text))) { comboBoxThu2.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxThu3.Items.Contains((sender as TextBox).Text))) { comboBoxThu3.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxThu4.Items.Contains((sender as TextBox).Text))) { comboBoxThu4.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxFri1.Items.Contains((sender as TextBox).Text))) { comboBoxFri1.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxFri2.Items.Contains((sender as TextBox).Text))) { comboBoxFri2.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxFri3.Items.Contains((sender as TextBox).Text))) { comboBoxFri3.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxFri4.Items.Contains((sender as TextBox).Text))) { comboBoxFri4.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxSat1.Items.Contains((sender as TextBox).Text))) { comboBoxSat1.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxSat2.Items.Contains((sender as TextBox).Text))) { comboBoxSat2.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxSat3.Items.Contains((sender as TextBox).Text))) { comboBoxSat3.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxSat4.Items.Contains((sender as TextBox).Text))) { comboBoxSat4.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxSan1.Items.Contains((sender as TextBox).Text))) { comboBoxSan1.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxSan2.Items.Contains((sender as TextBox).Text))) { comboBoxSan2.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxSan3.Items.Contains((sender as TextBox).Text))) { comboBoxSan3.Items.Add((sender as TextBox).Text); }
                if (!(comboBoxSan4.Items.Contains((sender as TextBox).Text))) { comboBoxSan4.Items.Add((sender as TextBox).Text); }
            }
        }

        // Day type 1 (textBox8) and day type 4 (textBox5) follow the two handlers above: the name
        // renames its own index once the lists hold it, and is added while the lists hold one
        // fewer or while comboBoxDayNumber reads that count (item 36's text stands for one).
        private void textBox8_TextChanged(object sender, EventArgs e)
        {
            // Index 0 with count text read from item 36 of comboBox6 on each change, so comboBox6
            // must hold at least 37 items whenever this fires. With an empty list, count == 0
            // appends the first name.
            DayTypeNameChanged(textBox8, 0, comboBox6.Items[36].ToString());
        }

        private void textBox5_TextChanged(object sender, EventArgs e)
        {
            // Index 3 with day-number text "4": once three names exist, the fourth is appended,
            // and after that each keystroke renames item 3.
            DayTypeNameChanged(textBox5, 3, "4");
        }

        /// <summary>
        /// Shared form of the inline handlers for one name box. box supplies the text, i the list
        /// index, and count the day-number text that forces an append. The test Items.Count &gt; i
        /// is the same as the &gt;= i + 1 tests above.
        /// </summary>
        private void DayTypeNameChanged(TextBox box, int i, string count)
        {
            // WeekBoxes is called again on every keystroke. foreach over a two-dimensional array
            // visits every element in row order, so every box it returns gets the same change.
            ComboBox[,] week = WeekBoxes();
            // Only comboBoxMon1 is measured, so every box in week needs at least i + 1 items here
            // or its indexer throws ArgumentOutOfRangeException.
            if (comboBoxMon1.Items.Count > i)
            {
                foreach (ComboBox cb in week) { cb.Items[i] = box.Text; }
            }
            // Example for textBox5 (i 3, count "4"): with three items, Items.Count == 3 appends
            // the text at index 3. With four items, the rename above has already written the text,
            // so the Contains test below finds it and nothing is added.
            if (comboBoxDayNumber.Text == count || comboBoxMon1.Items.Count == i)
            {
                foreach (ComboBox cb in week)
                {
                    // Contains compares against every item, so a name already at some other index
                    // of a list stops the append for that list. That list then stays one item
                    // shorter than the index the next rename expects.
                    if (!(cb.Items.Contains(box.Text))) { cb.Items.Add(box.Text); }
                }
            }
        }
    }
}
