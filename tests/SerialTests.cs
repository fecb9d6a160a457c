/*
 * Drives the serial port settings and every sending path of the form: open and close, a port that
 * fails to open, single sends in each format, the TX counter, timed sends, and the ten preset
 * lines. Open is shared with the other test classes; it opens /dev/ttyUSB0 through the form and
 * then drains the device, so no bytes carry over between tests. AssertClosed gathers the
 * closed-port state the form must return to, whether the user closes the port or an error closes
 * it.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Monitor.Tests
{
    public class SerialTests
    {
        /// <summary>
        /// The five setting boxes the form locks while the port is open.
        /// </summary>
        static readonly string[] Combos = { "cmbPort", "cmbBaudRate", "cmbDataBits", "cmbStopBit", "cmbParity" };

        /// <summary>Opens /dev/ttyUSB0 as a user would and drops what earlier tests left at the device.</summary>
        internal static void Open(Driver d)
        {
            d.Get<ComboBox>("cmbPort").Text = "/dev/ttyUSB0";
            d.Click("btnSwitchSP");
            Assert.True(d.Get<SerialPort>("serialPort").IsOpen);
            // Drains the device side only; bytes sent toward the form are not touched here.
            Driver.Received(50);
        }

        static void AssertClosed(Driver d)
        {
            Assert.False(d.Get<SerialPort>("serialPort").IsOpen);
            Assert.Equal("打开串口", d.Get<Button>("btnSwitchSP").Text);
            // Closed is shown by the button text, ForestGreen and all five setting boxes enabled
            // again.
            Assert.Equal(Color.ForestGreen, d.Get<Button>("btnSwitchSP").BackColor);
            Assert.All(Combos, c => Assert.True(d.Get<ComboBox>(c).Enabled));
        }

        [Fact]
        public void Open_and_close_ttyUSB0_at_115200()
        {
            using (var d = new Driver())
            {
                // The port list is filled when the form loads, before any click.
                Assert.Contains("/dev/ttyUSB0", d.Get<ComboBox>("cmbPort").Items.Cast<string>());
                Open(d);
                // The test sets no rate, so 115200 is the rate the form opens with.
                Assert.Equal(115200, d.Get<SerialPort>("serialPort").BaudRate);
                Assert.Equal("关闭串口", d.Get<Button>("btnSwitchSP").Text);
                Assert.Equal(Color.Firebrick, d.Get<Button>("btnSwitchSP").BackColor);
                Assert.Equal("串口已打开", d.Get<Label>("Status").Text);
                Assert.All(Combos, c => Assert.False(d.Get<ComboBox>(c).Enabled));

                d.Click("btnSwitchSP");
                AssertClosed(d);
                Assert.Equal("串口已关闭", d.Get<Label>("Status").Text);
            }
        }

        [Fact]
        public void A_port_that_does_not_exist_shows_the_error_and_stays_closed()
        {
            using (var d = new Driver())
            {
                d.Get<ComboBox>("cmbPort").Text = "/dev/ttyNONE";
                d.Click("btnSwitchSP");
                // Exactly one message, starting with the error prefix followed by the exception
                // text.
                Assert.StartsWith("错误：", d.Messages.Single());
                AssertClosed(d);
                Assert.Equal("串口已关闭", d.Get<Label>("Status").Text);
            }
        }

        [Fact]
        public void Send_in_hex_with_new_line_reaches_the_device_and_nothing_goes_when_closed()
        {
            using (var d = new Driver())
            {
                Open(d);
                d.Get<RadioButton>("s_hex").Checked = true;
                d.Get<CheckBox>("checkBox2").Checked = true;
                // The lone "C" is read as one hex digit and becomes 0x0C.
                d.Get<TextBox>("textBox_send").Text = "A1 B2 C";
                d.Click("button_Send_one");
                // checkBox2 adds 0x0A after the data.
                Assert.Equal(new byte[] { 0xA1, 0xB2, 0x0C, 0x0A }, Driver.Received());
                // The newline byte is counted: three data bytes plus 0x0A give 5.
                Assert.Equal("TX: 5 Bytes", d.Get<Label>("label8").Text);

                d.Click("btnSwitchSP");
                d.Click("button_Send_one");
                Assert.Empty(Driver.Received());
                Assert.Equal("请先打开串口！", d.Messages.Single());
                // A refused send leaves the TX count unchanged.
                Assert.Equal("TX: 5 Bytes", d.Get<Label>("label8").Text);
            }
        }

        /// <summary>
        /// The double space in "1 2  255" is skipped. For the text formats TX counts characters, so
        /// "中A" counts 2 in each encoding even though 3 or 4 bytes go out.
        /// </summary>
        [Theory]
        [InlineData("s_ascii", "中A", "D6-D0-41", 2)]
        [InlineData("s_dex", "1 2  255", "01-02-FF", 3)]
        [InlineData("s_unicode", "中A", "2D-4E-41-00", 2)]
        [InlineData("s_utf8", "中A", "E4-B8-AD-41", 2)]
        public void Send_writes_the_chosen_format(string format, string text, string bytes, int tx)
        {
            using (var d = new Driver())
            {
                Open(d);
                d.Get<RadioButton>(format).Checked = true;
                d.Get<TextBox>("textBox_send").Text = text;
                d.Click("button_Send_one");
                Assert.Equal(bytes, BitConverter.ToString(Driver.Received()));
                Assert.Equal("TX: " + tx + " Bytes", d.Get<Label>("label8").Text);
            }
        }

        [Fact]
        public void Clear_one_send_empties_the_text_and_the_TX_count()
        {
            using (var d = new Driver())
            {
                Open(d);
                d.Get<TextBox>("textBox_send").Text = "abc";
                d.Click("button_Send_one");
                Assert.Equal("TX: 3 Bytes", d.Get<Label>("label8").Text);
                d.Click("Clear_one_send");
                Assert.Equal("", d.Get<TextBox>("textBox_send").Text);
                Assert.Equal("TX: 0 Bytes", d.Get<Label>("label8").Text);
            }
        }

        [Fact]
        public void Timed_send_repeats_while_checked_and_refuses_a_closed_port_or_0_ms()
        {
            using (var d = new Driver())
            {
                CheckBox timed = d.Get<CheckBox>("checkBox3");
                timed.Checked = true;
                // The form unchecks the box again at once when the port is closed.
                Assert.False(timed.Checked);
                Assert.Equal("请先打开串口！", d.Messages.Last());

                Open(d);
                // A 0 ms interval is refused the same way and nothing is sent.
                d.Get<NumericUpDown>("numericUpDown1").Value = 0;
                timed.Checked = true;
                Assert.False(timed.Checked);
                Assert.Equal("定时时间不能为0！", d.Messages.Last());
                Assert.Empty(Driver.Received());

                d.Get<NumericUpDown>("numericUpDown1").Value = 20;
                d.Get<TextBox>("textBox_send").Text = "x";
                timed.Checked = true;
                Driver.Pump(500);
                timed.Checked = false;
                byte[] sent = Driver.Received(100);
                // At 20 ms, 500 ms of pumping must give at least three sends; timing limits how
                // many more arrive.
                Assert.True(sent.Length >= 3, "sent " + sent.Length);
                Assert.All(sent, b => Assert.Equal((byte)'x', b));
                // Nothing may follow once the box is unchecked.
                Assert.Empty(Driver.Received(200));

                // A send that fails stops the timed sending with its one error message.
                int shown = d.Messages.Count;
                d.Get<NumericUpDown>("numericUpDown1").Value = 100;
                d.Get<RadioButton>("s_hex").Checked = true;
                d.Get<TextBox>("textBox_send").Text = "ZZ";
                // "ZZ" is not hex, so the first timed send fails.
                timed.Checked = true;
                Driver.Pump(300);
                // Only the first failure reports, because the box is unchecked before the next
                // tick.
                Assert.StartsWith("错误：", d.Messages.Skip(shown).Single());
                Assert.False(timed.Checked);
            }
        }

        [Fact]
        public void Presets_go_out_one_by_one_or_the_checked_ones_in_order_0_to_9()
        {
            using (var d = new Driver())
            {
                Open(d);
                for (int i = 0; i < 10; i++)
                    d.Get<TextBox>("Send" + i).Text = "A" + i;
                // Clicking a preset's label sends that line alone.
                d.Click("labelS7");
                Assert.Equal("A7", System.Text.Encoding.ASCII.GetString(Driver.Received()));

                foreach (int i in new[] { 9, 2, 5 })
                    d.Get<CheckBox>("checkBoxS" + i).Checked = true;
                d.Get<CheckBox>("checkBox15").Checked = true;
                // Checked presets go out in order 0 to 9, not in the order they were checked;
                // checkBox15 sends them as hex, so "A2" is the byte 0xA2.
                d.Click("button_MS");
                Assert.Equal("A2-A5-A9", BitConverter.ToString(Driver.Received()));

                d.Get<CheckBox>("checkBox15").Checked = false;
                d.Get<CheckBox>("checkBox14").Checked = true;
                d.Click("button_MS");
                // With checkBox14 instead, each preset goes as text followed by a newline.
                Assert.Equal("A2\nA5\nA9\n", System.Text.Encoding.ASCII.GetString(Driver.Received()));
                Assert.Equal("TX: 17 Bytes", d.Get<Label>("label8").Text);
            }
        }

        [Fact]
        public void A_preset_that_is_not_hex_closes_the_port_and_unlocks_the_settings()
        {
            using (var d = new Driver())
            {
                Open(d);
                d.Get<CheckBox>("checkBox15").Checked = true;
                // In hex mode "ZZ" makes the send fail.
                d.Get<TextBox>("Send4").Text = "ZZ";
                d.Click("labelS4");
                Assert.StartsWith("错误：", d.Messages.Single());
                // The failure leaves the port closed and the settings unlocked, as a manual close
                // would.
                AssertClosed(d);
            }
        }

        [Fact]
        public void Clearing_the_presets_keeps_their_checks()
        {
            using (var d = new Driver())
            {
                d.Get<TextBox>("Send8").Text = "x";
                d.Get<CheckBox>("checkBoxS8").Checked = true;
                d.Click("button_CM");
                Assert.All(Enumerable.Range(0, 10), i => Assert.Equal("", d.Get<TextBox>("Send" + i).Text));
                // button_CM empties all ten preset texts but leaves their check marks.
                Assert.True(d.Get<CheckBox>("checkBoxS8").Checked);
            }
        }
    }
}
