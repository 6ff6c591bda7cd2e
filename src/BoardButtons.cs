/*
 * Acts as a two-state switch: each click hides whichever of First or Second is active and shows
 * the other, while BoardText turns red during the press and back to white on release.
 */
using UnityEngine.UI;
using UnityEngine;

public partial class BoardButtons : MonoBehaviour {
    public GameObject First, Second, BoardText;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseUpAsButton()
    {
        if(First.activeInHierarchy)
        {
            First.SetActive(false);
            Second.SetActive(true);
        }
        else
        {
            Second.SetActive(false);
            First.SetActive(true);
        }

    }

    void OnMouseUp()
    {
        BoardText.GetComponent<Text>().color = new Color(1, 1, 1, 1);
    }
    void OnMouseDown()
    {
        BoardText.GetComponent<Text>().color = new Color(1, 0, 0, 1);
    }
}
