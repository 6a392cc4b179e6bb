// Stand-in for Mono.Android's Android.App dialogs and system services: Dialog and AlertDialog (showing one
// records it with the host; the host can press its buttons), DatePickerDialog, notifications (recorded as
// shown), PendingIntent, KeyguardManager, Service.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Hosting;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    /// <summary>
    /// Dialogs and notifications are not drawn: Show and NotificationManager.Notify hand a text
    /// summary and the object to AndroidHost.Record, and AlertDialog.Press lets the host click a
    /// button, running its handler and then dismissing, which Android itself has no method for.
    /// </summary>
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        readonly Context context;
        Window window;
        View content;

        public Dialog(Context context) { this.context = context; }
        /// <summary>
        /// The theme resource id is ignored in this stub, while Android styles the dialog's window
        /// with it.
        /// </summary>
        public Dialog(Context context, int themeResId) : this(context) { }
        protected Dialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context => context;
        public Window Window => window ??= new Window(context);
        public bool IsShowing { get; private set; }
        public bool Cancelable { get; private set; } = true;
        public bool CanceledOnTouchOutside { get; private set; } = true;
        public string Title { get; protected set; }
        public View ContentView => content;

        IDialogInterfaceOnDismissListener dismissListener;
        IDialogInterfaceOnCancelListener cancelListener;

        public void SetCancelable(bool flag) => Cancelable = flag;
        public void SetCanceledOnTouchOutside(bool cancel) => CanceledOnTouchOutside = cancel;
        public void SetTitle(string title) => Title = title;
        public void SetTitle(int titleId) => Title = context.GetString(titleId);
        public void SetContentView(View view) { content = view; Window.DecorView = view; }
        public void SetContentView(int layoutResID) => SetContentView(LayoutInflater.From(context).Inflate(layoutResID, null));
        public void SetOnDismissListener(IDialogInterfaceOnDismissListener l) => dismissListener = l;
        public void SetOnCancelListener(IDialogInterfaceOnCancelListener l) => cancelListener = l;
        public T FindViewById<T>(int id) where T : View => content?.FindViewById<T>(id);

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnStop() { }
        bool created;

        public virtual void Show()
        {
            if (!created) { created = true; OnCreate(null); }
            IsShowing = true;
            OnStart();
            content?.DispatchAttached(true);
            AndroidHost.Record("dialog", Describe(), this);
        }

        protected virtual string Describe() => Title ?? GetType().Name;

        public virtual void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            OnStop();
            content?.DispatchAttached(false);
            dismissListener?.OnDismiss(this);
        }

        public virtual void Cancel()
        {
            if (!IsShowing) return;
            cancelListener?.OnCancel(this);
            Dismiss();
        }

        public void Hide() => IsShowing = false;

        public virtual void OnBackPressed() { if (Cancelable) Cancel(); }
    }

    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    public class AlertDialog : Dialog
    {
        internal string message;
        internal readonly Dictionary<DialogButtonType, (string text, EventHandler<DialogClickEventArgs> handler)> buttons = new Dictionary<DialogButtonType, (string, EventHandler<DialogClickEventArgs>)>();

        protected internal AlertDialog(Context context) : base(context) { }
        protected internal AlertDialog(Context context, int themeResId) : base(context, themeResId) { }

        public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler) => buttons[(DialogButtonType)whichButton] = (text, handler);

        /// <summary>Presses one of the dialog's buttons, as the user would; the dialog then closes.</summary>
        public void Press(DialogButtonType which)
        {
            if (buttons.TryGetValue(which, out var b)) b.handler?.Invoke(this, new DialogClickEventArgs((int)which));
            Dismiss();
        }

        public IReadOnlyDictionary<DialogButtonType, string> ButtonTexts
        {
            get { var d = new Dictionary<DialogButtonType, string>(); foreach (var kv in buttons) d[kv.Key] = kv.Value.text; return d; }
        }

        public string Message => message;

        protected override string Describe()
        {
            var parts = new List<string>();
            if (Title != null) parts.Add(Title);
            if (message != null) parts.Add(message);
            foreach (var kv in buttons) parts.Add("[" + kv.Key + ": " + kv.Value.text + "]");
            return string.Join(" | ", parts);
        }

        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            readonly int theme;
            string title, message;
            View view;
            bool cancelable = true;
            readonly Dictionary<DialogButtonType, (string, EventHandler<DialogClickEventArgs>)> buttons = new Dictionary<DialogButtonType, (string, EventHandler<DialogClickEventArgs>)>();

            public Builder(Context context) { this.context = context; }
            public Builder(Context context, int themeResId) { this.context = context; theme = themeResId; }

            public Context Context => context;
            public Builder SetTitle(string value) { title = value; return this; }
            public Builder SetTitle(int value) { title = context.GetString(value); return this; }
            public Builder SetView(View value) { view = value; return this; }
            public Builder SetView(int layoutResId) { view = LayoutInflater.From(context).Inflate(layoutResId, null); return this; }
            public Builder SetCancelable(bool value) { cancelable = value; return this; }
            public Builder SetMessage(string value) { message = value; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { buttons[DialogButtonType.Positive] = (text, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { buttons[DialogButtonType.Negative] = (text, handler); return this; }
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { buttons[DialogButtonType.Neutral] = (text, handler); return this; }

            internal virtual AlertDialog NewDialog(Context context, int theme) => new AlertDialog(context, theme);

            public AlertDialog Create()
            {
                var d = NewDialog(context, theme);
                d.SetTitle(title);
                d.message = message;
                if (view != null) d.SetContentView(view);
                d.SetCancelable(cancelable);
                foreach (var kv in buttons) d.buttons[kv.Key] = kv.Value;
                return d;
            }

            public AlertDialog Show()
            {
                var d = Create();
                d.Show();
                return d;
            }
        }
    }

    public class DatePickerDialog : AlertDialog
    {
        readonly EventHandler<DateSetEventArgs> callback;

        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : this(context, 0, callBack, year, monthOfYear, dayOfMonth) { }

        public DatePickerDialog(Context context, int theme, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context, theme)
        {
            callback = callBack;
            DatePicker = new DatePicker(context);
            DatePicker.UpdateDate(year, monthOfYear, dayOfMonth);
            SetContentView(DatePicker);
            // The button labels are fixed English text here; Android takes them from its localized
            // resources.
            SetButton((int)DialogButtonType.Positive, "OK", (s, e) => callback?.Invoke(this, new DateSetEventArgs(DatePicker.DateTime)));
            SetButton((int)DialogButtonType.Negative, "Cancel", null);
        }

        public DatePicker DatePicker { get; }
        public void UpdateDate(int year, int month, int dayOfMonth) => DatePicker.UpdateDate(year, month, dayOfMonth);
        public void UpdateDate(DateTime date) => UpdateDate(date.Year, date.Month - 1, date.Day);

        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(DateTime date) { Date = date; }
            public DateTime Date { get; }
            public int Year => Date.Year;
        }
    }

    public enum NotificationImportance { None = 0, Min = 1, Low = 2, Default = 3, High = 4, Max = 5 }

    public class Notification : Java.Lang.Object
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public PendingIntent ContentIntent { get; set; }
        public string ChannelId { get; set; }
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
        public NotificationChannel(string id, Java.Lang.ICharSequence name, NotificationImportance importance) : this(id, name?.ToString(), importance) { }
        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public string Description { get; set; }
    }

    public class NotificationManager : Java.Lang.Object
    {
        readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();
        public void Notify(int id, Notification notification) => AndroidHost.Record("notification", notification?.Title + ": " + notification?.Text, notification);
        public void Notify(string tag, int id, Notification notification) => Notify(id, notification);
        /// <summary>
        /// Cancel does nothing in this stub; Android removes the posted notification with that id.
        /// </summary>
        public void Cancel(int id) { }
        /// <summary>
        /// Channels live only in this manager object, and GetSystemService makes a new manager on
        /// each call, so a channel created through one is not seen by the next; Android keeps the
        /// app's channels across calls.
        /// </summary>
        public void CreateNotificationChannel(NotificationChannel channel) => channels[channel.Id] = channel;
    }

    [Flags]
    public enum PendingIntentFlags { Immutable = 67108864, UpdateCurrent = 134217728 }

    public sealed class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Context context, Intent intent) { Context = context; Intent = intent; }
        public Context Context { get; }
        public Intent Intent { get; }
        /// <summary>
        /// requestCode and flags are ignored and each call builds a new object; Android uses them
        /// to find, update or make immutable a matching PendingIntent.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent);
    }

    public class KeyguardManager : Java.Lang.Object
    {
        /// <summary>
        /// Always true in this stub; Android reports whether a PIN, pattern or password is set.
        /// </summary>
        public bool IsDeviceSecure => true;
    }

    public abstract class Service : ContextWrapper
    {
        protected Service() { }
        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public virtual void OnCreate() { }
        public virtual void OnDestroy() { }
    }
}
