/*
 * Loads a line-based settings file into the form's controls. The file is read into a buffer of at
 * most 256 lines, and the buffer is then scanned for fixed label lines, each followed by one value
 * line. Each value is applied to a matching combo box, text box, group box or radio button. For
 * most fields a value of "?" leaves the control as it is. The instance flag notfoundconffile is
 * shared across calls: once a missing file has set it, later calls return without reading
 * anything, and item texts of comboBox6 supply the missing-file message and the special relay
 * value.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Resources;

using MeterIO;
using MeterControlLibrary;

namespace WindowsApplication2
{
	public partial class ConfigurationForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Works in two passes. The first copies raw lines into d and counts them in j. The second
        /// walks d[0..j-1] and pairs each recognised label with the line after it. Labels must
        /// match whole lines exactly, including case, trailing colon and spacing, or they are
        /// ignored. Unknown lines are skipped. A value line that is missing, or not one of the
        /// expected words where words are tested, leaves the matching control as it was.
        /// </summary>
        public void _LoadConfiguration_(string filename)
        {
            // j counts the lines stored in d and bounds the parsing loop. i is the parsing cursor,
            // which the label handlers also advance.
            int j = 0, i=0;
            // Fixed capacity: any lines past the 256th are never read, so labels beyond that point
            // have no effect.
            string[] d = new string[256];
            // Skips all loading once an earlier call has found the file missing. Nothing in this
            // method clears the flag again.
            if (notfoundconffile == false)
            {
                try
                {
                    // File.OpenText reads the file as UTF-8 text. Only FileNotFoundException is
                    // caught below. Other open or read errors, such as a missing directory, leave
                    // this method uncaught.
                    System.IO.StreamReader reader = System.IO.File.OpenText(filename);
                    String readString = null;
                    // The "???" test runs before each read, so the terminator line is itself
                    // stored and then stops the loop. For the file lines "A", "???", "B", d holds
                    // "A" and "???", j is 2, and "B" is never read. The stored "???" matches no
                    // label.
                    while (readString != "???" && j < d.Length)
                    {
                        readString = reader.ReadLine();
                        // ReadLine returns null at end of file. Breaking here keeps null out of
                        // d[0..j-1].
                        if (readString == null) break;
                        d[j] = readString;
                        j++;
                    }
                    reader.Close();
                }
                catch (System.IO.FileNotFoundException)
                {
                    // Item 32 of comboBox6 supplies the text of the missing-file message, so that
                    // combo box must hold at least 33 items.
                    System.Windows.Forms.MessageBox.Show(comboBox6.Items[32].ToString());
                    // Setting the flag makes every later call skip the file entirely. Returning
                    // here leaves all controls untouched.
                    notfoundconffile = true;
                    return;
                }
                // Every check below runs in source order within one pass, and each handler's i = i
                // + 1 moves the cursor onto the value line. The later checks in the same pass then
                // see that value rather than a label, and the loop's own i++ steps past it. For
                // the lines "Tariff number:", "2", "Default Tariff state:", "X": at i=0 the first
                // check sets comboBox1 to "2" and leaves i=1. Pass two starts at i=2, and the
                // second check sets comboBox4 to "X".
                for (i = 0; i < j; i++)
                {
                    // Tariff and tariff-state values have no "?" test, so any value line,
                    // including "?", is copied straight into the combo text. A label on the last
                    // stored line reads d[j], which is null when fewer than 256 lines were read.
                    if (d[i] == "Tariff number:") 
                    {
                        comboBox1.Text = d[i=i+1];
                    }
                    if (d[i] == "Default Tariff state:") 
                    {
                        comboBox4.Text = d[i = i + 1];
                    }
                    // The relay count decides which relay-state combo boxes are visible. The two
                    // default relay-state values further down are applied whatever this count is.
                    if (d[i] == "Relays number:")
                    {
                        // Moves the cursor onto the value line unconditionally, so it is consumed
                        // even if it matches none of the three cases below.
                        i++;
                        // The value is compared with the text of item 36 of comboBox6 rather than
                        // a literal. Matching it hides both relay-state combo boxes. label11 and
                        // label13 keep whatever visibility they already had in this case.
                        if (d[i] == comboBox6.Items[36].ToString())
                        {
                            comboBox2.Text = comboBox6.Items[36].ToString();
                            comboBox3.Visible = false;
                            comboBox5.Visible = false;
                            
                        }
                        else
                        {
                            // One relay shows the first relay label and combo box and hides the
                            // second pair.
                            if (d[i] == "1")
                            {
                                comboBox2.Text = "1";
                                label11.Visible = true;
                                comboBox3.Visible = true;
                                label13.Visible = false;
                                comboBox5.Visible = false;
                            }
                            // Two relays show both label and combo-box pairs. Any value other than
                            // the item-36 text, "1" or "2" changes neither comboBox2 nor any
                            // visibility.
                            if (d[i] == "2")
                            {
                                comboBox2.Text = "2";
                                label11.Visible = true;
                                comboBox3.Visible = true;
                                label13.Visible = true;
                                comboBox5.Visible = true;
                            }
                        }
                    }
                    // Relay states, like the tariff fields, skip the "?" test and copy the value
                    // line as it is.
                    if (d[i] == "Default Relay1 state:") 
                    {
                        comboBox3.Text = d[i = i + 1];
                    }
                    if (d[i] == "Default Relay2 state:") 
                    {
                        comboBox5.Text = d[i = i + 1];
                    }
                    // A "?" value keeps the season name already in the text box. The cursor still
                    // advances, so "?" is consumed either way.
                    if (d[i] == "Season1 name:") 
                    {
                        // The assignment inside the index both advances the cursor and fetches the
                        // value in one step. The comparison then tests the value line, not the
                        // label.
                        if (d[i = i + 1] != "?")
                        {
                            textBox1.Text = d[i];
                        }
                    }
                    if (d[i] == "Season2 name:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            textBox2.Text = d[i];
                        }
                    }
                    if (d[i] == "Season3 name:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            textBox3.Text = d[i];
                        }
                    }
                    if (d[i] == "Season4 name:")
                    {
                        if (d[i = i + 1] != "?")
                        {
                            textBox4.Text = d[i];
                        }
                    }
                    // A day-type name is shown in textBox8 and also replaces item 0 of each of the
                    // 28 per-day combo boxes, four for each of the seven days. Day type 1 is
                    // always item 0, type 2 item 1, and so on. Each of those combo boxes must
                    // already hold at least four items, or the indexed assignment throws.
                    if (d[i] == "DayType1 name:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            textBox8.Text = d[i];
                            // Replacing an item in place keeps its position, so a day combo box
                            // whose selected index was 0 now shows the new name at that index.
                            comboBoxMon1.Items[0] = d[i];
                            comboBoxMon1.Items[0] = d[i];
                            comboBoxMon2.Items[0] = d[i];
                            comboBoxMon3.Items[0] = d[i];
                            comboBoxMon4.Items[0] = d[i];
                            comboBoxTue1.Items[0] = d[i];
                            comboBoxTue2.Items[0] = d[i];
                            comboBoxTue3.Items[0] = d[i];
                            comboBoxTue4.Items[0] = d[i];
                            comboBoxWed1.Items[0] = d[i];
                            comboBoxWed2.Items[0] = d[i];
                            comboBoxWed3.Items[0] = d[i];
                            comboBoxWed4.Items[0] = d[i];
                            comboBoxThu1.Items[0] = d[i];
                            comboBoxThu2.Items[0] = d[i];
                            comboBoxThu3.Items[0] = d[i];
                            comboBoxThu4.Items[0] = d[i];
                            comboBoxFri1.Items[0] = d[i];
                            comboBoxFri2.Items[0] = d[i];
                            comboBoxFri3.Items[0] = d[i];
                            comboBoxFri4.Items[0] = d[i];
                            comboBoxSat1.Items[0] = d[i];
                            comboBoxSat2.Items[0] = d[i];
                            comboBoxSat3.Items[0] = d[i];
                            comboBoxSat4.Items[0] = d[i];
                            comboBoxSan1.Items[0] = d[i];
                            comboBoxSan2.Items[0] = d[i];
                            comboBoxSan3.Items[0] = d[i];
                            comboBoxSan4.Items[0] = d[i];
                        }
                    }
                    // Day type 2 uses textBox7 and item 1. Note the reversed pairing: types 1 to 4
                    // use textBox8, textBox7, textBox6 and textBox5.
                    if (d[i] == "DayType2 name:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            textBox7.Text = d[i];
                            comboBoxMon1.Items[1] = d[i];
                            comboBoxMon2.Items[1] = d[i];
                            comboBoxMon3.Items[1] = d[i];
                            comboBoxMon4.Items[1] = d[i];
                            comboBoxTue1.Items[1] = d[i];
                            comboBoxTue2.Items[1] = d[i];
                            comboBoxTue3.Items[1] = d[i];
                            comboBoxTue4.Items[1] = d[i];
                            comboBoxWed1.Items[1] = d[i];
                            comboBoxWed2.Items[1] = d[i];
                            comboBoxWed3.Items[1] = d[i];
                            comboBoxWed4.Items[1] = d[i];
                            comboBoxThu1.Items[1] = d[i];
                            comboBoxThu2.Items[1] = d[i];
                            comboBoxThu3.Items[1] = d[i];
                            comboBoxThu4.Items[1] = d[i];
                            comboBoxFri1.Items[1] = d[i];
                            comboBoxFri2.Items[1] = d[i];
                            comboBoxFri3.Items[1] = d[i];
                            comboBoxFri4.Items[1] = d[i];
                            comboBoxSat1.Items[1] = d[i];
                            comboBoxSat2.Items[1] = d[i];
                            comboBoxSat3.Items[1] = d[i];
                            comboBoxSat4.Items[1] = d[i];
                            comboBoxSan1.Items[1] = d[i];
                            comboBoxSan2.Items[1] = d[i];
                            comboBoxSan3.Items[1] = d[i];
                            comboBoxSan4.Items[1] = d[i];
                        }
                    }
                    if (d[i] == "DayType3 name:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            textBox6.Text = d[i];
                            comboBoxMon1.Items[2] = d[i];
                            comboBoxMon2.Items[2] = d[i];
                            comboBoxMon3.Items[2] = d[i];
                            comboBoxMon4.Items[2] = d[i];
                            comboBoxTue1.Items[2] = d[i];
                            comboBoxTue2.Items[2] = d[i];
                            comboBoxTue3.Items[2] = d[i];
                            comboBoxTue4.Items[2] = d[i];
                            comboBoxWed1.Items[2] = d[i];
                            comboBoxWed2.Items[2] = d[i];
                            comboBoxWed3.Items[2] = d[i];
                            comboBoxWed4.Items[2] = d[i];
                            comboBoxThu1.Items[2] = d[i];
                            comboBoxThu2.Items[2] = d[i];
                            comboBoxThu3.Items[2] = d[i];
                            comboBoxThu4.Items[2] = d[i];
                            comboBoxFri1.Items[2] = d[i];
                            comboBoxFri2.Items[2] = d[i];
                            comboBoxFri3.Items[2] = d[i];
                            comboBoxFri4.Items[2] = d[i];
                            comboBoxSat1.Items[2] = d[i];
                            comboBoxSat2.Items[2] = d[i];
                            comboBoxSat3.Items[2] = d[i];
                            comboBoxSat4.Items[2] = d[i];
                            comboBoxSan1.Items[2] = d[i];
                            comboBoxSan2.Items[2] = d[i];
                            comboBoxSan3.Items[2] = d[i];
                            comboBoxSan4.Items[2] = d[i];
                        }
                    }
                    if (d[i] == "DayType4 name:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            textBox5.Text = d[i];
                            comboBoxMon1.Items[3] = d[i];
                            comboBoxMon2.Items[3] = d[i];
                            comboBoxMon3.Items[3] = d[i];
                            comboBoxMon4.Items[3] = d[i];
                            comboBoxTue1.Items[3] = d[i];
                            comboBoxTue2.Items[3] = d[i];
                            comboBoxTue3.Items[3] = d[i];
                            comboBoxTue4.Items[3] = d[i];
                            comboBoxWed1.Items[3] = d[i];
                            comboBoxWed2.Items[3] = d[i];
                            comboBoxWed3.Items[3] = d[i];
                            comboBoxWed4.Items[3] = d[i];
                            comboBoxThu1.Items[3] = d[i];
                            comboBoxThu2.Items[3] = d[i];
                            comboBoxThu3.Items[3] = d[i];
                            comboBoxThu4.Items[3] = d[i];
                            comboBoxFri1.Items[3] = d[i];
                            comboBoxFri2.Items[3] = d[i];
                            comboBoxFri3.Items[3] = d[i];
                            comboBoxFri4.Items[3] = d[i];
                            comboBoxSat1.Items[3] = d[i];
                            comboBoxSat2.Items[3] = d[i];
                            comboBoxSat3.Items[3] = d[i];
                            comboBoxSat4.Items[3] = d[i];
                            comboBoxSan1.Items[3] = d[i];
                            comboBoxSan2.Items[3] = d[i];
                            comboBoxSan3.Items[3] = d[i];
                            comboBoxSan4.Items[3] = d[i];
                        }
                    }
                    // The Default Monday1 to Sanday4 state entries each set the text of one day
                    // combo box, named by day and slot 1 to 4. A "?" value keeps the current text.
                    if (d[i] == "Default Monday1 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxMon1.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Monday2 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxMon2.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Monday3 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxMon3.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Monday4 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxMon4.Text = d[i];
                        }
                    }

                    if (d[i] == "Default Tuesday1 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxTue1.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Tuesday2 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxTue2.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Tuesday3 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxTue3.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Tuesday4 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxTue4.Text = d[i];
                        }
                    }

                    if (d[i] == "Default Wednesday1 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxWed1.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Wednesday2 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxWed2.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Wednesday3 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxWed3.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Wednesday4 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxWed4.Text = d[i];
                        }
                    }

                    if (d[i] == "Default Thursday1 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxThu1.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Thursday2 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxThu2.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Thursday3 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxThu3.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Thursday4 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxThu4.Text = d[i];
                        }
                    }


                    if (d[i] == "Default Friday1 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxFri1.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Friday2 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxFri2.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Friday3 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxFri3.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Friday4 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxFri4.Text = d[i];
                        }
                    }

                    if (d[i] == "Default Saturday1 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxSat1.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Saturday2 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxSat2.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Saturday3 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxSat3.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Saturday4 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxSat4.Text = d[i];
                        }
                    }


                    // These four labels use the spelling "Sanday" and drive the comboBoxSan
                    // controls. The file must contain that exact spelling for them to match.
                    if (d[i] == "Default Sanday1 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxSan1.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Sanday2 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxSan2.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Sanday3 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxSan3.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Sanday4 state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            comboBoxSan4.Text = d[i];
                        }
                    }


                    // The Winter/Summer switch controls both the visibility of the two group boxes
                    // and which radio button of the pair is checked.
                    if (d[i] == "Default Winter/Summer state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            // "ON" shows groupBox3 and groupBox5 and checks radioButton1. The
                            // explicit uncheck of radioButton2 keeps the pair consistent even if
                            // they do not share a container.
                            if (d[i] == "ON")
                            {
                                groupBox3.Visible = true;
                                groupBox5.Visible = true;
                                radioButton1.Checked = true;
                                radioButton2.Checked = false;
                            }
                            // "OFF" hides both group boxes and checks radioButton2. Any other
                            // value, in any other case such as "On", leaves all four controls
                            // unchanged.
                            if (d[i] == "OFF")
                            {
                                groupBox3.Visible = false;
                                groupBox5.Visible = false;
                                radioButton1.Checked = false;
                                radioButton2.Checked = true;
                            }
                        }
                    }
                    // The six winter and summer fields copy their value lines verbatim into text
                    // boxes. No range or number check is made here, so any text other than "?" is
                    // accepted.
                    if (d[i] == "Default Winter hour state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            textBoxWinterHour.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Winter DoW state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            textBoxWinterDow.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Winter month state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            textBoxWinterMonth.Text = d[i];
                        }
                    }
                    // Summer hour follows the same rule as the winter entries: a "?" value keeps
                    // the existing text.
                    if (d[i] == "Default Summer hour state:") 
                    {
                        if (d[i= i + 1] != "?")
                        {
                            textBoxSummerHour.Text = d[i];
                        }
                    }
                    if (d[i] == "Default Summer DoW state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            textBoxSummerDow.Text = d[i];
                        }
                    }
                    // This is the last recognised label. After it, the loop's i++ steps past the
                    // consumed value line, and the loop ends once i reaches j.
                    if (d[i] == "Default Summer month state:") 
                    {
                        if (d[i = i + 1] != "?")
                        {
                            textBoxSummerMonth.Text = d[i];
                        }
                    }
                }
            }
        }

	}
}
