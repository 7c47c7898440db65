/// <summary>
/// Resource folder paths for level assets. The InResources constants are relative to a Resources
/// folder for runtime loading, while the computed properties prefix them with Assets/Resources to
/// form project asset paths.
/// </summary>
public static class LevelsAdministratorPaths
{
    public const string ResourcesPath = "Assets/Resources";
    public const string TutorialLevelPathInResources = "LevelsData/Tutorial";
    public const string RootPathInResources = "LevelsData";
    public const string MountainsDataPathInResources = "LevelsData/Mountains";
    public const string CustomLevelsDataPathInResources = "LevelData/CustomLevels";

    public static string RootPath { get { return ResourcesPath + "/" + RootPathInResources; } }
    public static string MountainsDataPath { get { return ResourcesPath + "/" + MountainsDataPathInResources; } }
}
