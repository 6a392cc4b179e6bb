/*
 * Opens the device's email apps through a chooser, filled with recipients, subject, body and an
 * optional attachment from the app's files folder. Both public compose methods build a base
 * intent, pass it through ComposeEmailDetail and start the returned chooser from the application
 * context. ComposeEmail stores the email's attachment extension in the static FileExtension, which
 * CreateBaseEmailIntent then uses as the intent type. CanSendEmail builds the same base intent
 * with whatever value was stored last, which is null before any ComposeEmail call.
 */
using Android.Content;
using Android.Net;
using System.Linq;
using Java.IO;
using Bellalin.Mobile.Application.Support.Extensions;
using AndroidX.Core.Content;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Components.Email;
using Bellalin.Mobile.Application.Support.Extensions.Droid;
using Android.OS;

namespace Bellalin.Mobile.Components.Email.Droid
{
    public class DroidEmailComposer: IEmailComposer
    {
        private const string EmailIntentType = "message/rfc822";
        private static string? FileExtension;
        
        /// <summary>
        /// True when at least one installed activity answers the mailto: send-to intent.
        /// </summary>
        public bool CanSendEmail
        {
            get
            {
                var applicationContext = Android.App.Application.Context;
                var packageManager = applicationContext.PackageManager;
                var activities = packageManager.QueryIntentActivities(CreateBaseEmailIntent(), Android.Content.PM.PackageInfoFlags.Activities);

                return activities.Any();
            }
        }

        public void ComposeEmail(Email email)
        {
            FileExtension = email.AttachedFileExtension;
            var emailIntent = CreateBaseEmailIntent();
            var detailedEmailIntent = ComposeEmailDetail(emailIntent, email);

            var context = Android.App.Application.Context;
            context.StartActivity(detailedEmailIntent);
        }

        public void ComposeEmailWithAttachment(Email email)
        {
            var emailIntent = CreateBaseEmailWithAttachmentIntent();
            var detailedEmailIntent = ComposeEmailDetail(emailIntent, email);

            var context = Android.App.Application.Context;
            context.StartActivity(detailedEmailIntent);
        }

        /// <summary>
        /// Null To or Cc lists are skipped, while a null subject or body becomes an empty string.
        /// The intent is wrapped in a chooser, and NewTask goes on the chooser because it is
        /// started from the application context rather than from an activity.
        /// </summary>
        private Intent ComposeEmailDetail(Intent emailIntent, Email email)
        {
            if (email.To != null)
            {
                emailIntent.PutExtra(Intent.ExtraEmail, email.To.ToArray());
            }

            if (email.Cc != null)
            {
                emailIntent.PutExtra(Intent.ExtraCc, email.Cc.ToArray());
            }

            if (email.AttachedFileName != null)
            {
                emailIntent.PutExtra(Intent.ExtraStream, GetFormattedAttachedFile(email.AttachedFileName));
            }

            emailIntent.PutExtra(Intent.ExtraSubject, email.Subject ?? string.Empty);
            emailIntent.PutExtra(Intent.ExtraText, GetFormattedEmailBody(email));

            var emailChooserIntent = Intent.CreateChooser(emailIntent, email.DialogTitle ?? string.Empty);

            emailChooserIntent.AddFlags(ActivityFlags.NewTask);

            return emailChooserIntent;
        }

        /// <summary>
        /// The name is resolved against FilesDir, and the content URI comes from the FileProvider
        /// whose authority equals the package name; the manifest has to declare such a provider
        /// with a path covering the file, or GetUriForFile throws.
        /// </summary>
        private Android.Net.Uri GetFormattedAttachedFile(string attachedFileName)
        {
            var file = new File(Android.App.Application.Context.FilesDir, attachedFileName);

            return FileProvider.GetUriForFile(Android.App.Application.Context,
                                              Android.App.Application.Context.PackageName,
                                              file);
        }

        private static Intent CreateBaseEmailIntent()
        {
            var intent = new Intent(Intent.ActionSendto);
            // GrantReadUriPermission lets the receiving mail app read an attached content URI.
            intent.SetFlags(ActivityFlags.GrantReadUriPermission);
            intent.SetType(FileExtension);
            intent.SetData(Android.Net.Uri.Parse("mailto:"));
            return intent;
        }

        /// <summary>
        /// Uses ActionSend with the message/rfc822 type instead of a mailto: URI, so only apps
        /// accepting that type are offered, and FileExtension is not read here.
        /// </summary>
        private Intent CreateBaseEmailWithAttachmentIntent()
        {
            var intent = new Intent(Intent.ActionSend);
            intent.SetFlags(ActivityFlags.GrantReadUriPermission);
            intent.SetType(EmailIntentType);
            return intent;
        }

        /// <summary>
        /// IsHtml selects ConvertToHtml on the body; otherwise the plain text is wrapped in a Java
        /// string, since the extra is set as a character sequence.
        /// </summary>
        private static Java.Lang.ICharSequence GetFormattedEmailBody(Email email)
        {
            var formattedBody = email.Body ?? string.Empty;

            return email.IsHtml ? formattedBody.ConvertToHtml() : new Java.Lang.String(formattedBody);
        }
    }
}
