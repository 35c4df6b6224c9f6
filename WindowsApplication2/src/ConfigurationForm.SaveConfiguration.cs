/*
 * Saves the form's current settings to a text file, using the lines of tagnames.xxx as a template.
 * The template lines go into the even slots of the shared StrArray field, up to and including the
 * line "???". The write loop then emits each recognised tag followed by one value line. That value
 * comes from a combo box, text box or radio button, or is "?" when nothing is available. Entered
 * values are also stored in the odd slot after their tag, so StrArray holds what was saved.
 * CopyConfigurationToMio then runs, and the interval bytes from mio are appended between begin and
 * end marker lines.
 */
namespace WindowsApplication2
{
    using System.IO;
    using System.Windows.Forms;
    using Language;

    using MeterIO;
    using MeterControlLibrary;


    public partial class ConfigurationForm : Form
    {
        /// <summary>
        /// Creates filename, or overwrites it if it exists. The file is written as UTF-8 text in
        /// three parts: tag/value line pairs, a "???" line, then the interval block. Only
        /// FileNotFoundException is caught. When tagnames.xxx is missing, OpenText throws it before
        /// the output file is created, so the call returns quietly with nothing written. Any other
        /// exception leaves the method and reaches the caller.
        /// </summary>
        public void _SetConfiguration_(string filename)
        {
            int ji = 0;
            // k is the write cursor over StrArray. Matching blocks in the loop below advance it
            // themselves, on top of the for-loop's own k++.
            int k = 0;

            try
            {
                // The relative name is resolved against the process's current working directory.
                // If no such file exists there, the FileNotFoundException skips the whole save,
                // including the interval block.
                StreamReader reader = File.OpenText("tagnames.xxx");
                // Starting at null lets the while test pass on the first check, since null is
                // unequal to "???".
                string lin = null;

                // Read array of tag names
                while (lin != "???")
                {
                    // The line is stored before the loop test runs again, so the "???" marker
                    // itself ends up in StrArray and is later copied to the output. Odd slots are
                    // not touched by this read and keep whatever an earlier call left in them.
                    lin = reader.ReadLine();
                    StrArray[ji] = lin;
                    // Stepping by two reserves each odd slot for the value that the write loop
                    // stores at k + 1 after its tag.
                    ji = ji + 2;
                }
                // The template is fully held in StrArray at this point, so the reader is closed
                // before the output file is opened.
                reader.Close();

                // write array file
                FileInfo t = new FileInfo(filename);
                // CreateText truncates an existing file to empty before writing, so an earlier
                // save at the same path is replaced, not appended to.
                StreamWriter w = t.CreateText();

                // The bound is inclusive and ji is two past the marker, so k also visits the two
                // slots after "???". Those slots were not filled by this read; a null slot
                // compares unequal to every literal and writes nothing. The tests below are
                // independent ifs, not else-ifs, so every one runs for each k. A template line
                // that matches no literal is skipped entirely and never reaches the output file.
                for (k = 0; k <= ji; k++)
                {
                    // The marker is written as a line of its own with no value after it. It
                    // separates the tag/value section from the interval block appended after this
                    // loop.
                    if (StrArray[k] == "???")
                    {
                        w.WriteLine(StrArray[k]);
                    }

                    // Each tag block follows the same pattern. It writes the tag, then either
                    // stores the control text in StrArray[k + 1], moves k onto it and writes it,
                    // or writes "?" and leaves k alone. Example: with the tag in slot 4 and
                    // comboBox1.Text "2", slot 5 becomes "2" and k becomes 5. The file gets
                    // "Tariff number:" then "2", and the for-loop moves k to 6.
                    if (StrArray[k] == "Tariff number:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (comboBox1.Text != "")
                        {
                            // The assignment inside the index advances k before the value is
                            // written. The remaining ifs in this same pass therefore compare the
                            // entered value, not the tag, against their literals.
                            StrArray[k = k + 1] = comboBox1.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            // Here k stays on the tag slot and StrArray[k + 1] is not cleared.
                            // That slot keeps any value stored by an earlier call, and the
                            // for-loop steps onto it before reaching the next tag.
                            w.WriteLine("?");
                        }
                    }

                    // The order of lines in the output follows the order of tags in tagnames.xxx,
                    // not the order of these blocks. Value lines also appear only for tags the
                    // template contains.
                    if (StrArray[k] == "Default Tariff state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (comboBox4.Text != "")
                        {
                            StrArray[k = k + 1] = comboBox4.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    // The Text value is only compared to the empty string. No parsing or range
                    // check happens, so whatever the control shows is written verbatim.
                    if (StrArray[k] == "Relays number:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (comboBox2.Text != "")
                        {
                            StrArray[k = k + 1] = comboBox2.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    // The season count is written as text and is not checked against how many
                    // season name boxes are filled in further down.
                    if (StrArray[k] == "Season number:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (comboBoxSeasonNumber.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxSeasonNumber.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    // The day-type count comes from comboBoxDayNumber. Like the season count, it
                    // is copied as text with no numeric parsing.
                    if (StrArray[k] == "DayType number:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (comboBoxDayNumber.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxDayNumber.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    // Relay state values come from comboBox3 here and from comboBox5 for the
                    // second relay. Neither of these blocks checks Visible.
                    if (StrArray[k] == "Default Relay1 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (comboBox3.Text != "")
                        {
                            StrArray[k = k + 1] = comboBox3.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Relay2 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (comboBox5.Text != "")
                        {
                            StrArray[k = k + 1] = comboBox5.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    // The name and weekday blocks test Visible before Text. A hidden control
                    // yields "?" even when it still holds text, and its odd slot in StrArray is
                    // not updated. Control.Visible is also false when a parent container is
                    // hidden, so the saved values depend on the form's display state at the time
                    // of the call.
                    if (StrArray[k] == "Season1 name:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!textBox1.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (textBox1.Text != "")
                        {
                            StrArray[k = k + 1] = textBox1.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    // The second season name follows the same Visible-then-Text rule, reading
                    // textBox2.
                    if (StrArray[k] == "Season2 name:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!textBox2.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (textBox2.Text != "")
                        {
                            StrArray[k = k + 1] = textBox2.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Season3 name:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!textBox3.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (textBox3.Text != "")
                        {
                            StrArray[k = k + 1] = textBox3.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    // The fourth season name reads textBox4. Only these four season name tags are
                    // recognised, so a fifth season line in the template would be skipped.
                    if (StrArray[k] == "Season4 name:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!textBox4.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (textBox4.Text != "")
                        {
                            StrArray[k = k + 1] = textBox4.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    // The day-type names map to text boxes in reverse numbering. DayType1 reads
                    // textBox8, DayType2 textBox7, DayType3 textBox6 and DayType4 textBox5.
                    if (StrArray[k] == "DayType1 name:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!textBox8.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (textBox8.Text != "")
                        {
                            StrArray[k = k + 1] = textBox8.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "DayType2 name:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!textBox7.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (textBox7.Text != "")
                        {
                            StrArray[k = k + 1] = textBox7.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "DayType3 name:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!textBox6.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (textBox6.Text != "")
                        {
                            StrArray[k = k + 1] = textBox6.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    // DayType4 is the last name tag and reads textBox5, which closes the reversed
                    // mapping above.
                    if (StrArray[k] == "DayType4 name:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!textBox5.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (textBox5.Text != "")
                        {
                            StrArray[k = k + 1] = textBox5.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    // The weekday tags map as day N to comboBox<Day>N, for example "Default
                    // Monday3 state:" to comboBoxMon3. Each has four entries, gated by Visible
                    // like the name boxes.
                    if (StrArray[k] == "Default Monday1 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxMon1.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxMon1.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxMon1.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Monday2 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxMon2.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxMon2.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxMon2.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Monday3 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxMon3.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxMon3.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxMon3.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Monday4 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxMon4.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxMon4.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxMon4.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    // The Tuesday entries read comboBoxTue1 to comboBoxTue4. As with Monday, a
                    // hidden combo box writes "?" regardless of its Text.
                    if (StrArray[k] == "Default Tuesday1 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxTue1.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxTue1.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxTue1.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Tuesday2 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxTue2.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxTue2.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxTue2.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Tuesday3 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxTue3.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxTue3.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxTue3.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Tuesday4 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxTue4.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxTue4.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxTue4.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    // The Wednesday entries read comboBoxWed1 to comboBoxWed4, following the same
                    // Visible-then-Text rule.
                    if (StrArray[k] == "Default Wednesday1 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxWed1.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxWed1.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxWed1.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Wednesday2 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxWed2.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxWed2.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxWed2.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Wednesday3 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxWed3.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxWed3.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxWed3.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Wednesday4 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxWed4.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxWed4.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxWed4.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    // The Thursday entries read comboBoxThu1 to comboBoxThu4.
                    if (StrArray[k] == "Default Thursday1 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxThu1.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxThu1.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxThu1.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Thursday2 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxThu2.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxThu2.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxThu2.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Thursday3 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxThu3.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxThu3.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxThu3.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Thursday4 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxThu4.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxThu4.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxThu4.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    // The Friday entries read comboBoxFri1 to comboBoxFri4.
                    if (StrArray[k] == "Default Friday1 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxFri1.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxFri1.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxFri1.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Friday2 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxFri2.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxFri2.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxFri2.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Friday3 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxFri3.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxFri3.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxFri3.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Friday4 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxFri4.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxFri4.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxFri4.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    // The Saturday entries read comboBoxSat1 to comboBoxSat4.
                    if (StrArray[k] == "Default Saturday1 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxSat1.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxSat1.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxSat1.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Saturday2 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxSat2.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxSat2.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxSat2.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Saturday3 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxSat3.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxSat3.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxSat3.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Saturday4 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxSat4.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxSat4.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxSat4.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    // String == is an ordinal, case-sensitive comparison. The template line must
                    // therefore carry exactly "Default Sanday1 state:", spelling included, for
                    // comboBoxSan1 to be saved; otherwise nothing at all is written for it.
                    if (StrArray[k] == "Default Sanday1 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxSan1.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxSan1.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxSan1.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Sanday2 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxSan2.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxSan2.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxSan2.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Sanday3 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxSan3.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxSan3.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxSan3.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    // This is the last weekday entry, read from comboBoxSan4.
                    if (StrArray[k] == "Default Sanday4 state:")
                    {
                        w.WriteLine(StrArray[k]);
                        if (!comboBoxSan4.Visible)
                        {
                            w.WriteLine("?");
                        }
                        else if (comboBoxSan4.Text != "")
                        {
                            StrArray[k = k + 1] = comboBoxSan4.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    // This block always writes a value: "ON" when radioButton1 is checked and
                    // "OFF" otherwise, never "?". It neither stores into StrArray nor advances k,
                    // so the odd slot after this tag is left as it was.
                    if (StrArray[k] == "Default Winter/Summer state:")
                    {
                        w.WriteLine(StrArray[k]);

                        if (radioButton1.Checked)
                        {
                            w.WriteLine("ON");
                        }
                        else
                        {
                            w.WriteLine("OFF");
                        }
                    }

                    // The winter and summer hour, DoW and month blocks have no Visible check.
                    // Their text boxes are saved even when hidden, and only empty text gives "?".
                    if (StrArray[k] == "Default Winter hour state:")
                    {
                        w.WriteLine(StrArray[k]);

                        if (textBoxWinterHour.Text != "")
                        {
                            StrArray[k = k + 1] = textBoxWinterHour.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Winter DoW state:")
                    {
                        w.WriteLine(StrArray[k]);

                        if (textBoxWinterDow.Text != "")
                        {
                            StrArray[k = k + 1] = textBoxWinterDow.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    // The winter month is written as typed. No value is validated against a
                    // calendar range before being saved.
                    if (StrArray[k] == "Default Winter month state:")
                    {
                        w.WriteLine(StrArray[k]);

                        if (textBoxWinterMonth.Text != "")
                        {
                            StrArray[k = k + 1] = textBoxWinterMonth.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    // summer

                    if (StrArray[k] == "Default Summer hour state:")
                    {
                        // The summer fields mirror the winter ones, using textBoxSummerHour,
                        // textBoxSummerDow and textBoxSummerMonth with the same store-and-advance
                        // rule.
                        w.WriteLine(StrArray[k]);

                        if (textBoxSummerHour.Text != "")
                        {
                            StrArray[k = k + 1] = textBoxSummerHour.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    if (StrArray[k] == "Default Summer DoW state:")
                    {
                        w.WriteLine(StrArray[k]);

                        if (textBoxSummerDow.Text != "")
                        {
                            StrArray[k = k + 1] = textBoxSummerDow.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }

                    // This is the last tag block checked in each pass. After it the for-loop's k++
                    // moves to the next slot.
                    if (StrArray[k] == "Default Summer month state:")
                    {
                        w.WriteLine(StrArray[k]);

                        if (textBoxSummerMonth.Text != "")
                        {
                            StrArray[k = k + 1] = textBoxSummerMonth.Text;
                            w.WriteLine(StrArray[k]);
                        }
                        else
                        {
                            w.WriteLine("?");
                        }
                    }
                }


                // Called after the whole tag section is written and just before mio is asked for
                // the interval bytes. Any change it makes to mio is therefore reflected in the
                // block written below.
                CopyConfigurationToMio();
                int i = 0;

                // The loop bound comes from getDataSize, so the returned array must hold at
                // least that many bytes or the indexing throws.
                byte[] intervals = mio.GetIntervalsArray();

                // The begin and end marker lines bracket the interval block, which always comes
                // after the "???" line of the tag section.
                w.WriteLine("intervals data begin:");
                // getDataSize is called again on each check of the loop condition, so the number
                // of lines written is whatever it returns during this loop.
                for (i = 0; i < mio.getDataSize(); i++)
                {
                    // WriteLine with a byte writes its decimal text, one byte per line, so a byte
                    // of 200 becomes the line "200".
                    w.WriteLine(intervals[i]);
                }
                // The end marker is the final line of the file. Nothing follows the interval
                // block.
                w.WriteLine("intervals data end:");


                // Close flushes the buffered text to disk and releases the file. Without it, the
                // tail of the output, including the interval block, could be lost.
                w.Close();


            }
            catch (FileNotFoundException)
            {
            }

        }


    }


}
