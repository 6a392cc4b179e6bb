namespace Bellalin.Mobile.ViewModels.Operations.Recovery
{
    /// <summary>
    /// Keys of the recovery screens' element sections, shared by the section and its updates.
    /// </summary>
    public static class SectionKeys
    {
        public const int UsernameRecoveryDetailsSectionKey = 0;
    }
}
