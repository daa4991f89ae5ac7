/// <summary>
/// Reads the game's saved ints, which GRSavableInt keeps.
/// </summary>
public class SavePlayerData
{
    /// <summary>
    /// Returns 0 when nothing was saved under this key.
    /// </summary>
    public static int GetInt(string key)
    {
        GRSavableInt saved = GRSavableInt.Get(key);
        if (saved == null)
        {
            return 0;
        }
        return saved.Value;
    }
}
