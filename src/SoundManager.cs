using UnityEngine;

public class SoundManager : MonoBehaviour {
	private static SoundManager instance;

	// Effects: 1 level start, 3 green signal, 5 horn.
	public AudioSource[] s1;
	// 0 is the music.
	public AudioSource[] m1;

	public static SoundManager Instance{
		get{
			return instance;
		}
	} 
	void Awake(){
		instance = this;
	}
}
