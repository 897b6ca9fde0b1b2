/*
 * Holds one flag, AutoTrain, on an instance that Awake registers as Instance.
 */
using UnityEngine;

public class AutoTrainSttings : MonoBehaviour {
	private static AutoTrainSttings instance;

	public bool AutoTrain;

	public static AutoTrainSttings Instance{
		get{
			return instance;
		}
	} 
	void Awake(){
		instance = this;
	}
}
