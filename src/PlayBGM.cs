/*
 * Plays a random track from GameManager.Instance.GetBGMs on this object's AudioSource and picks a
 * new random track each time playback stops.
 */
using UnityEngine;

public class PlayBGM : MonoBehaviour
{
    private AudioSource thisAS;
    // Use this for initialization
    void Start()
    {
        thisAS = GetComponent<AudioSource>();
        Play();
    }

    // Update is called once per frame
    void Update()
    {
        if (!thisAS.isPlaying)
        {
            Play();
        }
    }
    private void Play()
    {
        // Random.Range with int bounds excludes the upper bound, so any index from 0 to Length - 1
        // can be picked, including the track just played.
        AudioClip ranBGM = GameManager.Instance.GetBGMs[Random.Range(0, GameManager.Instance.GetBGMs.Length)];
        thisAS.Stop();
        thisAS.clip = ranBGM;
        thisAS.Play();
    }
}
