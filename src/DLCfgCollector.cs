/*
 * Fills five ConfigDataT tables at load and empties them in place at clear. Load reads the text
 * asset Config/(row type name) and parses it as a dictionary keyed by int id.
 */
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

/// <summary>
/// Loads every config table from Resources/Config/(row type).json, a JSON object of id -> row.
/// </summary>
public class DLCfgCollector : CfgCollector
{
    /// <summary>
    /// IncludeFields is needed because the row classes hold public fields rather than properties.
    /// </summary>
    private static readonly JsonSerializerOptions Options = new JsonSerializerOptions { IncludeFields = true };

    protected override void InternalLoadCfg()
    {
        ConfigDataT<PassData>.dataMap = Load<PassData>();
        ConfigDataT<RoleAttrData>.dataMap = Load<RoleAttrData>();
        ConfigDataT<RoleData>.dataMap = Load<RoleData>();
        ConfigDataT<MissionNoEndData>.dataMap = Load<MissionNoEndData>();
        ConfigDataT<DLActivityData>.dataMap = Load<DLActivityData>();
    }

    protected override void InternalClearCfg()
    {
        ConfigDataT<PassData>.dataMap.Clear();
        ConfigDataT<RoleAttrData>.dataMap.Clear();
        ConfigDataT<RoleData>.dataMap.Clear();
        ConfigDataT<MissionNoEndData>.dataMap.Clear();
        ConfigDataT<DLActivityData>.dataMap.Clear();
    }

    private static Dictionary<int, T> Load<T>()
    {
        TextAsset table = Resources.Load<TextAsset>("Config/" + typeof(T).Name);
        return JsonSerializer.Deserialize<Dictionary<int, T>>(table.text, Options);
    }
}
