using UnityEngine;
using UnityEngine.UI;

public class arac : MonoBehaviour
{
   public GameObject[] aracc;
    public int sayi;
    public int top;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void Eren()
    {
        // Wraps after 3; aracc needs at least four entries.
        if(sayi>3)
        {
            sayi = 0;
        }
        // Hide before show, so an unchanged index stays visible.
        aracc[top].SetActive(false);
        aracc[sayi].SetActive(true);
        top = sayi;
        sayi = sayi + 1;
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
