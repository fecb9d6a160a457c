/*
 * Writes bytes from the device end of the line and checks how the form shows them in each receive
 * format, with the RX counter and auto new line. The last test checks that nothing is taken in
 * while the form's port is closed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Monitor.Tests
{
    public class ReceiveTests
    {
        static byte[] Bytes(string hex)
        {
            // Parses the same dash-separated hex that BitConverter.ToString writes.
            return hex.Split('-').Select(h => Convert.ToByte(h, 16)).ToArray();
        }

        /// <summary>
        /// Hex and decimal end each byte with a space; r_ascii must turn D6 D0 into one character,
        /// so it decodes with a multi-byte code page, while r_unicode reads UTF-16 little-endian.
        /// </summary>
        [Theory]
        [InlineData("r_hex", "A1-B2", "A1 B2 ")]
        [InlineData("r_dex", "A1-B2", "161 178 ")]
        [InlineData("r_ascii", "D6-D0-41", "中A")]
        [InlineData("r_unicode", "2D-4E-41-00", "中A")]
        [InlineData("r_utf8", "E4-B8-AD-41", "中A")]
        public void What_the_device_sends_shows_in_the_chosen_format_and_counts_RX(string format, string hex, string shown)
        {
            using (var d = new Driver())
            {
                SerialTests.Open(d);
                d.Get<RadioButton>(format).Checked = true;
                Driver.Device.Write(Bytes(hex), 0, Bytes(hex).Length);
                Driver.Pump(300);
                Assert.Equal(shown, d.Get<TextBox>("textBox_receive").Text);
                // RX counts bytes, not characters: "中A" in UTF-8 counts 4.
                Assert.Equal("RX: " + Bytes(hex).Length + " Bytes", d.Get<Label>("label7").Text);
            }
        }

        [Fact]
        public void Auto_new_line_puts_each_piece_on_its_own_line()
        {
            using (var d = new Driver())
            {
                SerialTests.Open(d);
                d.Get<CheckBox>("checkBox1").Checked = true;
                Driver.Device.Write("ab");
                Driver.Pump(300);
                Driver.Device.Write("cd");
                Driver.Pump(300);
                // Each write, 300 ms apart, arrives as its own read and is followed by a line
                // break, so the last line is empty.
                Assert.Equal(new[] { "ab", "cd", "" }, d.Get<TextBox>("textBox_receive").Lines);
            }
        }

        [Fact]
        public void Nothing_is_read_while_the_port_is_closed()
        {
            using (var d = new Driver())
            {
                Driver.Device.Write("zz");
                Driver.Pump(300);
                // Bytes written while the port is closed stay in the line and do not count.
                Assert.Equal("", d.Get<TextBox>("textBox_receive").Text);
                Assert.Equal("RX: 0 Bytes", d.Get<Label>("label7").Text);
                // What the line kept while closed is taken in here, not by a later test.
                SerialTests.Open(d);
                Driver.Pump(300);
            }
        }
    }
}
