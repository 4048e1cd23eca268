/*
 * Run starts a 50 ms timer before calling the handler, so ticks keep firing inside any modal
 * dialog's message loop. Each tick passes the newest visible modal form to the next answer.
 * OpenFile and Press build answers, Click and Field reach private handlers and controls by
 * reflection, and Open clicks a main-menu entry and returns the resulting MDI child.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: runs a handler and answers each modal dialog
    /// that it opens, in turn.
    /// </summary>
    public static class Ui
    {
        public static void Run(Action action, params Action<Form>[] answers)
        {
            int next = 0;
            Form answered = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    // Remembering the last answered form stops one dialog being answered twice
                    // while it is still closing. Once the answers run out, any further dialogs are
                    // left for the handler to block on.
                    if (modal == null || modal == answered || next >= answers.Length) return;
                    answered = modal;
                    answers[next++](modal);
                };
                timer.Start();
                action();
            }
            // Fails if the handler returned before every expected dialog appeared. With two
            // answers and only one dialog, next ends at 1.
            Assert.Equal(answers.Length, next);
        }

        public static Action<Form> OpenFile(string path)
        {
            return dialog =>
            {
                // The file-name box is taken to be the only combo box with empty text; Single
                // throws if there is none or more than one.
                Descendants(dialog).OfType<ComboBox>().Single(c => c.Text == "").Text = path;
                Descendants(dialog).OfType<Button>().Single(b => b.Text == "Open").PerformClick();
            };
        }

        public static Action<Form> Press(DialogResult result)
        {
            return dialog => dialog.DialogResult = result;
        }

        /// <summary>Calls a form's event handler, as a click on the control named sender would.</summary>
        public static void Click(Form form, string handler, string sender)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<Control>(form, sender), EventArgs.Empty });
            Application.DoEvents();
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Unlike the helper in StartTests, this skips the root control and yields only its
        /// descendants.
        /// </summary>
        public static IEnumerable<Control> Descendants(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in Descendants(child)) yield return d;
            }
        }

        /// <summary>Opens a form from the main form's menu and returns it.</summary>
        public static T Open<T>(Express.frmMain main, string title) where T : Form
        {
            main.menu_main.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Single(m => m.Text == title).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }
    }
}
