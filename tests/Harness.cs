using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DORDARIO.ECR.CsECRCV17.Tests
{
    /// <summary>
    /// The main window as Program starts it, over a data folder of the test's own (CV17_DATA),
    /// with the stand-ins' stderr log caught in a file, and every modal box and file dialog it
    /// opens answered from the test: boxes are recorded and closed, file dialogs take the next
    /// path of SavePaths (none: cancel), other dialogs go to OnDialog.
    /// </summary>
    internal sealed class Harness : IDisposable
    {
        public static readonly Encoding ShiftJis = Encoding.GetEncoding("Shift_JIS");

        public readonly string Data;
        public ToolMainForm Form;
        public readonly List<string> Boxes = new List<string>();
        public readonly List<string> SuggestedNames = new List<string>();
        public readonly Queue<string> SavePaths = new Queue<string>();
        public Action<Form> OnDialog;

        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private readonly string logPath;
        private readonly int savedStderr;

        public Harness(string standIn)
        {
            Data = Path.Combine(Path.GetTempPath(), "cv17test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Data);
            Environment.SetEnvironmentVariable("CV17_DATA", Data);
            Write("StandIn.ini", standIn);

            logPath = Path.Combine(Data, "stand-in.log");
            savedStderr = dup(2);
            int fd = open(logPath, 0x1 | 0x40 | 0x200, Convert.ToInt32("644", 8));
            dup2(fd, 2);
            close(fd);

            timer.Interval = 50;
            timer.Tick += delegate { AnswerDialogs(); };
        }

        /// <summary>A register in use: StandIn.ini and Current.ini both name it.</summary>
        public static Harness WithRegister(string flags = "ScanningPLU=1\nSheetKey=1\n")
        {
            string ini = "Register=REG-TEST\nStore=テスト店\nSDFuncType=2\n" + flags;
            Harness h = new Harness(ini);
            h.Write("Current.ini", ini);
            return h;
        }

        /// <summary>Makes tz (a zone name, or null for the machine's own) the local time zone.</summary>
        public static void UseTimeZone(string tz)
        {
            Environment.SetEnvironmentVariable("TZ", tz);
            TimeZoneInfo.ClearCachedData();
        }

        public string XZ
        {
            get { return Path.Combine(Data, "REG-TEST/XZ"); }
        }

        /// <summary>What the stand-ins have logged so far.</summary>
        public string Log
        {
            get
            {
                using (FileStream fs = new FileStream(logPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader sr = new StreamReader(fs))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        /// <summary>Writes a file of the data folder: UTF-8 for the stand-ins' ini files, else Shift_JIS as the register writes.</summary>
        public string Write(string rel, string text)
        {
            string path = Path.Combine(Data, rel);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text, rel.EndsWith(".ini") ? new UTF8Encoding(false) : ShiftJis);
            return path;
        }

        public ToolMainForm Start()
        {
            Form = new ToolMainForm();
            timer.Start();
            Form.Show();
            Pump();
            return Form;
        }

        public void Pump()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Pumps the window's messages until done holds, for at most five seconds.</summary>
        public bool WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!done() && DateTime.Now < end)
            {
                Pump();
            }
            return done();
        }

        public static T Get<T>(object owner, string field)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                {
                    return (T)f.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        /// <summary>A field of the main window.</summary>
        public T Field<T>(string field)
        {
            return Get<T>(Form, field);
        }

        /// <summary>Clicks the button field of owner (the main window when null) as a user would.</summary>
        public void Click(string button, object owner = null)
        {
            Get<Button>(owner ?? Form, button).PerformClick();
            Pump();
        }

        /// <summary>Raises MouseUp on control, as the end of a user's click.</summary>
        public static void MouseUp(Control control)
        {
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        }

        private void AnswerDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form == Form || !form.Visible)
                {
                    continue;
                }
                string type = form.GetType().Name;
                if (type == "MessageBoxForm")
                {
                    Boxes.Add(Get<string>(form, "msgbox_text"));
                    form.Close();
                }
                else if (type == "DialogForm")
                {
                    FileDialog dialog = Get<FileDialog>(form, "owner");
                    SuggestedNames.Add(dialog.FileName);
                    if (SavePaths.Count == 0)
                    {
                        form.Close();
                        continue;
                    }
                    Get<ComboBox>(dialog, "fileNameComboBox").Text = SavePaths.Dequeue();
                    Get<Button>(dialog, "openSaveButton").PerformClick();
                }
                else if (OnDialog != null)
                {
                    OnDialog(form);
                }
                else
                {
                    form.Close();
                }
            }
        }

        public void Dispose()
        {
            timer.Stop();
            if (Form != null)
            {
                Form.Dispose();
            }
            Pump();
            dup2(savedStderr, 2);
            close(savedStderr);
            Directory.Delete(Data, true);
        }

        [DllImport("libc")]
        private static extern int dup(int fd);

        [DllImport("libc")]
        private static extern int dup2(int fd, int fd2);

        [DllImport("libc")]
        private static extern int open(string path, int flags, int mode);

        [DllImport("libc")]
        private static extern int close(int fd);
    }
}
