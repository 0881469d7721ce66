/// <summary>
/// Serializable level record holding only an integer id, defaulting to zero.
/// </summary>
[System.Serializable]
public class LevelConfigData
{
    public int id = 0;
}
