// Stand-in for the SettingsContract library, which no registry serves: only the member this project calls.
namespace SettingsContract
{
    /// <summary>
    ///     A settings object that can be reset to its defaults.
    /// </summary>
    public interface ISettings
    {
        void SetDefaults();
    }
}
