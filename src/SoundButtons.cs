/*
 * Plays this object's AudioSource in one of two modes, read from the "Manual" key at each press.
 * Mode 1 loops while the button is held and stops on release; mode 0 plays once after a click
 * released over the button.
 */
using UnityEngine.UI;
using UnityEngine;

public partial class SoundButtons : MonoBehaviour {
    int ManualMode;
    public GameObject TextforBut;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseUpAsButton()
    { if (ManualMode==0)
        {
            this.GetComponent<AudioSource>().loop = false;
            this.GetComponent<AudioSource>().Play(); }
    }
    void OnMouseUp()
    {
        TextforBut.GetComponent<Text>().color = new Color(1, 1, 1, 1);
        GetComponent<Image>().color = new Color(1, 1, 1, 1);
        if (ManualMode == 1) this.GetComponent<AudioSource>().Stop(); 
    }
    void OnMouseDown()
    {
        // GetInt returns 0 when the key is absent, so the one-shot mode is the default.
        ManualMode = PlayerPrefs.GetInt("Manual");
        TextforBut.GetComponent<Text>().color = new Color(1, 0, 0, 1);
        GetComponent<Image>().color = new Color(0.50980395f, 0.50980395f, 0.50980395f, 1);
        if (ManualMode == 1)
        { this.GetComponent<AudioSource>().loop = true;
        this.GetComponent<AudioSource>().Play();}
    }
}
