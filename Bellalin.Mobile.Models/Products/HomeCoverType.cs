/*
 * Cover kinds; BuildingsOnly and ContentsOnly alias Buildings and Contents.
 */
namespace Bellalin.Mobile.Models.Products
{
    public enum HomeCoverType
    {
        Unknown,
        Contents,
        Buildings,
        BuildingsAndContents,
        BuildingsOnly = Buildings,
        ContentsOnly = Contents
    }
}
