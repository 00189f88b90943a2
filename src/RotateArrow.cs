/*
 * Shows one track and its matching texture at a time and, on click, advances to the next pair,
 * wrapping to the first, until the train starts.
 */
using UnityEngine;

public class RotateArrow : MonoBehaviour {

    public GameObject[] tracks;
    public GameObject[] Textures;
    private bool Rotation;
    /// <summary>
    /// Static, so shared by every instance; Start resets it to 0.
    /// </summary>
    public static int index = 0;

    void Start()
    {

        index = 0;

        int i = 0;
        while (i < tracks.Length)
        {
            tracks[i].SetActive(false);
            Textures[i].SetActive(false);
            i++;
        }
        tracks[index].SetActive(true);
        Textures[index].SetActive(true);
    }

    void OnMouseDown()
    {
        StartGame.SoundManger.GetComponent<sounds>().ArrowTrack();
        // Once AddForce.TrainStart is true, clicks only play the sound.
        if (AddForce.TrainStart == false)
        {
            index++;
            // With 3 tracks, index 2 becomes 3, then wraps to 0.
            if (index >= tracks.Length)
            {
                index = 0;
            }

            int i = 0;
            while (i < tracks.Length)
            {
                tracks[i].SetActive(false);
                Textures[i].SetActive(false);
                i++;
            }
            tracks[index].SetActive(true);
            Textures[index].SetActive(true);
        }
    }

    void Update()
    {

    }

}
