/*
 * Turns touches into driving input for the "traf_police" car while UIMenu.countdown is above zero,
 * using bottom-corner zones sized by labs.rx. Holding the left zone sets move.moves to 2 for a
 * boost, plays a sound and shows a wind effect. Dragging in the right zone shifts the car sideways
 * by 0.1, or 0.15 for cars other than 0, within 8 units of its start x. The camera and the wind
 * effect move by the same amount with the opposite sign. That step is published in dx for
 * lightcontrol. Static flags and cooldowns are reset or advanced at the end of each Update.
 */
using UnityEngine;

public class controlmain : MonoBehaviour {

    float startX;
    public AudioSource AS;
    public AudioSource AS1;
    GameObject gb;
    
    /// <summary>
    /// The sideways step for this frame. It is reset to 0 at the start of each Update and then set
    /// to exactly ±0.1 or ±0.15, the values lightcontrol tests for.
    /// </summary>
    public static float dx;
    /// <summary>
    /// Set to 1 whenever a touch is in the steering zone. It is cleared only when the tracked
    /// finger's touch ends.
    /// </summary>
    public int pressa;

    public Camera mainCamera;
    GameObject look;
    GameObject speedwind;
    public GameObject Instcube;
    /// <summary>
    /// Holds the x of the last touch seen in the steering zone. The next touch x is compared
    /// against it to choose a steering direction.
    /// </summary>
    public float lastSpeed;

    public float initalx;
        /// <summary>
        /// 0 means the boost sound may play. When the sound starts, the field is set to 1 and
        /// counted up once per frame until it reaches 320 and goes back to 0.
        /// </summary>
        public static int boostSoundCooldown;
    public static int steerSoundCooldown;
        public static int pressflag;
    /// <summary>
    /// -1 means no finger is tracked. Otherwise it holds the fingerId of the first touch that
    /// entered the steering zone.
    /// </summary>
    public int fingerid = -1;
    void Start()
    {
        initalx = GameObject.Find("Texturel").transform.position.x;
        look =GameObject.FindWithTag("MainCamera");
        // startX is the centre of the car's allowed sideways range, which is startX - 8 to startX
        // + 8.
        startX = GameObject.Find("traf_police").transform.position.x;
        speedwind = GameObject.FindWithTag("Turbo_fx_speed");
    }
    
    // Update is called once per frame
    void Update()
    {
        // The defaults are set again every frame, so boost, dx and pressflag last only while a
        // touch keeps renewing them.
        move.moves = 1;
        dx = 0;
        pressflag = 0;
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (UIMenu.countdown > 0)
            {
                // Gear zone: x is between 150*rx and 300*rx, the same area where labs draws the
                // gear texture.
                if (Input.GetTouch(i).position.x > 150*labs.rx)
                {
                    if (Input.GetTouch(i).position.x < (150*labs.rx + 150*labs.rx))
                    {
                        // Touch y is measured from the bottom of the screen, so this reduces to y
                        // < 150*rx. For example, rx = 2 means the bottom 300 pixels.
                        if (Screen.height - Input.GetTouch(i).position.y > Screen.height - 150*labs.rx)
                        {

                            // A value of 2 makes move.Update advance the scenery by 2 units per
                            // frame instead of 1.
                            move.moves = 2;
                            // boostSoundCooldown: AS can be started again only once
                            // the counter below has run to 320 frames.
                            if (boostSoundCooldown == 0)
                            {
                                AS.Play();
                                boostSoundCooldown = 1;
                                if (speedwind != null)
                                {
                                    speedwind.SetActive(true);
                                }
                            }
                            // Marks that boost was held this frame. The checks after the loop use
                            // it to show or hide the wind and to stop the boost sound.
                            pressflag = 1;
                        }
                    }
                }
            }

            if (UIMenu.countdown > 0)
            {
                // Steering zone: x is between width - 300*rx and width - 150*rx, where labs draws
                // the pans texture.
                if (Input.GetTouch(i).position.x > Screen.width - 150*labs.rx - 150*labs.rx)
                    {
                        if (Input.GetTouch(i).position.x < Screen.width-150*labs.rx - 150*labs.rx + 150*labs.rx)
                        {
                            if (Screen.height - Input.GetTouch(i).position.y > Screen.height - 150*labs.rx)
                            {
                                pressa = 1;
                                if (fingerid == -1)
                                {
                                    fingerid = Input.GetTouch(i).fingerId;
                                }
                                // A touch right of the last recorded x steps the car by -0.1 or
                                // -0.15 in world x. The branch below handles the opposite
                                // direction.
                                if (lastSpeed < Input.GetTouch(i).position.x)
                                {
                                    // The step is applied only if it keeps the car at or above
                                    // startX - 8. At the limit, further drags in that direction do
                                    // nothing.
                                    if (GameObject.Find("traf_police").transform.position.x - (selectCar.selected != 0 ? 0.15f : 0.1f) >= startX - 8)
                                    {
                                        float speed = -0.1f;
                                        if (selectCar.selected != 0)
                                        {
                                            speed = -0.15f;
                                        }

                                        GameObject.Find("traf_police").transform.position =
                                            new Vector3(GameObject.Find("traf_police").transform.position.x + speed,
                                                0, GameObject.Find("traf_police").transform.position.z);

                                        // Car 0 steps 0.1 and the other cars step 0.15. The camera
                                        // and wind are translated along their own local x by the
                                        // negated car step.
                                        if (selectCar.selected == 0)
                                        {
                                            dx = 0.1f;
                                            look.transform.Translate(0.1f, 0.0f, 0.0f);
                                            if (speedwind != null)
                                            {
                                                speedwind.transform.Translate(0.1f, 0.0f, 0.0f);
                                            }
                                        }
                                        else
                                        {
                                            dx = 0.15f;
                                            look.transform.Translate(0.15f, 0.0f, 0.0f);
                                            if (speedwind != null)
                                            {
                                                speedwind.transform.Translate(0.15f, 0.0f, 0.0f);
                                            }
                                        }
                                        // The steering sound uses its own 320-frame cooldown, so
                                        // continued dragging does not restart it every frame.
                                        if (steerSoundCooldown == 0)
                                        {
                                            AS1.Play();
                                            steerSoundCooldown = 1;
                                        }
                                    }
                                }
                                else if (lastSpeed > Input.GetTouch(i).position.x)
                                {
                                    // This mirrors the check above and keeps the car at or below
                                    // startX + 8.
                                    if (GameObject.Find("traf_police").transform.position.x + (selectCar.selected != 0 ? 0.15f : 0.1f) <= startX + 8)
                                    {
                                        float speed = 0.1f;
                                        if (selectCar.selected != 0)
                                        {
                                            speed = 0.15f;
                                        }
                                        GameObject.Find("traf_police").transform.position =
                                            new Vector3(GameObject.Find("traf_police").transform.position.x + speed,
                                                0, GameObject.Find("traf_police").transform.position.z);

                                        if (selectCar.selected == 0)
                                        {
                                            dx = -0.1f;
                                            look.transform.Translate(-0.1f, 0.0f, 0.0f);
                                            if (speedwind != null)
                                            {
                                                speedwind.transform.Translate(-0.1f, 0.0f, 0.0f);
                                            }
                                        }
                                        else
                                        {
                                            dx = -0.15f;
                                            look.transform.Translate(-0.15f, 0.0f, 0.0f);
                                            if (speedwind != null)
                                            {
                                                speedwind.transform.Translate(-0.15f, 0.0f, 0.0f);
                                            }
                                        }
                                        if (steerSoundCooldown == 0)
                                        {
                                            AS1.Play();
                                            steerSoundCooldown = 1;
                                        }
                                    }
                                }

                                // Recorded after the comparison, so the next frame compares
                                // against this frame's x. Both halves of this block, and this
                                // update, depend on countdown being above zero.
                                lastSpeed = Input.GetTouch(i).position.x;
                            }

                        }
                    }
                }

            }
            // When the tracked finger's touch ends, pressa and fingerid are cleared so a new
            // finger can be tracked.
            for (int nnum = 0; nnum < Input.touchCount; nnum++)
        {
            Touch t = Input.GetTouch(nnum);
            if (t.phase == TouchPhase.Ended)
            {
                if (fingerid == Input.GetTouch(nnum).fingerId)
                {
                    pressa = 0;
                    fingerid = -1;
                }
            }
        }

        // This runs after the touch loop. A sound started this frame has the counter at 2 by the
        // end of Update, so the next start is possible about 319 frames later.
        if (boostSoundCooldown != 0)
        {
            boostSoundCooldown++;
        }
        if (boostSoundCooldown >= 320)
        {
            boostSoundCooldown = 0;
        }
        // The wind effect is shown only on frames where the boost zone is held.
        if (speedwind != null)
        {
            if (pressflag == 0)
            {
                speedwind.SetActive(false);
            }
            else
            {
                speedwind.SetActive(true);
            }
        }
        // Letting go of boost stops its sound at once. The cooldown still keeps running, so a
        // quick re-press may stay silent.
        if (pressflag == 0)
        {
            if (AS != null)
            {
                if (AS.isPlaying)
                {
                    AS.Stop();
                }
            }

        }
        if (steerSoundCooldown != 0)
        {
            steerSoundCooldown++;
        }
        if (steerSoundCooldown >= 320)
        {
            steerSoundCooldown = 0;
        }
    }

       
    void BtnOnClick(GameObject obj)
    {
    }
    void OnDrag()
    {
    }
    void OnClick()
    {
        
    }



}
