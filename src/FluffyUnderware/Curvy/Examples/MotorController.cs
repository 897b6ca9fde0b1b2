/*
 * Drives a spline controller from the vertical input axis: full forward input gives MaxSpeed and
 * reverse input gives negative speed, set before base.Update moves it.
 */
using FluffyUnderware.Curvy.Controllers;
using UnityEngine;
using FluffyUnderware.DevTools;
using FluffyUnderware.Curvy;

namespace FluffyUnderware.Curvy.Examples
{
    public class MotorController : FluffyUnderware.Curvy.Controllers.SplineController
    {
        [Section("Motor", true, false, 100)]
        public float MaxSpeed = 30.0f;

        protected override void Update()
        {
          
            Speed = Input.GetAxis("Vertical") * MaxSpeed;
            base.Update();
        }
    }
}
