using UnityEngine;

/// <summary>
/// The sound and music buttons: each call mutes, or unmutes, its own AudioSource.
/// </summary>
public class SfxManager : MonoBehaviour {

	public static SfxManager _instance_SfxManager;

	public AudioSource soundSource;

	public AudioSource musicSource;

	void Awake () 
	{
		if (_instance_SfxManager && _instance_SfxManager != this) 
		{
			Destroy (this);
			return;
		} 
		else
			_instance_SfxManager = this;
	}

	public void SoundButtonOnOff()
	{
		soundSource.mute = !soundSource.mute;
	}

	public void MusicButtonOnOff()
	{
		musicSource.mute = !musicSource.mute;
	}
}
