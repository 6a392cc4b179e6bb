/*
 * Shows the MyMoney submission elements in a RecyclerView hosted by a FrameLayout. The constructor
 * inflates the layout and finds the list. SetUp creates the adapter and decorator, gives both the
 * same element collection and subscribes to DataSetUpdated, which later triggers a full redraw.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements.List;
using Bellalin.Mobile.ViewModels.Pensions;
using System;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
    public class SinglePaymentSubmitMyMoneyChildView : FrameLayout
    {
        private ElementBasedAdapter _adapter;
        private readonly RecyclerView _recyclerViewChild;

        public SinglePaymentSubmitMyMoneyChildView(Context context) : this(context, null)
        {
        }

        public SinglePaymentSubmitMyMoneyChildView(Context context,
            IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public SinglePaymentSubmitMyMoneyChildView(Context context, IAttributeSet attrs,
            int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
        {
        }

        public SinglePaymentSubmitMyMoneyChildView(Context context, IAttributeSet attrs,
            int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            View.Inflate(base.Context, Resource.Layout.single_payment_submit_my_money_child_view, this);

            _recyclerViewChild = base.FindViewById<RecyclerView>(Resource.Id.RecyclerViewChild);
        }

        public void SetUp(ISinglePaymentSubmitMyMoneyChildViewModel viewModel)
        {
            _adapter = new ElementBasedAdapter(base.Context,
                new ElementViewHolderFactory());
            // The decorator's margin and background providers work by list position, so it needs
            // the same Elements the adapter gets further down.
            var itemDecorator = new ElementBasedItemDecorator(new SinglePaymentInAppSubmitMarginProvider(base.Context),
                new SinglePaymentInAppSubmitBackgroundProvider());

            _recyclerViewChild.SetLayoutManager(new LinearLayoutManager(Context));
            // HasFixedSize tells the RecyclerView that adapter changes do not alter its own size,
            // so updates do not make it lay itself out again.
            _recyclerViewChild.HasFixedSize = true;
            _recyclerViewChild.SetAdapter(_adapter);
            _recyclerViewChild.AddItemDecoration(itemDecorator);

            _adapter.UpdateData(viewModel.Elements);
            itemDecorator.UpdateData(viewModel.Elements);

            viewModel.DataSetUpdated += ViewModel_OnDataSetUpdated;
        }

        /// <summary>
        /// This only notifies the adapter. The elements are not passed again to the adapter or the
        /// decorator, so the redraw works from the data they were given in SetUp.
        /// </summary>
        private void ViewModel_OnDataSetUpdated(object sender, EventArgs e)
            => _adapter.NotifyDataSetChanged();
    }
}
