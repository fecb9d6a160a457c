/*
 * Builds UBX and debug binary logs byte by byte, runs them through the form's decode buttons, and
 * checks the tab-separated text files written next to the log, one per message type. Frame
 * assembles a complete frame with its checksum and trailing junk, Rows turns an output file into
 * trimmed cells, and each test compares those cells with values worked out from the written
 * fields. The tests also cover frames that must be dropped and a decode with no file chosen.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Monitor.Tests
{
    public class DecoderTests
    {
        /// <summary>
        /// Goes before the log and after every frame; it holds a lone 0xB5 sync byte, so the
        /// decoder has to find both sync bytes again between frames, or every later row would come
        /// out wrong.
        /// </summary>
        static readonly byte[] Noise = { 0x00, 0x11, 0xB5, 0x00, 0xFF };

        /// <summary>One UBX frame: sync, class, id, length, payload, Fletcher checksum.</summary>
        static byte[] Frame(byte cls, byte id, Action<BinaryWriter> payload, bool badChecksum = false)
        {
            // The payload is written first so that its length is known before the header is built.
            var m = new MemoryStream();
            var w = new BinaryWriter(m);
            payload(w);
            byte[] p = m.ToArray();
            // The length goes in little-endian order in two bytes; a 4089-byte payload gives 0xF9
            // then 0x0F.
            byte[] body = new byte[] { cls, id, (byte)p.Length, (byte)(p.Length >> 8) }.Concat(p).ToArray();
            byte a = 0, b = 0;
            // The 8-bit Fletcher sum runs over class, id, both length bytes and the payload; both
            // byte sums wrap modulo 256.
            foreach (byte x in body) { a += x; b += a; }
            // Only the second checksum byte changes, so the frame length stays right and the
            // decoder can drop just this frame and go on.
            if (badChecksum) b++;
            return new byte[] { 0xB5, 0x62 }.Concat(body).Concat(new[] { a, b }).Concat(Noise).ToArray();
        }

        static string[][] Rows(string file)
        {
            // Splitting on tabs and dropping empty cells makes the comparison ignore padding and
            // column spacing.
            return File.ReadAllLines(file).Select(l => l.Split('\t').Select(c => c.Trim()).Where(c => c != "").ToArray()).ToArray();
        }

        static void TimeGps(BinaryWriter w, uint iTOW)
        {
            w.Write(iTOW); w.Write(-250000); w.Write((short)2300); w.Write((sbyte)18); w.Write((byte)7); w.Write(50u);
        }

        [Fact]
        public void A_UBX_log_decodes_into_one_file_per_type_and_drops_a_bad_frame()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "log.ubx");
            byte[] log = Noise
                .Concat(Frame(0x01, 0x07, w =>
                {
                    w.Write(345600500u); w.Write((ushort)2024); w.Write(new byte[] { 5, 6, 7, 8, 9, 0x37 });
                    w.Write(20u); w.Write(0); w.Write(new byte[] { 3, 1, 0, 12 });
                    w.Write(1164074000); w.Write(399042000); w.Write(60000); w.Write(50000);
                    w.Write(1200u); w.Write(3400u); w.Write(-1500); w.Write(250); w.Write(0); w.Write(2500);
                    w.Write(0); w.Write(500u); w.Write(123456u); w.Write((ushort)150); w.Write(new byte[6]); w.Write(0); w.Write(new byte[4]);
                }))
                .Concat(Frame(0x01, 0x20, w => TimeGps(w, 1000)))
                .Concat(Frame(0x01, 0x20, w => TimeGps(w, 777777), badChecksum: true))
                .Concat(Frame(0x0D, 0x01, w =>
                {
                    w.Write(345600100u); w.Write(0xC0000000u); w.Write(1500); w.Write((ushort)2300); w.Write((byte)3); w.Write((byte)0);
                }))
                .Concat(Frame(0x0D, 0x03, w =>
                {
                    w.Write((byte)0); w.Write((byte)0x0F); w.Write((ushort)7); w.Write((ushort)2300); w.Write((ushort)2301);
                    w.Write(100000u); w.Write(500000u); w.Write(100010u); w.Write(0u); w.Write(20u);
                }))
                .Concat(Frame(0x02, 0x15, w =>
                {
                    w.Write(345600.25); w.Write((ushort)2300); w.Write((sbyte)18); w.Write((byte)2); w.Write(new byte[4]);
                    foreach (byte[] m in new[] { new byte[] { 0, 5, 0, 0, 0xDC, 0x05, 45, 0x05, 3, 0x04, 7, 0 },
                                                 new byte[] { 6, 9, 0, 4, 0x10, 0x27, 30, 0x13, 2, 0x02, 15, 0 } })
                    {
                        w.Write(21000000.5); w.Write(110000000.25); w.Write(-1234.5f); w.Write(m);
                    }
                }))
                .Concat(Frame(0x02, 0x13, w =>
                {
                    w.Write(new byte[] { 1, 12, 0, 0, 2, 0, 2, 0 }); w.Write(0x22C00D12u); w.Write(12345678u);
                }))
                .ToArray();
            File.WriteAllBytes(path, log);
            using (var d = new Driver())
            {
                // textBox1 holds the log path and button1 starts the decode; the two messages are
                // caught by the Driver's dialog closer.
                d.Get<TextBox>("textBox1").Text = path;
                d.Click("button1");
                Assert.Equal(new[] { "正在解码中，请等待......", "解码完成！！" }, d.Messages);
                Assert.Equal("打开文件", d.Get<Button>("button2").Text);
            }
            // Traced: 345600500 ms gives "345600.50"; 399042000 × 1e-7 gives "39.90420000", listed
            // before the longitude although it is written after it; 50000 mm gives "50.00000";
            // -1500 mm/s gives "-1.500".
            Assert.Equal(new[] { new[] { "345600.50", "39.90420000", "116.40740000", "50.00000", "-1.500", "0.250", "0.000",
                                         "2.5000000000", "1.234560", "1.20000", "3.40000", "0.50000" } }, Rows(path + "_UBX_NAV_PVT.txt"));
            // 1000 ms plus -250000 ns gives 0.99975 s, and the accuracy of 50 ns gives
            // 0.0000000500 s.
            Assert.Equal(new[] { new[] { "0.9997500000", "2300", "18", "7", "0.0000000500" } }, Rows(path + "_UBX_NAV_TIMEGPS.txt"));
            // 0xC0000000 / 2^32 is 0.75 ms; added to 345600100 ms this is 345600.10075 s, printed
            // to three places as "345600.101". The 1500 ps error gives 0.0000000015 s.
            Assert.Equal(new[] { new[] { "345600.101", "0.0000000015", "2300", "3" } }, Rows(path + "_UBX_TIM_TP.txt"));
            // 100000 ms plus 500000 ns is 100.0005 s; 100010 ms plus 0 ns is 100.01 s; the
            // accuracy of 20 ns gives 0.000000020.
            Assert.Equal(new[] { new[] { "0", "15", "7", "2300", "2301", "100.000500000", "100.010000000", "0.000000020" } },
                         Rows(path + "_UBX_TIM_TM2.txt"));
            // One row per measurement block. Lock time 0x05DC = 1500 ms gives "1.5000". Only the
            // low four bits of each deviation byte count: 0x13 gives 0.01 × 2^3 = 0.08. The second
            // block bytes 5 and 9 appear in no column.
            Assert.Equal(new[]
            {
                new[] { "345600.25", "0", "21000000.5000000000", "110000000.2500000000", "-1234.50000", "0", "1.5000", "45", "0.32000", "0.01200", "0.03200", "7" },
                new[] { "345600.25", "6", "21000000.5000000000", "110000000.2500000000", "-1234.50000", "4", "10.0000", "30", "0.08000", "0.00800", "0.00800", "15" },
            }, Rows(path + "_UBX_RXM_RAWX.txt"));
            // The word 0x22C00D12 is printed as the unsigned decimal 583011602.
            Assert.Equal(new[] { new[] { "1", "12", "0", "2", "2", "583011602", "12345678" } }, Rows(path + "_UBX_RXM_SFRBX.txt"));
            // Seven files: the log itself plus six outputs, one per message type that decoded.
            Assert.Equal(7, Directory.GetFiles(dir).Length);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void A_frame_with_no_payload_or_too_long_for_the_buffer_is_skipped()
        {
            string path = Path.GetTempFileName();
            Action<BinaryWriter> tp = w => { w.Write(345600100u); w.Write(0u); w.Write(0); w.Write((ushort)2300); w.Write((byte)3); w.Write((byte)0); };
            // An empty NAV-PVT frame, a TIM-TP frame, a frame with a 4089-byte payload (4097 bytes
            // with sync, header and checksum), then the same TIM-TP frame again.
            File.WriteAllBytes(path, Frame(0x01, 0x07, w => { }).Concat(Frame(0x0D, 0x01, tp))
                .Concat(Frame(0x0A, 0x04, w => w.Write(new byte[4089]))).Concat(Frame(0x0D, 0x01, tp)).ToArray());
            using (var d = new Driver())
            {
                d.Get<TextBox>("textBox1").Text = path;
                d.Click("button1");
                Assert.Equal("解码完成！！", d.Messages.Last());
            }
            // Two rows show that decoding carries on past both skipped frames instead of stopping
            // at them.
            Assert.Equal(2, File.ReadAllLines(path + "_UBX_TIM_TP.txt").Length);
            File.Delete(path);
            File.Delete(path + "_UBX_TIM_TP.txt");
        }

        [Fact]
        public void Decoding_without_a_file_asks_for_one()
        {
            using (var d = new Driver())
            {
                d.Click("button1");
                Assert.Equal("请选择要解码的文件！", d.Messages.Single());
                Assert.True(d.Get<Button>("button1").Enabled);
            }
            // Output names are the input path plus a suffix, so with no path they would land in
            // the working directory starting with "_UBX_"; none may exist.
            Assert.Empty(Directory.GetFiles(".", "_UBX_*"));
        }

        [Fact]
        public void A_debug_log_decodes_one_row_per_68_byte_frame()
        {
            string path = Path.GetTempFileName();
            var m = new MemoryStream();
            var w = new BinaryWriter(m);
            for (int k = 0; k < 2; k++)
            {
                // Each frame starts with these six bytes, then the fields below, with the time and
                // the second byte changing per frame.
                w.Write(new byte[] { 0xFF, 0x00, 0x01, 0x77, 0x01, 0x44 });
                w.Write(345600.0 + k); w.Write(1.5); w.Write(0.5); w.Write(2.25); w.Write(1.25);
                w.Write((byte)1); w.Write((byte)(2 + k)); w.Write(1.000001); w.Write(0.000002); w.Write(-0.000003);
            }
            File.WriteAllBytes(path, m.ToArray());
            using (var d = new Driver())
            {
                d.Get<TextBox>("textBox5").Text = path;
                d.Click("button3");
                Assert.Equal("打开文件", d.Get<Button>("button4").Text);
            }
            // The row puts the two single bytes right after the time and moves the double that
            // follows them ahead of the five earlier doubles.
            Assert.Equal(new[] { 0, 1 }.Select(k => new[] { (345600 + k) + ".00", "1", (2 + k).ToString(), "1.0000010000", "1.5000000000",
                                 "0.5000000000", "2.2500000000", "1.2500000000", "0.0000020000", "-0.0000030000" }).ToArray(),
                         Rows(path + "_Debug_GPS.txt"));
            File.Delete(path);
            File.Delete(path + "_Debug_GPS.txt");
        }
    }
}
