/*
 * Button handlers for a menu. They load scene index 2, quit the application, open store pages, and
 * show or hide the sollalio, SES and isik panels.
 */
using System;
using UnityEngine;

[Serializable]
public partial class menügirişleri : MonoBehaviour
{
    public GameObject sollalio, SES, isik;
    public string OYUNRATE;

    public virtual void playbutonu() => Application.LoadLevel(2);

    public virtual void exitbutonu() => Application.Quit();

    public virtual void credits() => sollalio.SetActive(true);

    public virtual void creditsex() => sollalio.SetActive(false);

    public virtual void sett() => SES.SetActive(true);

    public virtual void settkapa() => SES.SetActive(false);

    public virtual void ss() => isik.SetActive(true);

    public virtual void ssk() => isik.SetActive(false);

    /// <summary>
    /// Hides sollalio and SES when the scene starts, while isik keeps the state it has in the
    /// scene.
    /// </summary>
    public virtual void Start() { sollalio.SetActive(false); SES.SetActive(false); }

    public virtual void erenapps() => Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");

    public virtual void rateus() => Application.OpenURL(OYUNRATE);

    public virtual void Main() { }
}
