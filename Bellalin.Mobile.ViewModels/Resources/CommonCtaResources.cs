/*
 * Exposes the shared call-to-action labels through ICommonCtaResources. Each property reads the
 * same-named member of CommonStrings on every access. Nothing is cached here, so callers always
 * get whatever CommonStrings returns at that moment.
 */
namespace Bellalin.Mobile.ViewModels.Resources
{
    public class CommonCtaResources : ICommonCtaResources
    {
        public string CallBellalin => CommonStrings.CallBellalin;
        public string Cancel => CommonStrings.Cancel;
        public string Dismiss => CommonStrings.Dismiss;
        public string Less => CommonStrings.Less;
        public string More => CommonStrings.More;
        public string No => CommonStrings.No;
        public string Ok => CommonStrings.Ok;
        public string Resend => CommonStrings.Resend;
        public string Reset => CommonStrings.Reset;
        public string Retry => CommonStrings.Retry;
        public string Yes => CommonStrings.Yes;
        public string Continue => CommonStrings.Continue;
        public string Start => CommonStrings.Start;
    }
}
