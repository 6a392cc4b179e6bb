/*
 * Customises Json.NET's default contract resolution so that properties whose declared type is
 * exactly IAsyncCommand<string> or Action<string, string> are ignored when reading and writing
 * JSON.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Async.Command;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Bellalin.Mobile.Presentation.Elements.Serialization
{
  public class ElementViewModelContractResolver : DefaultContractResolver
  {
    private readonly IList<Type> IgnoredPropertyTypes = new List<Type>
    {
      typeof(IAsyncCommand<string>),
      typeof(Action<string, string>)
    };

    protected override JsonProperty CreateProperty(MemberInfo member,
      MemberSerialization memberSerialization)
    {
      var jsonProperty = base.CreateProperty(member, memberSerialization);

      // The lookup uses type equality, so other command or delegate types, such as the non-generic
      // IAsyncCommand, are handled normally.
      if (IgnoredPropertyTypes.Contains(jsonProperty.PropertyType)) {
        jsonProperty.ShouldDeserialize = prop => false;
        jsonProperty.Ignored = true;
      }

      return jsonProperty;
    }
  }
}
