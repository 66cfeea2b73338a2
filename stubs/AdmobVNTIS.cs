// Stand-in for the ad plugin (AdmobVNTIS): no network and no ads. It keeps what it was asked and
// logs each request as a line.
using System.Collections.Generic;
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour
{
    public enum Rules { ALIGN_PARENT_BOTTOM, ALIGN_PARENT_LEFT, CENTER_VERTICAL }

    public bool bannerShown;
    public float marginTop;
    public float marginLeft;
    public readonly List<Rules> rules = new List<Rules>();

    public void showBanner()
    {
        bannerShown = true;
        Debug.Log("ad: banner shown");
    }

    public void hideBanner()
    {
        bannerShown = false;
        Debug.Log("ad: banner hidden");
    }

    public void setMargins(float top, float left)
    {
        marginTop = top;
        marginLeft = left;
        Debug.Log("ad: margins " + top + ", " + left);
    }

    public void setRules(Rules[] newRules, int count)
    {
        rules.Clear();
        for (int i = 0; i < count; i++) rules.Add(newRules[i]);
        Debug.Log("ad: rules " + string.Join(", ", rules));
    }
}

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
    public int shown;

    public void showInterstitial()
    {
        shown++;
        Debug.Log("ad: interstitial shown");
    }
}
