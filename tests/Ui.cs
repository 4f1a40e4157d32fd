using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using BQ2415x11;
using ClassLibrary1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BQ24185.Tests
{
    /// <summary>
    /// Starts the program's main window as Main does, on its own STA thread, and reaches its
    /// private parts by name. Modal dialogs are answered by a Windows Forms timer.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>The chip's I2C address as the program starts with it.</summary>
        public const byte Chip = 0x6B;

        public static void Run(Action body)
        {
            Exception error = null;
            Thread t = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            Assert.True(t.Join(TimeSpan.FromMinutes(2)), "the test hangs");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Shows a new main window, so its Shown handler reads the stand-in's registers.</summary>
        public static BQ2415x11.BQ24185 Start(bool testmode = false, Action<usb_swiss_army_knife> chip = null)
        {
            BQ2415x11.BQ24185 form = new BQ2415x11.BQ24185();
            if (chip != null)
                chip(Usb(form));
            if (testmode)
                Set(form, "enable_test_mode_option", true);
            form.Show();
            Pump();
            return form;
        }

        public static void Pump()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static void Wait(int ms)
        {
            for (int t = 0; t < ms; t += 50)
                Pump();
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, All).SetValue(o, value);
        }

        public static usb_swiss_army_knife Usb(object form)
        {
            return Get<usb_swiss_army_knife>(form, "usb");
        }

        /// <summary>The chip's register bytes at the program's address 0x6B, as the stand-in keeps them.</summary>
        public static byte ChipReg(object form, int reg)
        {
            return Usb(form).ReadI2CByte(Chip, (byte)reg);
        }

        public static void SetChip(object form, int reg, int value)
        {
            Usb(form).WriteI2CByte(Chip, (byte)reg, (byte)value);
        }

        /// <summary>The calls the stand-in has listed in its monitor window.</summary>
        public static string[] Monitor(object form)
        {
            return Find<ListBox>(Usb(form), l => true).Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        /// <summary>Raises a control's Click as a mouse click would (OnClick is protected).</summary>
        public static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", All).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>Raises a control's Validated as leaving it would (OnValidated is protected).</summary>
        public static void Validate(Control c)
        {
            typeof(Control).GetMethod("OnValidated", All).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs act on the next modal window that opens (message box, file or colour dialog),
        /// then returns its caption through the result.
        /// </summary>
        public static Answer OnDialog(Action<Form> act)
        {
            Answer answer = new Answer();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal && f.Visible && !f.InvokeRequired)
                    {
                        timer.Stop();
                        timer.Dispose();
                        answer.Caption = f.Text;
                        act(f);
                        return;
                    }
                }
            };
            timer.Start();
            return answer;
        }

        /// <summary>Presses the button of a modal window that carries this text.</summary>
        public static Answer Press(string text)
        {
            return OnDialog(f => Find<Button>(f, b => b.Text.Replace("&", "") == text).PerformClick());
        }

        public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            return FindAll(parent).OfType<T>().FirstOrDefault(match);
        }

        /// <summary>Picks the n-th base colour of the next colour dialog and presses OK.</summary>
        public static Answer PickColor(int n)
        {
            Answer answer = null;
            answer = OnDialog(f =>
            {
                Control small = FindAll(f).Where(c => c.GetType().Name == "SmallColorControl").ElementAt(n);
                answer.Color = (Color)small.GetType().GetProperty("InternalColor").GetValue(small);
                Click(small);
                Find<Button>(f, b => b.Text == "OK").PerformClick();
            });
            return answer;
        }

        /// <summary>
        /// Types a path into the next file dialog and presses its Open or Save button, after
        /// arming the answer to whatever dialog comes next.
        /// </summary>
        public static Answer ChooseFile(string path, Action next = null)
        {
            return OnDialog(f =>
            {
                if (next != null)
                    next();
                Find<ComboBox>(f, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Find<Button>(f, b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        public static IEnumerable<Control> FindAll(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in FindAll(c))
                    yield return d;
            }
        }

        public class Answer
        {
            public string Caption;
            public Color Color;
        }
    }
}
