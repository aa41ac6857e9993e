using UnityEngine;

public class MusicPlayer : MonoBehaviour
{
    public AudioSource Sound;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Play(string str) {

        //Load audio clip from Resources folder
        Sound.clip = Resources.Load(str, typeof(AudioClip)) as AudioClip;
        Sound.Play();
    }
}
