using UnityEngine;

/// <summary>
/// Removes its object TempoDestroy seconds later.
/// </summary>
public class Destroy : MonoBehaviour
{
    public float TempoDestroy;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // A TempoDestroy of zero removes the object at the end of the frame.
        Destroy(gameObject,TempoDestroy);
    }
}
