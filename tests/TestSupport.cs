/*
 * Test helpers for driving Windows Forms code from xUnit on one thread. They write throwaway
 * mailboxes into unique temporary folders, read, set and call non-public members through
 * reflection, and pump the message loop while waiting. Dialog.Drive and MessageBoxAnswerer both
 * use Windows Forms timers, whose ticks run inside whichever message loop is active, including a
 * modal dialog's; that is how they reach a dialog that blocks the calling code. Parallel test runs
 * are turned off for the assembly, so these loops and Application.OpenForms are never used by two
 * tests at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RaldaZo.Tests
{
    static class TestSupport
    {
        /// <summary>
        /// The default mailbox: an Inbox with two messages, the first plain with one attachment and
        /// the second HTML only, a nested Projects folder with one message, and one item each in
        /// Contacts and Calendar. The tests depend on these counts and subjects.
        /// </summary>
        public const string Mailbox = @"<mailbox name='Test Store'>
  <folder name='Inbox' class='IPF.Note'>
    <message class='IPM.Note' subject='Hello Bob' from='Ann Lee' address='ann@example.com' date='2024-05-01T09:30:00'>
      <to name='Bob Stone' address='bob@example.com'/>
      <cc name='Cy Moss' address='cy@example.com'/>
      <header name='X-Mailer'>Hand</header>
      <body>Plain body text</body>
      <attachment name='note.txt'>aGVsbG8gd29ybGQ=</attachment>
    </message>
    <message class='IPM.Note' subject='Lunch' from='Bob Stone' address='bob@example.com' date='2024-06-02T12:00:00'>
      <to name='Ann Lee' address='ann@example.com'/>
      <html>&lt;p&gt;Lunch at noon&lt;/p&gt;</html>
    </message>
    <folder name='Projects' class='IPF.Note'>
      <message class='IPM.Note' subject='Plan' from='Cy Moss' address='cy@example.com' date='2023-01-15T08:00:00'>
        <to name='Ann Lee' address='ann@example.com'/>
        <body>The plan</body>
      </message>
    </folder>
  </folder>
  <folder name='Contacts' class='IPF.Contact'>
    <message class='IPM.Contact' subject='Dora Field' from='Dora Field' address='dora@example.com'>
      <body>Met at the fair</body>
    </message>
  </folder>
  <folder name='Calendar' class='IPF.Appointment'>
    <message class='IPM.Appointment' subject='Review' from='Ann Lee' address='ann@example.com' date='2024-07-03T14:00:00'>
      <body>Quarterly review</body>
    </message>
  </folder>
</mailbox>";

        public static string NewFolder()
        {
            // A GUID in N format makes each folder name unique.
            string path = Path.Combine(Path.GetTempPath(), "raldazo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        public static string WriteMailbox(string xml = Mailbox)
        {
            // The XML is written under the name Mail.pst in its own new folder, so each mailbox
            // has a separate directory.
            string path = Path.Combine(NewFolder(), "Mail.pst");
            File.WriteAllText(path, xml);
            return path;
        }

        public static T Get<T>(object target, string name)
        {
            // Walks up the base types with DeclaredOnly, so private members declared on a base
            // class are found too; on each level a field is preferred over a property of the same
            // name.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                FieldInfo field = type.GetField(name, flags);
                if (field != null)
                    return (T)field.GetValue(target);
                PropertyInfo property = type.GetProperty(name, flags);
                if (property != null)
                    return (T)property.GetValue(target, null);
            }
            // Reached only when no level declares the member; the exception names the runtime
            // type.
            throw new MissingMemberException(target.GetType().Name, name);
        }

        public static void Set(object target, string name, object value)
        {
            // Unlike Get, only the runtime type is searched, so private members declared on a base
            // class are not found here.
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo field = target.GetType().GetField(name, flags);
            if (field != null)
                field.SetValue(target, value);
            else
                target.GetType().GetProperty(name, flags).SetValue(target, value, null);
        }

        public static object Call(object target, string name, params object[] args)
        {
            // GetMethod with a name alone throws AmbiguousMatchException for overloaded methods;
            // args must match the parameters in order, and exceptions from the method come back
            // wrapped in TargetInvocationException.
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
        }

        /// <summary>Runs the message loop until the condition holds, or fails after the timeout.</summary>
        public static void Pump(Func<bool> done, int milliseconds = 20000)
        {
            // The condition is checked before each pass, so one that already holds returns at
            // once; the timeout is measured in wall-clock time.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done())
            {
                // Checked before pumping, so a condition that becomes true on the last pass still
                // counts.
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }

    static class Dialog
    {
        /// <summary>
        /// Calls open, which shows a modal dialog of type T, and runs the steps against that dialog
        /// from its message loop, one at a time: a step returns false to be tried again later.
        /// </summary>
        public static void Drive<T>(Action open, params Func<T, bool>[] steps) where T : Form
        {
            // next is the index of the step to try, and busy stops a tick from running a step
            // while another tick's step is still running.
            int next = 0;
            bool busy = false;
            // After 60 seconds the dialog is disposed, so open returns and the step count check
            // below fails.
            DateTime end = DateTime.Now.AddSeconds(60);
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    T dialog = null;
                    // Takes the first open form of type T, in the order of OpenForms.
                    foreach (Form form in Application.OpenForms)
                        dialog = dialog ?? form as T;
                    if (busy || dialog == null)
                        return;
                    busy = true;
                    if (DateTime.Now > end)
                        dialog.Dispose();
                    else if (next < steps.Length && steps[next](dialog))
                        next++;
                    busy = false;
                };
                timer.Start();
                // open blocks while the modal dialog runs; the timer is disposed only after it
                // returns.
                open();
            }
            // Every step must have returned true; after a timeout, next falls short.
            Assert.Equal(steps.Length, next);
        }
    }

    /// <summary>
    /// Answers every message box that opens on this thread while it lives, with Yes or OK, and keeps
    /// their texts.
    /// </summary>
    sealed class MessageBoxAnswerer : IDisposable
    {
        /// <summary>
        /// Ticks every 50 ms on the creating thread and also run inside modal loops, so boxes shown
        /// modally are still answered.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        public readonly List<string> Texts = new List<string>();

        public MessageBoxAnswerer()
        {
            timer.Tick += delegate
            {
                // OpenForms is copied into a list first because answering a box closes it and can
                // change the collection while it is being looped over.
                foreach (Form form in new List<Form>(Application.OpenForms.Count > 0 ? EnumerateForms() : new Form[0]))
                {
                    // Boxes are found by their type name, and their text and buttons are read from
                    // private fields, so only message boxes shown through that form type are
                    // answered.
                    if (form.GetType().Name != "MessageBoxForm")
                        continue;
                    Texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                    // Yes/No boxes get Yes and every other box gets OK; setting DialogResult
                    // closes the modal box.
                    form.DialogResult = form.GetType().GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form).Equals(MessageBoxButtons.YesNo) ? DialogResult.Yes : DialogResult.OK;
                }
            };
            timer.Start();
        }

        private static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form form in Application.OpenForms)
                yield return form;
        }

        public void Dispose()
        {
            // Stops answering; boxes opened after this stay open.
            timer.Dispose();
        }
    }
}
