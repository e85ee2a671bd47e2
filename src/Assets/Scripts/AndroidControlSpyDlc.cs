/*
 * Holds three static fire flags, one per modified weapon, which weapon scripts such as
 * ak47ModifiedDlc read every frame. Each public method sets or clears exactly one flag.
 */
using UnityEngine;

public class AndroidControlSpyDlc : MonoBehaviour
{

    public static bool M4ModAtira;
    public static bool AkModAtira;
    public static bool ShotModAtira;

    // Use this for initialization
    void Start()
    {
        // Static fields keep their values across scene loads, so all three flags are cleared here
        // to avoid carrying a held trigger into a new scene.
        M4ModAtira = false;
        AkModAtira = false;
        ShotModAtira = false;
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void AtiraM4Modiafied()
    {
        M4ModAtira = true;
    }

    public void NaoAtiraM4Modiafied()
    {
        M4ModAtira = false;
    }

    public void AtiraAk47Modiafied()
    {
        AkModAtira = true;
    }

    public void NaoAtiraAk47Modiafied()
    {
        AkModAtira = false;
    }

    public void AtiraShotgunModiafied()
    {
        ShotModAtira = true;
    }

    public void NaoAtiraShotgunModiafied()
    {
        ShotModAtira = false;
    }
}
