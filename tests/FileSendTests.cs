/*
 * Sends files over the serial line from the form and checks that the bytes arrive whole at the
 * device, including while other buttons are clicked or the port is closed mid-send. Opened puts
 * the form into the state its file dialog would leave by setting two static fields, StartSending
 * starts a large transfer that stays in progress, and ReceiveAll drains the device until it goes
 * quiet. Further tests check the form's state after Stop, with no file and with an empty file, and
 * which controls each mode checkbox locks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Monitor.Tests
{
    public class FileSendTests
    {
        /// <summary>
        /// The leading space lets this list be appended to another space-separated list and split
        /// in one pass.
        /// </summary>
        const string Formats = " s_hex s_ascii s_dex s_unicode s_utf8 r_ascii r_dex r_unicode r_utf8 checkBox1";
        /// <summary>
        /// The form keeps the open file in a static field, so a stream set here outlives a single
        /// Driver.
        /// </summary>
        static readonly FieldInfo Fs = typeof(PRIBEMEX).GetField("fs", BindingFlags.NonPublic | BindingFlags.Static);

        /// <summary>What Open_file leaves behind once its dialog returns the path.</summary>
        static void Opened(string path)
        {
            Fs.SetValue(null, new FileStream(path, FileMode.Open, FileAccess.Read));
            // Resets the static send position to 0 so the send starts at the file's beginning even
            // after an earlier test.
            typeof(PRIBEMEX).GetField("index", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0L);
        }

        /// <summary>Opens the port and starts sending n bytes, which stall until the device reads them.</summary>
        static byte[] StartSending(Driver d, int n)
        {
            // Since 7 is odd, i × 7 repeats only every 256 bytes, and adding i / 256 shifts each
            // 256-byte block, so a dropped or repeated block changes the received bytes.
            byte[] file = Enumerable.Range(0, n).Select(i => (byte)(i * 7 + i / 256)).ToArray();
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, file);
            SerialTests.Open(d);
            Opened(path);
            d.Click("Send_File");
            // The device is not read here, so a large file is still in progress when this returns.
            Driver.Pump(300);
            return file;
        }

        /// <summary>What the device receives until the line goes quiet.</summary>
        static List<byte> ReceiveAll()
        {
            var got = new List<byte>();
            // Stops at the first 100 ms wait that brings nothing.
            for (byte[] b = Driver.Received(100); b.Length > 0; b = Driver.Received(100))
                got.AddRange(b);
            return got;
        }

        [Fact]
        public void A_file_arrives_byte_for_byte_and_Stop_gives_the_controls_back()
        {
            byte[] file = Enumerable.Range(0, 10000).Select(i => (byte)(i * 7 + i / 256)).ToArray();
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, file);
            using (var d = new Driver())
            {
                SerialTests.Open(d);
                Opened(path);
                d.Click("Send_File");
                // Both send buttons are disabled as soon as the file send starts.
                Assert.False(d.Get<Button>("Send_File").Enabled);
                Assert.False(d.Get<Button>("button_Send_one").Enabled);
                var got = new List<byte>();
                // At most 50 waits of 100 ms, ending early once every byte has arrived.
                for (int k = 0; k < 50 && got.Count < file.Length; k++)
                    got.AddRange(Driver.Received(100));
                Driver.Pump(200);
                Assert.Equal(file, got.ToArray());
                Assert.Equal("TX: 10000 Bytes", d.Get<Label>("label8").Text);
                Assert.Equal("文件发送完成！", d.Get<Label>("label26").Text);

                d.Click("Stop_Send_file");
                // A disposed FileStream reports CanRead as false, which shows Stop closed the
                // file.
                Assert.False(((FileStream)Fs.GetValue(null)).CanRead);
                Assert.Equal("0%", d.Get<Label>("label13").Text);
                Assert.False(d.Get<CheckBox>("checkBox17").Checked);
                foreach (string n in ("Open_file button_Send_one checkBox17 checkBox18 checkBox3 checkBox2" + Formats).Split(' '))
                    Assert.True(d.Get<Control>(n).Enabled, n);
            }
            File.Delete(path);
        }

        [Fact]
        public void Send_File_without_an_open_file_asks_for_one_and_sends_nothing()
        {
            using (var d = new Driver())
            {
                // No file open, as after start-up.
                Fs.SetValue(null, null);
                SerialTests.Open(d);
                d.Click("Send_File");
                Assert.Equal("请先打开文件！", d.Messages.Single());
                // Received waits its default 300 ms, so a byte sent late would still show.
                Assert.Empty(Driver.Received());
                Assert.True(d.Get<Button>("Send_File").Enabled);
            }
        }

        [Fact]
        public void Clearing_TX_or_decoding_a_log_during_a_send_leaves_the_file_whole()
        {
            using (var d = new Driver())
            {
                // 200000 bytes are far more than arrive during the 300 ms pump, so both clicks
                // below come while the send is running.
                byte[] file = StartSending(d, 200000);
                var got = new List<byte>(Driver.Received(100));
                d.Click("Clear_one_send");
                Driver.Pump(300);
                // A fresh temporary file is empty, so the decode ends at once with its two
                // messages.
                d.Get<TextBox>("textBox1").Text = Path.GetTempFileName();
                d.Click("button1");
                got.AddRange(ReceiveAll());
                // Clearing the TX text and count must not reset the send position or its count of
                // bytes sent.
                Assert.Equal(file, got.ToArray());
                Assert.Equal("文件发送完成！", d.Get<Label>("label26").Text);
                Assert.Equal(new[] { "正在解码中，请等待......", "解码完成！！" }, d.Messages);
            }
        }

        [Fact]
        public void Closing_the_port_during_a_send_ends_it_and_Stop_still_resets()
        {
            using (var d = new Driver())
            {
                // The test host survives an exception on another thread; the program does not.
                var crashes = new List<object>();
                UnhandledExceptionEventHandler crashed = (s, e) => crashes.Add(e.ExceptionObject);
                AppDomain.CurrentDomain.UnhandledException += crashed;
                StartSending(d, 200000);
                // Closing the port here must end the send thread without an unhandled exception.
                d.Click("btnSwitchSP");
                Driver.Pump(300);
                ReceiveAll();
                // Removed before asserting, so a failed assert does not leave the handler on the
                // shared AppDomain.
                AppDomain.CurrentDomain.UnhandledException -= crashed;
                Assert.Empty(crashes);
                d.Click("Stop_Send_file");
                Assert.Equal("文件发送停止！", d.Get<Label>("label26").Text);
                Assert.True(d.Get<Button>("Open_file").Enabled);
            }
        }

        [Fact]
        public void Stop_before_any_file_and_an_empty_file_leave_the_form_working()
        {
            using (var d = new Driver())
            {
                // No file has been opened yet, as when the program starts.
                Fs.SetValue(null, null);
                // Starting and stopping the waveform first leaves a shared Stop path run while no
                // file is open.
                d.Click("button_Start");
                d.Click("Stop");
                d.Click("Stop_Send_file");
                Assert.Equal("文件发送停止！", d.Get<Label>("label26").Text);

                StartSending(d, 0);
                // With a zero-byte file the send completes at once and the progress stays at 0%.
                Assert.Equal("文件发送完成！", d.Get<Label>("label26").Text);
                Assert.Equal("0%", d.Get<Label>("label13").Text);
                Assert.Empty(d.Messages);
            }
        }

        [Theory]
        [InlineData("checkBox17", "checkBox18 button_Send_one checkBox3 checkBox2")]
        [InlineData("checkBox18", "checkBox17 button_Send_one Open_file Send_File Stop_Send_file checkBox3 checkBox2")]
        public void A_mode_box_locks_its_controls_and_forces_hex_until_unchecked(string box, string locks)
        {
            using (var d = new Driver())
            {
                // Both modes lock the listed controls and every format control; checkBox18 also
                // locks the three file buttons.
                string[] locked = (locks + Formats).Split(' ');
                d.Get<CheckBox>(box).Checked = true;
                Assert.All(locked, n => Assert.False(d.Get<Control>(n).Enabled, n));
                Assert.True(d.Get<RadioButton>("s_hex").Checked);
                Assert.True(d.Get<RadioButton>("r_hex").Checked);
                d.Get<CheckBox>(box).Checked = false;
                Assert.All(locked, n => Assert.True(d.Get<Control>(n).Enabled, n));
            }
        }
    }
}
