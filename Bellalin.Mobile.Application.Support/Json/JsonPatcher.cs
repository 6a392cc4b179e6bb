/*
 * Wraps JsonDiffPatchDotNet so two models can be diffed into a JSON delta, and that delta later
 * applied back onto a model. Both methods convert models to JToken with Json.NET. Any failure in
 * the library or the conversion is logged, not thrown, so Patch falls back to its input and Diff
 * to null.
 */
using System;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Logging;
using JsonDiffPatchDotNet;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Application.Support.Json
{
    public static class JsonPatcher
    {
        public static TModel Patch<TModel>(TModel previous, JToken patch)
            where TModel : class
        {
            Throw.IfNull(previous, nameof(previous));
            Throw.IfNull(patch, nameof(patch));

            // Starts as the caller's own object, so a failed patch returns that same instance
            // unchanged.
            TModel newValue = previous;

            try
            {
                JToken previousToken = JToken.FromObject(previous);

                var jdp = new JsonDiffPatch();
                JToken newToken = jdp.Patch(previousToken, patch);
                newValue = newToken.ToObject<TModel>();
            }
            catch (Exception ex)
            {
                // The logged message embeds the patch JSON alongside the exception.
                Logger.Log($"Error applying JSON patch: {patch}", ex);
            }

            return newValue;
        }

        public static JToken Diff<TModel>(TModel previous, TModel newModel)
            where TModel : class
        {
            Throw.IfNull(previous, nameof(previous));
            Throw.IfNull(newModel, nameof(newModel));

            // Stays null when diffing or serializing either model throws.
            JToken diff = null;

            try
            {
                var jdp = new JsonDiffPatch();
                diff = jdp.Diff(JToken.FromObject(previous), JToken.FromObject(newModel));
            }
            catch (Exception ex)
            {
                Logger.Log($"Error creating diff patch: {previous}", ex);
            }

            return diff;
        }
    }
}
