using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using UHFA100_Demo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The reader stand-in linked as COM7 in the working directory, and the real FormMain running on a
    /// UI thread of its own, reached through its fields.
    /// </summary>
    public sealed class App : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        public A100Device.A100Device Device;
        public FormMain Form;
        readonly Thread ui;

        public App(bool open = true)
        {
            Device = new A100Device.A100Device("COM7", File.ReadAllLines("tags.txt"));
            ManualResetEvent shown = new ManualResetEvent(false);
            ui = new Thread(() =>
            {
                Form = new FormMain();
                Form.Shown += (s, e) => shown.Set();
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(shown.WaitOne(20000));
            if (open)
            {
                Click("button_com_open");
                // ">2 096" comes near the end of the reader's answer to ">i".
                Assert.True(Until(() => A100.GetEPC_bit_langth() == "096"));
                Ui(() => { });
            }
        }

        public UHFA100Library.UHFA100API A100 { get { return Get<UHFA100Library.UHFA100API>("A100"); } }

        public T Get<T>(string field)
        {
            return (T)typeof(FormMain).GetField(field, Any).GetValue(Form);
        }

        public T Ui<T>(Func<T> f) { return (T)Form.Invoke(f); }
        public void Ui(Action a) { Form.Invoke(a); }

        public string Text(string field) { return Ui(() => Get<Control>(field).Text); }
        public void Set(string field, string text) { Ui(() => { Get<Control>(field).Text = text; }); }
        public void Check(string field) { Ui(() => { Get<RadioButton>(field).Checked = true; }); }
        public void Select(string field, int index) { Ui(() => { Get<ComboBox>(field).SelectedIndex = index; }); }

        /// <summary>Clicks without waiting, so a message box it opens does not hold the test.</summary>
        public void Click(string field) { Click(() => Get<Button>(field)); }

        /// <summary>Shows the button's tab page first, as a user would, since a hidden button takes no click.</summary>
        void Click(Func<Button> button)
        {
            Form.BeginInvoke((Action)(() =>
            {
                Button b = button();
                for (Control c = b; c != null; c = c.Parent)
                    if (c is TabPage) Get<TabControl>("tbcFunctions").SelectedTab = (TabPage)c;
                b.PerformClick();
            }));
            Ui(() => { });
        }

        /// <summary>Clicks a button that InitializeComponent keeps in a local, found by its caption.</summary>
        public void ClickText(string caption, string container = null)
        {
            Click(() => All(container == null ? Form : Get<Control>(container)).OfType<Button>().Single(b => b.Text == caption));
        }

        public static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        /// <summary>Raises a protected On... method of a control, as a user's input would.</summary>
        public void Raise(string field, string method, EventArgs e)
        {
            Ui(() => { typeof(Control).GetMethod(method, Any).Invoke(Get<Control>(field), new object[] { e }); });
        }

        public string[] Rows(int column)
        {
            return Ui(() => Get<ListView>("dsmListView_ivt").Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray());
        }

        /// <summary>Waits for a message box, answers it and gives back "caption: text".</summary>
        public string Message(DialogResult answer = DialogResult.OK, int ms = 8000)
        {
            Form box = null;
            Assert.True(Until(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null, ms));
            string text = box.Text + ": " + box.GetType().GetField("msgbox_text", Any).GetValue(box);
            box.Invoke((Action)(() => box.DialogResult = answer));
            // Mono takes the box out of OpenForms at once, but runs its modal loop until the handle is
            // gone; a Close that comes inside that loop would never end the form's own loop.
            Until(() => !box.IsHandleCreated);
            return text;
        }

        /// <summary>Waits for a file dialog and answers it with a path and a file type.</summary>
        public void FileDialog(string path, int type = 0)
        {
            Form form = null;
            Assert.True(Until(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm")) != null));
            object dialog = form.GetType().GetField("owner", Any).GetValue(form);
            Func<string, object> field = name => typeof(FileDialog).GetField(name, Any).GetValue(dialog);
            // Mono lists the folder on a worker thread; closing the dialog under it can crash the runtime.
            object vfs = field("vfs");
            Until(() => { Thread worker = (Thread)vfs.GetType().GetField("worker", Any).GetValue(vfs); return worker == null || !worker.IsAlive; });
            form.Invoke((Action)(() =>
            {
                ((ComboBox)field("fileTypeComboBox")).SelectedIndex = type;
                ((ComboBox)field("fileNameComboBox")).Text = path;
                ((Button)field("openSaveButton")).PerformClick();
            }));
            Until(() => !form.IsHandleCreated);
        }

        public static bool Until(Func<bool> condition, int ms = 5000)
        {
            return Reader.Until(condition, ms);
        }

        public bool Received(string line, int ms = 5000)
        {
            return Until(() => Device.Received.Contains(line), ms);
        }

        public void Dispose()
        {
            // A form whose handle is already gone has nothing left to close, and Invoke on it throws.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != Form && f.IsHandleCreated).ToList())
                f.Invoke((Action)f.Close);
            Form.Invoke((Action)Form.Close);
            ui.Join(10000);
            Device.Dispose();
        }
    }
}
