/*
 * Build indexes of the scenes loaded by index (0 is the splash, 1 the loader).
 */
public enum SceneIndexs
{
    MainMenu = 2,
    LevelTutorial = 3
}
