using UnityEngine;

public class TestInstancing : MonoBehaviour
{
    public Transform TestPrefab;
    
	// Use this for initialization
	void Start ()
    {
	    // One copy, created once when the scene starts.
	    Instantiate(TestPrefab);
	}
	
	// Update is called once per frame
	void Update ()
    {
	    
	}
}
