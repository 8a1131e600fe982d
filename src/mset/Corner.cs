/*
 * Six screen anchor positions, implicitly numbered from TopLeft 0 to BottomCenter 5.
 */
using UnityEngine;

namespace mset {
	public enum Corner {		
		TopLeft,TopRight,TopCenter,
		BottomLeft,BottomRight,BottomCenter
	};

}
