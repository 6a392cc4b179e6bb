/*
 * Chooses a display-data command creator for a given DisplayDataType value.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public interface IDisplayDataCommandCreatorFactory
    {
        IDisplayDataCommandCreator GetDisplayDataCommandCreator(DisplayDataType displayDataType);
    }
}
