namespace Bellalin.Mobile.Presentation.Models
{
    /// <summary>
    /// The direction a group of elements is laid out in. Its one user names it without taking a
    /// value yet, so it has no values.
    /// </summary>
    public enum Orientation
    {
    }
}
