/*
 * Two-value flag in which Yes comes first, so the enum's default value is Yes.
 */
using UnityEngine;

public enum AN_Bool {
	Yes,
	No
};
