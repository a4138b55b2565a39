/// <summary>
/// Menu panels; each name doubles as a bool parameter on the panel and menu camera animators.
/// </summary>
public enum MenuePanels
{
    Top,
    MainMenu_mode,
    CharacterSelection_mode,
    GolfCourseSelection_mode
}
