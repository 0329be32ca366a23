using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IXTEVEL.Tests
{
    /// <summary>
    /// Runs a test body on its own STA thread, as the program runs on its UI thread, and answers the
    /// modal windows that open meanwhile: message boxes (texts kept in Messages; YesNo boxes take the
    /// next of Answers, Yes when none is queued), file dialogs (FileName typed in, or cancelled when
    /// null) and the colour dialog (ColorChoice). Before each body the bench and its instruments are
    /// reset and the program folder's settings are put back as shipped.
    /// </summary>
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        public static string FileName;
        public static Color ColorChoice = Color.Empty;

        public static string Folder
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public static void Run(Action body)
        {
            Messages.Clear();
            Answers.Clear();
            FileName = null;
            ColorChoice = Color.Empty;
            Stubs.Bench.Reset();
            File.Copy(Path.Combine(Folder, "SysParam.shipped.ini"), Path.Combine(Folder, "SysParam.ini"), true);
            File.Delete(Path.Combine(Folder, "IDA4UParam.ini"));

            Exception error = null;
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => AnswerOpenWindows();
                timer.Start();
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                timer.Stop();
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(10)))
                throw new TimeoutException("The test body did not end.");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Pumps the UI thread for the given time, as the program does while it waits.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Calls a private member (a handler or method) of the program's object.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return info.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// Raises a private Click handler with empty event arguments.
        /// </summary>
        public static void Click(object target, string handler)
        {
            Call(target, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// A private field of the program's object (a control or a value).
        /// </summary>
        public static T Get<T>(object target, string field)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (info != null)
                    return (T)info.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        private static void AnswerOpenWindows()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                string kind = form.GetType().Name;
                if (kind == "MessageBoxForm")
                {
                    Messages.Add((string)Field(form, "msgbox_text"));
                    MessageBoxButtons buttons = (MessageBoxButtons)Field(form, "msgbox_buttons");
                    DialogResult answer = DialogResult.OK;
                    if (buttons == MessageBoxButtons.YesNo)
                        answer = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.Yes;
                    form.DialogResult = answer;
                }
                else if (kind == "DialogForm" && form.Visible)
                {
                    object owner = Field(form, "owner");
                    if (owner is FileDialog && FileName != null)
                    {
                        ((ComboBox)Field(owner, "fileNameComboBox")).Text = FileName;
                        FileName = null;
                        ((Button)Field(owner, "openSaveButton")).PerformClick();
                    }
                    else if (owner is ColorDialog && ColorChoice != Color.Empty)
                    {
                        ((ColorDialog)owner).Color = ColorChoice;
                        form.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        form.DialogResult = DialogResult.Cancel;
                    }
                }
            }
        }

        private static object Field(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                if (info != null)
                    return info.GetValue(target);
            }
            return null;
        }
    }
}
