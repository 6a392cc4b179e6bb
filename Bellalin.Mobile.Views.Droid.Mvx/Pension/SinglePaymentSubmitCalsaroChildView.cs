/*
 * Shows a scrolling list of submission elements, supplied by a view model, inside a FrameLayout.
 * The constructor inflates the layout and finds the RecyclerView. SetUp builds the adapter and
 * item decorator, attaches them, loads the elements and subscribes to DataSetUpdated, which
 * afterwards redraws the list. Nothing appears until SetUp runs, because the adapter is only
 * created in that call.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bellalin.Mobile.Presentation.Droid.Elements.List;
using Bellalin.Mobile.ViewModels.Pensions;
using Com.Adyen.Checkout.Core.Log;
using System;

namespace Bellalin.Mobile.Views.Droid.Mvx.Pension
{
    /// <summary>
    /// Lists the payment submission elements for the Calsaro account, built the same way as the
    /// MyMoney list apart from the logging level set in SetUp.
    /// </summary>
    public class SinglePaymentSubmitCalsaroChildView : FrameLayout
    {
        /// <summary>
        /// Not readonly because it is created in SetUp rather than in the constructor, so it stays
        /// null until then.
        /// </summary>
        private ElementBasedAdapter _adapter;
        private readonly RecyclerView _recyclerViewChild;

        public SinglePaymentSubmitCalsaroChildView(Context context) : this(context, null)
        {
        }

        public SinglePaymentSubmitCalsaroChildView(Context context,
            IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public SinglePaymentSubmitCalsaroChildView(Context context, IAttributeSet attrs,
            int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
        {
        }

        public SinglePaymentSubmitCalsaroChildView(Context context, IAttributeSet attrs,
            int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            View.Inflate(base.Context, Resource.Layout.single_payment_submit_calsaro_child_view, this);

            _recyclerViewChild = base.FindViewById<RecyclerView>(Resource.Id.RecyclerViewChild);
        }

        public void SetUp(ISinglePaymentSubmitCalsaroChildViewModel viewModel)
        {
            // SetLogcatLevel is a static call on the Adyen checkout Logger, so the setting is not
            // limited to this view and is applied again on every SetUp call.
            Logger.SetLogcatLevel(2);
            _adapter = new ElementBasedAdapter(base.Context,
                new ElementViewHolderFactory());
            var itemDecorator =
                new ElementBasedItemDecorator(new SinglePaymentInAppSubmitMarginProvider(base.Context),
                    new SinglePaymentInAppSubmitBackgroundProvider());

            _recyclerViewChild.SetLayoutManager(new LinearLayoutManager(Context));
            _recyclerViewChild.HasFixedSize = true;
            _recyclerViewChild.SetAdapter(_adapter);
            _recyclerViewChild.AddItemDecoration(itemDecorator);

            // The adapter and the decorator get the same Elements, so whatever the decorator draws
            // for a position matches the adapter's item there.
            _adapter.UpdateData(viewModel.Elements);
            itemDecorator.UpdateData(viewModel.Elements);

            // The event is subscribed only after _adapter has been assigned, so the handler never
            // meets a null adapter.
            viewModel.DataSetUpdated += ViewModel_OnDataSetUpdated;
        }

        private void ViewModel_OnDataSetUpdated(object sender, EventArgs e)
            => _adapter.NotifyDataSetChanged();
    }
}
