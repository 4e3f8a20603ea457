/*
 * Plays random clips from a list across scene loads and saves its volume. Awake keeps the first
 * instance and destroys later ones; Start applies the volume to the AudioSource, and Update starts
 * a new clip whenever playback stops. OnSave and OnLoad convert the volume to and from JSON.
 */
using UnityEngine;
using Ixbeno.Saving;

public class MusicPlayer : MonoBehaviour, ISaveable
{
    public float volume;
    public AudioClip[] clips;
    public AudioSource audioSource;

    [System.Serializable]
    public struct Savedata
    {
        public float volume;
    }

    void Awake()
    {
        SetUpSingleton();
    }

    private void SetUpSingleton()
    {
        // Counts this instance too, so more than one means another player already exists.
        int numberMusicPlayers = FindObjectsOfType(GetType()).Length;
        if(numberMusicPlayers > 1)
        {
            Destroy(gameObject);
        }
        else
        {
            DontDestroyOnLoad(gameObject);
        } 
    }

    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        audioSource.loop = false;
        audioSource.volume = volume;
    }

    // Update is called once per frame
    void Update()
    {
        if(!audioSource.isPlaying)
        {
            audioSource.clip = GetRandomClip();
            audioSource.Play();
        }
    }

    AudioClip GetRandomClip()
    {
        AudioClip next = clips[UnityEngine.Random.Range(0, clips.Length)];
        // Redraws while the pick equals the current clip; the length check stops an endless loop
        // when only one clip exists.
        while(clips.Length > 1 && next == audioSource.clip)
        {
            next = clips[UnityEngine.Random.Range(0, clips.Length)];
        }
        return next;
    }

    public string OnSave()
    {
        Savedata data = new Savedata
        {
            volume = volume
        };

        return JsonUtility.ToJson(data);
    }

    public void OnLoad(string data)
    {
        Savedata saveData = JsonUtility.FromJson<Savedata>(data);
        volume = saveData.volume;
    }

    public bool OnSaveCondition()
    {
        return true; 
    }
}
