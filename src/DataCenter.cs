/*
 * Holds four parts of the player's data under the keys PlayerData, PassData, RoleDataHandle and
 * PetDataHandle. Load reads each part once; a setter serializes the value, writes it and then
 * stores it. Getters never save, so a change made to a returned object reaches PlayerPrefs only
 * when that object is assigned back through its setter.
 */
using System.Text.Json;
using UnityEngine;

/// <summary>
/// The player's saved data: each part is kept in PlayerPrefs as JSON, and each setter saves it.
/// </summary>
public class DataCenter : SingletonNoMono<DataCenter>
{
    /// <summary>
    /// IncludeFields makes public fields part of the stored JSON.
    /// </summary>
    private static readonly JsonSerializerOptions Options = new JsonSerializerOptions { IncludeFields = true };

    private PlayerData mPlayerData;
    private PassDataHandle mPassData;
    private RoleDataHandle mRoleDataHandle;
    private PetDataHandle mPetDataHandle;

    public PlayerData PlayerData
    {
        get { return mPlayerData; }
        set { mPlayerData = Save("PlayerData", value); }
    }

    public PassDataHandle PassData
    {
        get { return mPassData; }
        set { mPassData = Save("PassData", value); }
    }

    public RoleDataHandle RoleDataHandle
    {
        get { return mRoleDataHandle; }
        set { mRoleDataHandle = Save("RoleDataHandle", value); }
    }

    public PetDataHandle PetDataHandle
    {
        get { return mPetDataHandle; }
        set { mPetDataHandle = Save("PetDataHandle", value); }
    }

    /// <summary>
    /// Reads every part from PlayerPrefs, or makes a new player's.
    /// </summary>
    public void Load()
    {
        mPlayerData = Read<PlayerData>("PlayerData");
        mPassData = Read<PassDataHandle>("PassData");
        mRoleDataHandle = Read<RoleDataHandle>("RoleDataHandle");
        mPetDataHandle = Read<PetDataHandle>("PetDataHandle");
    }

    /// <summary>
    /// PlayerPrefs.GetString returns an empty string for a missing key, so a new player gets
    /// freshly constructed parts.
    /// </summary>
    private static T Read<T>(string key) where T : new()
    {
        string json = PlayerPrefs.GetString(key);
        return string.IsNullOrEmpty(json) ? new T() : JsonSerializer.Deserialize<T>(json, Options);
    }

    private static T Save<T>(string key, T data)
    {
        PlayerPrefs.SetString(key, JsonSerializer.Serialize(data, Options));
        // PlayerPrefs.Save writes the change to storage at once instead of waiting for the
        // application to quit.
        PlayerPrefs.Save();
        // The same object is returned, so the backing field holds the instance that was saved.
        return data;
    }
}
