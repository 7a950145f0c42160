/*
 * Stores profiles as strings keyed by name, with Start, Flush and an edit-mode check.
 */
namespace MadLevelManager
{
    public interface IMadLevelProfileBackend
    {
        void Start();
        string LoadProfile(string profileName);
        void SaveProfile(string profileName, string value);
        void Flush();
        bool CanWorkInEditMode();
    }
}
