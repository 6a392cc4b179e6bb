/*
 * Validates an input and can set an error message through the ref argument.
 */
namespace Bellalin.Mobile.Presentation.Elements
{
    public delegate bool ValidationFunc(string input, ref string errorMessage);
}
