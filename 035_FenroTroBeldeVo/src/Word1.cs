/*
 * Wraps a word-processor automation object so callers can open, save and close documents by
 * passing plain values. Each method packs its arguments into an object array and hands it to
 * InvokeMethod together with a member name from the base class. Open acts on _Documents, while
 * SaveAs and Close act on the object that Open returned, so a document is opened first. The
 * three-argument SaveAs takes its format number from wdSaveFormat.
 */
using System.Reflection;

namespace FenroTro.BeldeVo
{
    public class Word1 : Application
    {
        object _Documents;

        public Word1() : base("Word.Application")
        {
            _Documents = Property["Documents"];
        }

        public object Open(string FileName)
        {
            return InvokeMethod(method_Open, _Documents, new object[] { FileName });
        }

        public object Open(string FileName, bool _readonly)
        {
            // Arguments are positional, so Missing.Value fills the second slot to leave it at its
            // default, and the read-only flag lands third.
            return InvokeMethod(method_Open, _Documents, new object[] { FileName, System.Reflection.Missing.Value, _readonly });
        }

        public void SaveAs(object Document, string FileName)
        {

            InvokeMethod(method_SaveAs, Document, new object[] { FileName });
        }

        public void SaveAs(object Document, string FileName, int FileFormat)
        {

            // FileFormat goes in the second positional slot and should be a value from
            // wdSaveFormat; the overload above sends the file name alone.
            InvokeMethod(method_SaveAs, Document, new object[] { FileName, FileFormat });
        }

        public void Close(object Document)
        {
            // 0 is wdDoNotSaveChanges.
            InvokeMethod(method_Close, Document, new object[] { 0 });
        }

        /// <summary>
        /// The class is abstract and has only a protected constructor, so it is never instantiated
        /// and only holds format constants. Because it is nested in a subclass of Application, its
        /// initializers can call the protected wdFormatInt.
        /// </summary>
        public abstract class wdSaveFormat
        {

            public static int wdFormatDocument = wdFormatInt(0);
            public static int wdFormatTemplate = wdFormatInt(1);
            public static int wdFormatText = wdFormatInt(2);
            public static int wdFormatTextLineBreaks = wdFormatInt(3);
            public static int wdFormatDOSText = wdFormatInt(4);
            public static int wdFormatDOSTextLineBreaks = wdFormatInt(5);
            public static int wdFormatRTF = wdFormatInt(6);
            public static int wdFormatUnicodeText = wdFormatInt(7);
            /// <summary>
            /// This entry gets the same input as wdFormatUnicodeText, so the two names always hold
            /// equal values.
            /// </summary>
            public static int wdFormatEncodedText = wdFormatInt(7);
            public static int wdFormatHTML = wdFormatInt(8);
            public static int wdFormatWebArchive = wdFormatInt(9);
            public static int wdFormatFilteredHTML = wdFormatInt(10);
            public static int wdFormatXML = wdFormatInt(11);
            public static int wdFormatXMLDocument = wdFormatInt(12);
            public static int wdFormatXMLDocumentMacroEnabled = wdFormatInt(13);
            public static int wdFormatXMLTemplate = wdFormatInt(14);
            public static int wdFormatXMLTemplateMacroEnabled = wdFormatInt(15);
            public static int wdFormatDocumentDefault = wdFormatInt(16);
            public static int wdFormatPDF = wdFormatInt(17);
            public static int wdFormatXPS = wdFormatInt(18);
            public static int wdFormatFlatXML = wdFormatInt(19);
            public static int wdFormatFlatXMLMacroEnabled = wdFormatInt(20);
            public static int wdFormatFlatXMLTemplate = wdFormatInt(21);
            public static int wdFormatFlatXMLTemplateMacroEnabled = wdFormatInt(22);

            protected wdSaveFormat()
            {
            }
        }
    }
}
