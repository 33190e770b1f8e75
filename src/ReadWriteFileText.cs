using UnityEngine;

public class ReadWriteFileText
{
    /// <summary>
    /// Keeps the string under the key in PlayerPrefs and saves.
    /// </summary>
    public static void SaveStringToPrefab(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// The string kept under the key, "" when nothing is kept.
    /// </summary>
    public static string GetStringFromPrefab(string key)
    {
        return PlayerPrefs.GetString(key);
    }
}
