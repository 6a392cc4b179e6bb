namespace Bellalin.Mobile.Presentation.Elements
{
    /// <summary>
    /// Named section keys for ElementSectionViewModel.SectionKey; a screen with one section uses Info.
    /// </summary>
    public static class ElementSectionKey
    {
        public const int Info = 0;
    }
}
