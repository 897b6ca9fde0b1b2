/*
 * Turns a UI slider's position into the UseJunction flag: the centre value 1 enables the junction,
 * and the values 0 and 2 disable it.
 */
using UnityEngine;
using FluffyUnderware.DevTools;
using FluffyUnderware.Curvy;
using UnityEngine.UI;
namespace FluffyUnderware.Curvy.Examples
{                      
    public class MDJunctionControl : CurvyMetadataBase, ICurvyMetadata
    {
        public bool UseJunction = false;

        public bool drag = false;

        public Slider sliderturn;         
        void Awake()
        {
			sliderturn.value = 1;
        
        }


     

        /// <summary>
        /// Snaps the slider back to the centre, which enables the junction at once.
        /// </summary>
        public void DragExit()
        {
			sliderturn.value = 1;
            UseJunction = true;

        }


        void FixedUpdate()
        {

            // The comparisons are exact, so values between 0, 1 and 2 leave UseJunction as it was.
            if (sliderturn.value == 2f)
            {
                UseJunction = false;

            }

            else if(sliderturn.value == 0)
            {
								UseJunction = false;



            }
			else if(sliderturn.value == 1)
			{
				UseJunction = true;
			}
               

        }
    }
}
