using UnityEngine;

/// <summary>
/// Both lifecycle methods are empty, so attaching this component changes nothing at runtime.
/// </summary>
public class DailyRewardsPanel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}
}
