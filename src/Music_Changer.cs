/*
 * Colours its own image red while pressed and white on release. On a completed click it steps
 * Msc_Cntrl.song_numb up if the object named "Right for Music" shows the pressed colour, or down
 * if "Left for Music" does.
 */
using UnityEngine.UI;
using UnityEngine;

public partial class Music_Changer : MonoBehaviour {
    public GameObject Msc_Cntrlr;

    public Color MouseDownColor = new Color(1,0,0,1);
    public Color MouseUpColor = new Color(1, 1, 1,1);
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        this.GetComponent<Image>().color = MouseDownColor;
    }
    void OnMouseUp()
    {
        this.GetComponent<Image>().color = MouseUpColor;
    }
    void OnMouseUpAsButton()
    {
        if (GameObject.Find("Right for Music").GetComponent<Image>().color == MouseDownColor)
        {
            Msc_Cntrlr.GetComponent<Msc_Cntrl>().song_numb ++ ;
        }
        if (GameObject.Find("Left for Music").GetComponent<Image>().color == MouseDownColor)
        {
            // Msc_Cntrl.Update wraps any out-of-range value this produces.
            Msc_Cntrlr.GetComponent<Msc_Cntrl>().song_numb--;
        }

    }
}
