// Stand-in for the energy-package billing that EnergyManager fronts (the store and its payments
// are not rebuilt): the package is never bought here.
using UnityEngine;

public class EnergyManager : SingletonNoMono<EnergyManager>
{
    /// <summary>
    /// Would offer the energy package for sale; answers that it is not bought.
    /// </summary>
    public bool EnergyPackageShow()
    {
        Debug.Log("EnergyManager: energy package not bought (billing stand-in)");
        return false;
    }
}
