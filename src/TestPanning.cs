/*
 * Plays the required AudioSource only between OnSelectedBegin and OnSelectedEnd. The source is
 * enabled before it plays and disabled after it stops, and Start turns off playOnAwake.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class TestPanning : MonoBehaviour
{
    private AudioSource audioSource;
    
	// Use this for initialization
	void Start ()
    {
	    audioSource = GetComponent<AudioSource>();
        audioSource.playOnAwake = false;
	}
	
	// Update is called once per frame
	void Update ()
    {
	    
	}


    public void OnSelectedBegin()
    {
        audioSource.enabled = true;
        audioSource.Play();
    }

    public void OnSelectedEnd()
    {
        audioSource.Stop();
        audioSource.enabled = false;
    }
}
