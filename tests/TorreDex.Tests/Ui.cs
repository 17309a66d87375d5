using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

// The tests share one display and answer each other's dialogs through Application.OpenForms,
// so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TorreDex.Tests
{
    /// <summary>
    /// Reaches the designer's private controls and raises their events as the user's input does.
    /// </summary>
    public static class Ui
    {
        public static T Field<T>(object owner, string name)
        {
            FieldInfo f = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)f.GetValue(owner);
        }

        public static void Click(object owner, string menuItem)
        {
            Field<ToolStripItem>(owner, menuItem).PerformClick();
        }

        // Raises a control's event through its protected On... method, so the handlers the
        // designer joined to it run.
        public static void Raise(Control control, string onMethod, EventArgs e)
        {
            MethodInfo m = control.GetType().GetMethod(onMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null);
            m.Invoke(control, new object[] { e });
        }

        public static void Mouse(object owner, string control, string onMethod, float x, float y, MouseButtons button = MouseButtons.Left)
        {
            Raise(Field<Control>(owner, control), onMethod, new MouseEventArgs(button, 1, (int)x, (int)y, 0));
        }

        // Shows the dialog modally, lets fill set its fields once it is shown, then clicks the
        // named button.
        public static DialogResult Confirm(Form dialog, Action fill, string button = "btnOK")
        {
            dialog.Shown += (s, e) =>
            {
                fill();
                Field<Button>(dialog, button).PerformClick();
            };
            return dialog.ShowDialog();
        }

        // Answers each modal dialog the code under test opens, until disposed: answer fills it
        // and sets its DialogResult.
        public static IDisposable Answer(Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal)
                    {
                        answer(form);
                        break;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        // Draws the control and its children with their paint handlers, as paint messages do.
        public static void Draw(Control control)
        {
            if (control.Width > 0 && control.Height > 0)
            {
                using (Bitmap bmp = new Bitmap(control.Width, control.Height))
                {
                    control.DrawToBitmap(bmp, new Rectangle(0, 0, control.Width, control.Height));
                }
            }
            foreach (Control child in control.Controls)
            {
                Draw(child);
            }
        }

        public static T Reset<T>(T view, CPPTController controller, int width, int height) where T : Control
        {
            view.Size = new Size(width, height);
            object o = controller;
            view.GetType().GetMethod("Reset").Invoke(view, new object[] { o });
            return view;
        }
    }
}
