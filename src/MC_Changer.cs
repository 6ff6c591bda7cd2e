/*
 * Swaps the sprite of the scene object named "Top Image" between Gnoy and Oxxy on each click and
 * shows the matching one of two button objects. It shows an ad on every second click, and Start
 * initializes the advertisement service where it is supported.
 */
using UnityEngine.UI;
using UnityEngine;



public partial class MC_Changer : MonoBehaviour {


    public int Ad_Numb;
    public Sprite Gnoy, Oxxy;
    public GameObject Gnoy_But, Oxxxy_But;
    public Color MouseDownColor = new Color(1, 0, 0, 1);
    public Color MouseUpColor = new Color(1, 1, 1, 1);
	// Use this for initialization
	void Start () {
	
            if (UnityEngine.Advertisements.Advertisement.isSupported) { 
            UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_GAME_ID", false/*Только для теста*/); 
        } 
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
        // Any sprite other than Gnoy, including none, falls to the else branch and becomes Gnoy.
        if (GameObject.Find("Top Image").GetComponent<Image>().sprite == Gnoy)
        {
            GameObject.Find("Top Image").GetComponent<Image>().sprite = Oxxy;
            Gnoy_But.SetActive(false);
            Oxxxy_But.SetActive(true);
        }
        else
        {
            GameObject.Find("Top Image").GetComponent<Image>().sprite = Gnoy;
            Oxxxy_But.SetActive(false);
            Gnoy_But.SetActive(true);
        }
        Ad_Numb++;
        // Ad_Numb counts clicks, so the first click skips the ad and the second shows one if it is
        // ready, and so on for each even count.
        if (Ad_Numb % 2 == 0) {
            if (UnityEngine.Advertisements.Advertisement.IsReady()) UnityEngine.Advertisements.Advertisement.Show();
        }
    }
}
