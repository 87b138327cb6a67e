using System.Collections;

/// <summary>
/// A coroutine body that GameInterface.DoCoroutine runs on the scene's object.
/// </summary>
public delegate IEnumerator MonoCoroutine(ParamTable pt);
