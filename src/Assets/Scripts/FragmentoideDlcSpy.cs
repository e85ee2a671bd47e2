using UnityEngine;

public class FragmentoideDlcSpy : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(0.8f * Time.deltaTime, 0, 0);
        // This is scheduled again every frame, but the earliest timer wins, so the object is
        // removed 10 s after its first frame.
        Destroy(this.gameObject, 10f);
    }
}
