/*
 * Manual test helpers that open a sample RTF file in a RichEdit, read a paragraph-based slice of
 * it through the Text Object Model, and show that text in a message box. Each method makes a range
 * at position 0, moves its ends by paragraph counts, reads Text, and releases the range COM
 * object, all inside the WithITextDocument callback.
 */
namespace RENVETIX.CustomRichEdit.Native
{
    using Native;
    using NativeAPIs;
    using System;
    using System.IO;
    using System.Windows.Forms;

    public class MainTest
    {
        public static void Test(Native.RichEdit rec)
        {
            var fi = new FileInfo(@"C:\Temp\sample.rtf");
            string txt = null;
            rec.Open(fi);
            rec.WithITextDocument(td =>
            {
                var tr = td.Range(0, 0);
                var start = tr.Start;
                var end = tr.End;
                // delta gets the number of paragraphs the end actually moved, which is fewer than
                // 10 if the story ends sooner.
                var delta = tr.MoveEnd(TextObjectModel.TomUnit.Paragraph, 10);
                start = tr.Start;
                end = tr.End;
                txt = tr.Text;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(tr);
            });

            // txt stays null only if the callback never assigned it. Empty range text gets its own
            // message.
            if (txt == null)
                txt = "No ITextDocument available";
            else if (string.IsNullOrEmpty(txt))
                txt = "empty text range";
            MessageBox.Show(txt);
        }
        public static void Test2(Native.RichEdit rec)
        {
            var fi = new FileInfo(@"\\fileserver.example\Shared\Analysis\sample.rtf");
            string txt = null;
            rec.Open(fi);
            rec.WithITextDocument(td =>
            {
                var tr = td.Range(0, 0);
                var start = tr.Start;
                var end = tr.End;
                // Moving the start 37 paragraphs also pushes the end along, because a range cannot
                // start after it ends. The MoveEnd below then extends the range over the following
                // 6 paragraphs.
                int delta = tr.MoveStart(TextObjectModel.TomUnit.Paragraph, 37);
                start = tr.Start;
                end = tr.End;
                delta = tr.MoveEnd(TextObjectModel.TomUnit.Paragraph, 6);
                start = tr.Start;
                end = tr.End;
                txt = tr.Text;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(tr);
            });

            if (txt == null)
                txt = "No ITextDocument available";
            else if (string.IsNullOrEmpty(txt))
                txt = "empty text range";
            MessageBox.Show(txt);
        }
    }
}
