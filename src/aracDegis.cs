/*
 * Cycles through four slots of matching car, tab and button objects: each degis call hides the
 * current slot's three objects, shows the next slot's, and wraps from slot 3 back to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class aracDegis : MonoBehaviour
{
    public GameObject[] cars;
    public GameObject[] tabs;
    public GameObject[] buttons;
    /// <summary>
    /// Index of the visible slot, kept between 0 and 3; starts at 0, so each array needs at least
    /// four entries.
    /// </summary>
    private int sayi;

    public void degis()
    {
        cars[sayi].SetActive(false);
        tabs[sayi].SetActive(false);
        buttons[sayi].SetActive(false);
        if(sayi==3)
        {
            buttons[0].SetActive(true);
            cars[0].SetActive(true);
            tabs[0].SetActive(true);
        }
        else
        {
            cars[sayi+1].SetActive(true);
            buttons[sayi+1].SetActive(true);
            tabs[sayi+1].SetActive(true);
        }

        sayi = sayi + 1;
        if(sayi>3)
        {
            sayi = 0;
        }
    }
}
