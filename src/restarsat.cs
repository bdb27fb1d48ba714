/*
 * Scene navigation handlers. rest reloads the current scene, menu loads index 1, and menu2 to
 * menu5 show lo before loading indices 3 to 6.
 */
using System;
using UnityEngine;

[Serializable]
public partial class restarsat : MonoBehaviour
{
    public GameObject lo;

    public virtual void Start() { }

    public virtual void Update() { }

    public virtual void rest() => Application.LoadLevel(Application.loadedLevel);

    public virtual void menu() => Application.LoadLevel(1);

    /// <summary>
    /// lo must be assigned, because menu2 to menu5 call SetActive on it.
    /// </summary>
    public virtual void menu2() { lo.SetActive(true); Application.LoadLevel(3); }

    public virtual void menu3() { lo.SetActive(true); Application.LoadLevel(4); }

    public virtual void menu4() { lo.SetActive(true); Application.LoadLevel(5); }

    public virtual void menu5() { lo.SetActive(true); Application.LoadLevel(6); }

    public virtual void Main() { }
}
