/*
 * Singleton that plays music and sound effects from Resources, each on its own child GameObject
 * with an AudioSource, named after the clip path with "/" turned into "_" so the stop methods can
 * find it by name. A new background track fades in over one second while the old one fades out. A
 * faded non-looping track that is still playing is kept for RePlayBGM. Volumes are clamped to 0–1,
 * loaded from PlayerPrefs in Start and saved in OnDestroy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class AudioController : SingleTonBase<AudioController>
{
    private enum eResType
    {
        AB,
        CLIP
    }

    private float soundEffectVolume = 0.8f;
    /// <summary>
    /// Names started with check are held here for 0.1 seconds to drop repeat plays of the same
    /// effect.
    /// </summary>
    private List<string> soundNames = new List<string>();

    private const string ResourcePath = "";

    private AudioSource BGMAudioSource;
    /// <summary>
    /// Previous background track kept after its fade-out so RePlayBGM can bring it back;
    /// SoundAllStop spares it.
    /// </summary>
    private AudioSource LastBGMAudioSource;

    private float playerBGMVolume = 0.8f;

    public float SoundEffectVolume
    {
        get { return soundEffectVolume; }
        set { soundEffectVolume = Mathf.Clamp01(value); }
    }

    // 0-1
    public float PlayerBGMVolume
    {
        get { return playerBGMVolume; }
        set
        {
            playerBGMVolume = Mathf.Clamp01(value);
            // Applies the new level to the playing track at once.
            if (BGMAudioSource != null)
                BGMAudioSource.volume = playerBGMVolume;
        }
    }

    void Start()
    {
        if (GetComponent<AudioListener>() == null)
        {
            this.gameObject.AddComponent<AudioListener>();
        }

        DontDestroyOnLoad(gameObject);

        InitVolume();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        SaveAudioVolume();
    }

    void InitVolume()
    {
        // Falls back to 0.8 when no value has been saved.
        PlayerBGMVolume = PlayerPrefs.GetFloat("BGMVolume", 0.8f);
        SoundEffectVolume = PlayerPrefs.GetFloat("SoundEffectVolume", 0.8f);
    }

    public void SaveAudioVolume()
    {
        PlayerPrefs.SetFloat("BGMVolume", PlayerBGMVolume);
        PlayerPrefs.SetFloat("SoundEffectVolume", SoundEffectVolume);
    }

    /// <summary>
    /// 播放音效
    /// </summary>
    /// <param name="audioname">音效名称</param>
    /// <param name="volume">音效音量</param>
    /// <param name="check">检测是否已经在播放</param>
    public void SoundPlay(string audioname, float volume = 1f, bool check = false)
    {
        // Unlike SoundPlayLoop, this also returns while the music is paused.
        if (SoundEffectVolume == 0 || isPause)
            return;

        // Transform.Find reads "/" as a path separator, so the child name replaces it with "_" to
        // stay findable.
        string _audioname = audioname.Replace("/", "_");
        if (check &&soundNames.Contains(_audioname))
        {
            return;
        }

        // The original path, slashes included, is what Resources.Load needs.
        AudioClip clip = GetAudioClip(audioname, eResType.CLIP);
        if (clip != null)
        {
            PlayClip(clip, volume, _audioname, false, check);
        }
    }

    /// <summary>
    /// 播放音效，循环产生一个新的Obj
    /// </summary>
    /// <param name="audioname"></param>
    public void SoundPlayLoop(string audioname)
    {
        if (SoundEffectVolume == 0)
            return;

        AudioClip clip = GetAudioClip(audioname, eResType.CLIP);
        if (clip != null)
        {
            string _audioname = audioname.Replace("/", "_");
            PlayClip(clip, 1f, _audioname, true);
        }
    }

    /// <summary>
    /// 停止所有音效
    /// </summary>
    public void SoundAllStop()
    {
        // Finds every active AudioSource in the scene, not only children, and destroys its
        // GameObject, the current background track included.
        AudioSource[] audios = FindObjectsOfType<AudioSource>();
        if (audios != null && audios.Length > 0)
        {
            for (int i = 0; i < audios.Length; i++)
            {
                if (audios[i] != LastBGMAudioSource)
                    Destroy(audios[i].gameObject);
            }
        }
    }

    public void Dispose()
    {
        isPause = false;

        // Unlike SoundAllStop, this also removes the kept previous track.
        AudioSource[] audios = FindObjectsOfType<AudioSource>();
        if (audios != null && audios.Length > 0)
        {
            for (int i = 0; i < audios.Length; i++)
            {
                Destroy(audios[i].gameObject);
            }
        }
    }

    /// <summary>
    /// 停止指定音效
    /// </summary>
    /// <param name="audioname">音效名称</param>
    public void SoundStop(string audioname)
    {
        string _audioname = audioname.Replace("/", "_");
        // Finds only a direct child, the first one with that name.
        Transform go = transform.Find(_audioname);
        if (go == null)
            return;
        GameObject obj = go.gameObject;

        if (obj != null)
        {
            Destroy(obj);
        }
    }

    public void SoundStopLoop(string audioname)
    {
        string _audioname = audioname.Replace("/", "_");
        Transform go = transform.Find(_audioname);

        if (go != null)
        {
            Destroy(go.gameObject);
        }
    }

    /// <summary>
    /// 播放背景音乐
    /// </summary>
    /// <param name="bgmname">音效名称</param>
    /// <param name="volume">音效音量</param>
    /// <param name="loop">音效循环</param>
    public void BGMPlay(string bgmname, float volume = 1f, bool loop = true, System.Action callback = null)
    {
        if (bgmname == null)
            return;

        // Loads asynchronously; the track starts under the clip's own name, and the callback runs
        // only if the clip loaded.
        StartCoroutine(LoadAsync<AudioClip>(bgmname, (clip) =>
        {
            if (clip != null)
            {
                PlayBGMAudioClip(clip, volume, loop, clip.name);
                callback?.Invoke();
            }
        }));
    }

    // 停止之前的背景音乐，主要用于结合休闲馆淡入淡出效果过渡
    public void StopLastBGM()
    {
        if (LastBGMAudioSource)
        {
            Destroy(LastBGMAudioSource.gameObject);
            LastBGMAudioSource = null;
        }
    }

    // 恢复之前的背景音乐，主要用于结合休闲馆淡入淡出效果过渡
    public void RePlayBGM(string bgmname, float volume = 1f, bool loop = true)
    {
        if (LastBGMAudioSource && LastBGMAudioSource.isPlaying)
        {
            // Fades the current track out and brings the kept one back up to PlayerBGMVolume times
            // the clamped volume over one second, making it current again.
            BGMFade();
            LastBGMAudioSource.DOFade(PlayerBGMVolume * Mathf.Clamp01(volume), 1);
            BGMAudioSource = LastBGMAudioSource;
            LastBGMAudioSource = null;
        }
        else
        {
            BGMPlay(bgmname, volume, loop);
        }
    }

    IEnumerator LoadAsync<T>(string path, System.Action<T> callback) where T : UnityEngine.Object
    {
        var task = Resources.LoadAsync<T>(path);
        yield return task;
        if (task.isDone)
        {
            // The asset is cast with as, so a missing asset or one of another type gives null.
            callback?.Invoke(task.asset as T);
        }
        else
        {
            task = Resources.LoadAsync<T>(path);
            yield return task;
            if (task.isDone)
            {
                callback?.Invoke(task.asset as T);
            }
        }
    }

    /// <summary>
    /// 暂停背景音乐
    /// </summary>
    public void BGMPause()
    {
        // Mutes by volume instead of pausing, so the track keeps playing silently; BGMReplay
        // restores it to PlayerBGMVolume without the factor BGMPlay used.
        isPause = true;

        if (BGMAudioSource != null)
        {
            BGMAudioSource.volume = 0;
        }
    }

    /// <summary>
    /// 停止背景音乐
    /// </summary>
    public void BGMStop()
    {
        if (BGMAudioSource != null && BGMAudioSource.gameObject)
        {
            Destroy(BGMAudioSource.gameObject);
            BGMAudioSource = null;
        }
    }

    public void BGMFade()
    {
        if (BGMAudioSource != null && BGMAudioSource.gameObject)
        {
            var _sound = BGMAudioSource;
            // The slot is cleared before the fade so a new track can take it at once. When the
            // one-second fade ends, a non-looping track that is still playing is kept as the
            // previous track; otherwise it is destroyed.
            BGMAudioSource = null;
            _sound.DOFade(0, 1f).OnComplete(() =>
            {
                if (_sound.isPlaying && !_sound.loop)
                {
                    LastBGMAudioSource = _sound;
                }
                else
                {
                    Destroy(_sound.gameObject);
                }
            });
        }
    }

    /// <summary>
    /// 重播背景音乐
    /// </summary>
    public void BGMReplay()
    {
        isPause = false;
        if (BGMAudioSource != null)
        {
            BGMAudioSource.volume = PlayerBGMVolume;
        }
    }

    AudioClip GetAudioClip(string aduioname, eResType type = eResType.CLIP)
    {
        AudioClip ac = null;
        if (type == eResType.AB)
        {

        }
        else if (type == eResType.CLIP)
        {
            ac = GetResAudioClip(aduioname);
        }
        return ac;
    }

    AudioClip GetResAudioClip(string aduioname)
    {
        // Returns null when nothing at that path is an AudioClip.
        AudioClip ac = Resources.Load(aduioname)as AudioClip;
        return ac;
    }

    void PlayBGMAudioClip(AudioClip audioClip, float volume = 1, bool isloop = false, string name = null)
    {
        if (audioClip == null)
            return;
        //停止上一首背景音乐
        BGMFade();

        GameObject _soundObj = new GameObject(name);
        _soundObj.transform.SetParent(transform);
        AudioSource _sound = _soundObj.AddComponent<AudioSource>();
        _sound.clip = audioClip;
        // PlayerBGMVolume 0.8 with volume 1.5 clamps to 1, giving 0.8.
        float _v = PlayerBGMVolume * Mathf.Clamp01(volume);
        _sound.volume = _v;
        _sound.loop = isloop;
        _sound.pitch = 1f;
        _sound.Play();
        // 渐入
        _sound.volume = 0;
        _sound.DOFade(_v, 1);
        BGMAudioSource = _sound;
    }
    private bool isPause;
    void PlayClip(AudioClip audioClip, float volume = 1, string name = null, bool isloop = false, bool check = false)
    {
        if (audioClip == null)
            return;
        
        GameObject _soundObj = new GameObject(name);
        _soundObj.transform.SetParent(transform);
        AudioSource _sound = _soundObj.AddComponent<AudioSource>();
        if (!isloop)
        {
            // Only one-shot effects get cleanup; looping ones stay until SoundStop or
            // SoundStopLoop.
            StartCoroutine(PlayClipEndDestroy(audioClip, _soundObj, name, check));
        }
        _sound.pitch = 1f;
        _sound.volume = SoundEffectVolume * Mathf.Clamp01(volume);
        _sound.clip = audioClip;
        _sound.loop = isloop;
        _sound.Play();
    }

    IEnumerator PlayClipEndDestroy(AudioClip audioclip, GameObject soundobj, string name, bool check)
    {
        if (soundobj == null || audioclip == null)
            yield break;

        if (check)
        {
            soundNames.Add(name);
            yield return new WaitForSeconds(0.1f);
            soundNames.Remove(name);
        }

        // A 2-second clip at timeScale 1 is destroyed after 3.9 seconds, plus 0.1 more when check
        // is set.
        yield return new WaitForSeconds(audioclip.length * Time.timeScale + 1.9f);
        Destroy(soundobj);
    }
}
