/*
 * Holds the state behind a serial monitor form's file sending and logging: port settings as text,
 * a shared file stream with a send offset, one log writer per message kind, and record layouts for
 * debug and UBX receiver messages. Open_file_Click opens a chosen file read-only and resets the
 * offset to 0. Send_File_Click then checks that both the port and the file are open, locks the
 * related controls, starts timer1 and launches a background thread. That thread copies the file to
 * the serial port block by block, advancing the offset and send_count, and reports completion on
 * the UI thread.
 */
using System;
using System.Windows.Forms;
using System.IO;
using ZedGraph;
using System.Threading;

namespace Monitor
{
    public partial class PRIBEMEX : Form
    {
        /// <summary>
        /// These are static, so every instance of the form shares them; each stays empty until
        /// something assigns it.
        /// </summary>
        public static string strPortName = "";
        public static string strBaudRate = "";
        public static string strDataBits = "";
        public static string strStopBits = "";
        #region Fields and log message types

        /// <summary>
        /// fs and index are static and shared with the sending thread; index is the byte offset of
        /// the next block to send, and only Open_file_Click resets it to 0.
        /// </summary>
        static FileStream fs = null;
        static long index = 0;
        /// <summary>
        /// Block size for each read: a 10000-byte file goes out as 4095, 4095 and then 1810 bytes.
        /// </summary>
        static int size = 4095;
        static long first_send_count = 0;
        /// <summary>
        /// One text writer per logged message kind; none of them is opened in this part of the
        /// class.
        /// </summary>
        StreamWriter writer_UBX_NAV_PVT;
        StreamWriter writer_UBX_NAV_TIMEGPS;
        StreamWriter writer_UBX_TIM_TP;
        StreamWriter writer_UBX_TIM_TM2;
        StreamWriter writer_UBX_RXM_RAWX;
        StreamWriter writer_UBX_RXM_SFRBX;
        StreamWriter writer_Debug_GPS;

        private struct Debug_GPS_Msg
        {
            public byte msg_type;
            public byte length;
            public double pps_gps_time;
            public double pps_mcu_past_time;
            public double pps_last_mcu_past_time;
            public double pps_data_mcu_past_time;
            public double pps_data_last_mcu_past_time;
            public byte valid;
            public byte flag;
            public double scale;
            public double extra_time_error;
            public double osc_time_error;
        }
        /// <summary>
        /// GPS debug records have their own numbering, separate from LogMsg.
        /// </summary>
        public enum LogDebug
        {
            LogDebug_GPS = 1,
        }

        /// <summary>
        /// Members are not in ascending order, and each carries an explicit value, so reordering
        /// them keeps every number but renumbering one changes what it identifies.
        /// </summary>
        public enum LogMsg
        {
            LogMsg_SysState = 1,

            LogMsg_PosSensor = 28,
            LogMsg_Attitude = 30, //姿态
            LogMsg_AttitudeQuaternion = 31,//无人机姿态
            LogMsg_LocalPositionNed = 32,
            LogMsg_DebugVect = 250,//调试

            LogMsg_IMU = 3,
            LogMsg_Magnet = 6,
            LogMsg_Satellite = 7,
        }
        /// <summary>
        /// Explicit values 0 to 4 name the steps of a file-transfer exchange.
        /// </summary>
        public enum Protocol
        {
            Client_Send_Filename = 0,
            Client_Send_DataBlock = 1,
            Client_Send_LastDataBlock = 2,
            Server_ThisTime_Receieved = 3,
            Server_Receieved_Over = 4
        }
        /// <summary>
        /// One measurement entry; in UBX RXM-RAWX, numMeas of these follow the header.
        /// </summary>
        private struct RXM_DATA_Pack
        {
            public double prMes;
            public double cpMes;
            public float doMes;
            public byte gnssId;
            public byte svId;
            public byte reserved2;
            public byte sigId;
            public byte freqId;
            public ushort locktime;
            public byte cno;
            public byte prStdev;
            public byte cpStdev;
            public byte doStdev;
            public byte trkStat;
            public byte reserved3;
        }
        /// <summary>
        /// CLASS, ID and length form the message header, and the payload fields follow in message
        /// order; the res fields stand for reserved bytes so that the later fields keep their
        /// positions.
        /// </summary>
        private struct UBX_NAV_PVT_Pack
        {
            public byte CLASS;
            public byte ID;
            public ushort length;
            public uint iTOW;
            public ushort year;
            public byte month;
            public byte day;
            public byte hour;
            public byte min;
            public byte sec;
            public byte valid;
            public uint t_Acc;
            public int nano;
            public byte fix_type;
            public byte flags;
            public byte flags2;
            public byte numSV;
            public int lon;
            public int lat;
            public int height;
            public int hMSL;
            public uint hAcc;
            public uint vAcc;
            public int velN;
            public int velE;
            public int velD;
            public int gSpeed;
            public int headMot;
            public uint sAcc;
            public uint headAcc;
            public ushort pDOP;
            public byte res1;
            public byte res2;
            public byte res3;
            public byte res4;
            public byte res5;
            public byte res6;
            public int headVeh;
            public byte res7;
            public byte res8;
            public byte res9;
            public byte res10;
        }
        private struct UBX_NAV_TIMEGPS_Pack
        {
            public byte CLASS;
            public byte ID;
            public ushort length;
            public uint iTOW;
            public int fTOW;
            public short week;
            public sbyte leapS;
            public byte valid;
            public uint tAcc;
        }

        /// <summary>
        /// Header part of the raw measurement message; numMeas tells how many RXM_DATA_Pack entries
        /// come after it.
        /// </summary>
        private struct UBX_RXM_RAWX_Pack
        {
            public byte CLASS;
            public byte ID;
            public ushort length;
            public double rcvTow;
            public ushort week;
            public sbyte leapS;
            public byte numMeas;
            public byte recStat;
            public byte reserved1;
            public byte reserved2;
            public byte reserved3;
        }

        /// <summary>
        /// numWords gives how many data words follow this header.
        /// </summary>
        struct UBX_RXM_SFRBX_Pack
        {
            public byte CLASS;
            public byte ID;
            public ushort length;
            public byte gnssId;
            public byte svId;
            public byte reserved1;
            public byte freqId;
            public byte numWords;
            public byte reserved2;
            public byte version;
            public byte reserved3;
        }


        private struct UBX_TIM_TM2_Pack
        {
            public byte CLASS;
            public byte ID;
            public ushort length;
            public byte ch;
            public byte flags;
            public ushort count;
            public ushort wnR;
            public ushort wnF;
            public uint towMsR;
            public uint towSubMsR;
            public uint towMsF;
            public uint towSubMsF;
            public uint accEst;
        }

        private struct UBX_TIM_TP_Pack
        {
            public byte CLASS;
            public byte ID;
            public ushort length;
            public uint towMS;
            public uint towSubMS;
            public Int32 qErr;
            public ushort week;
            public byte flags;
            public byte refInfo;
        }
        #endregion

        private void Open_file_Click(object sender, EventArgs e)
        {
            // The finally block disposes the dialog even when ShowDialog or opening the stream
            // throws; the exception still propagates.
            OpenFileDialog ofd = new OpenFileDialog();
            try
            {
                ofd.Filter = @"所有文件|*.*";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    textBox2.Text = ofd.FileName;
                    // If the open throws, index, the buttons and the label keep their previous
                    // values.
                    fs = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read);
                    index = 0;
                    // Send_File_Click and Stop_Send_file_Click leave these two disabled, so a
                    // newly opened file can be sent and stopped again.
                    Send_File.Enabled = true;
                    Stop_Send_file.Enabled = true;
                    label26.Text = "文件已打开";
                }
            }
            finally
            {
                if (ofd != null) ofd.Dispose();
            }
        }

        private void Send_File_Click(object sender, EventArgs e)
        {
            // Both checks must pass before the thread starts, because Send_File_Thread uses fs and
            // serialPort without testing them.
            if (!serialPort.IsOpen)
            {
                MessageBox.Show("请先打开串口！");
                return;
            }
            if (fs == null || !fs.CanRead)
            {
                MessageBox.Show("请先打开文件！");
                return;
            }
            // checkBox17_CheckedChanged locks single and timed sending and forces HEX.
            checkBox17.Checked = true;
            checkBox17.Enabled = false;
            // Disabling Open_file keeps fs and index from being replaced while the thread reads
            // them.
            Open_file.Enabled = false;
            Send_File.Enabled = false;
            label26.Text = "文件发送中...";
            timer1.Start();
            Thread thread = new Thread(Send_File_Thread);
            // A background thread does not keep the process alive after the form closes.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Writes the file from index in blocks of size bytes. Stop_Send_file_Click ends it by
        /// closing fs, and closing the port ends it too; the thread then stops without a message.
        /// </summary>
        private void Send_File_Thread()
        {
            byte[] buffer = new byte[size];
            int len;
            try
            {
                // Seeking to index starts from the saved offset, which is 0 right after a file is
                // opened.
                fs.Position = index;
                // Read returns 0 at end of file, which ends the loop; the last block can be
                // shorter than size, so len, not size, is written.
                while ((len = fs.Read(buffer, 0, size)) > 0)
                {
                    serialPort.Write(buffer, 0, len);
                    index += len;
                    // send_count is a running total that is not reset here, so the TX label shows
                    // bytes from every send, not only this file.
                    send_count += len;
                }
                // Invoke runs the label updates on the UI thread, since controls must not be
                // changed from this worker thread.
                this.Invoke(new MethodInvoker(delegate
                {
                    label26.Text = "文件发送完成！";
                    label8.Text = "TX: " + send_count.ToString() + " Bytes";
                }));
            }
            catch (Exception)
            {
            }
        }
    }
}
