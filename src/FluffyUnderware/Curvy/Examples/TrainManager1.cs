using UnityEngine;
using FluffyUnderware.Curvy.Controllers;
namespace FluffyUnderware.Curvy.Examples
{
    [ExecuteInEditMode]
    public class TrainManager1 : MonoBehaviour {

        public CurvySpline Spline1;
        private TrainCarManager1[] Cars;
        public float Speed; //variable holding the Speed of the trains
        public float CarSize=10f;
        public float AxisDistance=8f;
        public float CarGap=1f;
        public float Position;
        public float Limit=0.2f;

        void Awake()
        {
            setup();
            
        }

        void Start()
        {
            setup();

        }

        /*Update the speed*/
        void FixedUpdate()
        {
            // Each physics step mirrors AutoTrain into both speed values: 0.9 running, 0 stopped.
            if (AutoTrainSttings.Instance.AutoTrain)
            {
                //Setting both variables to 0.9f to run the train
                SplineController1.staticspeed1= Speed = 0.9f;
                setup();
            }
            if (!AutoTrainSttings.Instance.AutoTrain)
            {
                //setting the values to 0 to stop the train
                SplineController1.staticspeed1= Speed = 0f;
                setup();
            }
            
        }

        void LateUpdate()
        {
            // Spacing needs at least two cars.
            if (Cars.Length > 1)
            {
                TrainCarManager1 first = Cars[0];
                TrainCarManager1 last = Cars[Cars.Length - 1];
                // Only corrects when head and tail share one spline with the head ahead.
                if (first.FrontAxis.Spline == last.BackAxis.Spline && first.FrontAxis.RelativePosition > last.BackAxis.RelativePosition) 
                {	// a problem may appear on the connection from last to the first position, so force a correct alignment :
                    for (int i = 1; i < Cars.Length; i++) {
                        // Pulls each car to CarSize + CarGap behind the one ahead; e.g. 50 and 38
                        // give delta 1, so the car moves to 39.
                        float delta = Cars[i - 1].Position- Cars[i].Position - CarSize - CarGap;
                        if (Mathf.Abs(delta) >= Limit)
                            Cars[i].Position += delta;
                    }
                }
            }
        }

        void setup()
        {
            // Re-fetched every call, so child cars that are added or removed get picked up.
            Cars = GetComponentsInChildren<TrainCarManager1>();
            float FirstCarPos = Position - CarSize / 2f;
            for (int i = 0; i < Cars.Length; i++)
            {
                // A car is placed when it is first put on the spline; after that it runs on.
                bool placed = Cars[i].FrontAxis.Spline == Spline1;
                Cars[i].setup();
                if (!placed)
                    Cars[i].Position = FirstCarPos;
                FirstCarPos -= (CarSize + CarGap);
                
            }

        }
    }
}
