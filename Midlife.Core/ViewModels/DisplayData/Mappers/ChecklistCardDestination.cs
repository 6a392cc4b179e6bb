/*
 * Lists two card destinations; since no values are given, Home is zero and ChecklistOverview is
 * one.
 */
namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public enum ChecklistCardDestination
    {
        Home,
        ChecklistOverview
    }
}
