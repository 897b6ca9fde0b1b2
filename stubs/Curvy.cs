// Stand-in for the Curvy spline package: a spline is a closed loop of straight segments through
// its child transforms, in order; a controller moves its object along it.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FluffyUnderware.DevTools {

	public class RangeExAttribute : Attribute {
		public bool Slider;

		public RangeExAttribute(float minValue, float maxValue, string label, string tooltip){ }
	}

	public class SectionAttribute : Attribute {
		public int Sort;

		public SectionAttribute(string title, bool expanded, bool hidden, int sortOrder){ }
	}
}

namespace FluffyUnderware.Curvy {

	public interface ICurvyMetadata {
	}

	public interface ICurvyInterpolatableMetadata<U> : ICurvyMetadata {
		object Value { get; }
		object InterpolateObject(ICurvyMetadata b, float f);
		U Interpolate(ICurvyMetadata b, float f);
	}

	public class CurvyMetadataBase : MonoBehaviour {
	}

	public class CurvySpline : MonoBehaviour {

		List<Transform> Points {
			get { return transform.children; }
		}

		static float Distance(Vector3 a, Vector3 b){
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		float SegmentLength(int i){
			return Distance(Points[i].position, Points[(i + 1) % Points.Count].position);
		}

		public float Length {
			get {
				float length = 0;
				for (int i = 0; i < Points.Count; i++)
					length += SegmentLength(i);
				return length;
			}
		}

		// The segment that tf (0 to 1 of the length) lies on, and how far along it.
		int Segment(float tf, out float fraction){
			// Here tf is taken as a share of the length, whereas Curvy's own TF is the curve
			// parameter, not a share of distance.
			float distance = tf * Length;
			int i = 0;
			while (i < Points.Count - 1 && distance > SegmentLength(i)) {
				distance -= SegmentLength(i);
				i++;
			}
			fraction = distance / SegmentLength(i);
			return i;
		}

		internal Vector3 Interpolate(float tf){
			float f;
			int i = Segment(tf, out f);
			Vector3 a = Points[i].position;
			Vector3 b = Points[(i + 1) % Points.Count].position;
			return new Vector3(a.x + (b.x - a.x) * f, a.y + (b.y - a.y) * f, a.z + (b.z - a.z) * f);
		}

		public U InterpolateMetadata<T, U>(float tf) where T : ICurvyInterpolatableMetadata<U> {
			float f;
			int i = Segment(tf, out f);
			T a = Points[i].GetComponent<T>();
			T b = Points[(i + 1) % Points.Count].GetComponent<T>();
			return a.Interpolate(b, f);
		}
	}
}

namespace FluffyUnderware.Curvy.Controllers {

	public class SplineController : MonoBehaviour {
		public CurvySpline Spline;
		public float RelativePosition;
		public float Speed;
		bool initialized;

		// Moves Speed world units a second along the loop.
		protected virtual void Update(){
			if (!initialized) {
				initialized = true;
				UserAfterInit();
			}
			RelativePosition += Speed * Time.deltaTime / Spline.Length;
			// This always wraps round the loop, so 1.25 becomes 0.25; Curvy's controller follows
			// its Clamping setting instead.
			RelativePosition -= (float)Math.Floor(RelativePosition);
			transform.position = Spline.Interpolate(RelativePosition);
			UserAfterUpdate();
		}

		protected virtual void UserAfterInit(){
		}

		protected virtual void UserAfterUpdate(){
		}
	}
}
