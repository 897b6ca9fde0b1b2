using UnityEngine;
namespace FluffyUnderware.Curvy.Controllers
{
    public class SplineController1 : SplineController
    {
        /// <summary>
        /// Set by TrainManager1 for every axis of the train.
        /// </summary>
        public static float staticspeed1;

        protected override void Update()
        {
            // The brake holds the train whatever the speed.
            if (GameOver.brake)
                Speed = 0f;
            else
                Speed = staticspeed1;
            base.Update();
        }
    }
}
