/*
 * Works out the padding for one row of an element list from the kinds of that row and its
 * neighbours, taking every amount from the small, extra small or medium padding dimension
 * resources of the given context. Horizontal spacing depends mainly on the current element, and
 * vertical spacing on the current element and the one above it. Only the row with no next element
 * gets bottom spacing. Null neighbours arrive for the first and last rows and match no type check.
 */
using System;
using AUP = Bellalin.Mobile.Presentation.Elements;
using AUPD = Bellalin.Mobile.Presentation.Elements.Details;
using AUPS = Bellalin.Mobile.Presentation.Elements.SelectionCards;

namespace Bellalin.Mobile.Presentation.Droid.Elements.List
{
    public class ElementBasedListViewMarginProvider : IElementViewMarginProvider
    {
        private readonly Android.Content.Context _context;

        public ElementBasedListViewMarginProvider(Android.Content.Context context)
        {
            _context = context;
        }

        public ElementBasedItemMargins GetMarginsForElement(AUP.ElementViewModel currentViewModel, AUP.ElementViewModel previousViewModel, AUP.ElementViewModel nextViewModel = null)
        {
            var horizontalMargins = GetHorizontalMargins(currentViewModel, previousViewModel, nextViewModel);
            var verticalMargins = GetVerticalMargins(currentViewModel, previousViewModel, nextViewModel);

            // Passes start, end, top and bottom to ElementBasedItemMargins, in that order.
            return new ElementBasedItemMargins(horizontalMargins.Item1, horizontalMargins.Item2, verticalMargins.Item1, verticalMargins.Item2);
        }

        private Tuple<int, int> GetHorizontalMargins(AUP.ElementViewModel currentViewModel, AUP.ElementViewModel previousViewModel, AUP.ElementViewModel nextViewModel = null)
        {
            int marginStart, marginEnd;

            switch (currentViewModel)
            {
                case AUP.ElementDividerViewModel _:
                    // A divider that sits between a switch or preference row and a following
                    // selectable, switch or preference row keeps its start inset but runs to the
                    // end edge. Any other divider is inset by PaddingSmall on both sides.
                    if ((previousViewModel is AUP.ElementSwitchInputViewModel ||
                        previousViewModel is AUP.ElementPreferenceActionViewModel) &&
                        (nextViewModel is AUP.ElementSelectableListItemViewModel ||
                        nextViewModel is AUP.ElementSwitchInputViewModel ||
                        nextViewModel is AUP.ElementPreferenceActionViewModel))
                    {
                        marginStart = _context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingSmall);
                        marginEnd = 0;
                    }
                    else
                    {
                        marginStart = _context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingSmall);
                        marginEnd = _context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingSmall);
                    }
                    break;
                case AUP.ElementSwitchInputViewModel _:
                case AUP.ElementPreferenceActionViewModel _:
                case AUP.ElementSelectableListItemViewModel _:
                case AUP.ElementProductHeaderViewModel _:
                    // These kinds draw edge to edge with no horizontal inset.
                    marginStart = 0;
                    marginEnd = 0;
                    break;
                default:
                    // Every other kind, including a null current element (which matches no type
                    // pattern), gets PaddingSmall on both sides.
                    marginStart = _context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingSmall);
                    marginEnd = _context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingSmall);
                    break;
            }

            return new Tuple<int, int>(marginStart, marginEnd);
        }

        private Tuple<int, int> GetVerticalMargins(AUP.ElementViewModel currentViewModel, AUP.ElementViewModel previousViewModel, AUP.ElementViewModel nextViewModel = null)
        {
            var marginTop = 0;
            var marginBottom = 0;

            // && binds tighter than ||, so this reads: the first row unless it is a product
            // header, or any action row. This branch wins over the later ones, so a first row that
            // is text gets PaddingMedium instead of its style-based margin. A product header in
            // the first row skips this branch and gets 0 unless a later check matches.
            if (previousViewModel == null && !(currentViewModel is AUP.ElementProductHeaderViewModel)
                || currentViewModel is AUP.ElementActionViewModel)
            {
                marginTop = _context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingMedium);
            }
            else if (currentViewModel is AUP.ElementConfirmableTextViewModel)
            {
                marginTop = GetConfirmableTextViewModelTopMargin(previousViewModel);
            }
            else if (currentViewModel is AUP.ElementDividerViewModel)
            {
                marginTop = GetDividerViewModelTopMargin(previousViewModel);
            }
            else if (currentViewModel is AUP.ElementLinksViewModel)
            {
                marginTop = GetLinksViewModelTopMargin(previousViewModel);
            }
            else if (currentViewModel is AUP.ElementLinkWithIconViewModel)
            {
                // A link-with-icon row gets PaddingExtraSmall above it whatever row comes before
                // it, unless the first branch already applied.
                marginTop = _context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingExtraSmall);
            }
            else if (currentViewModel is AUP.ElementProductPremiumViewModel)
            {
                marginTop = GetProductPremiumViewModelTopMargin(previousViewModel);
            }
            else if (currentViewModel is AUP.ElementTextViewModel elementTextViewModel)
            {
                marginTop = GetElementTextViewModelTopMargin(elementTextViewModel);
            }

            // Only the row with no next element gets bottom spacing; the space between rows comes
            // from the lower row's top margin.
            if (nextViewModel == null)
            {
                marginBottom = _context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingMedium);
            }

            return new Tuple<int, int>(marginTop, marginBottom);
        }

        private int GetElementTextViewModelTopMargin(AUP.ElementTextViewModel elementViewModel)
        {
            // Larger text styles get more space above them, and styles not listed here sit flush
            // against the row above.
            switch (elementViewModel.Style)
            {
                case AUP.ElementTextStyle.MediumText:
                case AUP.ElementTextStyle.MediumLightText:
                    return _context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingMedium);
                case AUP.ElementTextStyle.SmallLightText:
                    return _context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingSmall);
                case AUP.ElementTextStyle.ExtraSmallText:
                    return _context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingExtraSmall);
                default:
                    return 0;
            }
        }

        private int GetConfirmableTextViewModelTopMargin(AUP.ElementViewModel previousViewModel)
        {
            // Consecutive confirmable or plain text rows are separated by PaddingSmall. After any
            // other row, or after no row, the margin is 0.
            if (previousViewModel is AUP.ElementConfirmableTextViewModel ||
                previousViewModel is AUP.ElementTextViewModel)
            {
                return _context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingSmall);
            }

            return 0;
        }

        private int GetDividerViewModelTopMargin(AUP.ElementViewModel previousViewModel)
        {
            var marginTop = 0;

            // A divider under a text row or an action row gets PaddingSmall above it; after any
            // other row it sits flush.
            if (previousViewModel is AUP.ElementTextViewModel)
            {
                marginTop = _context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingSmall);
            }
            else if (previousViewModel is AUP.ElementActionViewModel)
            {
                marginTop = _context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingSmall);
            }

            return marginTop;
        }

        private int GetLinksViewModelTopMargin(AUP.ElementViewModel previousViewModel)
        {
            var marginTop = 0;

            // A links row gets PaddingSmall after a link-with-icon row or a divider, and 0
            // otherwise.
            if (previousViewModel is AUP.ElementLinkWithIconViewModel)
            {
                marginTop = _context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingSmall);
            }
            else if (previousViewModel is AUP.ElementDividerViewModel)
            {
                marginTop = _context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingSmall);
            }

            return marginTop;
        }

        private int GetProductPremiumViewModelTopMargin(AUP.ElementViewModel previousViewModel)
        {
            // Stacked premium rows are spaced by PaddingSmall, and a premium row after any other
            // kind of row gets the larger PaddingMedium.
            return previousViewModel is AUP.ElementProductPremiumViewModel ? _context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingSmall) : _context.Resources.GetDimensionPixelSize(Resource.Dimension.PaddingMedium);
        }
    }
}
