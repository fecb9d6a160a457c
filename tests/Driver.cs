/*
 * Shows one PRIBEMEX form and drives it through reflection: Get reads any named field of the form,
 * and Click raises a control's Click event as a user would. A Forms timer started in the
 * constructor closes every other open window every 50 ms and records its text, so modal message
 * boxes do not block a test. Pump runs the message loop for a given time, and Device with Received
 * opens the far end of the serial line once and drains what reached it. Test parallelism is turned
 * off for the assembly because the static serial port and the form's static fields are shared
 * across tests.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Monitor.Tests
{
    /// <summary>
    /// One PRIBEMEX, shown and driven through its controls' own events. Every modal window that
    /// opens meanwhile is read into Messages (and handed to OnDialog) and closed.
    /// </summary>
    public class Driver : IDisposable
    {
        /// <summary>
        /// Covers private and static members, so Get reaches both designer fields and static state.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
        public readonly PRIBEMEX Form = new PRIBEMEX();
        public readonly List<string> Messages = new List<string>();
        public Action<Form> OnDialog;
        /// <summary>
        /// A Forms timer fires on the UI thread, and a modal dialog's own message loop still
        /// dispatches its ticks, so a dialog opened inside a Click handler is closed while Click is
        /// still blocked on it.
        /// </summary>
        readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// Static and never closed, so every test shares one open port and whatever bytes earlier
        /// tests left in its buffers.
        /// </summary>
        static SerialPort device;

        public Driver()
        {
            closer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList())
                {
                    // Message boxes keep their text in this private field; any other window is
                    // recorded by its title instead.
                    FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                    Messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    if (OnDialog != null) OnDialog(f);
                    f.Close();
                }
            };
            closer.Start();
            Form.Show();
            // Gives the newly shown form time to handle its load and paint messages before any
            // test touches it.
            Pump(100);
        }

        public T Get<T>(string name)
        {
            // Throws if the form has no field of that name, since GetField then returns null.
            return (T)typeof(PRIBEMEX).GetField(name, Any).GetValue(Form);
        }

        public void Click(string name)
        {
            // Calls the protected OnClick directly, so the handler and any dialogs it opens have
            // finished by the time Click returns.
            typeof(Control).GetMethod("OnClick", Any).Invoke(Get<Control>(name), new object[] { EventArgs.Empty });
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            // Runs at least one pass even when ms is 0, sleeping 5 ms between passes.
            do { Application.DoEvents(); Thread.Sleep(5); } while (DateTime.Now < end);
        }

        /// <summary>The device's end of the line ($DEVICE from stubs/device.sh).</summary>
        public static SerialPort Device
        {
            get
            {
                if (device == null)
                {
                    device = new SerialPort(Environment.GetEnvironmentVariable("DEVICE"));
                    device.Open();
                }
                return device;
            }
        }

        /// <summary>Everything the device has received so far, after waiting ms.</summary>
        public static byte[] Received(int ms = 300)
        {
            Pump(ms);
            // Reads only what has arrived at this moment; anything later stays for the next call.
            byte[] b = new byte[Device.BytesToRead];
            if (b.Length > 0) Device.Read(b, 0, b.Length);
            return b;
        }

        public void Dispose()
        {
            // The closer stops before the form is disposed, so it cannot tick against a disposed
            // form.
            closer.Dispose();
            Form.Dispose();
        }
    }
}
