/*
 * Writes text to a named file inside a given Java directory and returns any error as text.
 */
using File = Java.IO.File;
using static System.IO.Path;
using static System.IO.File;
namespace Bellalin.Mobile.Testing.Bdd.Droid.Backdoor
{
    public static class FileWriterBackdoor
    {
        public static string WriteToFile(string fileName, string fileContents, File filesDir)
        {
            // The Java File's string form supplies the directory path, and WriteAllText creates or
            // overwrites the file.
            void RunBackDoor() => WriteAllText(Combine($"{filesDir}", fileName), fileContents);

            return BackdoorExecutor.ExecuteBackdoor(RunBackDoor);
        }
    }
}
