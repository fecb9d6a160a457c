/*
 * Decodes binary receiver logs into tab-separated text files and charts timing gaps in a decoded
 * text log. button1_Click runs a byte-by-byte state machine over a UBX stream that finds sync,
 * reads the length, sums a checksum and verifies it. Each accepted frame is dispatched by class
 * and ID to one of six decoders. Each decoder opens its own output file, named after the input
 * path, on the first frame of its kind, appends formatted lines through a writer field of the
 * form, and that writer is closed when the scan ends. button3_Click does the same for fixed
 * 68-byte debug frames, which carry no checksum. The dialog handlers fill the text boxes these
 * handlers read, and button5_Click turns the first number on each line into time steps that two
 * modal charts display.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace Monitor
{
    public partial class PRIBEMEX : System.Windows.Forms.Form
    {
        /// <summary>
        /// Decodes the UBX log named in textBox1 in one pass over the bytes held in memory. A frame
        /// is acted on only after both checksum bytes match. Any mismatch returns to the sync
        /// search and discards the bytes gathered so far. All output goes to files named by
        /// appending a suffix to the input path.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            String path = textBox1.Text;

            // Only an empty path is caught here. A path that cannot be opened makes the FileStream
            // constructor below throw before any button has been disabled.
            if (path == "")
            {
                MessageBox.Show("请选择要解码的文件！", "Error");
                return;
            }
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            // MessageBox.Show is modal, so decoding starts only after the user closes this notice.
            // The decode then runs on the UI thread, and the buttons stay disabled until the end
            // of this handler.
            MessageBox.Show("正在解码中，请等待......", "Info");
            button2.Text = "解码中";
            button2.Enabled = false;
            button1.Enabled = false;
            // The whole file is read into memory in one call.
            BinaryReader reader = new BinaryReader(fs);
            byte[] byData = reader.ReadBytes((int)fs.Length);

            // state is 0 while looking for the two sync bytes, 1 while reading class, ID and the
            // two length bytes, 2 while reading the payload, and 3 while reading the two checksum
            // bytes. length counts the bytes stored in data for the current frame, and data_length
            // is header plus payload, without the checksum.
            int state = 0;       
            int i, j;
            // data holds one frame at a time: sync bytes at 0 and 1, class at 2, ID at 3, payload
            // size at 4 and 5, payload from 6, then ck_a and ck_b. Every decoder below reads fixed
            // offsets from it.
            byte[] data = new byte[4096];
            // ck_a and ck_b are bytes, so the running sums wrap modulo 256, as the 8-bit Fletcher
            // checksum of UBX frames requires.
            byte ck_a, ck_b;
            int data_length, length;
            // Each flag records whether the matching output file is open. It is set just before
            // the first write and checked at the end so that only writers that were created get
            // closed.
            bool flags_UBX_NAV_PVT = false;
            bool flags_UBX_NAV_TIMEGPS = false;
            bool flags_UBX_TIM_TP = false;
            bool flags_UBX_TIM_TM2 = false;
            bool flags_UBX_RXM_RAWX = false;
            bool flags_UBX_RXM_SFRBX = false;

            UBX_NAV_PVT_Pack nav_pvt = default(UBX_NAV_PVT_Pack);
            UBX_NAV_TIMEGPS_Pack time_gps;
            UBX_RXM_RAWX_Pack rawx_data;///整体
            RXM_DATA_Pack rxm_data = default(RXM_DATA_Pack);//单星
            UBX_TIM_TP_Pack tim_tp = default(UBX_TIM_TP_Pack);
            // gpst0 is the GPS time origin, used to turn a PVT calendar date into elapsed seconds.
            DateTime gpst0 = new DateTime(1980, 1, 6, 0, 0, 0, DateTimeKind.Utc);
            DateTime nowt;
            TimeSpan ts;
            int gps_time_now;
            UBX_RXM_SFRBX_Pack sfr;
            UBX_TIM_TM2_Pack tim_tm2;
            i = 0;
            j = 0;
            data_length = 0;
            ck_a = 0;
            ck_b = 0;
            length = 0;

            // A frame cut off by the end of the file is dropped, because the loop ends before
            // state 3 completes.
            for (i = 0; i < byData.Length; i++)
            {

                // The byte is stored before the switch, so length already counts it when a state
                // tests length. In state 0, for example, length is 1 for the first candidate sync
                // byte and 2 for the second.
                data[length++] = byData[i];

                switch (state)
                {
                    case 0:
                        // With length 1 the byte must be 0xB5, and continue keeps it. With length
                        // 2 it must be 0x62. Any other byte resets length, so the next byte is
                        // tested again as a first sync byte.
                        if (length == 1)
                        {
                            if (byData[i] == 0xB5)
                                continue;
                            else
                                length = 0;
                        }
                        else 
                        {
                            if (byData[i] == 0x62)
                            {
                                state = 1;
                                // The checksum is cleared here so that it covers exactly class,
                                // ID, length and payload, and never the sync bytes.
                                ck_a = ck_b = 0;
                            }
                            else
                                length = 0;
                        }

                        break;
                    case 1:
                        // Fletcher step: ck_a adds the byte and ck_b adds the new ck_a. For class
                        // 0x01 then ID 0x07, ck_a goes 1 then 8 and ck_b goes 1 then 9.
                        ck_a += byData[i];
                        ck_b += ck_a;
                        // length reaches 6 once the second length byte is stored, so data[4..5]
                        // hold the payload size. A payload size of 92 gives data_length 98.
                        if (length == 6)//判断数据长度
                        {

                            data_length = BitConverter.ToUInt16(data, 4) + 6;

                            // An empty payload is rejected, since state 2 ends only on a payload
                            // byte, and so is a total whose two checksum bytes would not fit in
                            // data. The search for sync then starts again.
                            if (data_length > 6 && data_length < data.Length - 1)
                                state = 2;
                            else
                                state = length = 0;
                        }
                        break;
                    case 2:

                        ck_a += byData[i];
                        ck_b += ck_a;

                        // Payload bytes are summed until length equals data_length, so the last
                        // payload byte sits at index data_length - 1. With data_length 98 that is
                        // index 97.
                        if (length == data_length)
                        {
                            state = 3;
                        }
                        break;
                    case 3:
                        // The first checksum byte, stored at index data_length, is compared with
                        // ck_a. The second, at data_length + 1, is compared with ck_b. length
                        // reads data_length + 1 and data_length + 2 because it was incremented on
                        // store.
                        if (length == (data_length + 1))
                        {
                            if (byData[i] == ck_a)
                                continue;
                            else
                                state = length = 0;
                        }
                        else
                        {
                            // state and length are cleared before the ck_b test, so the next byte
                            // starts a new sync search whether or not this frame is accepted. The
                            // decoders below only read data and never change length.
                            state = length = 0;
                            if (byData[i] == ck_b)
                            {
                                // Dispatch is by class at data[2] and ID at data[3]. A frame of
                                // any other class and ID passes the checksum but writes nothing.
                                if (data[2] == 0x01 && data[3] == 0x07)//UBX_NAV_PVT
                                {
                                    // Payload offsets are frame offsets minus 6, so iTOW at
                                    // data[6] is payload byte 0 and headVeh at data[90] is payload
                                    // byte 84.
                                    nav_pvt.CLASS = data[2];
                                    nav_pvt.ID = data[3];
                                    nav_pvt.length = BitConverter.ToUInt16(data, 4);
                                    nav_pvt.iTOW = BitConverter.ToUInt32(data, 6);
                                    nav_pvt.year = BitConverter.ToUInt16(data, 10);
                                    nav_pvt.month = data[12];
                                    nav_pvt.day = data[13];
                                    nav_pvt.hour = data[14];
                                    nav_pvt.min = data[15];
                                    nav_pvt.sec = data[16];
                                    nav_pvt.valid = data[17];
                                    nav_pvt.t_Acc = BitConverter.ToUInt32(data, 18);
                                    nav_pvt.nano = BitConverter.ToInt32(data, 22);
                                    nav_pvt.fix_type = data[26];
                                    nav_pvt.flags = data[27];
                                    nav_pvt.flags2 = data[28];
                                    nav_pvt.numSV = data[29];
                                    nav_pvt.lon = BitConverter.ToInt32(data, 30);
                                    nav_pvt.lat = BitConverter.ToInt32(data, 34);
                                    nav_pvt.height = BitConverter.ToInt32(data, 38);
                                    nav_pvt.hMSL = BitConverter.ToInt32(data, 42);
                                    nav_pvt.hAcc = BitConverter.ToUInt32(data, 46);
                                    nav_pvt.vAcc = BitConverter.ToUInt32(data, 50);
                                    nav_pvt.velN = BitConverter.ToInt32(data, 54);//54
                                    nav_pvt.velE = BitConverter.ToInt32(data, 58);
                                    nav_pvt.velD = BitConverter.ToInt32(data, 62);
                                    nav_pvt.gSpeed = BitConverter.ToInt32(data, 66);
                                    nav_pvt.headMot = BitConverter.ToInt32(data, 70);
                                    nav_pvt.sAcc = BitConverter.ToUInt32(data, 74);
                                    nav_pvt.headAcc = BitConverter.ToUInt32(data, 78);
                                    nav_pvt.pDOP = BitConverter.ToUInt16(data, 82);
                                    nav_pvt.headVeh = BitConverter.ToInt32(data, 90);

                                    //获取当前时间（rcv_tow）
                                    nowt = new DateTime(nav_pvt.year, nav_pvt.month, nav_pvt.day,
                                                         nav_pvt.hour, nav_pvt.min, nav_pvt.sec, DateTimeKind.Utc);
                                    ts = nowt - gpst0;
                                    gps_time_now = (int)(ts.TotalSeconds);

                                    // The file is created from the first accepted frame of this
                                    // kind, so a log with no such frames leaves no such file.
                                    // StreamWriter with a path overwrites an existing file of that
                                    // name.
                                    if (flags_UBX_NAV_PVT == false)
                                    {
                                        flags_UBX_NAV_PVT = true;                                                                          
                                        writer_UBX_NAV_PVT = new StreamWriter(path + "_UBX_NAV_PVT.txt");
                                    }


                                    if (flags_UBX_NAV_PVT==true)
                                    {
                                        // Each frame gives one line of 12 tab-separated columns.
                                        // iTOW, velocities, gSpeed, hMSL, hAcc, vAcc and sAcc are
                                        // scaled by 0.001, so an iTOW of 345600000 prints
                                        // 345600.00. lat and lon are scaled by 1e-7 (473977418
                                        // becomes 47.3977418), and headAcc by 1e-5. The height
                                        // column is hMSL.
                                        writer_UBX_NAV_PVT.Write(string.Format("{0,15:F2}", (nav_pvt.iTOW * 0.001)));//gps
                                        writer_UBX_NAV_PVT.Write("\t");
                                        writer_UBX_NAV_PVT.Write(string.Format("{0,15:F8}", (nav_pvt.lat * 1e-07)));//lat
                                        writer_UBX_NAV_PVT.Write("\t");
                                        writer_UBX_NAV_PVT.Write(string.Format("{0,15:F8}", (nav_pvt.lon * 1e-07)));//lon
                                        writer_UBX_NAV_PVT.Write("\t");
                                        writer_UBX_NAV_PVT.Write(string.Format("{0,10:F5}", (nav_pvt.hMSL * 0.001)));//height
                                        writer_UBX_NAV_PVT.Write("\t");
                                        writer_UBX_NAV_PVT.Write(string.Format("{0,5:F3}", (nav_pvt.velN * 0.001)));//vel-N
                                        writer_UBX_NAV_PVT.Write("\t");
                                        writer_UBX_NAV_PVT.Write(string.Format("{0,5:F3}", (nav_pvt.velE * 0.001)));//vel-E
                                        writer_UBX_NAV_PVT.Write("\t");
                                        writer_UBX_NAV_PVT.Write(string.Format("{0,5:F3}", (nav_pvt.velD * 0.001)));//vel-D
                                        writer_UBX_NAV_PVT.Write("\t");
                                        writer_UBX_NAV_PVT.Write(string.Format("{0,20:F10}", (nav_pvt.gSpeed * 0.001)));//gSpeed
                                        writer_UBX_NAV_PVT.Write("\t");
                                        writer_UBX_NAV_PVT.Write(string.Format("{0,25:F6}", (nav_pvt.headAcc*0.00001)));//headacc
                                        writer_UBX_NAV_PVT.Write("\t");
                                        writer_UBX_NAV_PVT.Write(string.Format("{0,10:F5}", (nav_pvt.hAcc * 0.001)));//hacc
                                        writer_UBX_NAV_PVT.Write("\t");
                                        writer_UBX_NAV_PVT.Write(string.Format("{0,10:F5}", (nav_pvt.vAcc * 0.001)));//vacc
                                        writer_UBX_NAV_PVT.Write("\t");
                                        writer_UBX_NAV_PVT.Write(string.Format("{0,10:F5}", (nav_pvt.sAcc * 0.001)));//sacc
                                        writer_UBX_NAV_PVT.Write("\n");

                                    }


                                }
                                else if (data[2] == 0x02 && data[3] == 0x15)	//rxm-rawx
                                {
                                    //整体
                                    rawx_data.CLASS = data[2];
                                    // The RAWX header ends at frame index 21: rcvTow as a double,
                                    // week, leapS, the measurement count numMeas, recStat and
                                    // three reserved bytes.
                                    rawx_data.ID = data[3];
                                    rawx_data.length = BitConverter.ToUInt16(data, 4);
                                    rawx_data.rcvTow = BitConverter.ToDouble(data, 6);
                                    rawx_data.week = BitConverter.ToUInt16(data, 14);
                                    // leapS is reinterpreted as signed, so a raw byte of 0xFF
                                    // reads as -1.
                                    rawx_data.leapS = (sbyte)data[16];
                                    rawx_data.numMeas = data[17];
                                    rawx_data.recStat = data[18];
                                    rawx_data.reserved1 = data[19];
                                    rawx_data.reserved2 = data[20];
                                    rawx_data.reserved3 = data[21];
                                    // The file is opened before the measurement loop, so the loop
                                    // writes into it from the first frame onward.
                                    if(!flags_UBX_RXM_RAWX)
                                    {
                                        flags_UBX_RXM_RAWX = true;
                                        writer_UBX_RXM_RAWX = new StreamWriter(path + "_UBX_RXM_RAWX.txt");
                                    }
                                    //单星
                                    for (j = 0; j < rawx_data.numMeas; j++)
                                    {
                                        // Measurement j occupies 32 bytes starting at 22 + j*32.
                                        // For j = 2, prMes starts at 86 and trkStat sits at 116,
                                        // so numMeas sets how far into data the loop reads.
                                        rxm_data.prMes = BitConverter.ToDouble(data, (22 + j * 32));
                                        rxm_data.cpMes = BitConverter.ToDouble(data, (30 + j * 32));
                                        rxm_data.doMes = BitConverter.ToSingle(data, (38 + j * 32));
                                        rxm_data.gnssId = data[42 + j * 32];
                                        rxm_data.svId = data[43 + j * 32];
                                        rxm_data.reserved2 = data[44 + j * 32];
                                        rxm_data.freqId = data[45 + j * 32];
                                        rxm_data.locktime = BitConverter.ToUInt16(data, 46 + j * 32);
                                        rxm_data.cno = data[48 + j * 32];
                                        rxm_data.prStdev = data[49 + j * 32];
                                        rxm_data.cpStdev = data[50 + j * 32];
                                        rxm_data.doStdev = data[51 + j * 32];
                                        rxm_data.trkStat = data[52 + j * 32];
                                        rxm_data.reserved3 = data[53 + j * 32];
                                        if (flags_UBX_RXM_RAWX == true)
                                        {

                                            // Each measurement gets its own line, and rcvTow is
                                            // repeated as the first column so that lines from one
                                            // epoch share it.
                                            writer_UBX_RXM_RAWX.Write(string.Format("{0,15:F2}",rawx_data.rcvTow));//rcvTow
                                            writer_UBX_RXM_RAWX.Write("\t");
                                            writer_UBX_RXM_RAWX.Write(string.Format("{0,3}", rxm_data.gnssId));//gnssId
                                            writer_UBX_RXM_RAWX.Write("\t");
                                            writer_UBX_RXM_RAWX.Write(string.Format("{0,25:F10}", rxm_data.prMes));//prMes
                                            writer_UBX_RXM_RAWX.Write("\t");
                                            writer_UBX_RXM_RAWX.Write(string.Format("{0,28:F10}", rxm_data.cpMes));//cpMes
                                            writer_UBX_RXM_RAWX.Write("\t");
                                            writer_UBX_RXM_RAWX.Write(string.Format("{0,25:F5}", rxm_data.doMes));//doMes
                                            writer_UBX_RXM_RAWX.Write("\t");
                                            writer_UBX_RXM_RAWX.Write(string.Format("{0,3}", rxm_data.freqId));//freqId
                                            writer_UBX_RXM_RAWX.Write("\t");
                                            // locktime is scaled by 0.001, so 1500 prints as
                                            // 1.5000.
                                            writer_UBX_RXM_RAWX.Write(string.Format("{0,15:F4}", (rxm_data.locktime*0.001)));//locktime
                                            writer_UBX_RXM_RAWX.Write("\t");
                                            writer_UBX_RXM_RAWX.Write(string.Format("{0,3}", rxm_data.cno));//cno
                                            writer_UBX_RXM_RAWX.Write("\t");
                                            // Only the low four bits of prStdev serve as an
                                            // exponent. A value of 5 prints 0.01 * 2^5 = 0.32000.
                                            writer_UBX_RXM_RAWX.Write(string.Format("{0,10:F5}", (0.01 * Math.Pow(2, rxm_data.prStdev & 0x0F))));//prStdev
                                            writer_UBX_RXM_RAWX.Write("\t");
                                            // cpStdev is scaled linearly, so 5 prints 0.02000.
                                            writer_UBX_RXM_RAWX.Write(string.Format("{0,10:F5}", (rxm_data.cpStdev * 0.004)));//cpStdev
                                            writer_UBX_RXM_RAWX.Write("\t");
                                            // doStdev uses the same pattern as prStdev with base
                                            // 0.002, so a low nibble of 3 prints 0.01600.
                                            writer_UBX_RXM_RAWX.Write(string.Format("{0,10:F5}", (0.002 * Math.Pow(2, rxm_data.doStdev & 0x0F))));//doStdev
                                            writer_UBX_RXM_RAWX.Write("\t");
                                            writer_UBX_RXM_RAWX.Write(string.Format("{0,3}", rxm_data.trkStat));//trkStat
                                            writer_UBX_RXM_RAWX.Write("\n");

                                        }
                                    }
                                }
                                else if (data[2] == 0x02 && data[3] == 0x13)   //rxm-sfrbx
                                {
                                    // As with the other kinds, the first SFRBX frame creates the
                                    // file.
                                    if (flags_UBX_RXM_SFRBX == false)
                                    {
                                        flags_UBX_RXM_SFRBX = true;
                                        writer_UBX_RXM_SFRBX = new StreamWriter(path + "_UBX_RXM_SFRBX.txt");
                                    }
                                    //将各子帧输出至编辑好的SFRBX文件中
                                    sfr.CLASS = data[2];
                                    sfr.ID = data[3];
                                    sfr.length = BitConverter.ToUInt16(data, 4);
                                    // The SFRBX header occupies frame indexes 6 to 13, and the
                                    // data words begin at 14.
                                    sfr.gnssId = data[6];
                                    sfr.svId = data[7];
                                    sfr.reserved1 = data[8];
                                    sfr.freqId = data[9];
                                    sfr.numWords = data[10];
                                    sfr.reserved2 = data[11];
                                    sfr.version = data[12];
                                    sfr.reserved3 = data[13];
                                    if (flags_UBX_RXM_SFRBX == true)
                                    {
                                        writer_UBX_RXM_SFRBX.Write(string.Format("{0,4}", sfr.gnssId));
                                        writer_UBX_RXM_SFRBX.Write("\t");
                                        writer_UBX_RXM_SFRBX.Write(string.Format("{0,4}", sfr.svId));
                                        writer_UBX_RXM_SFRBX.Write("\t");
                                        writer_UBX_RXM_SFRBX.Write(string.Format("{0,4}", sfr.freqId));
                                        writer_UBX_RXM_SFRBX.Write("\t");
                                        writer_UBX_RXM_SFRBX.Write(string.Format("{0,4}", sfr.numWords));
                                        writer_UBX_RXM_SFRBX.Write("\t");
                                        writer_UBX_RXM_SFRBX.Write(string.Format("{0,4}", sfr.version));
                                        writer_UBX_RXM_SFRBX.Write("\t");
                                        // numWords comes from the frame, and word k is read from
                                        // index 14 + 4k. For example, numWords 10 reads indexes 14
                                        // to 53. Each word is printed as an unsigned decimal in a
                                        // 25-wide column after the five header columns.
                                        UInt32[] dwrds = new UInt32[sfr.numWords];
                                        for (int loop = 0; loop < sfr.numWords; loop++)
                                        {
                                            dwrds[loop] = BitConverter.ToUInt32(data, 14 + loop * 4);
                                            writer_UBX_RXM_SFRBX.Write(string.Format("{0,25}", dwrds[loop]));
                                            writer_UBX_RXM_SFRBX.Write("\t");
                                        }
                                        writer_UBX_RXM_SFRBX.Write("\n");
                                    }
                                }
                                else if(data[2] == 0x0D && data[3] == 0x03)	//tim_tm2
                                {
                                    // The TM2 file is created by the first TM2 frame.
                                    if (flags_UBX_TIM_TM2 == false)
                                    {
                                        flags_UBX_TIM_TM2 = true;

                                        writer_UBX_TIM_TM2 = new StreamWriter(path + "_UBX_TIM_TM2.txt");
                                    }
                                    tim_tm2.CLASS = data[2];
                                    tim_tm2.ID = data[3];
                                    tim_tm2.length = BitConverter.ToUInt16(data, 4);
                                    // The TM2 fields are the channel and flags bytes, an edge
                                    // count, two week numbers, millisecond and sub-millisecond
                                    // times for the rising (R) and falling (F) edges, and accEst.
                                    tim_tm2.ch = data[6];
                                    tim_tm2.flags = data[7];
                                    tim_tm2.count = BitConverter.ToUInt16(data, 8);
                                    tim_tm2.wnR = BitConverter.ToUInt16(data, 10);
                                    tim_tm2.wnF = BitConverter.ToUInt16(data, 12);
                                    tim_tm2.towMsR = BitConverter.ToUInt32(data, 14);
                                    tim_tm2.towSubMsR = BitConverter.ToUInt32(data, 18);
                                    tim_tm2.towMsF = BitConverter.ToUInt32(data, 22);
                                    tim_tm2.towSubMsF = BitConverter.ToUInt32(data, 26);
                                    tim_tm2.accEst = BitConverter.ToUInt32(data, 30);
                                    if (flags_UBX_TIM_TM2 == true)
                                    {
                                        writer_UBX_TIM_TM2.Write(string.Format("{0,4}", tim_tm2.ch));
                                        writer_UBX_TIM_TM2.Write("\t");
                                        writer_UBX_TIM_TM2.Write(string.Format("{0,4}", tim_tm2.flags));
                                        writer_UBX_TIM_TM2.Write("\t");
                                        writer_UBX_TIM_TM2.Write(string.Format("{0,6}", tim_tm2.count));
                                        writer_UBX_TIM_TM2.Write("\t");
                                        writer_UBX_TIM_TM2.Write(string.Format("{0,6}", tim_tm2.wnR));
                                        writer_UBX_TIM_TM2.Write("\t");
                                        writer_UBX_TIM_TM2.Write(string.Format("{0,6}", tim_tm2.wnF));
                                        writer_UBX_TIM_TM2.Write("\t");
                                        // Edge times combine milliseconds and nanoseconds into
                                        // seconds: towMsR 123456789 with towSubMsR 500000 prints
                                        // 123456.789500000.
                                        writer_UBX_TIM_TM2.Write(string.Format("{0,20:F9}", (tim_tm2.towMsR * 0.001 + tim_tm2.towSubMsR * 0.000000001)));
                                        writer_UBX_TIM_TM2.Write("\t");
                                        writer_UBX_TIM_TM2.Write(string.Format("{0,20:F9}", (tim_tm2.towMsF * 0.001 + tim_tm2.towSubMsF * 0.000000001)));
                                        writer_UBX_TIM_TM2.Write("\t");
                                        // accEst is scaled by 1e-9, so 25 prints 0.000000025.
                                        writer_UBX_TIM_TM2.Write(string.Format("{0,20:F9}", (tim_tm2.accEst * 0.000000001)));
                                        writer_UBX_TIM_TM2.Write("\n");
                                    }
                                }
                                else if (data[2] == 0x0D && data[3] == 0x01)
                                {
                                    // The TP file is created by the first TP frame.
                                    if (flags_UBX_TIM_TP == false)
                                    {
                                        flags_UBX_TIM_TP = true;
                                        writer_UBX_TIM_TP = new StreamWriter(path + "_UBX_TIM_TP.txt");
                                    }
                                    
                                    tim_tp.CLASS = data[2];
                                    tim_tp.ID = data[3];
                                    tim_tp.length = BitConverter.ToUInt16(data, 4);
                                    tim_tp.towMS = BitConverter.ToUInt32(data, 6);
                                    tim_tp.towSubMS = BitConverter.ToUInt32(data, 10);
                                    tim_tp.qErr = BitConverter.ToInt32(data, 14);
                                    tim_tp.week = BitConverter.ToUInt16(data, 18);
                                    tim_tp.flags = data[20];
                                    if (flags_UBX_TIM_TP == true)
                                    {
                                        // towSubMS is a 2^-32 fraction of a millisecond, so 2^31
                                        // adds 0.0005 s. The F3 format keeps three decimals, so
                                        // this fraction shows only through rounding of the last
                                        // digit.
                                        writer_UBX_TIM_TP.Write(string.Format("{0,15:F3}", (tim_tp.towMS * 0.001 + tim_tp.towSubMS * Math.Pow(2, -32) * 0.001)));
                                        writer_UBX_TIM_TP.Write("\t");
                                        // qErr is scaled by 1e-12, so -1500 prints as
                                        // -0.0000000015.
                                        writer_UBX_TIM_TP.Write(string.Format("{0,15:F10}", (tim_tp.qErr * 0.000000000001)));
                                        writer_UBX_TIM_TP.Write("\t");
                                        writer_UBX_TIM_TP.Write(string.Format("{0,15}", tim_tp.week));
                                        writer_UBX_TIM_TP.Write("\t");
                                        writer_UBX_TIM_TP.Write(string.Format("{0,3}", tim_tp.flags));
                                        writer_UBX_TIM_TP.Write("\n");
                                    }
                                }
                                else if (data[2] == 0x01 && data[3] == 0x20)
                                {
                                    // The file is created by the first TIMEGPS frame even if no
                                    // line later passes the tAcc filter, so it can end up empty.
                                    if (flags_UBX_NAV_TIMEGPS == false)
                                    {
                                        flags_UBX_NAV_TIMEGPS = true;

                                        writer_UBX_NAV_TIMEGPS = new StreamWriter(path + "_UBX_NAV_TIMEGPS.txt");

                                    }
                                    time_gps.CLASS = data[2];
                                    time_gps.ID = data[3];
                                    time_gps.length = BitConverter.ToUInt16(data, 4);
                                    time_gps.iTOW = BitConverter.ToUInt32(data, 6);
                                    time_gps.fTOW = BitConverter.ToInt32(data, 10);
                                    // week is read as a signed 16-bit value here, unlike the
                                    // unsigned week of the RAWX and TP decoders.
                                    time_gps.week = BitConverter.ToInt16(data, 14);
                                    time_gps.leapS = (sbyte)data[16];
                                    time_gps.valid = data[17];
                                    time_gps.tAcc = BitConverter.ToUInt32(data, 18);

                                    // A line is written only when tAcc times 1e-9 is below 1, that
                                    // is, when tAcc is under 1000000000. A frame with tAcc
                                    // 2000000000 is skipped.
                                    if (time_gps.tAcc*0.000000001 < 1 &&flags_UBX_NAV_TIMEGPS)
                                    {
                                        // fTOW is signed and scaled by 1e-9, so iTOW 100000 with
                                        // fTOW -250000 prints 99.9997500000.
                                        writer_UBX_NAV_TIMEGPS.Write(string.Format("{0,25:F10}", (time_gps.iTOW * .001 + time_gps.fTOW * 0.000000001)));//实际时间
                                        writer_UBX_NAV_TIMEGPS.Write("\t");
                                        writer_UBX_NAV_TIMEGPS.Write(string.Format("{0,10}",time_gps.week));//周组
                                        writer_UBX_NAV_TIMEGPS.Write("\t");
                                        writer_UBX_NAV_TIMEGPS.Write(string.Format("{0,4}", time_gps.leapS));
                                        writer_UBX_NAV_TIMEGPS.Write("\t");
                                        writer_UBX_NAV_TIMEGPS.Write(string.Format("{0,4}", time_gps.valid));//flags
                                        writer_UBX_NAV_TIMEGPS.Write("\t");
                                        writer_UBX_NAV_TIMEGPS.Write(string.Format("{0,25:F10}", (time_gps.tAcc * 0.000000001)));//精度
                                        writer_UBX_NAV_TIMEGPS.Write("\n");
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            // Only writers opened during this run are closed. Close flushes buffered text, so the
            // output files are complete on disk only after these calls.
            if (flags_UBX_NAV_PVT == true)
            {
                writer_UBX_NAV_PVT.Close();
                flags_UBX_NAV_PVT = false;
            }
            if (flags_UBX_NAV_TIMEGPS == true)
            {
                writer_UBX_NAV_TIMEGPS.Close();
                flags_UBX_NAV_TIMEGPS = false;
            }
            if (flags_UBX_TIM_TP == true)
            {
                writer_UBX_TIM_TP.Close();
                flags_UBX_TIM_TP = false;
            }
            if (flags_UBX_TIM_TM2 == true)
            {
                writer_UBX_TIM_TM2.Close();
                flags_UBX_TIM_TM2 = false;
            }
            if (flags_UBX_RXM_RAWX == true)
            {
                writer_UBX_RXM_RAWX.Close();
                flags_UBX_RXM_RAWX = false;
            }
            if (flags_UBX_RXM_SFRBX == true)
            {
                writer_UBX_RXM_SFRBX.Close();
                flags_UBX_RXM_SFRBX = false;
            }
            // Closing the BinaryReader also closes the FileStream it wraps.
            reader.Close();
            MessageBox.Show("解码完成！！", "Info");
            button2.Enabled = true;
            button1.Enabled = true;
            button2.Text = "打开文件";
        }

        /// <summary>
        /// Decodes the debug log named in textBox5 into path + "_Debug_GPS.txt". A frame is a 0x01
        /// byte, a 0x44 byte, then bytes stored up to index 67, with no checksum. Values are read
        /// from fixed offsets in that 68-byte buffer.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            String path = textBox5.Text;

            if (path == "")
            {
                MessageBox.Show("请选择要解码的文件！", "Error");
                return;
            }
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            MessageBox.Show("正在解码中，请等待......", "Info");
            button4.Text = "解码中";
            button4.Enabled = false;
            button3.Enabled = false;
            BinaryReader reader = new BinaryReader(fs);
            byte[] byData = reader.ReadBytes((int)fs.Length);

            // state 0 waits for 0x01, state 1 expects 0x44, and state 2 collects the rest.
            // length_data is the next free index in data.
            int state = 0;
            int i, frame_length;
            int length_data = 0;
            // data can hold 1000 bytes, but a frame only fills indexes 0 to 67.
            byte[] data = new byte[1000];
            bool flags_Debug_GPS = false;
            frame_length = 0;
            Debug_GPS_Msg msg = new Debug_GPS_Msg();
            // A frame cut off by the end of the file is dropped, because the loop ends before
            // index 67 is stored.
            for (i = 0; i < byData.Length; i++)
            {


                // Unlike the UBX decoder, bytes are stored inside each state, so a rejected byte
                // is never written into data.
                switch (state)
                {
                    case 0:
                        if (byData[i] == 0x01)
                        {
                            data[length_data] = byData[i];
                            state = 1;
                            length_data++;
                        }
                        else
                        {
                            state = 0;
                            frame_length = 0;
                            length_data = 0;
                        }

                        break;
                    case 1:
                        if (byData[i] == 0x44)
                        {
                            data[length_data] = byData[i];
                            // frame_length becomes 0x44, which is 68. State 2 finishes when index
                            // 67 is stored, so data[0..67] hold exactly one frame.
                            frame_length = byData[i];
                            length_data++;
                            state = 2;
                        }
                        else
                        {
                            state = 0;
                            frame_length = 0;
                            length_data = 0;
                        }
                        break;
                    case 2:
                        // While length_data is below 67 the byte is only stored. When it equals
                        // 67, the last byte is stored and the frame is decoded.
                        if (length_data < (frame_length-1))
                        {
                            data[length_data] = byData[i];
                            length_data++;
                        }
                        else if (length_data == (frame_length-1))
                        {
                            if (flags_Debug_GPS == false)
                            {
                                flags_Debug_GPS = true;

                                writer_Debug_GPS = new StreamWriter(path + "_Debug_GPS.txt");
                            }
                            data[length_data] = byData[i];
                            // Layout: five doubles at 2, 10, 18, 26 and 34, the valid and flag
                            // bytes at 42 and 43, then three doubles at 44, 52 and 60, the last
                            // ending at index 67.
                            msg.pps_gps_time = BitConverter.ToDouble(data, 2);
                            msg.pps_mcu_past_time = BitConverter.ToDouble(data, 10);
                            msg.pps_last_mcu_past_time = BitConverter.ToDouble(data, 18);
                            msg.pps_data_mcu_past_time = BitConverter.ToDouble(data, 26);
                            msg.pps_data_last_mcu_past_time = BitConverter.ToDouble(data, 34);
                            msg.valid = data[42];
                            msg.flag = data[43];
                            msg.scale = BitConverter.ToDouble(data, 44);
                            msg.extra_time_error = BitConverter.ToDouble(data, 52);
                            msg.osc_time_error = BitConverter.ToDouble(data, 60);
                            if (flags_Debug_GPS == true)
                            {
                                // Columns are written in a different order from the layout: GPS
                                // time, valid, flag, scale, the four MCU times, then the two error
                                // terms.
                                writer_Debug_GPS.Write(string.Format("{0,15:F2}", msg.pps_gps_time)); 
                                writer_Debug_GPS.Write("\t");
                                writer_Debug_GPS.Write(string.Format("{0,4}", msg.valid));
                                writer_Debug_GPS.Write("\t");
                                writer_Debug_GPS.Write(string.Format("{0,4}", msg.flag));
                                writer_Debug_GPS.Write("\t");
                                writer_Debug_GPS.Write(string.Format("{0,25:F10}",msg.scale));
                                writer_Debug_GPS.Write("\t");
                                writer_Debug_GPS.Write(string.Format("{0,20:F10}", msg.pps_mcu_past_time));
                                writer_Debug_GPS.Write("\t");
                                writer_Debug_GPS.Write(string.Format("{0,20:F10}", msg.pps_last_mcu_past_time));
                                writer_Debug_GPS.Write("\t");
                                writer_Debug_GPS.Write(string.Format("{0,20:F10}", msg.pps_data_mcu_past_time));
                                writer_Debug_GPS.Write("\t");
                                writer_Debug_GPS.Write(string.Format("{0,20:F10}", msg.pps_data_last_mcu_past_time));
                                writer_Debug_GPS.Write("\t");
                                writer_Debug_GPS.Write(string.Format("{0,20:F10}", msg.extra_time_error));
                                writer_Debug_GPS.Write("\t");
                                writer_Debug_GPS.Write(string.Format("{0,20:F10}", msg.osc_time_error));
                                writer_Debug_GPS.Write("\n");
                            }

                            // After a full frame, the next byte is tested as a new 0x01.
                            state = 0;
                            frame_length = 0;
                            length_data = 0;
                            
                        }
                        break;
                }
            }
            // Closing the reader also closes its FileStream, and the debug writer is closed only
            // if a frame opened it.
            reader.Close();
            if (flags_Debug_GPS == true)
            {
                writer_Debug_GPS.Close();

                flags_Debug_GPS = false;

            }
            MessageBox.Show("解码完成！！", "Info");
            button4.Enabled = true;
            button3.Enabled = true;

            button4.Text = "打开文件";
        }
        /// <summary>
        /// Fills textBox1 with the UBX log the user picks.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // FileName is copied whatever the dialog returns. After a cancel it is an empty
            // string, so textBox1 becomes empty and button1_Click stops at its empty-path check.
            OpenFileDialog ofd = new OpenFileDialog();
            try
            {
                ofd.Filter = @"所有文件|*.*";
                ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                ofd.RestoreDirectory = false;
                ofd.ShowDialog();
                textBox1.Text = ofd.FileName;
            }
            finally
            {
                // ofd is assigned before the try block, so Dispose always runs on the dialog,
                // including when ShowDialog throws.
                if (ofd != null) ofd.Dispose();
            }
        }

        /// <summary>
        /// Fills textBox5 with the debug log the user picks.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // As with button2, a cancelled dialog leaves textBox5 empty, and button3_Click then
            // refuses to decode.
            OpenFileDialog ofd = new OpenFileDialog();
            try
            {
                ofd.Filter = @"所有文件|*.*";
                ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                ofd.RestoreDirectory = false;
                ofd.ShowDialog();
                textBox5.Text = ofd.FileName;
            }
            finally
            {
                if (ofd != null) ofd.Dispose();
            }
        }

        /// <summary>
        /// Fills textBox6 with a .txt log the user picks, for button5_Click to analyse. A cancelled
        /// dialog leaves the box empty, and that handler rejects an empty box.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            try
            {
                ofd.Filter = @"日志|*.txt";//选择文件类型 
                ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);        //设置打开对话框初始文件夹             
                ofd.RestoreDirectory = false; //设置为 true 对话框关闭前还原当前目录
                ofd.ShowDialog();
                textBox6.Text = ofd.FileName;
            }
            finally
            {
                if (ofd != null) ofd.Dispose();
            }


        }

        /// <summary>
        /// Reads the decoded log named in textBox6, taking the first number of each line as its
        /// time in seconds, and charts how far each step is from the 0.05 s of a 20 Hz log.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            String path = textBox6.Text;

            if (path == "")
            {
                MessageBox.Show("请选择要分析的日志！", "Error");
                return;
            }
            // A step counts as irregular when it differs from 0.05 s by more than 0.001 s.
            double tolerance = 0.001;
            List<double> times = new List<double>();
            // File.ReadAllLines loads the whole file. Only the first space- or tab-separated token
            // that parses as a double is kept from each line, so lines with no number add nothing.
            // TryParse uses the current culture's number format.
            foreach (string line in File.ReadAllLines(path))
            {
                foreach (string s in line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    double t;
                    if (double.TryParse(s, out t))
                    {
                        times.Add(t);
                        break;
                    }
                }
            }
            List<double> time_diffs = new List<double>();
            List<int> irregular_indices = new List<int>();
            // Each step is compared with 0.05 s. Times 10.00, 10.05 and 10.102 give deviations of
            // about 0 and 0.002, and only index 1 exceeds the tolerance. With fewer than two times
            // both lists stay empty, and the charts still open.
            for (int i = 0; i < times.Count - 1; i++)
            {
                time_diffs.Add((times[i + 1] - times[i]) - 0.05);
                if (Math.Abs(time_diffs[i]) > tolerance)
                    irregular_indices.Add(i);
            }
            // Both charts are modal, so the scatter window opens only after the histogram window
            // is closed. irregular_indices holds positions in time_diffs, which PlotScatter uses
            // to look values up.
            PlotHistogram(time_diffs, tolerance);
            PlotScatter(irregular_indices, time_diffs);
        }

        /// <summary>
        /// Counts the absolute deviations into ten 1 ms-wide bins and shows the counts as a column
        /// chart in its own modal window.
        /// </summary>
        private static void PlotHistogram(List<double> time_diffs, double tolerance)
        {
            // 统计原始时间间隔分布
            var bins = Enumerable.Range(1, 10).Select(i => i * 0.001).Concat(new[] { double.PositiveInfinity }).ToArray();
            // bins has 11 edges, 0.001 through 0.010 and then positive infinity, which gives 10
            // counts to match the 10 labels. Bin i covers the range above edge i up to edge i+1,
            // so 0.0025 counts under ">2ms" and anything above 0.010 under ">10ms". Deviations of
            // 1 ms or less are not counted.
            var labels = new[] { ">1ms", ">2ms", ">3ms", ">4ms", ">5ms", ">6ms", ">7ms", ">8ms", ">9ms", ">10ms" };
            var counts = new int[bins.Length - 1];

            foreach (var val in time_diffs)
            {
                double absVal = Math.Abs(val);
                // The scan stops at the first matching bin, so each value lands in at most one
                // bin.
                for (int i = 0; i < bins.Length - 1; i++)
                {
                    if (absVal > bins[i] && absVal <= bins[i + 1])
                    {
                        counts[i]++;
                        break;
                    }
                }
            }

            // 创建图表
            var chart = new Chart();
            var chartArea = new ChartArea();
            chart.ChartAreas.Add(chartArea);

            var series = new Series("Counts");
            series.ChartType = SeriesChartType.Column;
            // DataBindY adds one column per count, in bin order.
            series.Points.DataBindY(counts);
            chart.Series.Add(series);

            // 设置标签
            chartArea.AxisX.CustomLabels.Clear();
            for (int i = 0; i < labels.Length; i++)
            {
                chartArea.AxisX.CustomLabels.Add(i + 1, i + 2, labels[i]);
            }

            chart.Titles.Add("异常时间间隔分布");
            chartArea.AxisX.Title = "时间间隔";
            chartArea.AxisY.Title = "数据个数";

            // 显示图表
            chart.Dock = DockStyle.Fill;
            // The chart fills a new bare form shown with ShowDialog, which blocks until the user
            // closes the window.
            var form = new Form();
            form.Controls.Add(chart);
            form.ShowDialog();
        }

        /// <summary>
        /// Plots only the irregular steps. X is the step index divided by 12000.0, so index 24000
        /// plots at 2.0. Y is the absolute deviation in seconds.
        /// </summary>
        private static void PlotScatter(List<int> irregular_indices, List<double> time_diffs)
        {
            var plotData = irregular_indices.Select(idx => new
            {
                Time = idx / 12000.0,  // 12000 = 600秒*20Hz
                Value = Math.Abs(time_diffs[idx])
            }).ToList();

            // 创建图表
            var chart = new Chart();
            var chartArea = new ChartArea();
            chart.ChartAreas.Add(chartArea);

            var series = new Series("Scatter");
            series.ChartType = SeriesChartType.Point;
            // Both arrays are built from plotData in the same order, so the i-th X value pairs
            // with the i-th Y value.
            series.Points.DataBindXY(plotData.Select(p => p.Time).ToArray(),
                                    plotData.Select(p => p.Value).ToArray());
            chart.Series.Add(series);

            chart.Titles.Add("异常时间序列散点图");
            chartArea.AxisX.Title = "时间 (分钟)";
            chartArea.AxisY.Title = "时标间隔";
            chartArea.AxisX.MajorGrid.Enabled = true;
            chartArea.AxisY.MajorGrid.Enabled = true;

            // 显示图表
            chart.Dock = DockStyle.Fill;
            var form = new Form();
            form.Controls.Add(chart);
            form.ShowDialog();
        }
    }
}
