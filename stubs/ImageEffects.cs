// Stand-in for Unity's image effects (GlowEffect, MotionBlur): switchable behaviours that draw
// nothing, since there is no renderer.
using UnityEngine;

public class GlowEffect : MonoBehaviour { }

public class MotionBlur : MonoBehaviour { }
