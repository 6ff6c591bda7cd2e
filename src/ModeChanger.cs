/*
 * Toggles the Hand image between the Tap and Hold sprites and stores the choice in the "Manual"
 * PlayerPrefs key, 0 for Tap and 1 for Hold; SoundButtons reads this key when a button is pressed.
 */
using UnityEngine.UI;
using UnityEngine;

public partial class ModeChanger : MonoBehaviour {
    public GameObject Hand;
    public Sprite Tap, Hold;

	// Use this for initialization
	void Start () {
        // Start syncs the stored key with the sprite set in the scene, so any sprite other than
        // Tap counts as Hold.
        if (Hand.GetComponent<Image>().sprite == Tap) PlayerPrefs.SetInt("Manual", 0);
        else PlayerPrefs.SetInt("Manual", 1);
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseUpAsButton()
    {
        if (Hand.GetComponent<Image>().sprite == Tap)
        {
            Hand.GetComponent<Image>().sprite = Hold;
            PlayerPrefs.SetInt("Manual", 1);
        }
        else 
        { 
            Hand.GetComponent<Image>().sprite = Tap;
            PlayerPrefs.SetInt("Manual", 0);
        }
    }
    void OnMouseUp()
    {
        Hand.GetComponent<Image>().color = new Color(1, 1, 1, 1);
    }
    void OnMouseDown()
    {
        Hand.GetComponent<Image>().color = new Color(1, 0, 0, 1);
    }
}
