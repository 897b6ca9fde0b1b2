/*
 * Runs a parking sequence in which several cars are driven in turn. When this object's collider
 * enters a trigger tagged as an end point, control passes from the current car in CarManager.car
 * to the next one. The camera then follows the new car, and the next parking marker appears two
 * seconds later. Which cars are swapped depends on the GUIManager singleton's mission flags and
 * level numbers, read at the moment of each trigger. In missions 1 and 2 the level ends at the
 * second end point, and in mission 3 it ends at the third, after which GUIManager is told and game
 * time is frozen.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour
{

    /// <summary>
    /// Assigned in the Inspector. Its car array is indexed directly, and the mission 3, level 3
    /// path reaches index 13, so that path needs at least 14 cars in handoff order.
    /// </summary>
    [SerializeField]
    private CarManager CarManager;

    /// <summary>
    /// Markers for each car's parking spot. parking2 and parking3 are switched on after a delay,
    /// while parking1 is only switched off here.
    /// </summary>
    public GameObject parking1, parking2, parking3;

    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// Called by name through Invoke two seconds after a first-stage handoff, so the new target
    /// appears after the camera has moved. Renaming the method would stop the string-based Invoke
    /// from finding it, with no compile error.
    /// </summary>
    void Parking2()
    {

        parking2.SetActive(true);

    }
    /// <summary>
    /// Called by name through Invoke after the mission 3 second-stage handoff, so the same renaming
    /// rule applies.
    /// </summary>
    void Parking3()
    {

        parking3.SetActive(true);

    }


    /// <summary>
    /// obj is the other collider, and its tag decides which stage of the level has just ended.
    /// </summary>
    void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag == "EndPoint1")
        {
            // Each block hands off from the car that just parked to the next one. The old car
            // loses control and has its engine flags cleared, the camera is pointed at the new
            // car, and the new car gains control and has its engine toggled. Mission 1 level 1
            // moves from car[0] to car[1], and level 3 moves from car[2] to car[3].
            if (GUIManager.Instance.MissionNumber1 && GUIManager.Instance.level1 == 1)
            {
                CarManager.car[0].GetComponent<RCCCarControllerV2>().canControl = false;
                CarManager.car[0].GetComponent<RCCCarControllerV2>().runEngineAtAwake = false;
                CarManager.car[0].GetComponent<RCCCarControllerV2>().engineRunning = false;

                // The camera is looked up by tag on every handoff rather than stored. The object
                // tagged MainCamera must carry RCCCarCamera, or the next line throws.
                RCCCarCamera cam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>();
                cam.playerCar = CarManager.car[1].transform;
                CarManager.car[1].GetComponent<RCCCarControllerV2>().canControl = true;
                CarManager.car[1].GetComponent<RCCCarControllerV2>().KillOrStartEngine();
                Invoke("Parking2", 2);
                parking1.SetActive(false);
            }

            if (GUIManager.Instance.MissionNumber1 && GUIManager.Instance.level1 == 3)
            {
                CarManager.car[2].GetComponent<RCCCarControllerV2>().canControl = false;
                CarManager.car[2].GetComponent<RCCCarControllerV2>().runEngineAtAwake = false;
                CarManager.car[2].GetComponent<RCCCarControllerV2>().engineRunning = false;

                RCCCarCamera cam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>();
                cam.playerCar = CarManager.car[3].transform;
                CarManager.car[3].GetComponent<RCCCarControllerV2>().canControl = true;
                CarManager.car[3].GetComponent<RCCCarControllerV2>().KillOrStartEngine();
                Invoke("Parking2", 2);
                parking1.SetActive(false);
            }

            // Mission 2 repeats the pattern four cars further on: level 1 moves from car[4] to
            // car[5], and level 3 from car[6] to car[7].
            if (GUIManager.Instance.MissionNumber2 && GUIManager.Instance.level2 == 1)
            {
                CarManager.car[4].GetComponent<RCCCarControllerV2>().canControl = false;
                CarManager.car[4].GetComponent<RCCCarControllerV2>().runEngineAtAwake = false;
                CarManager.car[4].GetComponent<RCCCarControllerV2>().engineRunning = false;

                RCCCarCamera cam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>();
                cam.playerCar = CarManager.car[5].transform;
                CarManager.car[5].GetComponent<RCCCarControllerV2>().canControl = true;
                CarManager.car[5].GetComponent<RCCCarControllerV2>().KillOrStartEngine();
                Invoke("Parking2", 2);
                parking1.SetActive(false);
            }

            if (GUIManager.Instance.MissionNumber2 && GUIManager.Instance.level2 == 3)
            {
                CarManager.car[6].GetComponent<RCCCarControllerV2>().canControl = false;
                CarManager.car[6].GetComponent<RCCCarControllerV2>().runEngineAtAwake = false;
                CarManager.car[6].GetComponent<RCCCarControllerV2>().engineRunning = false;

                RCCCarCamera cam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>();
                cam.playerCar = CarManager.car[7].transform;
                CarManager.car[7].GetComponent<RCCCarControllerV2>().canControl = true;
                CarManager.car[7].GetComponent<RCCCarControllerV2>().KillOrStartEngine();
                Invoke("Parking2", 2);
                parking1.SetActive(false);
            }

            // Mission 3 uses three cars per level. This first hop moves from car[8] to car[9] for
            // level 1 and from car[11] to car[12] for level 3.
            if (GUIManager.Instance.MissionNumber3 && GUIManager.Instance.level3 == 1)
            {
                CarManager.car[8].GetComponent<RCCCarControllerV2>().canControl = false;
                CarManager.car[8].GetComponent<RCCCarControllerV2>().runEngineAtAwake = false;
                CarManager.car[8].GetComponent<RCCCarControllerV2>().engineRunning = false;

                RCCCarCamera cam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>();
                cam.playerCar = CarManager.car[9].transform;
                CarManager.car[9].GetComponent<RCCCarControllerV2>().canControl = true;
                CarManager.car[9].GetComponent<RCCCarControllerV2>().KillOrStartEngine();
                Invoke("Parking2", 2);
                parking1.SetActive(false);
            }

            if (GUIManager.Instance.MissionNumber3 && GUIManager.Instance.level3 == 3)
            {
                CarManager.car[11].GetComponent<RCCCarControllerV2>().canControl = false;
                CarManager.car[11].GetComponent<RCCCarControllerV2>().runEngineAtAwake = false;
                CarManager.car[11].GetComponent<RCCCarControllerV2>().engineRunning = false;

                RCCCarCamera cam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>();
                cam.playerCar = CarManager.car[12].transform;
                CarManager.car[12].GetComponent<RCCCarControllerV2>().canControl = true;
                CarManager.car[12].GetComponent<RCCCarControllerV2>().KillOrStartEngine();
                Invoke("Parking2", 2);
                parking1.SetActive(false);
            }

        }



        // At the second end point, missions 1 and 2 finish the level after two seconds, while
        // mission 3 hands off once more.
        if (obj.gameObject.tag == "EndPoint2")
        {
            if (GUIManager.Instance.MissionNumber1 && GUIManager.Instance.level1 == 1)
            {
                Invoke("LevleComplete", 2);

            }
            if (GUIManager.Instance.MissionNumber1 && GUIManager.Instance.level1 == 3)
            {
                Invoke("LevleComplete", 2);

            }
            if (GUIManager.Instance.MissionNumber2 && GUIManager.Instance.level2 == 1)
            {
                Invoke("LevleComplete", 2);

            }
            if (GUIManager.Instance.MissionNumber2 && GUIManager.Instance.level2 == 3)
            {
                Invoke("LevleComplete", 2);

            }
            // Second hop of mission 3: level 1 moves from car[9] to car[10], and level 3 below
            // moves from car[12] to car[13]. Both earlier markers are hidden, and parking3 appears
            // two seconds later.
            if (GUIManager.Instance.MissionNumber3 && GUIManager.Instance.level3 == 1)
            {
                CarManager.car[9].GetComponent<RCCCarControllerV2>().canControl = false;
                CarManager.car[9].GetComponent<RCCCarControllerV2>().runEngineAtAwake = false;
                CarManager.car[9].GetComponent<RCCCarControllerV2>().engineRunning = false;

                RCCCarCamera cam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>();
                cam.playerCar = CarManager.car[10].transform;
                CarManager.car[10].GetComponent<RCCCarControllerV2>().canControl = true;
                CarManager.car[10].GetComponent<RCCCarControllerV2>().KillOrStartEngine();
                Invoke("Parking3", 2);
                parking1.SetActive(false);
                parking2.SetActive(false);
            }

            if (GUIManager.Instance.MissionNumber3 && GUIManager.Instance.level3 == 3)
            {
                CarManager.car[12].GetComponent<RCCCarControllerV2>().canControl = false;
                CarManager.car[12].GetComponent<RCCCarControllerV2>().runEngineAtAwake = false;
                CarManager.car[12].GetComponent<RCCCarControllerV2>().engineRunning = false;

                RCCCarCamera cam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<RCCCarCamera>();
                cam.playerCar = CarManager.car[13].transform;
                CarManager.car[13].GetComponent<RCCCarControllerV2>().canControl = true;
                CarManager.car[13].GetComponent<RCCCarControllerV2>().KillOrStartEngine();
                Invoke("Parking3", 2);
                parking1.SetActive(false);
                parking2.SetActive(false);
            }
        }


        // The third end point finishes the level with no mission or level check.
        if (obj.gameObject.tag == "EndPoint3")
        {
            Invoke("LevleComplete", 2);
        }

    }

    /// <summary>
    /// Called by name with a delay from OnTriggerEnter. Setting Time.timeScale to 0 after
    /// GUIManager reports completion freezes scaled time, so physics and any pending Invoke calls
    /// wait until something restores the scale.
    /// </summary>
    public void LevleComplete()
    {
        GUIManager.Instance.LevelComplete();
        Time.timeScale = 0;
    }
}
