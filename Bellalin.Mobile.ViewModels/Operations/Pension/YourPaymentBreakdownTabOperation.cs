/*
 * Builds the element list for a pension payment breakdown tab. CreateElementSections stores the
 * caller's model in a field, then builds one section holding one collection: the breakdown
 * elements followed by the single-payment elements. Every private builder reads that shared field,
 * so each call replaces the data for all of them. Investment performance is the fund value minus
 * the five contribution amounts, rounded to two places. The ±0.1 thresholds decide whether
 * performance appears as a bar segment, a rising card, a falling card or a card with no icon. Bar
 * segment widths are each non-zero amount divided by a common total, and colours cycle through the
 * model's hex list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
  public class YourPaymentBreakdownTabOperation : BaseViewModelOperation
    , IElementSectionViewModelOperation<YourPaymentBreakdownTabOperationModel>
  {
    /// <summary>
    /// Performance at or above this counts as positive. Exactly 0.1 takes the positive path, while
    /// 0.09 falls into the neutral band.
    /// </summary>
    [SuppressMessage("Usage", "MD006:No decimal initializers", Justification = "Values that increase business understanding are approved.")]
    private static readonly decimal MinimumPositiveInvestmentPerformance = 0.1m;

    /// <summary>
    /// Performance at or below this gets the falling card. Exactly -0.1 is treated as negative,
    /// while -0.09 is neutral.
    /// </summary>
    [SuppressMessage("Usage", "MD006:No decimal initializers", Justification = "Values that increase business understanding are approved.")]
    private static readonly decimal MinimumNegativeInvestmentPerformance = -0.1m;

    private readonly IPensionVisibilityBehavior _pensionVisibilityBehavior;
    private readonly IPensionTabResources _pensionTabResources;
    /// <summary>
    /// Null until CreateElementSections assigns it. Any builder that ran before then would throw a
    /// NullReferenceException on its first member access.
    /// </summary>
    private YourPaymentBreakdownTabOperationModel _context;

    public YourPaymentBreakdownTabOperation(IPensionVisibilityBehavior pensionVisibilityBehavior, IPensionTabResources pensionTabResources)
    {
      _pensionVisibilityBehavior = pensionVisibilityBehavior;
      _pensionTabResources = pensionTabResources;
    }

    public IList<ElementSectionViewModel> CreateElementSections(YourPaymentBreakdownTabOperationModel context)
    {
      // This has to happen before either section builder runs, because both read _context.
      _context = context;

      return new List<ElementSectionViewModel>
        {
          new ElementSectionViewModel
          {
            SectionKey = 0,
            ElementCollections = new List<ElementCollectionViewModel>
            {
              new ElementCollectionViewModel
              {
                // Breakdown elements come first and the optional payment block is appended after
                // them. ToList materialises both while _context still holds this call's model.
                Elements = BreakdownSection().Concat(SinglePaymentSection()).ToList()
              }
            }
          }
        };
    }

    private IEnumerable<ElementViewModel> SinglePaymentSection()
    {
      // When the block is hidden this empty list is returned, so Concat adds nothing.
      var elementViewModels = new List<ElementViewModel>();

      if (_pensionVisibilityBehavior.SinglePaymentVisible)
      {
        // Calsaro products get their own payment action. Both branches use the button text as the
        // analytics name.
        var singlePaymentCommand = _context.Product.IsPensionWithProvider("Calsaro")
          ? CreateAsyncCommand(_context.YourPaymentBreakdownCalsaroSinglePaymentAction, _pensionTabResources.YourPaymentBreakdownButtonText)
          : CreateAsyncCommand(_context.YourPaymentBreakdownSinglePaymentAction, _pensionTabResources.YourPaymentBreakdownButtonText);

        // Builds, in order, a divider, a subheading, explanatory text and the payment button. The
        // button reuses the command chosen above.
        elementViewModels = new List<ElementViewModel>
          {
            new ElementDividerViewModel(new ElementMargins(ElementMargin.Medium, ElementMargin.Medium, ElementMargin.Medium, ElementMargin.Standard)),
            new ElementTextViewModel(_pensionTabResources.YourPaymentBreakdownSubheader, ElementTextStyle.PageSubSubHeading, new ElementMargins(ElementMargin.Medium, ElementMargin.None, ElementMargin.Medium, ElementMargin.Small)),
            new ElementTextViewModel(_pensionTabResources.YourPaymentBreakdownFooterText, ElementTextStyle.BodyCopy, new ElementMargins(ElementMargin.Medium, ElementMargin.None, ElementMargin.Medium, ElementMargin.Medium)),
            new ElementActionViewModel(singlePaymentCommand, CallToActionStyleType.Standard, _pensionTabResources.YourPaymentBreakdownButtonText, textStyle: ElementTextStyle.PageSubSubHeading, elementMargins: new ElementMargins(ElementMargin.Medium, ElementMargin.None, ElementMargin.Medium, ElementMargin.Large))
          };
      }

      return elementViewModels;
    }

    private IEnumerable<ElementViewModel> BreakdownSection()
    {
      // The heading is always the first element, whatever the amounts are.
      var viewModels = new List<ElementViewModel>
      {
        new ElementTextViewModel(_context.HeadingText, ElementTextStyle.PageSubSubHeading, new ElementMargins(ElementMargin.Medium, ElementMargin.Standard, ElementMargin.Medium, ElementMargin.None))
      };

      const decimal decimalZero = 0;
      var investmentPerformance = GetInvestmentPerformance();

      // Only the magnitude is shown, so a fund value of -250.5 renders the same as 250.5.
      viewModels.Add(new ElementTitleValueViewModel(_context.SubheaderText, Math.Abs(_context.FundValue).ToCurrencyString(2), style: ElementTitleValueStyle.SupplementaryCardTitleRight, elementMargins: new ElementMargins(ElementMargin.Medium, ElementMargin.Medium, ElementMargin.Medium, ElementMargin.Medium)));

      // A zero fund value skips the bar and the positive card. The negative and neutral cards
      // further down can still be added.
      if (_context.FundValue != decimalZero)
      {
        var detailedSection = CreateBreakdownDetailSection().ToList();

        // The detail builder returns either nothing or a bar followed by its cards. An empty
        // result means every component is zero, and performance then equals the fund value.
        if (detailedSection.OfType<ElementHorizontalBarViewModel>().Any())
        {
          viewModels.AddRange(detailedSection);
        }
        else
        {
          // This covers positive performance when there is no bar to attach it to. When a bar
          // exists, the detail section already includes this card, so it is not repeated here.
          if (investmentPerformance >= MinimumPositiveInvestmentPerformance && !_context.Product.IsPensionWithProvider("MyMoney"))
          {
            viewModels.Add(
              CreateTitleValueCardViewModelWithPopup(
                PensionStrings.YourPaymentBreakdownInvestmentPerformanceText,
                investmentPerformance,
                PensionStrings.YourPaymentBreakdownInvestmentPerformanceLink,
                GetItemColor(5),
                TitleValueCardIconType.CrownArrow,
                _context.InvestmentPerformanceAction,
                PensionStrings.YourPaymentBreakdownInvestmentPerformanceLink));
          }
        }
      }

      // Negative and neutral cards are checked independently of the fund value and of the bar, but
      // never for this provider.
      if (!_context.Product.IsPensionWithProvider("MyMoney"))
      {
        // Example: fund value 900 and components summing to 1000 give -100, which adds the falling
        // card with no colour.
        if (investmentPerformance <= MinimumNegativeInvestmentPerformance)
        {
          viewModels.Add(
            CreateTitleValueCardViewModelWithPopup(
              PensionStrings.YourPaymentBreakdownInvestmentPerformanceText,
              investmentPerformance,
              PensionStrings.YourPaymentBreakdownInvestmentPerformanceLink,
              string.Empty,
              TitleValueCardIconType.FundDown,
              _context.InvestmentPerformanceAction,
              PensionStrings.YourPaymentBreakdownInvestmentPerformanceLink));
        }

        // This is an exclusive band. For example, 0.05 or -0.05 adds a card with no icon and no
        // colour.
        if (investmentPerformance > MinimumNegativeInvestmentPerformance && investmentPerformance < MinimumPositiveInvestmentPerformance)
        {
          viewModels.Add(
            CreateTitleValueCardViewModelWithPopup(
              PensionStrings.YourPaymentBreakdownInvestmentPerformanceText,
              investmentPerformance,
              PensionStrings.YourPaymentBreakdownInvestmentPerformanceLink,
              string.Empty,
              TitleValueCardIconType.None,
              _context.InvestmentPerformanceAction,
              PensionStrings.YourPaymentBreakdownInvestmentPerformanceLink));
        }
      }

      return viewModels;
    }

    private IEnumerable<ElementViewModel> CreateBreakdownDetailSection()
    {
      var viewModels = new List<ElementViewModel>();
      var segments = new List<HorizontalBarSegmentViewModel>();
      var dataPoints = new List<ElementTitleValueCardViewModel>();

      // Decides whether a performance segment is allowed and whether the Other card gets a popup
      // link.
      var isMyMoney = _context.Product.IsPensionWithProvider("MyMoney");

      // This total is the shared denominator for segment widths. Example: NetPaidIn 800, TaxRelief
      // 200 and performance 500 give a total of 1500, so the widths are about 0.533, 0.133 and
      // 0.333.
      var pensionComponentTotal = GetPensionComponentTotal();
      var investmentPerformance = GetInvestmentPerformance();

      // Segments are added in a fixed order (paid in, tax relief, employer, other, AVC,
      // performance) using colour indices 0 to 5. A zero amount adds neither a segment nor a card.
      if (_context.Component.NetPaidIn != decimal.Zero)
      {
        segments.Add(new HorizontalBarSegmentViewModel(GetItemColor(0), (float)(_context.Component.NetPaidIn / pensionComponentTotal)));

        // Positive tax relief means the paid-in amount is labelled as net of relief. Zero or
        // negative relief labels it gross.
        var isNetPayment = _context.Component.TaxRelief > decimal.Zero;
        var totalTitleText = isNetPayment
          ? PensionStrings.YourPaymentBreakdownPaidInNetText
          : PensionStrings.YourPaymentBreakdownPaidInGrossText;
        var totalTitleLinkText = isNetPayment
          ? PensionStrings.YourPaymentBreakdownPaidInNetLink
          : PensionStrings.YourPaymentBreakdownPaidInGrossLink;

        dataPoints.Add(
          CreateTitleValueCardViewModelWithPopup(
            totalTitleText,
            _context.Component.NetPaidIn,
            totalTitleLinkText,
            GetItemColor(0),
            TitleValueCardIconType.None,
            _context.TotalContributionAction,
            totalTitleLinkText));
      }

      if (_context.Component.TaxRelief != decimal.Zero)
      {
        segments.Add(new HorizontalBarSegmentViewModel(GetItemColor(1), (float)(_context.Component.TaxRelief / pensionComponentTotal)));
        dataPoints.Add(
          CreateTitleValueCardViewModelWithPopup(
            PensionStrings.YourPaymentBreakdownTaxReliefText,
            _context.Component.TaxRelief,
            PensionStrings.YourPaymentBreakdownTaxReliefLink,
            GetItemColor(1),
            TitleValueCardIconType.None,
            _context.TaxReliefAction,
            PensionStrings.YourPaymentBreakdownTaxReliefLink));
      }

      if (_context.Component.EmployerPaidIn != decimal.Zero)
      {
        segments.Add(new HorizontalBarSegmentViewModel(GetItemColor(2), (float)(_context.Component.EmployerPaidIn / pensionComponentTotal)));
        // The employer card is built directly with no actions, so it has no popup link.
        dataPoints.Add(
          new ElementTitleValueCardViewModel(
            PensionStrings.YourPaymentBreakdownEmployerPaidInText,
            _context.Component.EmployerPaidIn.ToCurrencyString(2),
            GetItemColor(2),
            TitleValueCardIconType.None,
            new ElementMargins(ElementMargin.Medium, ElementMargin.None, ElementMargin.Medium, ElementMargin.Small),
            null,
            false));
      }

      if (_context.Component.Other != decimal.Zero)
      {
        segments.Add(new HorizontalBarSegmentViewModel(GetItemColor(3), (float)(_context.Component.Other / pensionComponentTotal)));

        // For this provider the Other card has no link. Every other provider gets a popup tied to
        // OtherPaymentAction.
        if (isMyMoney)
        {
          dataPoints.Add(
            new ElementTitleValueCardViewModel(
              PensionStrings.YourPaymentBreakdownOtherPaymentsText,
              _context.Component.Other.ToCurrencyString(2),
              GetItemColor(3),
              TitleValueCardIconType.None,
              new ElementMargins(ElementMargin.Medium, ElementMargin.None, ElementMargin.Medium, ElementMargin.Small),
              null,
              false));
        }
        else
        {
          dataPoints.Add(
            CreateTitleValueCardViewModelWithPopup(
              PensionStrings.YourPaymentBreakdownOtherPaymentsText,
              _context.Component.Other,
              PensionStrings.YourPaymentBreakdownOtherPaymentsLink,
              GetItemColor(3),
              TitleValueCardIconType.None,
              _context.OtherPaymentAction,
              PensionStrings.YourPaymentBreakdownOtherPaymentsLink));
        }
      }

      if (_context.Component.GrossAvcPaidIn != decimal.Zero)
      {
        segments.Add(new HorizontalBarSegmentViewModel(GetItemColor(4), (float)(_context.Component.GrossAvcPaidIn / pensionComponentTotal)));
        // The link text is empty, so the helper creates no actions and the no-op function is never
        // attached.
        dataPoints.Add(CreateTitleValueCardViewModelWithPopup(PensionStrings.YourPaymentBreakdownAvcPaymentsText, _context.Component.GrossAvcPaidIn, string.Empty, GetItemColor(4), TitleValueCardIconType.None, () => Task.CompletedTask));
      }

      // segments.Any() keeps performance from ever being the only segment. That case is handled by
      // BreakdownSection's fallback card.
      if (investmentPerformance >= MinimumPositiveInvestmentPerformance && segments.Any() && !isMyMoney)
      {
        segments.Add(new HorizontalBarSegmentViewModel(GetItemColor(5), (float)(investmentPerformance / pensionComponentTotal)));
        dataPoints.Add(
          CreateTitleValueCardViewModelWithPopup(
            PensionStrings.YourPaymentBreakdownInvestmentPerformanceText,
            investmentPerformance,
            PensionStrings.YourPaymentBreakdownInvestmentPerformanceLink,
            GetItemColor(5),
            TitleValueCardIconType.CrownArrow,
            _context.InvestmentPerformanceAction,
            PensionStrings.YourPaymentBreakdownInvestmentPerformanceLink));
      }

      // A lone segment rounds both of its ends. With several segments, only the outer ends of the
      // first and last are rounded, and middle segments are left unchanged.
      if (segments.Count == 1)
      {
        segments.First().ShouldRoundStart = true;
        segments.First().ShouldRoundEnd = true;
      }
      else if (segments.Count > 1)
      {
        var firstSegment = segments.First();
        var lastSegment = segments.Last();

        firstSegment.ShouldRoundStart = true;
        firstSegment.ShouldRoundEnd = false;

        lastSegment.ShouldRoundStart = false;
        lastSegment.ShouldRoundEnd = true;
      }

      // The bar and cards are only emitted together. With no segments the list stays empty, which
      // BreakdownSection checks for.
      if (segments.Any())
      {
        viewModels.Add(new ElementHorizontalBarViewModel(segments, new ElementMargins(ElementMargin.Medium, ElementMargin.None, ElementMargin.Medium, ElementMargin.Medium)));
        viewModels.AddRange(dataPoints);
      }

      return viewModels;
    }

    private decimal GetPensionComponentTotal()
    {
      var investmentPerformance = GetInvestmentPerformance();

      // Uses the same five-amount sum as GetInvestmentPerformance, so the two stay consistent.
      var pensionComponentTotal = _context.Component.NetPaidIn + _context.Component.TaxRelief + _context.Component.EmployerPaidIn + _context.Component.Other + _context.Component.GrossAvcPaidIn;

      // This literal equals MinimumPositiveInvestmentPerformance. Negative or neutral performance
      // is left out of the denominator.
      if (investmentPerformance >= 0.1m)
      {
        pensionComponentTotal += investmentPerformance;
      }

      return pensionComponentTotal;
    }

    private ElementTitleValueCardViewModel CreateTitleValueCardViewModelWithPopup(string title, decimal value, string linkText, string colorHex, TitleValueCardIconType cardIconType, Func<Task> action, string analyticsName = null)
    {
      // A popup action is created only when link text is present. The single entry is keyed by
      // that link text.
      var actions = linkText.IsNotNullOrEmpty()
        ? new List<KeyValuePair<string, IAsyncCommand>>
          {
            new KeyValuePair<string, IAsyncCommand>(linkText, new NonMvvmCrossAsyncCommand(() =>
            {
              // The supplied task is started but not awaited, and the command completes
              // immediately. A null action is skipped.
              action?.Invoke();
              return Task.CompletedTask;
            }, analyticsName: analyticsName))
          }
        : null;

      return new ElementTitleValueCardViewModel(
        title,
        value.ToCurrencyString(2),
        colorHex,
        cardIconType,
        new ElementMargins(ElementMargin.Medium, ElementMargin.None, ElementMargin.Medium, ElementMargin.Small),
        actions,
        true);
    }

    private decimal GetInvestmentPerformance()
    {
      // Rounding to two places happens before any threshold comparison. Example: a fund value of
      // 1000.056 against contributions of 1000 gives 0.06, which lands in the neutral band.
      return Math.Round(_context.FundValue - (_context.Component.NetPaidIn + _context.Component.TaxRelief + _context.Component.EmployerPaidIn + _context.Component.Other + _context.Component.GrossAvcPaidIn), 2);
    }

    private IAsyncCommand<string> CreateAsyncCommand(Func<Task> function, string analyticsName = null)
    {
      // The string parameter is ignored. If function is null, the lambda returns a null task.
      return new NonMvvmCrossAsyncCommand<string>(_ => function?.Invoke(), analyticsName: analyticsName);
    }

    private string GetItemColor(int index)
    {
      // Colours wrap around, so with four colours index 5 picks entry 1. An empty array would
      // throw DivideByZeroException.
      return _context.HexColors[index % _context.HexColors.Length];
    }
  }

  /// <summary>
  /// A plain carrier filled by the caller and passed to CreateElementSections. The action fields
  /// may be null because every use invokes them with ?.
  /// </summary>
  [ExcludeFromCodeCoverage]
  public sealed class YourPaymentBreakdownTabOperationModel
  {
    public PensionProduct Product;
    public string HeadingText;
    public string SubheaderText;
    public decimal FundValue;
    public string[] HexColors;
    public PensionComponent Component;

    public Func<Task> YourPaymentBreakdownSinglePaymentAction;
    public Func<Task> YourPaymentBreakdownCalsaroSinglePaymentAction;
    public Func<Task> InvestmentPerformanceAction;
    public Func<Task> TotalContributionAction;
    public Func<Task> TaxReliefAction;
    public Func<Task> OtherPaymentAction;
  }
}
