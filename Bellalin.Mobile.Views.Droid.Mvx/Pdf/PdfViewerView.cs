/*
 * Activity that shows a PDF from an in-memory byte array in an SfPdfViewer, with a toolbar as the
 * action bar whose title follows DocumentName. OnCreate picks one of two layouts by the
 * primary-header flag and looks up the viewer. Assigning a non-null DocumentData then loads it
 * right away, so SetIsPrimaryHeader must be called before OnCreate and DocumentData set after it.
 */
using System.IO;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using Bellalin.Mobile.ViewModels.Mvx;
using Syncfusion.SfPdfViewer.Android;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pdf
{
    public class PdfViewerView<TViewModel> : BaseView<TViewModel>
        where TViewModel : BaseViewModel
    {
        private byte[] _documentData;
        private string _documentName;

        public byte[] DocumentData
        {
            get => _documentData;
            set
            {
                _documentData = value;

                // Assigning null only clears the field and leaves any document already shown in
                // the viewer.
                if (_documentData != null)
                {
                    LoadPdfContent();
                }
            }
        }

        public string DocumentName
        {
            get => _documentName;
            set
            {
                _documentName = value;

                // Before OnCreate installs the toolbar, the name is only stored, and nothing later
                // copies it into the title.
                if (SupportActionBar != null)
                {
                    SupportActionBar.Title = _documentName;
                }
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(_isPrimaryHeader ? Resource.Layout.pdf_viewer_primary_view : Resource.Layout.pdf_viewer_secondary_view);

            var toolBar = FindViewById<Toolbar>(Resource.Id.ToolbarPdfViewer);
            SetSupportActionBar(toolBar);

            SupportActionBar?.SetDisplayHomeAsUpEnabled(true);

            _pdfViewer = FindViewById<SfPdfViewer>(Resource.Id.PdfViewer);
            _pdfViewer.Toolbar.Enabled = false;
        }

        public void SetIsPrimaryHeader(bool isPrimaryHeader) => _isPrimaryHeader = isPrimaryHeader;

        private void LoadPdfContent()
        {
            var mem = new MemoryStream(DocumentData);
            _pdfViewer.LoadDocument(mem);
        }

        private bool _isPrimaryHeader = true;
        private SfPdfViewer _pdfViewer;
    }
}
