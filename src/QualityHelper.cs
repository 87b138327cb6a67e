/*
 * Reads the current quality level straight from QualitySettings on each access.
 */
using UnityEngine;

public class QualityHelper : SingletonNoMono<QualityHelper>
{
    public int pCurrentQuality
    {
        get { return QualitySettings.GetQualityLevel(); }
    }
}
