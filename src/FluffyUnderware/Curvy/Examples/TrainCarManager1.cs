using UnityEngine;
using FluffyUnderware.Curvy.Controllers;
namespace FluffyUnderware.Curvy.Examples
{
    public class TrainCarManager1 : MonoBehaviour
    {
        public SplineController1 FrontAxis;
        public SplineController1 BackAxis;

        /// <summary>
        /// The car's distance along the spline in world units, midway between its axes. Setting it
        /// moves both axes by the difference.
        /// </summary>
        public float Position
        {
            get
            {
                return (FrontAxis.RelativePosition + BackAxis.RelativePosition) / 2f * FrontAxis.Spline.Length;
            }
            set
            {
                float delta = (value - Position) / FrontAxis.Spline.Length;
                FrontAxis.RelativePosition += delta;
                BackAxis.RelativePosition += delta;
            }
        }

        public void setup()
        {
            CurvySpline spline = transform.parent.GetComponent<TrainManager1>().Spline1;
            FrontAxis.Spline = spline;
            BackAxis.Spline = spline;
        }
    }
}
