using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace zalsaTec.Tests
{
    /// <summary>
    /// Hosts controls in a shown window and feeds them mouse messages through their own WndProc.
    /// </summary>
    static class Ui
    {
        public static Form Host(params Control[] controls)
        {
            var form = new Form { Width = 600, Height = 400 };
            form.Controls.AddRange(controls);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static void Down(Control c, int x, int y) { Send(c, 0x0201, 1, x, y); }
        public static void Move(Control c, int x, int y, bool pressed = false) { Send(c, 0x0200, pressed ? 1 : 0, x, y); }
        public static void Up(Control c, int x, int y) { Send(c, 0x0202, 0, x, y); }

        public static void Click(Control c, int x, int y)
        {
            Move(c, x, y);
            Down(c, x, y);
            Up(c, x, y);
        }

        /// <summary>Sends a window message (WM_MOUSEMOVE, WM_LBUTTONDOWN, ...) with a client point.</summary>
        public static void Send(Control c, int msg, int wParam, int x, int y)
        {
            // Some controls read the pointer from Cursor.Position rather than from the message.
            Cursor.Position = c.PointToScreen(new System.Drawing.Point(x, y));
            Message m = Message.Create(c.Handle, msg, (IntPtr)wParam, (IntPtr)((y << 16) | (x & 0xFFFF)));
            Call(c, "WndProc", m);
        }

        /// <summary>Calls a non-public method of the control, such as OnMouseEnter.</summary>
        public static object Call(object target, string name, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (mi.Name == name && mi.GetParameters().Length == args.Length)
                    {
                        try { return mi.Invoke(target, args); }
                        catch (TargetInvocationException e) { throw e.InnerException; }
                    }
                }
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }

        /// <summary>Reads a property, public or not.</summary>
        public static object Prop(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                PropertyInfo pi = t.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (pi != null) return pi.GetValue(target, null);
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        /// <summary>The centre of a control's non-public rectangle property, such as PlusRectF.</summary>
        public static System.Drawing.Point Centre(Control c, string rect)
        {
            var r = (System.Drawing.RectangleF)Prop(c, rect);
            return new System.Drawing.Point((int)(r.X + r.Width / 2), (int)(r.Y + r.Height / 2));
        }

        /// <summary>Reads a non-public field.</summary>
        public static object Field(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (fi != null) return fi.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>
        /// Runs open(), which shows a modal dialog of type T, and runs inside(dialog) while that
        /// dialog is up; the dialog is closed afterwards if it is still open.
        /// </summary>
        public static void WhileModal<T>(Action open, Action<T> inside) where T : Form
        {
            Exception error = null;
            bool seen = false;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = null;
                foreach (Form f in Application.OpenForms)
                    if (f is T && f.Visible) dialog = (T)f;
                if (dialog == null) return;
                timer.Stop();
                seen = true;
                try { inside(dialog); }
                catch (Exception ex) { error = ex; }
                if (dialog.Visible) dialog.Close();
            };
            timer.Start();
            open();
            timer.Dispose();
            if (error != null) throw error;
            Assert.True(seen, typeof(T).Name + " was not shown");
        }

        /// <summary>Lets timers and queued messages run for a while.</summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
