/*
 * Updates a list-based element: replace, insert at an index, or remove a view model.
 */
namespace Bellalin.Mobile.Presentation.Elements.List
{
    public interface IListBasedElementUpdater
    {
        void Update(ElementViewModel viewModel);

        void Insert(ElementViewModel viewModel, int index);

        void Remove(ElementViewModel viewModel);
    }
}
