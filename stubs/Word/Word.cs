// Stand-in for Microsoft Word automation (Microsoft.Office.Interop.Word), the host program that
// Reporter sends its report to. A plain stand-in, since no Word window opens here: the document
// keeps what it is sent (text pasted from the clipboard, typed text, and a marker line for a
// pasted picture) and writes its text to the file DocumentFile names.
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Word
{
    public interface Document
    {
    }

    public class DocumentClass : Document
    {
        /// <summary>
        /// Where the text of the newest document is written: lanrato-word.txt in the temp folder.
        /// </summary>
        public static readonly string DocumentFile = Path.Combine(Path.GetTempPath(), "lanrato-word.txt");

        internal readonly StringBuilder Text = new StringBuilder();

        internal void Write(string text)
        {
            Text.Append(text);
            File.WriteAllText(DocumentFile, Text.ToString());
        }
    }

    public class Documents
    {
        private readonly ApplicationClass application;

        internal Documents(ApplicationClass application)
        {
            this.application = application;
        }

        /// <summary>
        /// Starts a new empty document, which the selection then writes into.
        /// </summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            DocumentClass doc = new DocumentClass();
            doc.Write("");
            application.Selection.Document = doc;
            return doc;
        }
    }

    public class Font
    {
        public int Bold { get; set; }

        public float Size { get; set; } = 11;
    }

    public class Selection
    {
        internal DocumentClass Document;

        public Font Font { get; } = new Font();

        public void LtrRun()
        {
        }

        public void LtrPara()
        {
        }

        /// <summary>
        /// Inserts the clipboard: its text, or a marker line for a picture.
        /// </summary>
        public void Paste()
        {
            if (Clipboard.ContainsText())
                Document.Write(Clipboard.GetText());
            else if (Clipboard.ContainsImage())
            {
                System.Drawing.Image image = Clipboard.GetImage();
                Document.Write(image != null ? "[picture " + image.Width + "x" + image.Height + "]" + Environment.NewLine : "[picture]" + Environment.NewLine);
            }
        }

        public void SetRange(int Start, int End)
        {
        }

        public void TypeText(string Text)
        {
            Document.Write(Text);
        }
    }

    public class ApplicationClass
    {
        public ApplicationClass()
        {
            Documents = new Documents(this);
        }

        public bool Visible { get; set; }

        public Documents Documents { get; }

        public Selection Selection { get; } = new Selection();
    }
}
