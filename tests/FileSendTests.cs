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
        const string Formats = " s_hex s_ascii s_dex s_unicode s_utf8 r_ascii r_dex r_unicode r_utf8 checkBox1";

        [Fact]
        public void A_file_arrives_byte_for_byte_and_Stop_gives_the_controls_back()
        {
            byte[] file = Enumerable.Range(0, 10000).Select(i => (byte)(i * 7 + i / 256)).ToArray();
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, file);
            using (var d = new Driver())
            {
                SerialTests.Open(d);
                // What Open_file leaves behind once its dialog returns the path.
                FieldInfo fs = typeof(PRIBEMEX).GetField("fs", BindingFlags.NonPublic | BindingFlags.Static);
                fs.SetValue(null, new FileStream(path, FileMode.Open, FileAccess.Read));
                d.Click("Send_File");
                Assert.False(d.Get<Button>("Send_File").Enabled);
                Assert.False(d.Get<Button>("button_Send_one").Enabled);
                var got = new List<byte>();
                for (int k = 0; k < 50 && got.Count < file.Length; k++)
                    got.AddRange(Driver.Received(100));
                Driver.Pump(200);
                Assert.Equal(file, got.ToArray());
                Assert.Equal("TX: 10000 Bytes", d.Get<Label>("label8").Text);
                Assert.Equal("文件发送完成！", d.Get<Label>("label26").Text);

                d.Click("Stop_Send_file");
                Assert.False(((FileStream)fs.GetValue(null)).CanRead);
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
                SerialTests.Open(d);
                d.Click("Send_File");
                Assert.Equal("请先打开文件！", d.Messages.Single());
                Assert.Empty(Driver.Received());
                Assert.True(d.Get<Button>("Send_File").Enabled);
            }
        }

        [Theory]
        [InlineData("checkBox17", "checkBox18 button_Send_one checkBox3 checkBox2")]
        [InlineData("checkBox18", "checkBox17 button_Send_one Open_file Send_File Stop_Send_file checkBox3 checkBox2")]
        public void A_mode_box_locks_its_controls_and_forces_hex_until_unchecked(string box, string locks)
        {
            using (var d = new Driver())
            {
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
