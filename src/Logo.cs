using UnityEngine;

public partial class Logo : MonoBehaviour {
    public GameObject LogoHolder, SoundBoard;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Tapping the logo hides it and reveals the soundboard.
    /// </summary>
    void OnMouseUpAsButton()
    {
        LogoHolder.SetActive(false);
        SoundBoard.SetActive(true);
    }
}
