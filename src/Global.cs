/*
 * Shared constants: panel names, the single-character cell codes, the per-type level stride and
 * named string keys.
 */
using UnityEngine;

public class Global
{
    #region Panel Name
    /// <summary>
    /// Panel names, kept as string constants so every caller spells them the same way.
    /// </summary>
    public const string MenuPanel = "MenuPanel";

    public const string LevelPanel = "LevelPanel";

    public const string GamePanel = "GamePanel";

    public const string WinPanel = "WinPanel";

    public const string LosePanel = "LosePanel";

    public const string IntroductionPanel = "IntroductionPanel";
    #endregion

    /// <summary>
    /// Single-character cell codes, using the digits '0' to '8' and then the letters 'a' to 'e'.
    /// </summary>
    public const char Empty = '0';

    public const char Wall = '1';

    public const char Player = '2';

    public const char Door = '3';

    public const char H_M_OBS = '4';

    public const char X_F_OBS = '5';

    public const char OneShoot = '6';

    public const char FourShoot = '7';

    public const char EightShoot = '8';

    public const char MO_PF = 'a';

    public const char MO_J = 'b';

    public const char MO_S = 'c';

    public const char MO_ST = 'd';

    public const char MO_T = 'e';

    /// <summary>
    /// The stride that GameSave multiplies the level type by, so that each type gets its own block
    /// of indices.
    /// </summary>
    public const int MinLevelNumber = 35;

    public const string MAWO_1_PF = "MAWO_1_PF";

    public const string MAWO_2_J = "MAWO_2_J";

    public const string MAWO_3_S = "MAWO_3_S";

    public const string MAWO_4_ST = "MAWO_4_ST";

    public const string MAWO_5_T = "MAWO_5_T";

    public const string MAWO_Resurrection = "MAWO_Resurrection";

}
