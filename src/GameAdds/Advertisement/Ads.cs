using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows one "video" ad as soon as it is ready after startup.
/// </summary>
public class Ads : MonoBehaviour
{


    // Start is called before the first frame update
    void Start()
    {
        // The second argument turns test mode off.
        Advertisement.Initialize ("YOUR_GAME_ID", false);
        StartCoroutine ("EsperarAnuncio");
    }
    IEnumerator EsperarAnuncio()
    {
        // Polls once per frame and never ends if the placement never becomes ready.
        while (!Advertisement.IsReady ("video"))
            yield return null;
        ShowAd();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void ShowAd()
    {
        Advertisement.Show ("video");
    }
}
