using UnityEngine;
using FluffyUnderware.DevTools;
using FluffyUnderware.Curvy;
using FluffyUnderware.Curvy.Controllers;
namespace FluffyUnderware.Curvy.Examples
{
    /// <summary>
    /// utilisation du metadata pour changer la hauteur en fonction de la position (metadata) sur l'objet
    /// </summary>
    /// <remarks>Exemple d'utilisation du MetaData</remarks>
    public class MetaDataController : SplineController
    {
        [Section("MetaController", true, false, 100, Sort = 0)]
        [RangeEx(0, 30, "", "")]
        [SerializeField]
        private float m_MaxHeight = 5.0f;

        public float MaxHeight
        {
            get { return m_MaxHeight; }
            set
            {
                if (m_MaxHeight != value)
                {
                    m_MaxHeight = value;

                }
            }
        }

        /// <summary>
        /// Applied at init too, so the first frame already has the right height.
        /// </summary>
        protected override void UserAfterInit()
        {
          
            setHeight();

        }

        protected override void UserAfterUpdate()
        {
           
            setHeight();


        }

        private void setHeight()
        {

            float aOffset = Spline.InterpolateMetadata<HeightMetadata, float>(RelativePosition);
            // The lift is along the object's own up axis and is reapplied after every update. For
            // example, metadata 0.4 with MaxHeight 5 lifts by 2 units.
            transform.Translate(0f, aOffset * MaxHeight, 0, Space.Self);

        }


    
    }
}
