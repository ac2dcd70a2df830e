using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PDFSMPro;
using PdfSharp.Pdf;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PDFSMPro.Tests
{
    /// <summary>
    /// Creates Form1 as Program does, shows it, and works its controls as a user would. Message
    /// boxes shown during an action are noted ("caption: text") and closed by a timer.
    /// </summary>
    public abstract class FormFixture : IDisposable
    {
        protected readonly Form1 form = new Form1();
        protected readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

        protected FormFixture()
        {
            Program.SetUpFonts();
        }

        /// <summary>Starts the window, with a path as the command line would hand it on.</summary>
        protected void Start(string pdfFilePath = "")
        {
            this.form.PDFFilePath = pdfFilePath;
            this.form.Show();
        }

        protected T Get<T>(string name) where T : Control
        {
            return (T)this.form.Controls.Find(name, true)[0];
        }

        protected ListView List
        {
            get { return this.Get<ListView>("listView1"); }
        }

        /// <summary>The first letters of the listed file names, in the list's order.</summary>
        protected string Order
        {
            get { return string.Join("", this.List.Items.Cast<ListViewItem>().Select(r => r.SubItems[1].Text[0])); }
        }

        /// <summary>
        /// Runs the action and returns the message boxes it showed. A file or folder dialog that
        /// it opens is answered as a user does: the names typed in, if any, then its OK button.
        /// </summary>
        protected List<string> Boxes(Action action, string typed = null)
        {
            List<string> seen = new List<string>();
            FieldInfo text = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic).GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().ToArray().Where(f => f != this.form && f.Visible))
                {
                    if (box.GetType() == text.DeclaringType)
                    {
                        seen.Add(box.Text + ": " + text.GetValue(box));
                        box.Close();
                        continue;
                    }
                    if (typed != null)
                    {
                        FindAll<ComboBox>(box).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = typed;
                    }
                    box.AcceptButton.PerformClick();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        private static IEnumerable<T> FindAll<T>(Control parent) where T : Control
        {
            return parent.Controls.Cast<Control>().SelectMany(c => (c is T ? new[] { (T)c } : new T[0]).Concat(FindAll<T>(c)));
        }

        /// <summary>A component of the form that is no control, such as a dialog or a menu item.</summary>
        protected T Field<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.form);
        }

        protected List<string> Click(string button)
        {
            return this.Boxes(() => this.Get<Button>(button).PerformClick());
        }

        /// <summary>Writes a PDF whose pages, numbered from first, are 100 + their number points wide.</summary>
        protected string MakePdf(string name, int pages, int first = 1, string title = null)
        {
            PdfDocument document = new PdfDocument();
            for (int i = first; i < first + pages; i++)
            {
                document.AddPage().Width = PdfSharp.Drawing.XUnit.FromPoint(100 + i);
            }
            if (title != null)
            {
                document.Info.Title = title;
            }
            string path = Path.Combine(this.dir, name);
            document.Save(path);
            return path;
        }

        /// <summary>The source page numbers of a written PDF, read back from the page widths.</summary>
        protected static int[] Pages(string path)
        {
            using (PdfDocument document = PdfSharp.Pdf.IO.PdfReader.Open(path, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import))
            {
                return document.Pages.Cast<PdfPage>().Select(p => (int)Math.Round(p.Width.Point) - 100).ToArray();
            }
        }

        protected string MakeImage(string name)
        {
            string path = Path.Combine(this.dir, name);
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(100, 50))
            {
                bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        /// <summary>A right click on the list at the point, as the list hands it to its handler.</summary>
        protected void RightClick(int x, int y)
        {
            MethodInfo click = typeof(Form1).GetMethod("listView1_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
            click.Invoke(this.form, new object[] { this.List, new MouseEventArgs(MouseButtons.Right, 1, x, y, 0) });
        }

        /// <summary>Adds files to the list as a drop on it does.</summary>
        protected void Drop(params string[] paths)
        {
            MethodInfo drop = typeof(Form1).GetMethod("listView1_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance);
            DataObject data = new DataObject(DataFormats.FileDrop, paths);
            drop.Invoke(this.form, new object[] { this.List, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
        }

        public void Dispose()
        {
            this.form.Dispose();
            Directory.Delete(this.dir, true);
        }
    }
}
