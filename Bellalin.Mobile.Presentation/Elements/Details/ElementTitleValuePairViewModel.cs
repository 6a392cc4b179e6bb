/*
 * Holds two title-value pairs for one element, with all four strings set once in the constructor
 * and read-only afterwards; unlike most element view models here, the class is not sealed.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements.Details
{
  [ExcludeFromCodeCoverage]
  public class ElementTitleValuePairViewModel : ElementViewModel 
  {
    public string TitleOne { get; }
    public string ValueOne { get; }
    
    public string TitleTwo { get; }
    public string ValueTwo { get; }

    public ElementTitleValuePairViewModel(string titleOne, string valueOne, string titleTwo, string valueTwo)
    {
      TitleOne = titleOne;
      ValueOne = valueOne;
      TitleTwo = titleTwo;
      ValueTwo = valueTwo;
    }
  }
}
