/*
 * Holds the scene's car objects in one public array.
 */
using UnityEngine;

public class CarManager : MonoBehaviour {

	public GameObject[] car;
}
