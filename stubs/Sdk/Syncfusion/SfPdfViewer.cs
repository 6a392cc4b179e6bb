// Stand-in for Syncfusion.SfPdfViewer.Android's SfPdfViewer (Syncfusion packages are not served here):
// a view that keeps the loaded document's bytes and its built-in toolbar's switch; nothing is drawn.
using System;
using System.IO;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Syncfusion.SfPdfViewer.Android
{
    public class SfPdfViewer : FrameLayout
    {
        public SfPdfViewer(Context context) : base(context) { }
        public SfPdfViewer(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected SfPdfViewer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public PdfViewerToolbar Toolbar { get; } = new PdfViewerToolbar();

        /// <summary>The bytes of the document last loaded.</summary>
        public byte[] Document { get; private set; }

        public void LoadDocument(Stream stream)
        {
            using var copy = new MemoryStream();
            stream.CopyTo(copy);
            Document = copy.ToArray();
        }
    }

    public class PdfViewerToolbar
    {
        public bool Enabled { get; set; } = true;
    }
}
