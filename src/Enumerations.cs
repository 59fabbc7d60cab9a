/*
 * Two enums: a motion type choice, and particle events defaulting to None.
 */
using UnityEngine;

[System.Serializable]
public enum MotionType{WalkCycle,Grounded}
public enum ParticleEvent{None,Attack,UI}
