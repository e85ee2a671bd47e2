using UnityEngine;

/// <summary>
/// Drifts right and keeps itself parented under the object tagged CanvasPower.
/// </summary>
public class PowerUp : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Moves 0.2 units per second.
        transform.Translate(0.2f * Time.deltaTime, 0, 0);
        // Requires an object tagged CanvasPower in the scene, or the access to its transform
        // throws.
        transform.SetParent(GameObject.FindWithTag("CanvasPower").transform);
        
    }

    public void Power1()
    {
        Debug.Log("Funcionou");
    }
}
