/*
 * Declares two plain enums whose members take default values counting up from zero.
 */
using UnityEngine;

public enum AN_PlusBtnSize {
	SIZE_SMALL,
	SIZE_MEDIUM,
	SIZE_TALL,
	SIZE_STANDARD,
	
	
}



public enum  AN_PlusBtnAnnotation  {
	ANNOTATION_NONE,
	ANNOTATION_BUBBLE,
	ANNOTATION_INLINE,
}
