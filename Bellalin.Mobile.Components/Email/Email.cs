/*
 * Immutable email description put together through a nested builder. A Builder starts with the
 * recipient addresses, and each setter stores one value and returns the same builder so calls can
 * be chained. Build copies the collected values into a new Email through the private constructor.
 * Values that are never set stay null, or false in the case of IsHtml.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.Components.Email
{
    public class Email
    {
        public IEnumerable<string> To { get; }
        public IEnumerable<string> Cc { get; }
        public string Subject { get; }
        public string Body { get; }
        public bool IsHtml { get; }
        public string DialogTitle { get; }
        public byte[] AttachedFile { get; }
        public string AttachedFileName { get; }
        public string AttachedFileExtension { get; }

        /// <summary>
        /// Private, so instances can be created only by Builder.Build; every optional value
        /// defaults to null.
        /// </summary>
        private Email(IEnumerable<string> to, bool isHtml,
            IEnumerable<string> cc = null, string subject = null, string body = null, string dialogTitle = null,
            byte[] attachedFile = null, string attachedFileName = null, string attachedFileExtension = null)
        {
            To = to;
            Cc = cc;
            Subject = subject;
            Body = body;
            IsHtml = isHtml;
            DialogTitle = dialogTitle;
            AttachedFile = attachedFile;
            AttachedFileName = attachedFileName;
            AttachedFileExtension = attachedFileExtension;
        }

        public class Builder
        {
            private IEnumerable<string> _cc;
            private string _subject;
            private string _body;
            private bool _isHtml;
            private string _dialogTitle;
            private byte[] _attachedFile;
            private string _attachedFileName;
            private string _attachedFileExtension;
            /// <summary>
            /// Fixed when the builder is constructed, so recipients can't be changed afterwards.
            /// </summary>
            private readonly IEnumerable<string> _to;

            public Builder SetAttachedFileExtension(string attachedFileExtension)
            {
                _attachedFileExtension = attachedFileExtension;
                return this;
            }

            public Builder SetAttachedFile(byte[] attachedFile)
            {
                _attachedFile = attachedFile;
                return this;
            }

            public Builder SetAttachedFileName(string attachedFileName)
            {
                _attachedFileName = attachedFileName;
                return this;
            }

            /// <summary>
            /// Calling new Builder() with no addresses stores an empty array, not null; passing an
            /// explicit null array stores null.
            /// </summary>
            public Builder(params string[] to)
            {
                _to = to;
            }

            /// <summary>
            /// Replaces any earlier Cc list rather than appending to it.
            /// </summary>
            public Builder SetCc(params string[] cc)
            {
                _cc = cc;
                return this;
            }

            public Builder SetSubject(string subject)
            {
                _subject = subject;
                return this;
            }

            public Builder SetBody(string body)
            {
                _body = body;
                return this;
            }

            public Builder SetIsHtml(bool isHtml)
            {
                _isHtml = isHtml;
                return this;
            }

            public Builder SetDialogTitle(string dialogTitle)
            {
                _dialogTitle = dialogTitle;
                return this;
            }

            public Email Build()
            {
                // Arrays are passed by reference, not copied, so later changes to a caller's
                // recipient or attachment array show up in the built Email; each Build call
                // returns a new Email that shares those references.
                return new Email(_to, _isHtml, _cc, _subject, _body, _dialogTitle, _attachedFile, _attachedFileName, _attachedFileExtension);
            }
        }
    }
}
