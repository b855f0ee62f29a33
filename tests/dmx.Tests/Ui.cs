using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace dmx.Tests
{
    /// <summary>
    /// Drives the forms as a user would: runs the test on a thread of its own with the main window
    /// shown, clicks buttons, and answers the modal messages and file dialogs from a timer.
    /// </summary>
    public static class Ui
    {
        public static void Run(Action<DockFrmMain> test)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                var main = new DockFrmMain();
                try
                {
                    main.Show();
                    Application.DoEvents();
                    test(main);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    main.Close();
                    main.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                throw new Exception("UI test failed", error);
            }
        }

        public static T Get<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Clicks the named button and returns the texts of the messages that came up meanwhile,
        /// each closed with its button; a file dialog gets filePath and is accepted.
        /// </summary>
        public static List<string> Click(object form, string button, string filePath = null, Func<Form, bool> answer = null)
        {
            var seen = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (open.Visible && (answer == null || !answer(open)))
                    {
                        Answer(open, seen, filePath);
                    }
                }
            };
            timer.Start();
            object item = Get<object>(form, button);
            if (item is Button)
            {
                ((Button)item).PerformClick();
            }
            else
            {
                ((ToolStripItem)item).PerformClick();
            }
            timer.Stop();
            Application.DoEvents();
            return seen;
        }

        /// <summary>
        /// Pumps the UI thread until a message has come up and been answered, or the time is out.
        /// A timer answers it, also from within the message's own modal loop.
        /// </summary>
        public static List<string> WaitForMessage(int milliseconds)
        {
            var seen = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                {
                    Answer(open, seen, null);
                }
            };
            timer.Start();
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (seen.Count == 0 && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            timer.Stop();
            return seen;
        }

        /// <summary>
        /// Raises a protected On... event method of a control, as a user's action would.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }

        /// <summary>
        /// Presses the left button on a slider at y, drags it to y, and lets go.
        /// </summary>
        public static void Drag(Control slider, int y)
        {
            Raise(slider, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, slider.Width / 2, y, 0));
            Raise(slider, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, slider.Width / 2, y, 0));
            Raise(slider, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, slider.Width / 2, y, 0));
        }

        private static void Answer(Form open, List<string> seen, string filePath)
        {
            var message = open as Message;
            if (message != null)
            {
                seen.Add(message.Content);
                message.Close();
            }
            else if (open.GetType().Name == "MessageBoxForm")
            {
                seen.Add(Get<string>(open, "msgbox_text"));
                open.Close();
            }
            else if (open.GetType().Name == "DialogForm" && filePath != null)
            {
                List<Control> controls = All(open);
                controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = filePath;
                controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save").PerformClick();
            }
        }

        private static List<Control> All(Control parent)
        {
            var list = new List<Control>();
            foreach (Control child in parent.Controls)
            {
                list.Add(child);
                list.AddRange(All(child));
            }
            return list;
        }
    }
}
