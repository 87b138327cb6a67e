/// <summary>
/// IAP code type.
/// </summary>
public enum EIAPCODE_TYPE
{
    /// <summary>
    /// No member is 0, so default(EIAPCODE_TYPE) matches no named value.
    /// </summary>
    Regular = 1000,     //原价
    Regular_A = 1001,   //原价A
    Regular_B=1002,     //原价B
    Regular_C=1003,     //原价C
    Dynamic = 2000,     //动态
}
