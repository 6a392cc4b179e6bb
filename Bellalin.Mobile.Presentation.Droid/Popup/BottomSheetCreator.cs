/*
 * Builds a Material bottom sheet whose content is a vertical RecyclerView of the sheet's options.
 * The adapter creates one holder per row and hands each the same click callback. A holder
 * remembers the option it was last bound to and reports that option when tapped. The adapter then
 * closes the sheet through the caller's action before starting the option's command. The dialog is
 * returned unshown.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Google.Android.Material.BottomSheet;

namespace Bellalin.Mobile.Presentation.Droid.Popup
{
    /// <summary>
    /// Builds the bottom sheet that lists a sheet's options. Tapping an option dismisses the sheet
    /// and then runs the option's command.
    /// </summary>
    public static class BottomSheetCreator
    {
        public static BottomSheetDialog CreateSheet(Context context, LayoutInflater inflater, SheetViewModel viewModel,
            Action dismissSheet)
        {
            var view = inflater.Inflate(Resource.Layout.bottom_sheet, null);

            var recyclerView = view.FindViewById<RecyclerView>(Resource.Id.SheetRecyclerView);
            recyclerView.SetLayoutManager(new LinearLayoutManager(context));
            // A null option list becomes an empty one, so the sheet opens with no rows instead of
            // failing when ItemCount is read.
            recyclerView.SetAdapter(new SheetOptionAdapter(viewModel.SheetOptions ?? new List<SheetOptionViewModel>(), dismissSheet));

            var dialog = new BottomSheetDialog(context);
            dialog.SetContentView(view);
            return dialog;
        }

        private sealed class SheetOptionAdapter : RecyclerView.Adapter
        {
            private readonly IList<SheetOptionViewModel> _options;
            private readonly Action _dismissSheet;

            public SheetOptionAdapter(IList<SheetOptionViewModel> options, Action dismissSheet)
            {
                _options = options;
                _dismissSheet = dismissSheet;
            }

            public override int ItemCount => _options.Count;

            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.bottom_sheet_option, parent, false);
                return new SheetOptionViewHolder(view, OnOptionClicked);
            }

            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                ((SheetOptionViewHolder)holder).BindViewHolder(_options[position]);
            }

            private void OnOptionClicked(SheetOptionViewModel option)
            {
                _dismissSheet?.Invoke();
                // The command's task is not awaited, so the tap handler returns as soon as it has
                // started it. A missing action or command runs nothing.
                option.OptionAction?.Item2?.ExecuteAsync().ConfigureAwait(false);
            }
        }

        private sealed class SheetOptionViewHolder : BaseViewHolder<SheetOptionViewModel>
        {
            private readonly TextView _labelSheetOptionTitle;
            private readonly Action<SheetOptionViewModel> _onClicked;
            private SheetOptionViewModel _option;

            public SheetOptionViewHolder(View view, Action<SheetOptionViewModel> onClicked) : base(view)
            {
                _onClicked = onClicked;
                _labelSheetOptionTitle = view.FindViewById<TextView>(Resource.Id.LabelSheetOptionTitle);
                // The handler is attached once per holder and reads _option at tap time. A
                // recycled row therefore reports the option it shows now, not the first one it was
                // given.
                view.Click += (sender, args) => _onClicked(_option);
            }

            public override void BindViewHolder(SheetOptionViewModel dataSource)
            {
                _option = dataSource;
                // An option without an action shows an empty title.
                _labelSheetOptionTitle.Text = dataSource.OptionAction?.Item1;
            }
        }
    }
}
