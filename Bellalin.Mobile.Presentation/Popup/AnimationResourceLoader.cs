/*
 * Reads JSON text embedded as manifest resources in the assembly that contains this class. Each
 * property calls Load on every access, so nothing is cached and every read opens the resource
 * stream again.
 */
using Bellalin.Mobile.Application.Support.Logging;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;

namespace Bellalin.Mobile.Presentation.Popup
{
    /// <summary>
    /// An animation json file loader.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class AnimationResourceLoader
    {
        public static string ProgressAnimation => Load("ProgressAnimation.json");
        public static string ProgressPopupAnimation => Load("ProgressPopupAnimation.json");

        private static string Load(string filename)
        {
            string jsonText = null;

            string presentationProjectName = typeof(AnimationResourceLoader).Assembly.GetName().Name;

            try
            {
                Assembly presentationAssembly = Assembly.Load(new AssemblyName(presentationProjectName));
                // The resource name is this class's namespace plus the file name, so
                // ProgressAnimation.json resolves to
                // Bellalin.Mobile.Presentation.Popup.ProgressAnimation.json.
                Stream stream = presentationAssembly.GetManifestResourceStream($"{typeof(AnimationResourceLoader).Namespace}.{filename}");

                using (StreamReader reader = new StreamReader(stream))
                {
                    jsonText = reader.ReadToEnd();
                }
            }
            catch (Exception exception)
            {
                // Any failure is logged and swallowed, including a missing resource, whose null
                // stream makes the StreamReader throw, so callers get null instead of an
                // exception.
                Logger.Log($"Failed to load {presentationProjectName}.{filename}", exception);
            }

            return jsonText;
        }
    }
}
