/*
 * Runs a serial-port terminal form: btnSwitchSP_Click opens or closes serialPort using the combo
 * box settings. timer3 polls for received bytes and appends them to textBox_receive as hex,
 * decimal or decoded text, while the send handlers write textBox_send or one of ten preset boxes,
 * either as hex digits or as encoded text. Every send adds to send_count, which the TX label shows
 * and which timer1_Tick also measures file progress against through first_send_count; timed
 * sending is timer2 calling button_Send_one_Click. A send error closes the port and replaces
 * serialPort with a new SerialPort, so the next open must go through btnSwitchSP_Click to apply
 * the settings again. Separately, timerDraw appends computed points to x0/y0 and x1/y1, which
 * button_Start_Click hands to Graph_V and Graph_I before starting it, and checkBox17/checkBox18
 * flip other controls' Enabled state on every change, so their checks and unchecks must alternate
 * for the form to return to its earlier state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Data;
using System.Drawing;
using System.Media;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;



namespace Monitor
{
    public partial class PRIBEMEX : Form
    {    
        /// <summary>
        /// Running total of bytes counted by the send handlers, shown as the TX label; timer1_Tick
        /// measures file progress against it, and Clear_one_send_Click is the only place that sets
        /// it back to 0.
        /// </summary>
        long send_count = 0;
        /// <summary>
        /// Total bytes read in timer3_Tick, shown as the RX label; it only grows.
        /// </summary>
        long receive_count = 0;
        /// <summary>
        /// x0/y0 hold the points for Graph_V and x1/y1 those for Graph_I: timerDraw_Tick appends
        /// one point to each list per tick, and button_Start_Click clears all four before handing
        /// them to the graphs.
        /// </summary>
        List<float> x0 = new List<float>();
        List<float> y0 = new List<float>();
        List<float> x1 = new List<float>();
        List<float> y1 = new List<float>();

        public PRIBEMEX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills cmbPort with the port names present at load and selects the first one. With no
        /// ports the box stays empty, and an open attempt then fails in btnSwitchSP_Click because
        /// SerialPort rejects an empty PortName.
        /// </summary>
        private void PRIBEMEX_Load(object sender, EventArgs e)
        {
            cmbPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            if (cmbPort.Items.Count > 0)
                cmbPort.SelectedIndex = 0;
        }

        /// <summary>
        /// Toggles the port: when it is closed, this applies the five combo box settings and opens
        /// it; when it is open, this stops timed sending and closes it. The settings combos are
        /// disabled exactly while the port is open, so they can't drift from what serialPort is
        /// using.
        /// </summary>
        private void btnSwitchSP_Click(object sender, EventArgs e)
        {
            if (!serialPort.IsOpen)
            {
                try
                {
                    // The chosen texts are kept in the str* fields as well as applied to
                    // serialPort. Convert.ToInt32 throws on a non-numeric baud rate or data-bits
                    // text, and the catch below turns that into a message with the port left
                    // closed.
                    strPortName = cmbPort.Text;
                    strBaudRate = cmbBaudRate.Text;
                    strDataBits = cmbDataBits.Text;
                    strStopBits = cmbStopBit.Text;
                    serialPort.PortName = strPortName;
                    serialPort.BaudRate = Convert.ToInt32(strBaudRate);
                    serialPort.DataBits = Convert.ToInt32(strDataBits);
                    // Only the texts 1, 1.5 and 2 change StopBits; any other text leaves whatever
                    // value serialPort already holds.
                    if (strStopBits == "1") serialPort.StopBits = StopBits.One;
                    else if (strStopBits == "1.5") serialPort.StopBits = StopBits.OnePointFive;
                    else if (strStopBits == "2") serialPort.StopBits = StopBits.Two;
                    // Enum.Parse needs the text to be a Parity member name such as None, Odd or
                    // Even, matched case-sensitively; anything else throws into the catch.
                    serialPort.Parity = (Parity)Enum.Parse(typeof(Parity), cmbParity.Text);
                    // Open comes last, so every property above is in place before the port opens.
                    // If Open throws, the return in the catch skips the UI change and the button
                    // still offers to open.
                    serialPort.Open();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("错误：" + ex.Message);
                    return;
                }
                // This is reached only after a successful open, because the catch returns.
                btnSwitchSP.Text = "关闭串口";
                btnSwitchSP.BackColor = Color.Firebrick;

                cmbPort.Enabled = false;
                cmbBaudRate.Enabled = false;
                cmbDataBits.Enabled = false;
                cmbStopBit.Enabled = false;
                cmbParity.Enabled = false;
                Status.Text = "串口已打开";
            }
            else
            {
                // Unchecking stops timer2 while the port is still open.
                checkBox3.Checked = false;
                serialPort.Close();
                btnSwitchSP.Text = "打开串口";
                btnSwitchSP.BackColor = Color.ForestGreen;

                // The settings become editable again only after Close, so a change takes effect at
                // the next open.
                cmbPort.Enabled = true;
                cmbBaudRate.Enabled = true;
                cmbDataBits.Enabled = true;
                cmbStopBit.Enabled = true;
                cmbParity.Enabled = true;
                Status.Text = "串口已关闭";
            }
        }

        /// <summary>
        /// Reads whatever has arrived since the last tick, updates the RX count and appends the
        /// bytes to textBox_receive in the format the r_* radios choose; the IsOpen test makes a
        /// tick with the port closed do nothing.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            // Mono never raises SerialPort.DataReceived, so received bytes are polled here.
            if (serialPort.IsOpen && serialPort.BytesToRead > 0)
            {
                // The buffer is sized from BytesToRead at this moment, and Read may copy fewer
                // bytes, so len, not data.Length, drives the count and the decoding below. Bytes
                // that arrive after this point wait for the next tick.
                byte[] data = new byte[serialPort.BytesToRead];
                int len = serialPort.Read(data, 0, data.Length);
                receive_count += len;
                label7.Text = "RX: " + receive_count.ToString() + " Bytes";

                string str = "";
                // Each tick's chunk is formatted on its own, so in the text modes a character
                // whose bytes arrive across two ticks is decoded in two separate pieces instead of
                // being joined. r_ascii, or any state where none of the other four radios is
                // checked, falls through to gb2312.
                if (r_hex.Checked)
                {
                    // Bytes 0x0A and 0xFF become "0A FF ", two uppercase digits each followed by a
                    // space.
                    for (int i = 0; i < len; i++)
                        str += data[i].ToString("X2") + " ";
                }
                else if (r_dex.Checked)
                {
                    // The same two bytes become "10 255 ".
                    for (int i = 0; i < len; i++)
                        str += data[i].ToString() + " ";
                }
                else if (r_unicode.Checked)
                    str = Encoding.Unicode.GetString(data, 0, len);
                else if (r_utf8.Checked)
                    str = Encoding.UTF8.GetString(data, 0, len);
                else
                    str = Encoding.GetEncoding("gb2312").GetString(data, 0, len);
                // The line break is added after every chunk read, not after each message, so a
                // message split across two ticks appears on two lines.
                if (checkBox1.Checked)
                    str += "\r\n";
                textBox_receive.AppendText(str);
            }
        }
        
        /// <summary>
        /// Shows file-send progress as the share of fs.Length by which send_count has grown since
        /// the baseline; it only reads counters and writes nothing to the port.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Random ran = new Random();
            // ran.Next(99) returns 0 to 98, so the next tick comes 1 to 99 ms later.
            timer1.Interval = ran.Next(99) + 1;

            // first_send_count captures send_count at the first tick after bytes have been counted,
            // so bytes counted before the file started are not shown as progress. While send_count
            // is 0 the baseline stays 0.
            if (first_send_count == 0 && send_count != 0)
            {
                first_send_count = send_count;
            }
            // This is the percent of the file sent since the baseline, in integer math: 512 bytes
            // of a 2048-byte file gives 25, and an empty file counts as one byte long. A value of
            // 100 or more is reset to 0, so the label returns to 0% rather than showing 100%.
            progressBar1.Value = (int)((send_count - first_send_count) * 100 / Math.Max(fs.Length, 1));
            if (progressBar1.Value >= 100)
                progressBar1.Value = 0;
                
            label13.Text = progressBar1.Value.ToString() + "%";
            
        }

        /// <summary>
        /// Ends a file send. Unchecking checkBox17 raises checkBox17_CheckedChanged if the box was
        /// checked, and that handler flips several controls' Enabled state; the explicit Enabled =
        /// true lines that follow then fix the final state whatever that handler flipped.
        /// </summary>
        private void Stop_Send_file_Click(object sender, EventArgs e)
        {
            checkBox17.Enabled = true;
            checkBox17.Checked = false;
            textBox2.Text = "";
            label26.Text = "文件发送停止！";

            Stop_Send_file.Enabled = false;
            timer1.Stop();
            // Resetting the baseline lets the first timer1 tick of the next file capture a new one
            // from send_count.
            first_send_count = 0;
            Open_file.Enabled = true;
            progressBar1.Value = 0;
            label13.Text = "0%";
            checkBox18.Enabled = true;
            button_Send_one.Enabled = true;
            checkBox3.Enabled = true;
            checkBox2.Enabled = true;

            // The format radios are re-enabled here because checkBox17_CheckedChanged may have
            // disabled them.
            s_hex.Enabled = s_ascii.Enabled = s_dex.Enabled = s_unicode.Enabled = s_utf8.Enabled = true;
            s_hex.Enabled = r_ascii.Enabled = r_dex.Enabled = r_unicode.Enabled = r_utf8.Enabled = true;
            
            // timer1 was stopped above before fs is closed, because its tick reads fs.Length. No
            // file is open before the first Open_file.
            if (fs != null)
            {
                fs.Close();
                fs.Dispose();
            }
        }

        /// <summary>
        /// Each line flips a control's Enabled state instead of setting it, so the result depends
        /// on the state before the change, and a check followed by an uncheck restores it.
        /// </summary>
        private void checkBox17_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox18.Enabled) checkBox18.Enabled = false;
            else checkBox18.Enabled = true;
            if (button_Send_one.Enabled) button_Send_one.Enabled = false;
            else button_Send_one.Enabled = true;
            if (checkBox3.Enabled) checkBox3.Enabled = false;
            else checkBox3.Enabled = true;
            if (checkBox2.Enabled) checkBox2.Enabled = false;
            else checkBox2.Enabled = true;
            // s_hex.Enabled decides the direction. If the format radios are enabled, both send and
            // receive switch to hex and the radios plus checkBox1 are disabled; otherwise they are
            // all enabled again. Each chained assignment gives every control in its line the same
            // value.
            if (s_hex.Enabled)
            {
                s_hex.Checked = true;
                r_hex.Checked = true;
                checkBox1.Enabled = s_hex.Enabled = s_ascii.Enabled = s_dex.Enabled = s_unicode.Enabled = s_utf8.Enabled = false;
                checkBox1.Enabled = s_hex.Enabled = r_ascii.Enabled = r_dex.Enabled = r_unicode.Enabled = r_utf8.Enabled = false;
            }
            else
            {
                checkBox1.Enabled =s_hex.Enabled = s_ascii.Enabled = s_dex.Enabled = s_unicode.Enabled = s_utf8.Enabled = true;
                checkBox1.Enabled =s_hex.Enabled = r_ascii.Enabled = r_dex.Enabled = r_unicode.Enabled = r_utf8.Enabled = true;
                
            }
        }

        /// <summary>
        /// Works like checkBox17_CheckedChanged but also flips checkBox17 and the three file
        /// buttons, so with both boxes starting enabled, checking this one disables the other.
        /// </summary>
        private void checkBox18_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox17.Enabled) checkBox17.Enabled = false;
            else checkBox17.Enabled = true;
            if (button_Send_one.Enabled) button_Send_one.Enabled = false;
            else button_Send_one.Enabled = true;
            if (Open_file.Enabled) Open_file.Enabled = false;
            else Open_file.Enabled = true;
            if (Send_File.Enabled) Send_File.Enabled = false;
            else Send_File.Enabled = true;
            if (Stop_Send_file.Enabled) Stop_Send_file.Enabled = false;
            else Stop_Send_file.Enabled = true;
            if (checkBox3.Enabled) checkBox3.Enabled = false;
            else checkBox3.Enabled = true;
            if (checkBox2.Enabled) checkBox2.Enabled = false;
            else checkBox2.Enabled = true;
            if (s_hex.Enabled)
            {
                s_hex.Checked = true;
                r_hex.Checked = true;
                checkBox1.Enabled = s_hex.Enabled = s_ascii.Enabled = s_dex.Enabled = s_unicode.Enabled = s_utf8.Enabled = false;
                checkBox1.Enabled = s_hex.Enabled = r_ascii.Enabled = r_dex.Enabled = r_unicode.Enabled = r_utf8.Enabled = false;
            }
            else
            {
                checkBox1.Enabled = s_hex.Enabled = s_ascii.Enabled = s_dex.Enabled = s_unicode.Enabled = s_utf8.Enabled = true;
                checkBox1.Enabled = s_hex.Enabled = r_ascii.Enabled = r_dex.Enabled = r_unicode.Enabled = r_utf8.Enabled = true;

            }
        }

        private void Clear_one_send_Click(object sender, EventArgs e)
        {
            textBox_send.Text = "";
            // send_count is also the base that file progress in timer1_Tick is measured against,
            // so a baseline already taken there moves down with it.
            if (first_send_count != 0) first_send_count -= send_count;
            // With first_send_count 600 and send_count 1000, the baseline becomes -400 and
            // send_count becomes 0, so timer1_Tick still sees 0 - (-400) = 400 bytes sent.
            send_count = 0;
            label8.Text ="TX: " + send_count.ToString() + " Bytes";

        }

        /// <summary>
        /// Starts or stops timed sending, using numericUpDown1 as the period in milliseconds. A
        /// check is refused while the port is closed or the period is 0, by unchecking the box
        /// again.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (!serialPort.IsOpen)
            {
                // Unchecking raises this handler again, so here and below only the check itself
                // is warned of.
                if (checkBox3.Checked) MessageBox.Show("请先打开串口！");
                checkBox3.Checked = false;
            }
            else
            {
                // A zero period is refused. Any other value is cast to int for timer2.Interval, so
                // 500 sends about twice a second.
                if (numericUpDown1.Value == 0)
                {
                    if (checkBox3.Checked) MessageBox.Show("定时时间不能为0！");
                    checkBox3.Checked = false;
                }
                else if (checkBox3.Checked)
                {
                    // numericUpDown1 is locked while timer2 runs, since its value is copied into
                    // the interval only at start.
                    numericUpDown1.Enabled = false;
                    timer2.Interval = (int)numericUpDown1.Value;
                    timer2.Start();
                    Status.Text = "串口自动发送中...";
                    
                }
                else
                {
                    // Unchecking with the port open is also how btnSwitchSP_Click and the send
                    // error path stop timer2.
                    numericUpDown1.Enabled = true;
                    timer2.Stop();
                    Status.Text = "串口已打开";
                }
            }
        }

        /// <summary>
        /// Each tick runs the whole manual send, so timed sending uses the current textBox_send
        /// text, the format radios and checkBox2, and a send error unchecks checkBox3 through that
        /// handler's catch.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            button_Send_one_Click(button_Send_one, new EventArgs());
        }
        /// <summary>
        /// Index of the next point; it serves as both the x value and the input to the two curves,
        /// and f_timerDrawStart resets it to 0.
        /// </summary>
        int timerDrawI = 0;
        private void timerDraw_Tick(object sender, EventArgs e)
        {

            
            
                // Graph_V's series: x counts up, and y is a sawtooth that climbs from 0 to 99 and
                // wraps, so tick 150 gives the point (150, 50).
                x0.Add(timerDrawI);
                y0.Add(timerDrawI % 100);

                // Graph_I's series: y is 200·sin(i/10), so one period takes about 63 ticks; at
                // tick 15, sin(1.5) ≈ 0.997 gives y ≈ 199.5.
                x1.Add(timerDrawI);
                y1.Add((float)Math.Sin(timerDrawI / 10f) * 200f);
            timerDrawI++;
            // Both graphs are refreshed after every append. Nothing trims the lists, so they grow
            // by one point per tick until button_Start_Click clears them.
            Graph_I.f_Refresh();
            Graph_V.f_Refresh();
            // The button text gains a dot per tick as a busy marker. Once it is longer than 22
            // characters it is reset to a 7-character text, so from then on it cycles every 16
            // ticks.
            button_Start.Text += ".";
            if (button_Start.Text.Length > 22)
            {
                button_Start.Text ="串口正在解算.";
            }

        }
        /// <summary>
        /// 加载画线算法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Start_Click(object sender, EventArgs e)//button_Start开始按钮
        {
            
            // Start stays disabled until f_timerDrawStop re-enables it, so it can't be pressed
            // again while drawing.
            button_Start.Enabled = false;
            this.Focus();
            int fresh_time;
            // Only a whole number from 1 to 299 becomes the tick interval in ms, so 50 gives a 50
            // ms tick; any other text is replaced by 200 in the box.
            if (int.TryParse(Data_FreshTime.Text, out fresh_time))
            {
                if (fresh_time > 0 && fresh_time < 300)
                {
                    timerDraw.Interval = fresh_time;
                }
                else
                {
                    Data_FreshTime.Text = "200";
                }
            }
            else
            {
                Data_FreshTime.Text = "200";
            }
            
            // The four lists are emptied before the graphs are given them, so together with the
            // timerDrawI reset in f_timerDrawStart the new run's points start again at x = 0.
            x1.Clear(); y1.Clear(); x0.Clear(); y0.Clear();
            Graph_V.f_ClearAllPix();
            Graph_V.f_reXY();
            // Graph_V gets x0/y0 in red and Graph_I gets x1/y1 in pink, both passed by ref.
            Graph_V.f_LoadOnePix(ref x0,ref y0,Color.Red,2);
            
            Graph_I.f_ClearAllPix();
            Graph_I.f_reXY();
            Graph_I.f_LoadOnePix(ref x1, ref y1, Color.Pink,2);
            // The text is appended after f_timerDrawStart; timerDraw_Tick keeps extending it until
            // f_timerDrawStop restores it.
            f_timerDrawStart();
            button_Start.Text += " 正在解算";
            button_Start.TextAlign = ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// Resets the point index, starts timerDraw, locks the refresh box and disables the
        /// file-send, timed-send, checkBox17/18 and clear controls for the run; f_timerDrawStop
        /// re-enables exactly this set.
        /// </summary>
        private void f_timerDrawStart()
        {
            timerDrawI = 0;
            timerDraw.Start();
            Data_FreshTime.ReadOnly = true;
            Open_file.Enabled = false;
            Send_File.Enabled = false;
            Stop_Send_file.Enabled = false;
            checkBox3.Enabled = false;
            checkBox18.Enabled = false;
            checkBox17.Enabled = false;
            button_clear_show.Enabled = false;
            
        }

        /// <summary>
        /// Disables Stop while f_timerDrawStop runs and re-enables it afterwards; the point lists
        /// keep their contents.
        /// </summary>
        private void Stop_Click(object sender, EventArgs e)//Stop停止按钮
        {
            Stop.Enabled = false;
            this.Focus();
            f_timerDrawStop();
            Stop.Enabled = true;
        }

        /// <summary>
        /// Stops drawing and re-enables every control that f_timerDrawStart locked, plus Start.
        /// Each one is set enabled whatever its state was before the run, and Start's text and
        /// centring are restored, which ends the dot animation.
        /// </summary>
        private void f_timerDrawStop()
        {
            timerDraw.Stop();
            Data_FreshTime.ReadOnly = false;
            Open_file.Enabled = true;
            Send_File.Enabled = true;
            Stop_Send_file.Enabled = true;
            checkBox3.Enabled = true;
            checkBox18.Enabled =true;
            checkBox17.Enabled =true;
            button_Start.Enabled = true;
            button_Start.Text = "串口解算";
            button_Start.TextAlign = ContentAlignment.MiddleCenter;
            button_clear_show.Enabled = true;
        }

        /// <summary>
        /// Stops drawing and clears both graphs' pixels but leaves x0..y1 as they are;
        /// button_Start_Click is where the lists are emptied.
        /// </summary>
        private void button_clear_show_Click(object sender, EventArgs e)
        {
            timerDraw.Stop();
            Graph_I.f_ClearAllPix();
            Graph_V.f_ClearAllPix();
        }


        /// <summary>
        /// Sends each checked preset in order 0 to 9 by calling its label handler. Each call checks
        /// the port by itself, so with the port closed and three presets checked, three messages
        /// appear. If one send fails, its catch closes the port and every later checked preset
        /// shows the same message.
        /// </summary>
        private void button_MS_Click(object sender, EventArgs e)
        {
            if (checkBoxS0.Checked) labelS0_Click(labelS0, new EventArgs());
            if (checkBoxS1.Checked) labelS1_Click(labelS1, new EventArgs());
            if (checkBoxS2.Checked) labelS2_Click(labelS2, new EventArgs());
            if (checkBoxS3.Checked) labelS3_Click(labelS3, new EventArgs());
            if (checkBoxS4.Checked) labelS4_Click(labelS4, new EventArgs());
            if (checkBoxS5.Checked) labelS5_Click(labelS5, new EventArgs());
            if (checkBoxS6.Checked) labelS6_Click(labelS6, new EventArgs());
            if (checkBoxS7.Checked) labelS7_Click(labelS7, new EventArgs());
            if (checkBoxS8.Checked) labelS8_Click(labelS8, new EventArgs()); 
            if (checkBoxS9.Checked) labelS9_Click(labelS9, new EventArgs());
        }

        /// <summary>
        /// Empties all ten preset boxes; which presets are checked stays unchanged.
        /// </summary>
        private void button_CM_Click(object sender, EventArgs e)
        {
            Send0.Text = "";
            Send1.Text = "";
            Send2.Text = "";
            Send3.Text = "";
            Send4.Text = "";
            Send5.Text = "";
            Send6.Text = "";
            Send7.Text = "";
            Send8.Text = "";
            Send9.Text = "";
        }

        /// <summary>
        /// Sends Send0 on one click. With checkBox15 checked the text is read as hex digits;
        /// otherwise it is encoded as gb2312. checkBox14 adds a line ending, and the handlers for
        /// the other nine presets follow the same steps with their own text box.
        /// </summary>
        private void labelS0_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                // One-byte buffer reused for every hex byte, so the bytes go out through separate
                // Write calls.
                Byte[] SendPacket = new Byte[1];
                try
                {
                    if (serialPort.IsOpen)
                    {
                        int len = 0;
                        if (checkBox15.Checked)
                        {

                            // All whitespace is removed first, so "0A 0D" and "0A0D" both give the
                            // same two bytes.
                            string str = System.Text.RegularExpressions.Regex.Replace(Send0.Text, @"\s", "");

                            // len is the number of complete digit pairs, so a 5-digit string gives
                            // (5 - 1) / 2 = 2.
                            len = (str.Length - str.Length % 2) / 2;
                            for (int i = 0; i < len; i++)
                            {
                                SendPacket[0] = Convert.ToByte(str.Substring(i * 2, 2), 16);
                                serialPort.Write(SendPacket, 0, 1);
                            }
                            // An odd final digit is sent as a byte of its own: "ABC" writes 0xAB,
                            // then 0x0C, and len ends at 2.
                            if (str.Length % 2 != 0)
                            {
                                SendPacket[0] = Convert.ToByte(str.Substring(str.Length - 1, 1), 16);
                                serialPort.Write(SendPacket, 0, 1);
                                len++;
                            }
                            if (checkBox14.Checked)
                            {
                                // WriteLine("") writes only the port's NewLine, and 2 is added to
                                // the count for it.
                                serialPort.WriteLine("");
                                len += 2;
                            }
                        }
                        else
                        {
                            if (checkBox14.Checked)
                            {
                                // Text mode here always uses gb2312, whatever the s_* or r_*
                                // radios say; len is taken from the text's Length, plus 2 when the
                                // line ending is on.
                                Encoding encoding = Encoding.GetEncoding("gb2312");
                                byte[] p = encoding.GetBytes(Send0.Text);
                                serialPort.Write(p, 0, p.Length);
                                serialPort.WriteLine("");
                                len = Send0.Text.Length + 2;
                            }
                            else
                            {
                                Encoding encoding = Encoding.GetEncoding("gb2312");
                                byte[] p = encoding.GetBytes(Send0.Text);
                                serialPort.Write(p, 0, p.Length);
                                len = Send0.Text.Length;
                            }

                        }
                        // The count is added only after every write has succeeded, so a failure
                        // part-way leaves send_count unchanged, even for bytes already written.
                        send_count += len;
                        label8.Text = "TX: " + send_count.ToString() + " Bytes";
                    }
                }
                catch (Exception ex)
                {
                    // Any exception lands here, including a non-hex digit from Convert.ToByte. The
                    // port is closed, serialPort is replaced with a new SerialPort, the port list
                    // is read again and the controls return to the closed state, so the user must
                    // open the port again to reapply the settings.
                    MessageBox.Show("错误：" + ex.Message);
                    serialPort.Close();
                    serialPort = new SerialPort();
                    cmbPort.Items.Clear();
                    cmbPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                    SystemSounds.Beep.Play();
                    btnSwitchSP.Text = "打开串口";
                    btnSwitchSP.BackColor = Color.ForestGreen;

                    cmbPort.Enabled = true;
                    cmbBaudRate.Enabled = true;
                    cmbDataBits.Enabled = true;
                    cmbStopBit.Enabled = true;
                    cmbParity.Enabled = true;
                }
            }
            else
            {
                // With the port closed nothing is written and the count is unchanged.
                MessageBox.Show("请先打开串口！");
            }
        }

        /// <summary>
        /// Same steps as labelS0_Click, using Send1.
        /// </summary>
        private void labelS1_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                Byte[] SendPacket = new Byte[1];
                try
                {
                    if (serialPort.IsOpen)
                    {
                        int len = 0;
                        if (checkBox15.Checked)
                        {

                            string str = System.Text.RegularExpressions.Regex.Replace(Send1.Text, @"\s", "");

                            // "1 2 3" loses its spaces to become "123": the one full pair gives
                            // 0x12, and the odd 3 goes out as 0x03.
                            len = (str.Length - str.Length % 2) / 2;
                            for (int i = 0; i < len; i++)
                            {
                                SendPacket[0] = Convert.ToByte(str.Substring(i * 2, 2), 16);
                                serialPort.Write(SendPacket, 0, 1);
                            }
                            if (str.Length % 2 != 0)
                            {
                                SendPacket[0] = Convert.ToByte(str.Substring(str.Length - 1, 1), 16);
                                serialPort.Write(SendPacket, 0, 1);
                                len++;
                            }
                            if (checkBox14.Checked)
                            {
                                serialPort.WriteLine("");
                                len += 2;
                            }
                        }
                        else
                        {
                            if (checkBox14.Checked)
                            {
                                Encoding encoding = Encoding.GetEncoding("gb2312");
                                byte[] p = encoding.GetBytes(Send1.Text);
                                serialPort.Write(p, 0, p.Length);
                                serialPort.WriteLine("");
                                len = Send1.Text.Length + 2;
                            }
                            else
                            {
                                Encoding encoding = Encoding.GetEncoding("gb2312");
                                byte[] p = encoding.GetBytes(Send1.Text);
                                serialPort.Write(p, 0, p.Length);
                                len = Send1.Text.Length;
                            }

                        }
                        send_count += len;
                        label8.Text = "TX: " + send_count.ToString() + " Bytes";
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("错误：" + ex.Message);
                    serialPort.Close();
                    serialPort = new SerialPort();
                    cmbPort.Items.Clear();
                    cmbPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                    SystemSounds.Beep.Play();
                    btnSwitchSP.Text = "打开串口";
                    btnSwitchSP.BackColor = Color.ForestGreen;

                    cmbPort.Enabled = true;
                    cmbBaudRate.Enabled = true;
                    cmbDataBits.Enabled = true;
                    cmbStopBit.Enabled = true;
                    cmbParity.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("请先打开串口！");
            }
        }



        /// <summary>
        /// Same steps as labelS0_Click, using Send2.
        /// </summary>
        private void labelS2_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                Byte[] SendPacket = new Byte[1];
                try
                {
                    if (serialPort.IsOpen)
                    {
                        int len = 0;
                        if (checkBox15.Checked)
                        {

                            string str = System.Text.RegularExpressions.Regex.Replace(Send2.Text, @"\s", "");

                            len = (str.Length - str.Length % 2) / 2;
                            for (int i = 0; i < len; i++)
                            {
                                SendPacket[0] = Convert.ToByte(str.Substring(i * 2, 2), 16);
                                serialPort.Write(SendPacket, 0, 1);
                            }
                            // An empty or all-whitespace Send2 writes no hex bytes; with
                            // checkBox14 checked, only the line ending goes out and the count
                            // rises by 2.
                            if (str.Length % 2 != 0)
                            {
                                SendPacket[0] = Convert.ToByte(str.Substring(str.Length - 1, 1), 16);
                                serialPort.Write(SendPacket, 0, 1);
                                len++;
                            }
                            if (checkBox14.Checked)
                            {
                                serialPort.WriteLine("");
                                len += 2;
                            }
                        }
                        else
                        {
                            if (checkBox14.Checked)
                            {
                                Encoding encoding = Encoding.GetEncoding("gb2312");
                                byte[] p = encoding.GetBytes(Send2.Text);
                                serialPort.Write(p, 0, p.Length);
                                serialPort.WriteLine("");
                                len = Send2.Text.Length + 2;
                            }
                            else
                            {
                                Encoding encoding = Encoding.GetEncoding("gb2312");
                                byte[] p = encoding.GetBytes(Send2.Text);
                                serialPort.Write(p, 0, p.Length);
                                len = Send2.Text.Length;
                            }

                        }
                        send_count += len;
                        label8.Text = "TX: " + send_count.ToString() + " Bytes";
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("错误：" + ex.Message);
                    serialPort.Close();
                    serialPort = new SerialPort();
                    cmbPort.Items.Clear();
                    cmbPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                    SystemSounds.Beep.Play();
                    btnSwitchSP.Text = "打开串口";
                    btnSwitchSP.BackColor = Color.ForestGreen;

                    cmbPort.Enabled = true;
                    cmbBaudRate.Enabled = true;
                    cmbDataBits.Enabled = true;
                    cmbStopBit.Enabled = true;
                    cmbParity.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("请先打开串口！");
            }
        }

        /// <summary>
        /// Same steps as labelS0_Click, using Send3.
        /// </summary>
        private void labelS3_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                Byte[] SendPacket = new Byte[1];
                try
                {
                    if (serialPort.IsOpen)
                    {
                        int len = 0;
                        if (checkBox15.Checked)
                        {

                            string str = System.Text.RegularExpressions.Regex.Replace(Send3.Text, @"\s", "");

                            len = (str.Length - str.Length % 2) / 2;
                            for (int i = 0; i < len; i++)
                            {
                                SendPacket[0] = Convert.ToByte(str.Substring(i * 2, 2), 16);
                                serialPort.Write(SendPacket, 0, 1);
                            }
                            if (str.Length % 2 != 0)
                            {
                                SendPacket[0] = Convert.ToByte(str.Substring(str.Length - 1, 1), 16);
                                serialPort.Write(SendPacket, 0, 1);
                                len++;
                            }
                            if (checkBox14.Checked)
                            {
                                serialPort.WriteLine("");
                                len += 2;
                            }
                        }
                        else
                        {
                            if (checkBox14.Checked)
                            {
                                Encoding encoding = Encoding.GetEncoding("gb2312");
                                byte[] p = encoding.GetBytes(Send3.Text);
                                serialPort.Write(p, 0, p.Length);
                                serialPort.WriteLine("");
                                len = Send3.Text.Length + 2;
                            }
                            else
                            {
                                Encoding encoding = Encoding.GetEncoding("gb2312");
                                byte[] p = encoding.GetBytes(Send3.Text);
                                serialPort.Write(p, 0, p.Length);
                                len = Send3.Text.Length;
                            }

                        }
                        send_count += len;
                        label8.Text = "TX: " + send_count.ToString() + " Bytes";
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("错误：" + ex.Message);
                    // Because serialPort is replaced right after this, no setting applied to the
                    // old object carries over until btnSwitchSP_Click applies the combo values
                    // again.
                    serialPort.Close();
                    serialPort = new SerialPort();
                    cmbPort.Items.Clear();
                    cmbPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                    SystemSounds.Beep.Play();
                    btnSwitchSP.Text = "打开串口";
                    btnSwitchSP.BackColor = Color.ForestGreen;

                    cmbPort.Enabled = true;
                    cmbBaudRate.Enabled = true;
                    cmbDataBits.Enabled = true;
                    cmbStopBit.Enabled = true;
                    cmbParity.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("请先打开串口！");
            }
        }

        /// <summary>
        /// Same steps as labelS0_Click, using Send4.
        /// </summary>
        private void labelS4_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                Byte[] SendPacket = new Byte[1];
                try
                {
                    if (serialPort.IsOpen)
                    {
                        int len = 0;
                        if (checkBox15.Checked)
                        {

                            string str = System.Text.RegularExpressions.Regex.Replace(Send4.Text, @"\s", "");

                            len = (str.Length - str.Length % 2) / 2;
                            for (int i = 0; i < len; i++)
                            {
                                // Convert.ToByte with base 16 accepts upper or lower case, so "ff"
                                // and "FF" both send 0xFF; a pair such as "G1" throws and ends in
                                // the catch with the port closed.
                                SendPacket[0] = Convert.ToByte(str.Substring(i * 2, 2), 16);
                                serialPort.Write(SendPacket, 0, 1);
                            }
                            if (str.Length % 2 != 0)
                            {
                                SendPacket[0] = Convert.ToByte(str.Substring(str.Length - 1, 1), 16);
                                serialPort.Write(SendPacket, 0, 1);
                                len++;
                            }
                            if (checkBox14.Checked)
                            {
                                serialPort.WriteLine("");
                                len += 2;
                            }
                        }
                        else
                        {
                            if (checkBox14.Checked)
                            {
                                Encoding encoding = Encoding.GetEncoding("gb2312");
                                byte[] p = encoding.GetBytes(Send4.Text);
                                serialPort.Write(p, 0, p.Length);
                                serialPort.WriteLine("");
                                len = Send4.Text.Length + 2;
                            }
                            else
                            {
                                Encoding encoding = Encoding.GetEncoding("gb2312");
                                byte[] p = encoding.GetBytes(Send4.Text);
                                serialPort.Write(p, 0, p.Length);
                                len = Send4.Text.Length;
                            }

                        }
                        send_count += len;
                        label8.Text = "TX: " + send_count.ToString() + " Bytes";
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("错误：" + ex.Message);
                    serialPort.Close();
                    serialPort = new SerialPort();
                    cmbPort.Items.Clear();
                    cmbPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                    SystemSounds.Beep.Play();
                    btnSwitchSP.Text = "打开串口";
                    btnSwitchSP.BackColor = Color.ForestGreen;

                    cmbPort.Enabled = true;
                    cmbBaudRate.Enabled = true;
                    cmbDataBits.Enabled = true;
                    cmbStopBit.Enabled = true;
                    cmbParity.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("请先打开串口！");
            }
        }

        /// <summary>
        /// Same steps as labelS0_Click, using Send5.
        /// </summary>
        private void labelS5_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                Byte[] SendPacket = new Byte[1];
                try
                {
                    if (serialPort.IsOpen)
                    {
                        int len = 0;
                        if (checkBox15.Checked)
                        {

                            string str = System.Text.RegularExpressions.Regex.Replace(Send5.Text, @"\s", "");

                            len = (str.Length - str.Length % 2) / 2;
                            for (int i = 0; i < len; i++)
                            {
                                SendPacket[0] = Convert.ToByte(str.Substring(i * 2, 2), 16);
                                serialPort.Write(SendPacket, 0, 1);
                            }
                            if (str.Length % 2 != 0)
                            {
                                // Substring(str.Length - 1, 1) takes only the last digit, so "7"
                                // alone sends 0x07 with len 1, the pair loop having run zero
                                // times.
                                SendPacket[0] = Convert.ToByte(str.Substring(str.Length - 1, 1), 16);
                                serialPort.Write(SendPacket, 0, 1);
                                len++;
                            }
                            if (checkBox14.Checked)
                            {
                                serialPort.WriteLine("");
                                len += 2;
                            }
                        }
                        else
                        {
                            if (checkBox14.Checked)
                            {
                                Encoding encoding = Encoding.GetEncoding("gb2312");
                                byte[] p = encoding.GetBytes(Send5.Text);
                                serialPort.Write(p, 0, p.Length);
                                serialPort.WriteLine("");
                                len = Send5.Text.Length + 2;
                            }
                            else
                            {
                                Encoding encoding = Encoding.GetEncoding("gb2312");
                                byte[] p = encoding.GetBytes(Send5.Text);
                                serialPort.Write(p, 0, p.Length);
                                len = Send5.Text.Length;
                            }

                        }
                        send_count += len;
                        label8.Text = "TX: " + send_count.ToString() + " Bytes";
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("错误：" + ex.Message);
                    serialPort.Close();
                    serialPort = new SerialPort();
                    cmbPort.Items.Clear();
                    cmbPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                    SystemSounds.Beep.Play();
                    btnSwitchSP.Text = "打开串口";
                    btnSwitchSP.BackColor = Color.ForestGreen;

                    cmbPort.Enabled = true;
                    cmbBaudRate.Enabled = true;
                    cmbDataBits.Enabled = true;
                    cmbStopBit.Enabled = true;
                    cmbParity.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("请先打开串口！");
            }
        }

        /// <summary>
        /// This does the same as labelS0_Click, using Send6.
        /// </summary>
        private void labelS6_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                Byte[] SendPacket = new Byte[1];
                try
                {
                    if (serialPort.IsOpen)
                    {
                        int len = 0;
                        if (checkBox15.Checked)
                        {

                            string str = System.Text.RegularExpressions.Regex.Replace(Send6.Text, @"\s", "");

                            len = (str.Length - str.Length % 2) / 2;
                            for (int i = 0; i < len; i++)
                            {
                                SendPacket[0] = Convert.ToByte(str.Substring(i * 2, 2), 16);
                                serialPort.Write(SendPacket, 0, 1);
                            }
                            if (str.Length % 2 != 0)
                            {
                                SendPacket[0] = Convert.ToByte(str.Substring(str.Length - 1, 1), 16);
                                serialPort.Write(SendPacket, 0, 1);
                                len++;
                            }
                            if (checkBox14.Checked)
                            {
                                // With "0D0A" and checkBox14 checked, two data bytes plus the line
                                // ending give a count of 4.
                                serialPort.WriteLine("");
                                len += 2;
                            }
                        }
                        else
                        {
                            if (checkBox14.Checked)
                            {
                                Encoding encoding = Encoding.GetEncoding("gb2312");
                                byte[] p = encoding.GetBytes(Send6.Text);
                                serialPort.Write(p, 0, p.Length);
                                serialPort.WriteLine("");
                                len = Send6.Text.Length + 2;
                            }
                            else
                            {
                                Encoding encoding = Encoding.GetEncoding("gb2312");
                                byte[] p = encoding.GetBytes(Send6.Text);
                                serialPort.Write(p, 0, p.Length);
                                len = Send6.Text.Length;
                            }

                        }
                        send_count += len;
                        label8.Text = "TX: " + send_count.ToString() + " Bytes";
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("错误：" + ex.Message);
                    serialPort.Close();
                    serialPort = new SerialPort();
                    cmbPort.Items.Clear();
                    cmbPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                    SystemSounds.Beep.Play();
                    btnSwitchSP.Text = "打开串口";
                    btnSwitchSP.BackColor = Color.ForestGreen;

                    cmbPort.Enabled = true;
                    cmbBaudRate.Enabled = true;
                    cmbDataBits.Enabled = true;
                    cmbStopBit.Enabled = true;
                    cmbParity.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("请先打开串口！");
            }
        }

        /// <summary>
        /// This does the same as labelS0_Click, using Send7.
        /// </summary>
        private void labelS7_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                Byte[] SendPacket = new Byte[1];
                try
                {
                    if (serialPort.IsOpen)
                    {
                        int len = 0;
                        if (checkBox15.Checked)
                        {

                            string str = System.Text.RegularExpressions.Regex.Replace(Send7.Text, @"\s", "");

                            len = (str.Length - str.Length % 2) / 2;
                            for (int i = 0; i < len; i++)
                            {
                                SendPacket[0] = Convert.ToByte(str.Substring(i * 2, 2), 16);
                                serialPort.Write(SendPacket, 0, 1);
                            }
                            if (str.Length % 2 != 0)
                            {
                                SendPacket[0] = Convert.ToByte(str.Substring(str.Length - 1, 1), 16);
                                serialPort.Write(SendPacket, 0, 1);
                                len++;
                            }
                            if (checkBox14.Checked)
                            {
                                serialPort.WriteLine("");
                                len += 2;
                            }
                        }
                        else
                        {
                            // "AT" in text mode with checkBox14 checked writes the two encoded
                            // characters, then the line ending, and counts 2 + 2 = 4.
                            if (checkBox14.Checked)
                            {
                                Encoding encoding = Encoding.GetEncoding("gb2312");
                                byte[] p = encoding.GetBytes(Send7.Text);
                                serialPort.Write(p, 0, p.Length);
                                serialPort.WriteLine("");
                                len = Send7.Text.Length + 2;
                            }
                            else
                            {
                                Encoding encoding = Encoding.GetEncoding("gb2312");
                                byte[] p = encoding.GetBytes(Send7.Text);
                                serialPort.Write(p, 0, p.Length);
                                len = Send7.Text.Length;
                            }

                        }
                        send_count += len;
                        label8.Text = "TX: " + send_count.ToString() + " Bytes";
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("错误：" + ex.Message);
                    serialPort.Close();
                    serialPort = new SerialPort();
                    cmbPort.Items.Clear();
                    cmbPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                    SystemSounds.Beep.Play();
                    btnSwitchSP.Text = "打开串口";
                    btnSwitchSP.BackColor = Color.ForestGreen;

                    cmbPort.Enabled = true;
                    cmbBaudRate.Enabled = true;
                    cmbDataBits.Enabled = true;
                    cmbStopBit.Enabled = true;
                    cmbParity.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("请先打开串口！");
            }
        }

        /// <summary>
        /// This does the same as labelS0_Click, using Send8.
        /// </summary>
        private void labelS8_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                Byte[] SendPacket = new Byte[1];
                try
                {
                    if (serialPort.IsOpen)
                    {
                        int len = 0;
                        if (checkBox15.Checked)
                        {

                            string str = System.Text.RegularExpressions.Regex.Replace(Send8.Text, @"\s", "");

                            len = (str.Length - str.Length % 2) / 2;
                            for (int i = 0; i < len; i++)
                            {
                                SendPacket[0] = Convert.ToByte(str.Substring(i * 2, 2), 16);
                                serialPort.Write(SendPacket, 0, 1);
                            }
                            if (str.Length % 2 != 0)
                            {
                                SendPacket[0] = Convert.ToByte(str.Substring(str.Length - 1, 1), 16);
                                serialPort.Write(SendPacket, 0, 1);
                                len++;
                            }
                            if (checkBox14.Checked)
                            {
                                serialPort.WriteLine("");
                                len += 2;
                            }
                        }
                        else
                        {
                            if (checkBox14.Checked)
                            {
                                Encoding encoding = Encoding.GetEncoding("gb2312");
                                byte[] p = encoding.GetBytes(Send8.Text);
                                serialPort.Write(p, 0, p.Length);
                                serialPort.WriteLine("");
                                len = Send8.Text.Length + 2;
                            }
                            else
                            {
                                Encoding encoding = Encoding.GetEncoding("gb2312");
                                byte[] p = encoding.GetBytes(Send8.Text);
                                serialPort.Write(p, 0, p.Length);
                                len = Send8.Text.Length;
                            }

                        }
                        send_count += len;
                        label8.Text = "TX: " + send_count.ToString() + " Bytes";
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("错误：" + ex.Message);
                    // Close runs before the replacement, so the old object releases the port
                    // before serialPort refers to a new one.
                    serialPort.Close();
                    serialPort = new SerialPort();
                    cmbPort.Items.Clear();
                    cmbPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                    SystemSounds.Beep.Play();
                    btnSwitchSP.Text = "打开串口";
                    btnSwitchSP.BackColor = Color.ForestGreen;

                    cmbPort.Enabled = true;
                    cmbBaudRate.Enabled = true;
                    cmbDataBits.Enabled = true;
                    cmbStopBit.Enabled = true;
                    cmbParity.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("请先打开串口！");
            }
        }

        /// <summary>
        /// This does the same as labelS0_Click, using Send9.
        /// </summary>
        private void labelS9_Click(object sender, EventArgs e)
        {
            // The closed-port test here is what lets button_MS_Click pass over this preset with a
            // message once an earlier preset's failure has closed the port.
            if (serialPort.IsOpen)
            {
                Byte[] SendPacket = new Byte[1];
                try
                {
                    if (serialPort.IsOpen)
                    {
                        int len = 0;
                        if (checkBox15.Checked)
                        {

                            string str = System.Text.RegularExpressions.Regex.Replace(Send9.Text, @"\s", "");

                            len = (str.Length - str.Length % 2) / 2;
                            for (int i = 0; i < len; i++)
                            {
                                SendPacket[0] = Convert.ToByte(str.Substring(i * 2, 2), 16);
                                serialPort.Write(SendPacket, 0, 1);
                            }
                            if (str.Length % 2 != 0)
                            {
                                SendPacket[0] = Convert.ToByte(str.Substring(str.Length - 1, 1), 16);
                                serialPort.Write(SendPacket, 0, 1);
                                len++;
                            }
                            if (checkBox14.Checked)
                            {
                                serialPort.WriteLine("");
                                len += 2;
                            }
                        }
                        else
                        {
                            if (checkBox14.Checked)
                            {
                                Encoding encoding = Encoding.GetEncoding("gb2312");
                                byte[] p = encoding.GetBytes(Send9.Text);
                                serialPort.Write(p, 0, p.Length);
                                serialPort.WriteLine("");
                                len = Send9.Text.Length + 2;
                            }
                            else
                            {
                                Encoding encoding = Encoding.GetEncoding("gb2312");
                                byte[] p = encoding.GetBytes(Send9.Text);
                                serialPort.Write(p, 0, p.Length);
                                len = Send9.Text.Length;
                            }

                        }
                        send_count += len;
                        label8.Text = "TX: " + send_count.ToString() + " Bytes";
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("错误：" + ex.Message);
                    serialPort.Close();
                    serialPort = new SerialPort();
                    cmbPort.Items.Clear();
                    cmbPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                    SystemSounds.Beep.Play();
                    btnSwitchSP.Text = "打开串口";
                    btnSwitchSP.BackColor = Color.ForestGreen;

                    cmbPort.Enabled = true;
                    cmbBaudRate.Enabled = true;
                    cmbDataBits.Enabled = true;
                    cmbStopBit.Enabled = true;
                    cmbParity.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("请先打开串口！");
            }
        }

        /// <summary>
        /// This sends textBox_send in the format the s_* radios choose, counted as labelS0_Click
        /// counts. checkBox2 appends a line ending.
        /// </summary>
        private void button_Send_one_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                Byte[] SendPacket = new Byte[1];
                try
                {
                    if (serialPort.IsOpen)
                    {
                        int len = 0;
                        // The s_* radios pick one of three paths; s_ascii has no branch of its own
                        // and falls into the encoded-text path with gb2312.
                        if (s_hex.Checked)
                        {

                            // Same hex parsing as labelS0_Click: "41 4" becomes "414", sent as
                            // 0x41 and then 0x04.
                            string str = System.Text.RegularExpressions.Regex.Replace(textBox_send.Text, @"\s", "");

                            len = (str.Length - str.Length % 2) / 2;
                            for (int i = 0; i < len; i++)
                            {
                                SendPacket[0] = Convert.ToByte(str.Substring(i * 2, 2), 16);
                                serialPort.Write(SendPacket, 0, 1);
                            }
                            if (str.Length % 2 != 0)
                            {
                                SendPacket[0] = Convert.ToByte(str.Substring(str.Length - 1, 1), 16);
                                serialPort.Write(SendPacket, 0, 1);
                                len++;
                            }
                        }
                        else if (s_dex.Checked)
                        {
                            // "1 2 255" writes 0x01, 0x02, 0xFF. A number above 255 makes
                            // Convert.ToByte throw, and bytes written before it stay sent.
                            string[] str = textBox_send.Text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                            for (int i = 0; i < str.Length; i++)
                            {
                                SendPacket[0] = Convert.ToByte(str[i], 10);
                                serialPort.Write(SendPacket, 0, 1);
                            }
                            len = str.Length;
                        }
                        else
                        {
                            // gb2312 is the default, a checked s_unicode switches to UTF-16
                            // little-endian and s_utf8 switches to UTF-8; GetBytes writes no
                            // byte-order mark in any of them.
                            Encoding encoding = Encoding.GetEncoding("gb2312");
                            if (s_unicode.Checked) encoding = Encoding.Unicode;
                            if (s_utf8.Checked) encoding = Encoding.UTF8;
                            byte[] p = encoding.GetBytes(textBox_send.Text);
                            serialPort.Write(p, 0, p.Length);
                            len = textBox_send.Text.Length;
                        }
                        // checkBox2's line ending follows every format here, hex and decimal
                        // included, and counts as 2.
                        if (checkBox2.Checked)
                        {
                            serialPort.WriteLine("");
                            len += 2;
                        }
                        // Timed sends reach this line through timer2_Tick, so every tick adds to
                        // send_count just as a manual send does.
                        send_count += len;
                        label8.Text = "TX: " + send_count.ToString() + " Bytes";
                    }
                }
                catch (Exception ex)
                {
                    // Timed sending stops while the port is still open, or timer2 would go on
                    // sending into the closed port below and raise a message on every tick.
                    checkBox3.Checked = false;
                    MessageBox.Show("错误：" + ex.Message);
                    serialPort.Close();
                    serialPort = new SerialPort();
                    cmbPort.Items.Clear();
                    cmbPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                    SystemSounds.Beep.Play();
                    btnSwitchSP.Text = "打开串口";
                    btnSwitchSP.BackColor = Color.ForestGreen;

                    cmbPort.Enabled = true;
                    cmbBaudRate.Enabled = true;
                    cmbDataBits.Enabled = true;
                    cmbStopBit.Enabled = true;
                    cmbParity.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("请先打开串口！");
            }
        }
    }
    
    
}
