/*
 * Rebuilds element view models from JSON, using the ElementType name each entry carries, which
 * matches ElementViewModel.ElementType. Each conversion uses a fresh serializer with
 * ElementViewModelContractResolver, and a JsonException is logged with the offending token.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Bellalin.Mobile.Presentation.Elements.Serialization
{
  public class ElementViewModelDeserializer : IElementViewModelDeserializer
  {
    private const string ElementTypePropertyName = "ElementType";

    /// <summary>
    /// These are exact runtime type names; subclasses such as ElementValidatedTextInputViewModel
    /// are not listed and are skipped.
    /// </summary>
    private readonly IList<string> ConvertableTypes = new List<string>
    {
      typeof(ElementTextViewModel).ToString(),
      typeof(ElementActionViewModel).ToString(),
      typeof(ElementDividerViewModel).ToString(),
      typeof(ElementPickerViewModel).ToString(),
      typeof(ElementSwitchInputViewModel).ToString(),
      typeof(ElementTextInputViewModel).ToString(),
      typeof(ElementDateInputViewModel).ToString(),
      typeof(ElementConfirmableTextViewModel).ToString(),
      typeof(ElementDataLookupViewModel).ToString(),
      typeof(ElementLargeActionViewModel).ToString(),
      typeof(ElementInteractiveTextInputViewModel).ToString()
    };

    /// <summary>
    /// Reads a JSON array of elements; an element whose ElementType is not convertable, or that
    /// fails to convert, is skipped.
    /// </summary>
    public IList<ElementViewModel> DeserializeViewModels(string serializedViewModels) {
      var viewModels = new List<ElementViewModel>();

      // Parsing runs outside the try block, so malformed JSON or a non-array root throws to the
      // caller instead of being skipped.
      foreach (var token in JArray.Parse(serializedViewModels)) {
        var typeName = token[ElementTypePropertyName]?.ToString();

        if (typeName != null && ConvertableTypes.Contains(typeName) && ConvertJTokenToViewModel(typeName, token) is ElementViewModel viewModel) {
          viewModels.Add(viewModel);
        }
      }

      return viewModels;
    }

    private ElementViewModel ConvertJTokenToViewModel(string typeName, JToken token) {
      ElementViewModel viewModel = null;

      try {
        var serializer = new JsonSerializer {
          ContractResolver = new ElementViewModelContractResolver()
        };
        // Type.GetType resolves the name without an assembly qualifier, and the as cast yields
        // null for any result that is not an ElementViewModel.
        viewModel = token.ToObject(Type.GetType(typeName), serializer) as ElementViewModel;
      } catch (JsonException exception) {
        Logger.Log($"Error while deserializing view model {typeName}: {token}", exception, methodName: nameof(ConvertJTokenToViewModel));
      }

      return viewModel;
    }
  }
}
