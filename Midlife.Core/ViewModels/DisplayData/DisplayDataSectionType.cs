/*
 * Defines home section types with explicit values, with MotIntroduction at zero and so the
 * default.
 */
namespace Midlife.Core.ViewModels.DisplayData
{
    public enum DisplayDataSectionType
    {
        MotIntroduction = 0,
        Quiz = 1,
        Checklist = 2
    }
}
