/*
 * Only the first seven names are distinct, 0 to 6; the rest alias them. Username, Text and
 * NameField all mean None, and AccountNumber reaches Numeric through BankAccountNumber.
 */
namespace Bellalin.Mobile.Presentation.Elements
{
    /// <summary>
    /// Input masks limiting what a text field accepts.
    /// </summary>
    public enum InputMaskType
    {
        None,
        Email,
        Numeric,
        NumericDecimal,
        Postcode,
        SortCode,
        PhoneNumber,
        Decimal = NumericDecimal,
        PostCode = Postcode,
        Default = None,
        Username = None,
        Text = None,
        Number = Numeric,
        BankAccountNumber = Numeric,
        AccountNumber = BankAccountNumber,
        NameField = None,
        CurrencyField = NumericDecimal,
        Money = NumericDecimal,
        UkCurrency = NumericDecimal,
    }
}
