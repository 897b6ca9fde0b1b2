/*
 * Holds a single 0 to 1 height value as Curvy metadata and blends it linearly with another
 * instance's value, so a spline can give a height between points.
 */
using UnityEngine;
using FluffyUnderware.DevTools;
using FluffyUnderware.Curvy;
namespace FluffyUnderware.Curvy.Examples
{
    public class HeightMetadata : CurvyMetadataBase, ICurvyInterpolatableMetadata<float>, ICurvyMetadata
    {
        

        
        [RangeEx(0, 1, "", "", Slider = true)]
        [SerializeField]
        
        private float m_Height = 0.0f;

        #region ### IInterpolatableMetadata Implementation ###

        public object Value
        {
            get
            {
                return m_Height;
            }
        }

        public object InterpolateObject(ICurvyMetadata b, float f)
        {
            HeightMetadata mdB = b as HeightMetadata;
            // If b is not a HeightMetadata, its own height comes back unblended; otherwise 0.2 and
            // 0.6 at f 0.5 give 0.4.
            return (mdB!=null) ? (object)Mathf.Lerp((float)Value, (float)mdB.Value, f) : Value;
        }

        #endregion

        #region ### ICurvyMetadataInterpolatable Implementation ###

        public float Interpolate(ICurvyMetadata b, float f)
        {
            return (float)InterpolateObject(b, f);
        }


        #endregion

        
    }
}
