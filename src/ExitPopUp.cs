using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Escape shows a randomly tinted quit dialog and hides the main-menu buttons; NoButton restores
/// both.
/// </summary>
public class ExitPopUp : MonoBehaviour 
{
    public GameObject ExitPopBg;
    public GameObject playOfMainPage;
    public GameObject rateOfMainPage;
    public GameObject moreFunOfMainPage;

    public AudioSource buttonAudioSource;
    public AudioClip buttonClickSound;


    public string RateUs_Android;
    public string MoreFun_Android;
    public string RateUs_iOS;
    public string MoreFun_iOS;


    /// <summary>
    /// Needs at least one colour, or the index lookup in Update throws.
    /// </summary>
    public Color[] arrayOfColors= new Color[7];
	
	void Start () 
	{
        ExitPopBg.SetActive(false);

	}

	
	void Update () 
	{
        if (Input.GetKey(KeyCode.Escape))
        {
            // Acts only while hidden, so holding Escape keeps one colour instead of re-rolling
            // each frame.
            if (!ExitPopBg.activeSelf)
            {
                    // Integer Random.Range excludes its maximum, giving indexes 0 to Length-1.
                    ExitPopBg.GetComponent<Image>().color = arrayOfColors[Random.Range(0, arrayOfColors.Length)];
                    Debug.Log("Exit Button Pressed");
                    ExitPopBg.SetActive(true);
                    if (playOfMainPage != null)
                    {
                        playOfMainPage.SetActive(false);
                    }
                    if (rateOfMainPage != null)
                    {
                        rateOfMainPage.SetActive(false);
                    }
                    if (moreFunOfMainPage != null)
                    {
                        moreFunOfMainPage.SetActive(false);
                    }

            }
        }
	}

    public void YesButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);
        Application.Quit();
    }


    public void NoButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);
        ExitPopBg.GetComponent<Image>().color = Color.white;
        ExitPopBg.SetActive(false);
        if (playOfMainPage != null)
        {
            playOfMainPage.SetActive(true);
        }
        if (rateOfMainPage != null)
        {
            rateOfMainPage.SetActive(true);
        }
        if (moreFunOfMainPage != null)
        {
            moreFunOfMainPage.SetActive(true);
        }
    }

    public void rateButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);
#if UNITY_IOS
        Application.OpenURL(RateUs_iOS);
#else
        Application.OpenURL(RateUs_Android);
#endif
    }
    public void moreFunButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);
#if UNITY_IOS
        Application.OpenURL(MoreFun_iOS);
#else
        Application.OpenURL(MoreFun_Android);
#endif
    }
}
