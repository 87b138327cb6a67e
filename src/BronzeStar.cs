using UnityEngine;

/// <summary>
/// 道具:铜星星
/// </summary>
public class BronzeStar : PropsBase
{
   
}
