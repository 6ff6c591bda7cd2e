/*
 * Keeps song_numb within 0 to song_quant and, every frame, activates the track object for the
 * current number and writes its title to MusicText. Music_Changer moves the number up or down.
 */
using UnityEngine.UI;
using UnityEngine;

public partial class Msc_Cntrl : MonoBehaviour {
    public int song_quant = 4;
    public int song_numb;
    int oldnumb;
    public GameObject FloTheProducer_GhostTrain, Zdot, NonPixion, ImaShiine, MusicText;

	// Use this for initialization
	void Start () {
        
    }

	// Update is called once per frame
	void Update () {

        // Wraps both ways: -1 becomes song_quant (4 by default), and song_quant + 1 becomes 0.
        if (song_numb < 0) { song_numb = song_quant; }
        if (song_numb > song_quant) { song_numb = 0; }

        // All four objects are turned off only when the number changed since the last frame, so
        // the previous track is cleared before the switch activates the new one.
        if (song_numb != oldnumb)
        {
            FloTheProducer_GhostTrain.SetActive(false);
            Zdot.SetActive(false);
            NonPixion.SetActive(false);
            ImaShiine.SetActive(false);
        }
        oldnumb = song_numb;

        switch (song_numb)
        {
            // Number 0 activates no object and shows a dash placeholder.
            case 0:
                MusicText.GetComponent<Text>().text = "- - - - -";
                
                break;
            case 1:
                FloTheProducer_GhostTrain.SetActive(true);
                MusicText.GetComponent<Text>().text = "FloTheProducer - Ghost Train";
                break;
            case 2:
                Zdot.SetActive(true);
                MusicText.GetComponent<Text>().text = "Zdot - Lord Of The Beats";
                break;
            case 3:
                NonPixion.SetActive(true);
                MusicText.GetComponent<Text>().text = "Non Phixion - Cult Leader";
                break;
            case 4:
                ImaShiine.SetActive(true);
                MusicText.GetComponent<Text>().text = "ImaShiine - Animal";
                break;

        }

    }
}
