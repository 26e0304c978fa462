/*
 * Declares two enums: four wheel slots and a one-member Controller.
 */
using UnityEngine;
public enum WhellPosition {RightFR,LeftFR,RightRR,LeftRR}
[HideInInspector]
public enum Controller {axis}
