/*
 * Plays game sound effects through the AudioSource on the same GameObject; each method swaps that
 * source's clip and plays it, so a new call cuts off whatever clip was playing.
 */
using UnityEngine;

public class sounds : MonoBehaviour {
    public AudioClip DestroySound;
    public AudioClip WonSound;
    public AudioClip HitSound;
    public AudioClip TrainStartSound;
    /// <summary>
    /// The engine sound plays once unless the AudioSource itself is set to loop.
    /// </summary>
    public AudioClip TrainEngineSound;
    public AudioClip TimerSound;
    public AudioClip ArrowTrackSound;
    public AudioClip TrainHorn;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void HornSound()
    {
        // Needs an AudioSource on this GameObject; without one, GetComponent finds nothing and
        // setting clip throws.
        GetComponent<AudioSource>().clip = TrainHorn;
        GetComponent<AudioSource>().Play();
    }
    public void Timer()
    {
        GetComponent<AudioSource>().clip = TimerSound;
        GetComponent<AudioSource>().Play();
    }
    public void ArrowTrack()
    {
        GetComponent<AudioSource>().clip = ArrowTrackSound;
        GetComponent<AudioSource>().Play();
    }
    public void LevelFail()
    {
        GetComponent<AudioSource>().clip = DestroySound;
        GetComponent<AudioSource>().Play();
    }
	public void LevelCompleted()
	{
		GetComponent<AudioSource>().clip = WonSound;
		GetComponent<AudioSource>().Play();
	}
	public void TrainHit()
	{
		GetComponent<AudioSource>().clip = HitSound;
		GetComponent<AudioSource>().Play();
	}
	public void TrainStart()
	{
		GetComponent<AudioSource>().clip = TrainStartSound;
		GetComponent<AudioSource>().Play();
	}
    public void TrainEngine()
    {
        GetComponent<AudioSource>().clip = TrainEngineSound;
        GetComponent<AudioSource>().Play();
    }
    public void TrainStop()
    {
        // Stop halts whatever is playing on the shared source; the clip is set to the start sound
        // but not played.
        GetComponent<AudioSource>().clip = TrainStartSound;
        GetComponent<AudioSource>().Stop();
    }

}
