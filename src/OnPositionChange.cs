/*
 * Vector3 callbacks; PathShootParam reports ball positions through OnPositionChange.
 */
using UnityEngine;

public delegate void OnPositionChange(Vector3 position);

public delegate void OnRotationChange(Vector3 rotation);
