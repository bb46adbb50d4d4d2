/*
 * Clears four video-reward flags in Stuff, asks Supersonic to show a rewarded video, then moves
 * tapjoy_panel to a fixed local position.
 */
using UnityEngine;
public class button_watchvideo : MonoBehaviour
{
    public GameObject tapjoy_panel;

    void OnClick()
    {
        Stuff.vungle_step = 0;
        Stuff.video_ad_started = true;
        Stuff.video_revive = false;
        Stuff.video_mission_helper = false;
        Supersonic.Agent.showRewardedVideo();
        tapjoy_panel.transform.localPosition = new Vector3(500f, 2000f, -20f);
    }
}
