/*
 * Detector kinds; Detector_Crash counts its hits in analytics under CRASH.
 */
using UnityEngine;

public class Detectors {

	public enum DetectorType { CRASH }
}
