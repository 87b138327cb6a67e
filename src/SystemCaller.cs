using System.Text.Json;
using UnityEngine;

/// <summary>
/// What the release channel sets (Resources/Config/SystemCaller.json), and the platform's
/// analytics, which only logs here.
/// </summary>
public class SystemCaller : SingletonNoMono<SystemCaller>
{
    public class Channel
    {
        public string AboutInfo;
        public string StateMent;
        public int V_Image;
        public int V_ImageStyle;
        public int BTOffice;
    }

    public Channel pChannel = JsonSerializer.Deserialize<Channel>(Resources.Load<TextAsset>("Config/SystemCaller").text, new JsonSerializerOptions { IncludeFields = true });

    public string AboutInfo()
    {
        return pChannel.AboutInfo;
    }

    public string StateMent_Function()
    {
        return pChannel.StateMent;
    }

    public int V_Image_Function()
    {
        return pChannel.V_Image;
    }

    public int V_ImageStyle()
    {
        return pChannel.V_ImageStyle;
    }

    /// <summary>
    /// Not 0: the opening page goes straight to the main menu.
    /// </summary>
    public int BTOffice()
    {
        return pChannel.BTOffice;
    }

    public void OnEvent(string category, string action, string value)
    {
        Debug.Log(string.Format("event {0}/{1}/{2}", category, action, value));
    }
}
